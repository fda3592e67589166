/*
 * Lets the user edit the pen attributes of the shared clsCommon.SELECT_DRAWOBJECT, which must be
 * set before the form loads. The Load handler copies the object's color, fill color, width, dash
 * style, caps and join into private fields, then turns each value into a combo box index. The set
 * button maps the indexes back to values, writes all seven fields onto the shared object, sets
 * clsCommon.gForm_OkCancelFlag to true and closes the form. Cancel sets the flag to false and
 * closes without writing anything. The width combo's change handler keeps nudWidth shown or hidden
 * and its value in step.
 */
using System;
using System.Windows.Forms;
using DrawTools;

namespace DrawTools
{
	/// <summary>
	/// 線属性ダイアログクラス
	/// 線の領域設定確認
	/// </summary>
	public partial class frm9001_SetupLine : Form
	{
		/// <summary>
		/// 線属性ダイアログクラス呼出
		/// </summary>
		public frm9001_SetupLine()
		{
			// Creates the controls and wires the Load, button Click and cmbLineWidth
			// SelectedIndexChanged handlers, so it must run before any handler can touch a
			// control.
			this.InitializeComponent();
		}

		/// <summary>
		/// デフォルトペンカラー   [default:赤]
		/// </summary>
		private System.Drawing.Color DRAWAREA_PENCOLOR = System.Drawing.Color.Red;

		/// <summary>
		/// デフォルトペン塗潰色   [default:赤]
		/// </summary>
		private System.Drawing.Color DRAWAREA_PENFILLCOLOR = System.Drawing.Color.Red;

		/// <summary>
		/// デフォルトペン太さ     [default:20]
		/// </summary>
		private int DRAWAREA_PENWIDTH = 20;

		/// <summary>
		/// デフォルトペン線種     [default:solid]
		/// </summary>
		private System.Drawing.Drawing2D.DashStyle DRAWAREA_PENDASHSTYLE;

		/// <summary>
		/// デフォルト（始点）     [default:round]
		/// </summary>
		private System.Drawing.Drawing2D.LineCap DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.Round;

		/// <summary>
		/// デフォルト（終点）     [default:round]
		/// </summary>
		private System.Drawing.Drawing2D.LineCap DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.Round;

		/// <summary>
		/// デフォルト（角　　）   [default:round]
		/// </summary>
		private System.Drawing.Drawing2D.LineJoin DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.Round;

