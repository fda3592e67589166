/*
 * Edits the pen style of the shared drawing object clsCommon.SELECT_DRAWOBJECT through a dialog.
 * On load, the object's color, width, dash style, caps and join are copied into the private fields
 * and each is turned into a combo box index. Pressing button1 turns the indexes back into the same
 * enum or width values and writes all fields back to the object. Both buttons set
 * clsCommon.gForm_OkCancelFlag before closing, so the caller should set SELECT_DRAWOBJECT before
 * showing the form and read the flag after it closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DrawTools
{
	//============================================================================
	//[bit]Note ヒント       [処理機能] 直線設定
	//
	//============================================================================
	// 【ＰＧ内定義定数・変数】
	//============================================================================
	public partial class frm9004_SetupPolygon : System.Windows.Forms.Form
	{
		/// <summary>
		/// Working copies of the pen settings. The initializers are overwritten in the Load
		/// handler, so the values that matter are those read from SELECT_DRAWOBJECT.
		/// </summary>
		private System.Drawing.Drawing2D.DashStyle DRAWAREA_PENDASHSTYLE;
		private System.Drawing.Color DRAWAREA_PENCOLOR = System.Drawing.Color.Red;
		/// <summary>
		/// The fill color has no control on this form: it is read on load and written back
		/// unchanged.
		/// </summary>
		private System.Drawing.Color DRAWAREA_PENFILLCOLOR = System.Drawing.Color.Red;
		private int DRAWAREA_PENWIDTH = 20;
		private System.Drawing.Drawing2D.LineCap DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.Round;
		private System.Drawing.Drawing2D.LineCap DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.Round;
		private System.Drawing.Drawing2D.LineJoin DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.Round;

		public frm9004_SetupPolygon()
		{
			InitializeComponent();
		}

		//==========================================================
		//初期設定
		private void frm9004_SetupPolygon_Load(object sender, System.EventArgs e)
		{
			this.Text = " [鉛筆の設定]";

			this.WindowState = FormWindowState.Normal;
			this.TopMost = false;
			Application.DoEvents();

			this.cmbStartCap.Enabled = true;
			this.cmbEndCap.Enabled = true;
			this.cmbLineKado.Enabled = true;

			// The result starts as cancelled, so the caller sees false unless button1 is pressed.
			clsCommon.gForm_OkCancelFlag = false;

			DRAWAREA_PENCOLOR = clsCommon.SELECT_DRAWOBJECT.Color;
			DRAWAREA_PENFILLCOLOR = clsCommon.SELECT_DRAWOBJECT.FillColor;
			DRAWAREA_PENWIDTH = clsCommon.SELECT_DRAWOBJECT.PenWidth;
			DRAWAREA_PENDASHSTYLE = clsCommon.SELECT_DRAWOBJECT.PenDashStyle;
			DRAWAREA_STARTCAP = clsCommon.SELECT_DRAWOBJECT.PenStartCap;
			DRAWAREA_ENDCAP = clsCommon.SELECT_DRAWOBJECT.PenEndCap;
			DRAWAREA_LINEJOIN = clsCommon.SELECT_DRAWOBJECT.PenLineJoin;

			cmbLineType.Items.Clear();
			cmbLineType.Items.Add("実線");
			cmbLineType.Items.Add("破線");
			cmbLineType.Items.Add("点線");
			cmbLineType.Items.Add("一点鎖線");
			cmbLineType.Items.Add("二点鎖線");
			// Index 0 is a fallback. Any dash style other than the five listed, such as Custom,
			// leaves the list on solid, and saving then stores Solid.
			cmbLineType.SelectedIndex = 0;
			if (DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.Solid) {
				cmbLineType.SelectedIndex = 0;
			} else if (DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.Dash) {
				cmbLineType.SelectedIndex = 1;
			} else if (DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.Dot) {
				cmbLineType.SelectedIndex = 2;
			} else if (DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.DashDot) {
				cmbLineType.SelectedIndex = 3;
			} else if (DRAWAREA_PENDASHSTYLE == System.Drawing.Drawing2D.DashStyle.DashDotDot) {
				cmbLineType.SelectedIndex = 4;
			}

			this.colorPicker1.Value = DRAWAREA_PENCOLOR;

			this.cmbLineWidth.Items.Clear();
			this.cmbLineWidth.Items.Add("極細");
			this.cmbLineWidth.Items.Add("細い");
			this.cmbLineWidth.Items.Add("普通");
			this.cmbLineWidth.Items.Add("太い");
			this.cmbLineWidth.Items.Add("極太");
			this.cmbLineWidth.Items.Add("指定");
			// Setting SelectedIndex also fires cmbLineWidth_SelectedIndexChanged. Hiding nudWidth
			// right after keeps it hidden for the preset cases.
			this.cmbLineWidth.SelectedIndex = 0;
			this.nudWidth.Visible = false;
			// -1 is the stored code for the thinnest choice. The numeric box gets 0 because it
			// cannot show -1.
			if (DRAWAREA_PENWIDTH == -1) {
				//極細
				this.cmbLineWidth.SelectedIndex = 0;
				this.nudWidth.Value = 0;
			} else if (DRAWAREA_PENWIDTH == 5) {
				this.cmbLineWidth.SelectedIndex = 1;
				this.nudWidth.Value = DRAWAREA_PENWIDTH;
			} else if (DRAWAREA_PENWIDTH == 10) {
				this.cmbLineWidth.SelectedIndex = 2;
				this.nudWidth.Value = DRAWAREA_PENWIDTH;
			} else if (DRAWAREA_PENWIDTH == 15) {
				this.cmbLineWidth.SelectedIndex = 3;
				this.nudWidth.Value = DRAWAREA_PENWIDTH;
			} else if (DRAWAREA_PENWIDTH == 20) {
				this.cmbLineWidth.SelectedIndex = 4;
				this.nudWidth.Value = DRAWAREA_PENWIDTH;
			} else {
				//指定
				this.cmbLineWidth.SelectedIndex = 5;
				this.nudWidth.Value = DRAWAREA_PENWIDTH;
				this.nudWidth.Visible = true;
			}

			cmbStartCap.Items.Clear();
			cmbStartCap.Items.Add("――――");
			cmbStartCap.Items.Add("←―――");
			cmbStartCap.Items.Add("●―――");
			cmbStartCap.Items.Add("■―――");
			cmbStartCap.Items.Add("◆―――");
			cmbStartCap.Items.Add("なし");
			// The six entries follow the LineCap order checked below, and the same order is used
			// when saving. An unlisted cap such as Square shows index 0 and is saved as Round.
			cmbStartCap.SelectedIndex = 0;
			if (DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.Round) {
				cmbStartCap.SelectedIndex = 0;
			} else if (DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.ArrowAnchor) {
				cmbStartCap.SelectedIndex = 1;
			} else if (DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.RoundAnchor) {
				cmbStartCap.SelectedIndex = 2;
			} else if (DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.SquareAnchor) {
				cmbStartCap.SelectedIndex = 3;
			} else if (DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.DiamondAnchor) {
				cmbStartCap.SelectedIndex = 4;
			} else if (DRAWAREA_STARTCAP == System.Drawing.Drawing2D.LineCap.Flat) {
				cmbStartCap.SelectedIndex = 5;
			}

			// The end-cap list mirrors the start-cap list item for item, so both combos share the
			// same index-to-LineCap mapping.
			cmbEndCap.Items.Clear();
			cmbEndCap.Items.Add("――――");
			cmbEndCap.Items.Add("―――→");
			cmbEndCap.Items.Add("―――●");
			cmbEndCap.Items.Add("―――■");
			cmbEndCap.Items.Add("―――◆");
			cmbEndCap.Items.Add("なし");
			cmbEndCap.SelectedIndex = 0;
			if (DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.Round) {
				cmbEndCap.SelectedIndex = 0;
			} else if (DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.ArrowAnchor) {
				cmbEndCap.SelectedIndex = 1;
			} else if (DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.RoundAnchor) {
				cmbEndCap.SelectedIndex = 2;
			} else if (DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.SquareAnchor) {
				cmbEndCap.SelectedIndex = 3;
			} else if (DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.DiamondAnchor) {
				cmbEndCap.SelectedIndex = 4;
			} else if (DRAWAREA_ENDCAP == System.Drawing.Drawing2D.LineCap.Flat) {
				cmbEndCap.SelectedIndex = 5;
			}

			cmbLineKado.Items.Clear();
			cmbLineKado.Items.Add("角が丸");
			cmbLineKado.Items.Add("角の面取り");
			cmbLineKado.Items.Add("角が四角");
			// Only Round, Bevel and MiterClipped are matched. A join of Miter shows index 0 and is
			// saved back as Round.
			cmbLineKado.SelectedIndex = 0;
			if (DRAWAREA_LINEJOIN == System.Drawing.Drawing2D.LineJoin.Round) {
				cmbLineKado.SelectedIndex = 0;
			} else if (DRAWAREA_LINEJOIN == System.Drawing.Drawing2D.LineJoin.Bevel) {
				cmbLineKado.SelectedIndex = 1;
			} else if (DRAWAREA_LINEJOIN == System.Drawing.Drawing2D.LineJoin.MiterClipped) {
				cmbLineKado.SelectedIndex = 2;
			}

		}

		/// <summary>
		/// Runs when "設定" is clicked. It reverses every mapping done in Load, index by index, then
		/// copies all the fields onto SELECT_DRAWOBJECT.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			try {
				//設置
				if (cmbLineType.SelectedIndex == 0) {
					DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.Solid;
				} else if (cmbLineType.SelectedIndex == 1) {
					DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.Dash;
				} else if (cmbLineType.SelectedIndex == 2) {
					DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.Dot;
				} else if (cmbLineType.SelectedIndex == 3) {
					DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.DashDot;
				} else if (cmbLineType.SelectedIndex == 4) {
					DRAWAREA_PENDASHSTYLE = System.Drawing.Drawing2D.DashStyle.DashDotDot;
				}

				DRAWAREA_PENCOLOR = this.colorPicker1.Value;

				// This is the inverse of the width mapping in Load. Index 0 stores -1, indexes 1
				// to 4 store 5 to 20 in steps of 5, and any other index takes the value typed into
				// nudWidth, truncated to int.
				if (cmbLineWidth.SelectedIndex == 0) {
					//極細
					DRAWAREA_PENWIDTH = -1;
				} else if (cmbLineWidth.SelectedIndex == 1) {
					DRAWAREA_PENWIDTH = 5;
				} else if (cmbLineWidth.SelectedIndex == 2) {
					DRAWAREA_PENWIDTH = 10;
				} else if (cmbLineWidth.SelectedIndex == 3) {
					DRAWAREA_PENWIDTH = 15;
				} else if (cmbLineWidth.SelectedIndex == 4) {
					DRAWAREA_PENWIDTH = 20;
				} else {
					//指定
					DRAWAREA_PENWIDTH = (int)this.nudWidth.Value;
					this.nudWidth.Visible = true;
				}

				// Each chain only assigns on a matching index. If no index matches, the field
				// keeps the value loaded from the object.
				if (cmbStartCap.SelectedIndex == 0) {
					DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.Round;
				} else if (cmbStartCap.SelectedIndex == 1) {
					DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
				} else if (cmbStartCap.SelectedIndex == 2) {
					DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.RoundAnchor;
				} else if (cmbStartCap.SelectedIndex == 3) {
					DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.SquareAnchor;
				} else if (cmbStartCap.SelectedIndex == 4) {
					DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
				} else if (cmbStartCap.SelectedIndex == 5) {
					DRAWAREA_STARTCAP = System.Drawing.Drawing2D.LineCap.Flat;
				}

				if (cmbEndCap.SelectedIndex == 0) {
					DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.Round;
				} else if (cmbEndCap.SelectedIndex == 1) {
					DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
				} else if (cmbEndCap.SelectedIndex == 2) {
					DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.RoundAnchor;
				} else if (cmbEndCap.SelectedIndex == 3) {
					DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.SquareAnchor;
				} else if (cmbEndCap.SelectedIndex == 4) {
					DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
				} else if (cmbEndCap.SelectedIndex == 5) {
					DRAWAREA_ENDCAP = System.Drawing.Drawing2D.LineCap.Flat;
				}

				if (cmbLineKado.SelectedIndex == 0) {
					DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.Round;
				} else if (cmbLineKado.SelectedIndex == 1) {
					DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.Bevel;
				} else if (cmbLineKado.SelectedIndex == 2) {
					DRAWAREA_LINEJOIN = System.Drawing.Drawing2D.LineJoin.MiterClipped;
				}


				//表示データ調整
				clsCommon.SELECT_DRAWOBJECT.Color = DRAWAREA_PENCOLOR;
				clsCommon.SELECT_DRAWOBJECT.FillColor = DRAWAREA_PENFILLCOLOR;
				clsCommon.SELECT_DRAWOBJECT.PenWidth = DRAWAREA_PENWIDTH;
				clsCommon.SELECT_DRAWOBJECT.PenDashStyle = DRAWAREA_PENDASHSTYLE;
				clsCommon.SELECT_DRAWOBJECT.PenStartCap = DRAWAREA_STARTCAP;
				clsCommon.SELECT_DRAWOBJECT.PenEndCap = DRAWAREA_ENDCAP;
				clsCommon.SELECT_DRAWOBJECT.PenLineJoin = DRAWAREA_LINEJOIN;

			} catch (System.Exception err) {
				string sErrMsg = err.Message;
				MessageBox.Show(sErrMsg, "設定確認", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// True tells the caller the settings were applied.
			clsCommon.gForm_OkCancelFlag = true;
			this.Close();
		}

		/// <summary>
		/// Cancel leaves SELECT_DRAWOBJECT as it was and reports false to the caller.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			clsCommon.gForm_OkCancelFlag = false;
			this.Close();
		}

		//線の太さ：「指定」の場合のみ数値入力可能
		private void cmbLineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Visibility is decided by the item text, so it depends on index 5 being labelled
			// exactly "指定".
			this.nudWidth.Visible = (this.cmbLineWidth.Text.Trim() == "指定");
		}
	}
}
