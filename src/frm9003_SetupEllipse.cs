/*
 * Edits the pen and fill attributes of the drawing object held in clsCommon.SELECT_DRAWOBJECT
 * through a modal-style settings dialog. On Load it copies each attribute into a private field,
 * then converts each field into a combo index, color, hatch or numeric value. The OK button maps
 * the controls back through the same tables and writes the results onto the same shared object,
 * while Cancel writes nothing. Both buttons set clsCommon.gForm_OkCancelFlag before closing, so
 * code that opened the dialog can tell confirm from cancel. Combo indices and stored enum values
 * must stay in step between the Load mapping and the button1_Click mapping.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// 指定楕円形レンジの設定画面
    /// </summary>
    public partial class frm9003_SetupEllipse : Form
    {
        /// <summary> 線の色　</summary>
        private Color DRAWAREA_PENCOLOR = Color.Red;
        /// <summary> 塗りつぶし色　</summary>
        private Color DRAWAREA_PENFILLCOLOR = Color.Red;
        /// <summary> 塗りつぶしパターン ON/OFF　</summary>
        private int DRAWAREA_PENFILLPATTERN_FLAG;
        /// <summary> 塗りつぶしパターン　</summary>
        private String DRAWAREA_PENFILLPATTERN = "";
        /// <summary> 線太さ </summary>
        private int DRAWAREA_PENWIDTH = 20;
        /// <summary> 線の種類（実線：破線：点線：一点鎖線：二点鎖線） </summary>
        private DashStyle DRAWAREA_PENDASHSTYLE;
        /// <summary> 始端点の形状　</summary>
        private LineCap DRAWAREA_STARTCAP = LineCap.Round;
        /// <summary> 終点点の形状　</summary>
        private LineCap DRAWAREA_ENDCAP = LineCap.Round;
        /// <summary> 直線の角形状　</summary>
        private LineJoin DRAWAREA_LINEJOIN = LineJoin.Round;
        /// <summary> 外形をフォーム内塗りつぶすか</summary>
        private Boolean DRAWAREA_FILLED;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frm9003_SetupEllipse()
        {
            // Builds every control and wires the Load, button and change handlers, so it must run
            // before any control is touched; the Load handler runs later, when the form is first
            // shown.
            InitializeComponent();
        }

        /// <summary>
        /// Formロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm9003_SetupEllipse_Load(object sender, EventArgs e)
        {
            // タイトル編集
            this.Text = " [楕円形の設定]";

            // 画面移動用
            WindowState = FormWindowState.Normal;
            // Keeps the dialog from staying above other windows while it is moved around.
            TopMost = false;
            // これを入れておかないと画面に表示されない
            Application.DoEvents();

            // メンバー変数初期化
            cmbStartCap.Enabled = false;
            // The start cap, end cap and corner combos are only displayed; they are still filled
            // and mapped below, so their current values round-trip unchanged when OK is pressed.
            cmbEndCap.Enabled = false;
            cmbLineKado.Enabled = false;

            // 画面処理フラグ
            clsCommon.gForm_OkCancelFlag = false;

            // 画面を開く時は現在の選択線を属性とする
            DRAWAREA_PENCOLOR = clsCommon.SELECT_DRAWOBJECT.Color;
            // Reading all attributes up front means the controls below reflect the object as it
            // was when the dialog opened; nothing is written back until button1_Click.
            DRAWAREA_PENFILLCOLOR = clsCommon.SELECT_DRAWOBJECT.FillColor;
            DRAWAREA_PENFILLPATTERN_FLAG = clsCommon.SELECT_DRAWOBJECT.FillPatternFlag;
            DRAWAREA_PENFILLPATTERN = clsCommon.SELECT_DRAWOBJECT.FillPattern;
            DRAWAREA_PENWIDTH = clsCommon.SELECT_DRAWOBJECT.PenWidth;
            DRAWAREA_PENDASHSTYLE = clsCommon.SELECT_DRAWOBJECT.PenDashStyle;
            DRAWAREA_STARTCAP = clsCommon.SELECT_DRAWOBJECT.PenStartCap;
            DRAWAREA_ENDCAP = clsCommon.SELECT_DRAWOBJECT.PenEndCap;
            DRAWAREA_LINEJOIN = clsCommon.SELECT_DRAWOBJECT.PenLineJoin;
            DRAWAREA_FILLED = clsCommon.SELECT_DRAWOBJECT.Filled;

            // 線種
            cmbLineType.Items.Clear();
            // Item order is the index contract shared with button1_Click: 0 Solid, 1 Dash, 2 Dot,
            // 3 DashDot, 4 DashDotDot.
            cmbLineType.Items.Add("実線");
            cmbLineType.Items.Add("破線");
            cmbLineType.Items.Add("点線");
            cmbLineType.Items.Add("一点鎖線");
            cmbLineType.Items.Add("二点鎖線");
            // Preselects index 0 so any dash style outside the five listed (for example Custom)
            // shows as solid; pressing OK would then store Solid.
            cmbLineType.SelectedIndex = 0;
            if (DRAWAREA_PENDASHSTYLE == DashStyle.Solid)
            {
                cmbLineType.SelectedIndex = 0;
            } else if (DRAWAREA_PENDASHSTYLE == DashStyle.Dash)
            {
                cmbLineType.SelectedIndex = 1;
            }
            else if (DRAWAREA_PENDASHSTYLE == DashStyle.Dot)
            {
                cmbLineType.SelectedIndex = 2;
            }
            else if (DRAWAREA_PENDASHSTYLE == DashStyle.DashDot)
            {
                cmbLineType.SelectedIndex = 3;
            }
            else if (DRAWAREA_PENDASHSTYLE == DashStyle.DashDotDot)
            {
                cmbLineType.SelectedIndex = 4;
            }

            // 線色
            colorPicker1.Value = DRAWAREA_PENCOLOR;

            // 塗りつぶし色
            colorPicker2.Value = DRAWAREA_PENFILLCOLOR;

            // 塗りつぶしパターン
            if (DRAWAREA_PENFILLPATTERN_FLAG == 1)
            {
                // Only flag value 1 turns the pattern on; any other value leaves the checkbox at
                // its designer default of unchecked.
                chkPatOnOff.Checked = true;
                hatchStylePicker1.Enabled = true;

                // Enum.Parse is case-sensitive and needs a HatchStyle member name, which is what
                // button1_Click stores via ToString; a name that does not parse throws, and this
                // handler has no catch.
                HatchStyle hatchStyle1 = (HatchStyle)System.Enum.Parse(typeof(HatchStyle), DRAWAREA_PENFILLPATTERN);
                hatchStylePicker1.Value = hatchStyle1;
            }

            // 線太さ
            cmbLineWidth.Items.Clear();
            // Indices 0–4 are the preset widths (below 1, 5, 10, 15, 20) and index 5 is custom,
            // which uses nudWidth; the same order is used in button1_Click and
            // cmbLineWidth_SelectedIndexChanged.
            cmbLineWidth.Items.Add("極細");
            cmbLineWidth.Items.Add("細い");
            cmbLineWidth.Items.Add("普通");
            cmbLineWidth.Items.Add("太い");
            cmbLineWidth.Items.Add("極太");
            cmbLineWidth.Items.Add("指定");
            // Hidden by default; only the custom branch below makes it visible again.
            nudWidth.Visible = false;

            // Setting SelectedIndex fires cmbLineWidth_SelectedIndexChanged, which itself sets
            // nudWidth and visibility; the assignments that follow run after it and have the final
            // say.
            if (DRAWAREA_PENWIDTH < 1)
            {
                cmbLineWidth.SelectedIndex = 0;
                // Width -1, as saved by button1_Click for the thinnest choice, lands here and
                // displays as 0.
                nudWidth.Value = 0;
            }
            else if (DRAWAREA_PENWIDTH == 5)
            {
                cmbLineWidth.SelectedIndex = 1;
                nudWidth.Value = DRAWAREA_PENWIDTH;
            }
            else if (DRAWAREA_PENWIDTH == 10)
            {
                cmbLineWidth.SelectedIndex = 2;
                nudWidth.Value = DRAWAREA_PENWIDTH;
            }
            else if (DRAWAREA_PENWIDTH == 15)
            {
                cmbLineWidth.SelectedIndex = 3;
                nudWidth.Value = DRAWAREA_PENWIDTH;
            }
            else if (DRAWAREA_PENWIDTH == 20)
            {
                cmbLineWidth.SelectedIndex = 4;
                nudWidth.Value = DRAWAREA_PENWIDTH;
            }
            else
            {
                // Any width not matched above, for example 7, selects custom: index 5, nudWidth 7,
                // spinner shown. nudWidth allows 0–300, so a stored width above 300 makes the
                // Value assignment throw.
                cmbLineWidth.SelectedIndex = 5;
                nudWidth.Value = DRAWAREA_PENWIDTH;
                nudWidth.Visible = true;
            }

            // 始端点
            cmbStartCap.Items.Clear();
            // Order maps to Round, ArrowAnchor, RoundAnchor, SquareAnchor, DiamondAnchor, Flat,
            // the same table button1_Click uses.
            cmbStartCap.Items.Add("――――");
            cmbStartCap.Items.Add("←―――");
            cmbStartCap.Items.Add("●―――");
            cmbStartCap.Items.Add("■―――");
            cmbStartCap.Items.Add("◆―――");
            cmbStartCap.Items.Add("なし");
            // A cap outside the six listed stays at index 0 and would be saved back as Round.
            cmbStartCap.SelectedIndex = 0;
            if (DRAWAREA_STARTCAP == LineCap.Round)
            {
                cmbStartCap.SelectedIndex = 0;
            }
            else if (DRAWAREA_STARTCAP == LineCap.ArrowAnchor)
            {
                cmbStartCap.SelectedIndex = 1;
            }
            else if (DRAWAREA_STARTCAP == LineCap.RoundAnchor)
            {
                cmbStartCap.SelectedIndex = 2;
            }
            else if (DRAWAREA_STARTCAP == LineCap.SquareAnchor)
            {
                cmbStartCap.SelectedIndex = 3;
            }
            else if (DRAWAREA_STARTCAP == LineCap.DiamondAnchor)
            {
                cmbStartCap.SelectedIndex = 4;
            }
            else if (DRAWAREA_STARTCAP == LineCap.Flat)
            {
                cmbStartCap.SelectedIndex = 5;
            }

            // 終点
            cmbEndCap.Items.Clear();
            // Same six-entry table as the start cap, with the arrows drawn toward the end of the
            // line.
            cmbEndCap.Items.Add("――――");
            cmbEndCap.Items.Add("―――→");
            cmbEndCap.Items.Add("―――●");
            cmbEndCap.Items.Add("―――■");
            cmbEndCap.Items.Add("―――◆");
            cmbEndCap.Items.Add("なし");
            // Fallback as for the start cap: an unlisted end cap shows as index 0, which means
            // Round.
            cmbEndCap.SelectedIndex = 0;
            if (DRAWAREA_ENDCAP == LineCap.Round)
            {
                cmbEndCap.SelectedIndex = 0;
            }
            else if (DRAWAREA_ENDCAP == LineCap.ArrowAnchor)
            {
                cmbEndCap.SelectedIndex = 1;
            }
            else if (DRAWAREA_ENDCAP == LineCap.RoundAnchor)
            {
                cmbEndCap.SelectedIndex = 2;
            }
            else if (DRAWAREA_ENDCAP == LineCap.SquareAnchor)
            {
                cmbEndCap.SelectedIndex = 3;
            }
            else if (DRAWAREA_ENDCAP == LineCap.DiamondAnchor)
            {
                cmbEndCap.SelectedIndex = 4;
            }
            else if (DRAWAREA_ENDCAP == LineCap.Flat)
            {
                cmbEndCap.SelectedIndex = 5;
            }

            // 角
            cmbLineKado.Items.Clear();
            // Three choices mapped to Round, Bevel and MiterClipped; other joins such as Miter
            // fall back to index 0.
            cmbLineKado.Items.Add("角が丸");
            cmbLineKado.Items.Add("角の面取り");
            cmbLineKado.Items.Add("角が四角");
            cmbLineKado.SelectedIndex = 0;
            if (DRAWAREA_LINEJOIN == LineJoin.Round)
            {
                cmbLineKado.SelectedIndex = 0;
            }
            else if (DRAWAREA_LINEJOIN == LineJoin.Bevel)
            {
                cmbLineKado.SelectedIndex = 1;
            }
            else if (DRAWAREA_LINEJOIN == LineJoin.MiterClipped)
            {
                cmbLineKado.SelectedIndex = 2;
            }

            // 外形処理
            if(!clsCommon.SELECT_DRAWOBJECT.Filled) 
            {
                // For an unfilled object all fill-related controls are hidden, though their values
                // are still read and written back on OK.
                label7.Visible = false;
                colorPicker2.Visible = false;
                label8.Visible = false;
                hatchStylePicker1.Visible = false;
                chkPatOnOff.Visible = false;
            }
        }

        /// <summary>
        /// 設定ボタン押下時の処理（確定）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Every field is rebuilt from the controls in the order line type, colors, pattern,
            // width, caps, join, then copied onto the shared object.
            try
            {
                // 線種判定
                if (cmbLineType.SelectedIndex == 0)
                {
                    // Each index maps to the same DashStyle that the Load handler used to choose
                    // it.
                    DRAWAREA_PENDASHSTYLE = DashStyle.Solid;
                }
                else if (cmbLineType.SelectedIndex == 1)
                {
                    DRAWAREA_PENDASHSTYLE = DashStyle.Dash;
                }
                else if (cmbLineType.SelectedIndex == 2)
                {
                    DRAWAREA_PENDASHSTYLE = DashStyle.Dot;
                }
                else if (cmbLineType.SelectedIndex == 3)
                {
                    DRAWAREA_PENDASHSTYLE = DashStyle.DashDot;
                }
                else if (cmbLineType.SelectedIndex == 4)
                {
                    DRAWAREA_PENDASHSTYLE = DashStyle.DashDotDot;
                }

                // 線色取得
                DRAWAREA_PENCOLOR = colorPicker1.Value;
                // 塗りつぶし色取得
                DRAWAREA_PENFILLCOLOR = colorPicker2.Value;

                // 塗りつぶしパターン判定
                if (chkPatOnOff.Checked == true)
                {
                    // The pattern is saved as an enum name string, such as "Cross" for
                    // HatchStyle.Cross. HatchStyle has members sharing one value (LargeGrid and
                    // Cross), so the name written may differ from the one shown, but it parses
                    // back to the same value.
                    DRAWAREA_PENFILLPATTERN_FLAG = 1;
                    DRAWAREA_PENFILLPATTERN = hatchStylePicker1.Value.ToString().Trim();
                }
                else
                {
                    // Unchecked clears both the flag and the name, so on reopen the Load handler
                    // skips the Enum.Parse step.
                    DRAWAREA_PENFILLPATTERN_FLAG = 0;
                    DRAWAREA_PENFILLPATTERN = "";
                }

                // 線太さ
                if (cmbLineWidth.SelectedIndex == 0) { DRAWAREA_PENWIDTH = -1;}
                else if (cmbLineWidth.SelectedIndex == 1) { DRAWAREA_PENWIDTH = 5; }
                else if (cmbLineWidth.SelectedIndex == 2) { DRAWAREA_PENWIDTH = 10; }
                else if (cmbLineWidth.SelectedIndex == 3) { DRAWAREA_PENWIDTH = 15; }
                else if (cmbLineWidth.SelectedIndex == 4) { DRAWAREA_PENWIDTH = 20; }
                else { DRAWAREA_PENWIDTH = (int)nudWidth.Value; nudWidth.Visible = true;}

                // 始端点
                if (cmbStartCap.SelectedIndex == 0) { DRAWAREA_STARTCAP = LineCap.Round; }
                else if (cmbStartCap.SelectedIndex == 1) { DRAWAREA_STARTCAP = LineCap.ArrowAnchor; }
                else if (cmbStartCap.SelectedIndex == 2) { DRAWAREA_STARTCAP = LineCap.RoundAnchor; }
                else if (cmbStartCap.SelectedIndex == 3) { DRAWAREA_STARTCAP = LineCap.SquareAnchor; }
                else if (cmbStartCap.SelectedIndex == 4) { DRAWAREA_STARTCAP = LineCap.DiamondAnchor; }
                else if (cmbStartCap.SelectedIndex == 5) { DRAWAREA_STARTCAP = LineCap.Flat; }

                // 終点
                if (cmbEndCap.SelectedIndex == 0) { DRAWAREA_ENDCAP = LineCap.Round; }
                else if (cmbEndCap.SelectedIndex == 1) { DRAWAREA_ENDCAP = LineCap.ArrowAnchor; }
                else if (cmbEndCap.SelectedIndex == 2) { DRAWAREA_ENDCAP = LineCap.RoundAnchor; }
                else if (cmbEndCap.SelectedIndex == 3) { DRAWAREA_ENDCAP = LineCap.SquareAnchor; }
                else if (cmbEndCap.SelectedIndex == 4) { DRAWAREA_ENDCAP = LineCap.DiamondAnchor; }
                else if (cmbEndCap.SelectedIndex == 5) { DRAWAREA_ENDCAP = LineCap.Flat; }

                // 角
                if (cmbLineKado.SelectedIndex == 0) { DRAWAREA_LINEJOIN = LineJoin.Round;}
                else if (cmbLineKado.SelectedIndex == 1) { DRAWAREA_LINEJOIN = LineJoin.Bevel; }
                else if (cmbLineKado.SelectedIndex == 2) { DRAWAREA_LINEJOIN = LineJoin.MiterClipped; }

                // 外形処理
                DRAWAREA_FILLED = (chkPatOnOff.Checked);

                // 選択属性保管
                clsCommon.SELECT_DRAWOBJECT.Color = DRAWAREA_PENCOLOR;
                // The fill color and pattern are written even for unfilled objects, whose fill
                // controls were hidden but kept the loaded values.
                clsCommon.SELECT_DRAWOBJECT.FillColor = DRAWAREA_PENFILLCOLOR;
                clsCommon.SELECT_DRAWOBJECT.FillPatternFlag = DRAWAREA_PENFILLPATTERN_FLAG;
                clsCommon.SELECT_DRAWOBJECT.FillPattern = DRAWAREA_PENFILLPATTERN;
                // Thinnest choice is written as -1 here, and custom as the truncated nudWidth
                // value; -1 reopens as index 0 because the Load handler tests for values below 1.
                clsCommon.SELECT_DRAWOBJECT.PenWidth = DRAWAREA_PENWIDTH;
                clsCommon.SELECT_DRAWOBJECT.PenDashStyle = DRAWAREA_PENDASHSTYLE;
                clsCommon.SELECT_DRAWOBJECT.PenStartCap = DRAWAREA_STARTCAP;
                clsCommon.SELECT_DRAWOBJECT.PenEndCap = DRAWAREA_ENDCAP;
                clsCommon.SELECT_DRAWOBJECT.PenLineJoin = DRAWAREA_LINEJOIN;
            
            }
            catch (Exception ex)
            {
                // Any failure while mapping or writing back is only reported; fields already
                // assigned before the failure stay on the shared object.
                string strMessage = ex.Message;
                MessageBox.Show(strMessage, "設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // 画面処理フラグ
            clsCommon.gForm_OkCancelFlag = true;
            // Reached even after the catch, so an error still closes the dialog with the flag set
            // to confirmed.
            Close();
        }

        /// <summary>
        /// 取消ボタン押下時の処理（キャンセル）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // 画面処理フラグ
            clsCommon.gForm_OkCancelFlag = false;
            // Leaves clsCommon.SELECT_DRAWOBJECT exactly as loaded, since fields are only copied
            // onto it in button1_Click.
            Close();
        }

        /// <summary>
        /// 線太さ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With DropDownList style, Text is the selected item, so this matches only index
                // 5, the custom choice.
                if (cmbLineWidth.Text.Trim() == "指定")
                {
                    nudWidth.Visible = true;
                }
                else
                {
                    // Presets hide the spinner and mirror the preset into nudWidth, so switching
                    // to custom afterwards starts from the last preset, for example 15.
                    nudWidth.Visible = false;
                    if (cmbLineWidth.SelectedIndex == 0)
                    {
                        // Uses 0 here, but button1_Click recomputes the width from the index on OK
                        // and stores -1 for this choice, so this value only seeds nudWidth.
                        DRAWAREA_PENWIDTH = 0;
                    }
                    else if (cmbLineWidth.SelectedIndex == 1)
                    {
                        DRAWAREA_PENWIDTH = 5;
                    }
                    else if (cmbLineWidth.SelectedIndex == 2)
                    {
                        DRAWAREA_PENWIDTH = 10;
                    }
                    else if (cmbLineWidth.SelectedIndex == 3)
                    {
                        DRAWAREA_PENWIDTH = 15;
                    }
                    else if (cmbLineWidth.SelectedIndex == 4)
                    {
                        DRAWAREA_PENWIDTH = 20;
                    }
                    nudWidth.Value = DRAWAREA_PENWIDTH;
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                MessageBox.Show(strMessage, "線太さ設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 塗りつぶしパターンチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPatOnOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The picker is only usable while the pattern is checked; button1_Click also
                // ignores its value when unchecked.
                if(chkPatOnOff.Checked){
                    hatchStylePicker1.Enabled = true;
                }
                else
                {
                    hatchStylePicker1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                MessageBox.Show(strMessage, "塗りつぶしパターン設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