		/// <summary>
		/// フォームロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm9001_SetupLine_Load(object sender, System.EventArgs e)
		{
			// フォームタイトル
			this.Text = " [直線の設定]";

			// 最小化、最大化
			this.WindowState = FormWindowState.Normal;
			this.TopMost = false;
			// Processes pending window messages before the controls are filled.
			Application.DoEvents();

			// 角種類は変更不可
			this.cmbLineKado.Enabled = false;

			// OKフラグ ＯＦＦ
			clsCommon.gForm_OkCancelFlag = false;

			// 初期設定値
			this.DRAWAREA_PENCOLOR = clsCommon.SELECT_DRAWOBJECT.Color;
			// No control edits the fill color, so it is copied here and written back unchanged in
			// button1_Click.
			this.DRAWAREA_PENFILLCOLOR = clsCommon.SELECT_DRAWOBJECT.FillColor;
			this.DRAWAREA_PENWIDTH = clsCommon.SELECT_DRAWOBJECT.PenWidth;
			this.DRAWAREA_PENDASHSTYLE = clsCommon.SELECT_DRAWOBJECT.PenDashStyle;
			this.DRAWAREA_STARTCAP = clsCommon.SELECT_DRAWOBJECT.PenStartCap;
			this.DRAWAREA_ENDCAP = clsCommon.SELECT_DRAWOBJECT.PenEndCap;
			this.DRAWAREA_LINEJOIN = clsCommon.SELECT_DRAWOBJECT.PenLineJoin;

			// 線種
			this.cmbLineType.Items.Clear();
			// The item order is the index mapping (0 Solid, 1 Dash, 2 Dot, 3 DashDot, 4
			// DashDotDot) that button1_Click reverses, so the two lists must be reordered
			// together.
			this.cmbLineType.Items.Add("実線");
			this.cmbLineType.Items.Add("破線");
			this.cmbLineType.Items.Add("点線");
			this.cmbLineType.Items.Add("一点鎖線");
			this.cmbLineType.Items.Add("二点鎖線");
			// Index 0 is the fallback, so a dash style outside the five listed shows as solid and
			// is saved as Solid if the user confirms.
			this.cmbLineType.SelectedIndex = 0;
			if (this.DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.Solid)
			{
				this.cmbLineType.SelectedIndex = 0;
			}
			else if (this.DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.Dash)
			{
				this.cmbLineType.SelectedIndex = 1;
			}
			else if (this.DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.Dot)
			{
				this.cmbLineType.SelectedIndex = 2;
			}
			else if (this.DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.DashDot)
			{
				this.cmbLineType.SelectedIndex = 3;
			}
			else if (this.DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.DashDotDot)
			{
				this.cmbLineType.SelectedIndex = 4;
			}

			// 線の色
			this.colorPicker1.Value = this.DRAWAREA_PENCOLOR;

			// 線の太さ
			this.cmbLineWidth.Items.Clear();
			// Indexes 1 to 4 stand for widths 5, 10, 15 and 20; index 0 covers any width below 1;
			// index 5, "指定", takes a free value from nudWidth.
			this.cmbLineWidth.Items.Add("極細");
			this.cmbLineWidth.Items.Add("細い");
			this.cmbLineWidth.Items.Add("普通");
			this.cmbLineWidth.Items.Add("太い");
			this.cmbLineWidth.Items.Add("極太");
			this.cmbLineWidth.Items.Add("指定");

			this.nudWidth.Visible = false;
			// Setting SelectedIndex here also fires cmbLineWidth_SelectedIndexChanged, which
			// rewrites DRAWAREA_PENWIDTH and nudWidth. For example, width -1 selects index 0 and
			// the handler stores 0, while width 7 selects index 5 and nudWidth shows 7. nudWidth
			// only accepts 0 to 300 (its designer Maximum and default Minimum), so a stored width
			// outside that range makes the Value assignment throw.
			if (this.DRAWAREA_PENWIDTH < 1)
			{
				this.cmbLineWidth.SelectedIndex = 0;
				this.nudWidth.Value = 0;
			}
			else if (this.DRAWAREA_PENWIDTH == 5)
			{
				this.cmbLineWidth.SelectedIndex = 1;
				this.nudWidth.Value = this.DRAWAREA_PENWIDTH;
			}
			else if (this.DRAWAREA_PENWIDTH == 10)
			{
				this.cmbLineWidth.SelectedIndex = 2;
				this.nudWidth.Value = this.DRAWAREA_PENWIDTH;
			}
			else if (this.DRAWAREA_PENWIDTH == 15)
			{
				this.cmbLineWidth.SelectedIndex = 3;
				this.nudWidth.Value = this.DRAWAREA_PENWIDTH;
			}
			else if (this.DRAWAREA_PENWIDTH == 20)
			{
				this.cmbLineWidth.SelectedIndex = 4;
				this.nudWidth.Value = this.DRAWAREA_PENWIDTH;
			}
			else
			{
				this.cmbLineWidth.SelectedIndex = 5;
				this.nudWidth.Value = this.DRAWAREA_PENWIDTH;
				this.nudWidth.Visible = true;
			}

			// 線の始端
			this.cmbStartCap.Items.Clear();
			// The cap mapping is 0 Round, 1 ArrowAnchor, 2 RoundAnchor, 3 SquareAnchor, 4
			// DiamondAnchor, 5 Flat, in the same order as in button1_Click; any other LineCap
			// falls back to index 0.
			this.cmbStartCap.Items.Add("――――");
			this.cmbStartCap.Items.Add("←―――");
			this.cmbStartCap.Items.Add("●―――");
			this.cmbStartCap.Items.Add("■―――");
			this.cmbStartCap.Items.Add("◆―――");
			this.cmbStartCap.Items.Add("なし");

			this.cmbStartCap.SelectedIndex = 0;
			if (this.DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.Round)
			{
				this.cmbStartCap.SelectedIndex = 0;
			}
			else if (this.DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.ArrowAnchor)
			{
				this.cmbStartCap.SelectedIndex = 1;
			}
			else if (this.DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.RoundAnchor)
			{
				this.cmbStartCap.SelectedIndex = 2;
			}
			else if (this.DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.SquareAnchor)
			{
				this.cmbStartCap.SelectedIndex = 3;
			}
			else if (this.DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.DiamondAnchor)
			{
				this.cmbStartCap.SelectedIndex = 4;
			}
			else if (this.DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.Flat)
			{
				this.cmbStartCap.SelectedIndex = 5;
			}

			// 線の終端
			this.cmbEndCap.Items.Clear();
			// The end cap uses the same six-entry mapping as the start cap.
			this.cmbEndCap.Items.Add("――――");
			this.cmbEndCap.Items.Add("―――→");
			this.cmbEndCap.Items.Add("―――●");
			this.cmbEndCap.Items.Add("―――■");
			this.cmbEndCap.Items.Add("―――◆");
			this.cmbEndCap.Items.Add("なし");

			this.cmbEndCap.SelectedIndex = 0;
			if (this.DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.Round)
			{
				this.cmbEndCap.SelectedIndex = 0;
			}
			else if (this.DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.ArrowAnchor)
			{
				this.cmbEndCap.SelectedIndex = 1;
			}
			else if (this.DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.RoundAnchor)
			{
				this.cmbEndCap.SelectedIndex = 2;
			}
			else if (this.DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.SquareAnchor)
			{
				this.cmbEndCap.SelectedIndex = 3;
			}
			else if (this.DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.DiamondAnchor)
			{
				this.cmbEndCap.SelectedIndex = 4;
			}
			else if (this.DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.Flat)
			{
				this.cmbEndCap.SelectedIndex = 5;
			}

			// 角　　の角種類
			this.cmbLineKado.Items.Clear();
			// The join mapping is 0 Round, 1 Bevel, 2 MiterClipped. Because cmbLineKado is
			// disabled, a join outside these three, such as Miter, stays at index 0 and is written
			// back as Round.
			this.cmbLineKado.Items.Add("角が丸");
			this.cmbLineKado.Items.Add("角の面取り");
			this.cmbLineKado.Items.Add("角が四角");

			this.cmbLineKado.SelectedIndex = 0;
			if (this.DRAWAREA_LINEJOIN == System.Drawing.Drawing2D.LineJoin.Round)
			{
				this.cmbLineKado.SelectedIndex = 0;
			}
			else if (this.DRAWAREA_LINEJOIN == System.Drawing.Drawing2D.LineJoin.Bevel)
			{
				this.cmbLineKado.SelectedIndex = 1;
			}
			else if (this.DRAWAREA_LINEJOIN == System.Drawing.Drawing2D.LineJoin.MiterClipped)
			{
				this.cmbLineKado.SelectedIndex = 2;
			}
		}


		/// <summary>
		/// 線の設定　登録
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Every value is first mapped into the private fields, and the shared object is only
			// touched at the end of the try block. An exception raised before that point leaves
			// the object unchanged.
			try
			{
				// 線の設定  登録
				// 線種
				if (this.cmbLineType.SelectedIndex == 0)
				{
					this.DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.Solid;
				}
				else if (this.cmbLineType.SelectedIndex == 1)
				{
					this.DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.Dash;
				}
				else if (this.cmbLineType.SelectedIndex == 2)
				{
					this.DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.Dot;
				}
				else if (this.cmbLineType.SelectedIndex == 3)
				{
					this.DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.DashDot;
				}
				else if (this.cmbLineType.SelectedIndex == 4)
				{
					this.DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.DashDotDot;
				}

				// 線の色
				this.DRAWAREA_PENCOLOR = this.colorPicker1.Value;

				// 線の太さ
				if (this.cmbLineWidth.SelectedIndex == 0)
				{
					// The change handler stores 0 for this same item, while this stores -1. Both
					// are below 1, so the Load handler maps either one back to index 0.
					this.DRAWAREA_PENWIDTH = -1;
				}
				else if (this.cmbLineWidth.SelectedIndex == 1)
				{
					this.DRAWAREA_PENWIDTH = 5;
				}
				else if (this.cmbLineWidth.SelectedIndex == 2)
				{
					this.DRAWAREA_PENWIDTH = 10;
				}
				else if (this.cmbLineWidth.SelectedIndex == 3)
				{
					this.DRAWAREA_PENWIDTH = 15;
				}
				else if (this.cmbLineWidth.SelectedIndex == 4)
				{
					this.DRAWAREA_PENWIDTH = 20;
				}
				else
				{
					// The decimal from nudWidth is cast to int, which drops any fraction.
					this.DRAWAREA_PENWIDTH = (int)this.nudWidth.Value;
					this.nudWidth.Visible = true;
				}

				// 線の始端
				if (this.cmbStartCap.SelectedIndex == 0)
				{
					this.DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.Round;
				}
				else if (this.cmbStartCap.SelectedIndex == 1)
				{
					this.DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
				}
				else if (this.cmbStartCap.SelectedIndex == 2)
				{
					this.DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.RoundAnchor;
				}
				else if (this.cmbStartCap.SelectedIndex == 3)
				{
					this.DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.SquareAnchor;
				}
				else if (this.cmbStartCap.SelectedIndex == 4)
				{
					this.DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
				}
				else if (this.cmbStartCap.SelectedIndex == 5)
				{
					this.DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.Flat;
				}

				// 線の終端
				if (this.cmbEndCap.SelectedIndex == 0)
				{
					this.DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.Round;
				}
				else if (this.cmbEndCap.SelectedIndex == 1)
				{
					this.DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
				}
				else if (this.cmbEndCap.SelectedIndex == 2)
				{
					this.DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.RoundAnchor;
				}
				else if (this.cmbEndCap.SelectedIndex == 3)
				{
					this.DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.SquareAnchor;
				}
				else if (this.cmbEndCap.SelectedIndex == 4)
				{
					this.DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
				}
				else if (this.cmbEndCap.SelectedIndex == 5)
				{
					this.DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.Flat;
				}

				// 角　　の角種類
				if (this.cmbLineKado.SelectedIndex == 0)
				{
					this.DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.Round;
				}
				else if (this.cmbLineKado.SelectedIndex == 1)
				{
					this.DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.Bevel;
				}
				else if (this.cmbLineKado.SelectedIndex == 2)
				{
					this.DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.MiterClipped;
				}

				// All seven attributes are copied onto the shared object in a row. If an exception
				// occurs partway through, some may already be assigned.
				clsCommon.SELECT_DRAWOBJECT.Color = this.DRAWAREA_PENCOLOR;
				clsCommon.SELECT_DRAWOBJECT.FillColor = this.DRAWAREA_PENFILLCOLOR;
				clsCommon.SELECT_DRAWOBJECT.PenWidth = this.DRAWAREA_PENWIDTH;
				clsCommon.SELECT_DRAWOBJECT.PenDashStyle = this.DRAWAREA_PENDASHSTYLE;
				clsCommon.SELECT_DRAWOBJECT.PenStartCap = this.DRAWAREA_STARTCAP;
				clsCommon.SELECT_DRAWOBJECT.PenEndCap = this.DRAWAREA_ENDCAP;
				clsCommon.SELECT_DRAWOBJECT.PenLineJoin = this.DRAWAREA_LINEJOIN;
			}
			catch (Exception ex)
			{
				// The error message is shown, but execution then continues past the catch.
				string errmsg = ex.Message;
				MessageBox.Show(errmsg, "設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// OKフラグ
			clsCommon.gForm_OkCancelFlag = true;
			// This line is reached after the catch path too, so the flag is true even when an
			// error message was shown.
			this.Close();
		}

		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button2_Click(object sender, System.EventArgs e)
		{
			// OKフラグ
			clsCommon.gForm_OkCancelFlag = false;
			// Only the private fields change while the dialog is open, so cancelling leaves
			// SELECT_DRAWOBJECT as it was.
			this.Close();
		}


		/// <summary>
		/// 線の太さ
		/// 「指定」の場合には、数値入力可能、
		/// それ以外の場合には選択固定値とする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbLineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This fires both when the user picks an item and when the Load handler assigns
			// SelectedIndex. It matches the "指定" item by its text, not by its index 5.
			try
			{
				// 線の太さ
				if (this.cmbLineWidth.Text.Trim() == "指定")
				{
					this.nudWidth.Visible = true;
				}
				else
				{
					this.nudWidth.Visible = false;
					if (this.cmbLineWidth.SelectedIndex == 0)
					{
						// 0 marks the thinnest preset. The Load handler's below-1 test maps it
						// back to index 0.
						this.DRAWAREA_PENWIDTH = 0;
					}
					else if (this.cmbLineWidth.SelectedIndex == 1)
					{
						this.DRAWAREA_PENWIDTH = 5;
					}
					else if (this.cmbLineWidth.SelectedIndex == 2)
					{
						this.DRAWAREA_PENWIDTH = 10;
					}
					else if (this.cmbLineWidth.SelectedIndex == 3)
					{
						this.DRAWAREA_PENWIDTH = 15;
					}
					else if (this.cmbLineWidth.SelectedIndex == 4)
					{
						this.DRAWAREA_PENWIDTH = 20;
					}

					// nudWidth mirrors each preset, so picking 太い and then 指定 starts the free
					// value at 15.
					this.nudWidth.Value = this.DRAWAREA_PENWIDTH;
				}
			}
			catch (Exception ex)
			{
				string errmsg = ex.Message;
				// Failures in this handler are only reported; the dialog stays open.
				MessageBox.Show(errmsg, "線太さ設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
