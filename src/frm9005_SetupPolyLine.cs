/*
 * Edits the pen and fill settings of the drawing object held in clsCommon.SELECT_DRAWOBJECT, which
 * must be a DrawPolyLine. Load copies the object's properties into the DRAWAREA_ fields and turns
 * each into a combo-box index or picker value. The OK button (button1) turns the indices back into
 * values, stores them in the fields and writes them onto the object; Cancel writes nothing. Both
 * buttons set clsCommon.gForm_OkCancelFlag before closing: true for OK, false for Cancel, and Load
 * resets it to false first. The index-to-value tables in Load and button1_Click must match the
 * order in which Load fills each combo box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Pickers;
using Com.Windows.Forms;

namespace DrawTools
{
    public partial class frm9005_SetupPolyLine : Form
    {
        /// <summary>
        /// 線色
        /// </summary>
        Color DRAWAREA_PENCOLOR = Color.Red;
        /// <summary>
        /// 塗りつぶし色
        /// </summary>
        Color DRAWAREA_PENFILLCOLOR = Color.Red;
        /// <summary>
        /// 塗りつぶしパターン
        /// </summary>
        string DRAWAREA_PENFILLPATTERN = "";
        /// <summary>
        /// 塗りつぶしパターンフラグ
        /// </summary>
        int DRAWAREA_PENFILLPATTERN_FLAG = 0;
        /// <summary>
        /// 線幅
        /// </summary>
        int DRAWAREA_PENWIDTH = 20;
        /// <summary>
        /// 線の始点
        /// </summary>
        LineCap DRAWAREA_STARTCAP = LineCap.Round;
        /// <summary>
        /// 線の終点
        /// </summary>
        LineCap DRAWAREA_ENDCAP = LineCap.Round;
        /// <summary>
        /// 線の接合点
        /// </summary>
        LineJoin DRAWAREA_LINEJOIN = LineJoin.Round;
        /// <summary>
        /// 線の種類
        /// </summary>
        DashStyle DRAWAREA_PENDASHSTYLE;
        /// <summary>
        /// 描画する曲線の種類
        /// </summary>
        int DRAWAREA_DRAWCURVETYPE = 1;
        /// <summary>
        /// Copied from the selected object on load and set from the pattern checkbox on OK.
        /// </summary>
        bool DRAWAREA_FILLED = false;

        public frm9005_SetupPolyLine()
        {
            // Creates the controls and wires the event handlers, so it must run before Load sets
            // any SelectedIndex that relies on those handlers.
            InitializeComponent();
        }
        /// <summary>
        /// //ロード
        /// </summary>
        private void frm9005_SetupPolyLine_Load(object sender, EventArgs e)
        {
            // A provisional title; the end of Load replaces it depending on whether the object is
            // filled.
            this.Text = " [連続直線の設定]";
            this.WindowState = FormWindowState.Normal;
            this.TopMost = false;
            // Processes pending window messages so the window-state and TopMost changes take
            // effect before the controls are filled.
            Application.DoEvents();

            // The three pen-shape combo boxes start enabled, and nothing later in Load disables
            // them.
            cmbStartCap.Enabled = true;
            cmbEndCap.Enabled = true;
            cmbLineKado.Enabled = true;

            //のフラグの初期化
            clsCommon.gForm_OkCancelFlag = false;

            //色等の初期化
            DRAWAREA_PENCOLOR = clsCommon.SELECT_DRAWOBJECT.Color;
            DRAWAREA_PENFILLCOLOR = clsCommon.SELECT_DRAWOBJECT.FillColor;
            DRAWAREA_PENFILLPATTERN = clsCommon.SELECT_DRAWOBJECT.FillPattern;
            DRAWAREA_PENFILLPATTERN_FLAG = clsCommon.SELECT_DRAWOBJECT.FillPatternFlag;
            DRAWAREA_PENWIDTH = clsCommon.SELECT_DRAWOBJECT.PenWidth;
            DRAWAREA_PENDASHSTYLE = clsCommon.SELECT_DRAWOBJECT.PenDashStyle;
            DRAWAREA_STARTCAP = clsCommon.SELECT_DRAWOBJECT.PenStartCap;
            DRAWAREA_ENDCAP = clsCommon.SELECT_DRAWOBJECT.PenEndCap;
            DRAWAREA_LINEJOIN = clsCommon.SELECT_DRAWOBJECT.PenLineJoin;
            DRAWAREA_FILLED = clsCommon.SELECT_DRAWOBJECT.Filled;
            // This cast throws InvalidCastException if the selected object is not a DrawPolyLine,
            // and Load has no try/catch around it.
            DRAWAREA_DRAWCURVETYPE = ((DrawPolyLine)clsCommon.SELECT_DRAWOBJECT).DrawCurveType;

            //実線・点線等の設定
            cmbLineType.Items.Clear();
            // The position of each item is the index that button1_Click maps back to a DashStyle,
            // so inserting or reordering items shifts both tables.
            cmbLineType.Items.Add("実線");
            cmbLineType.Items.Add("破線");
            cmbLineType.Items.Add("点線");
            cmbLineType.Items.Add("一点鎖線");
            cmbLineType.Items.Add("二点鎖線");
            // Preset to 0 so that a style missing from the table below, such as DashStyle.Custom,
            // shows as solid and is saved as Solid on OK.
            cmbLineType.SelectedIndex = 0;
            if (DRAWAREA_PENDASHSTYLE == DashStyle.Solid)
            {
                cmbLineType.SelectedIndex = 0;
            }
            else
            {
                if (DRAWAREA_PENDASHSTYLE == DashStyle.Dash)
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
            }

            //カラーへの設定
            colorPicker1.Value = DRAWAREA_PENCOLOR;
            colorPicker2.Value = DRAWAREA_PENFILLCOLOR;


            //塗りパターンへの設定
            if (DRAWAREA_PENFILLPATTERN_FLAG == 1)
            {
                // Changing Checked from false to true also fires chkPatOnOff_CheckedChanged, which
                // enables the picker as well.
                chkPatOnOff.Checked = true;
                hatchStylePicker1.Enabled = true;
                // Enum.Parse needs the name of a HatchStyle member, otherwise it throws
                // ArgumentException. button1_Click stores exactly that name, so values round-trip:
                // HatchStyle.Cross is saved as "Cross" and parsed back to HatchStyle.Cross.
                HatchStyle styleTemp = (HatchStyle)Enum.Parse(typeof(HatchStyle),
                                               DRAWAREA_PENFILLPATTERN);
                hatchStylePicker1.Value = styleTemp;
            }

            //線幅の指定
            cmbLineWidth.Items.Clear();
            // Item 5 must keep the text 指定, because cmbLineWidth_SelectedIndexChanged shows the
            // numeric box by comparing against that text and not against the index.
            cmbLineWidth.Items.Add("極細");
            cmbLineWidth.Items.Add("細い");
            cmbLineWidth.Items.Add("普通");
            cmbLineWidth.Items.Add("太い");
            cmbLineWidth.Items.Add("極太");
            cmbLineWidth.Items.Add("指定");
            // Setting SelectedIndex fires cmbLineWidth_SelectedIndexChanged. nudWidth is hidden on
            // the next line so the box starts hidden whatever that handler did.
            cmbLineWidth.SelectedIndex = 0;
            nudWidth.Visible = false;
            // -1 is the stored value for the first width item. The numeric box shows 0 because it
            // cannot hold -1 (its minimum is 0).
            if (DRAWAREA_PENWIDTH == -1)
            {
                cmbLineWidth.SelectedIndex = 0;
                nudWidth.Value = (decimal)0;
            }
            else if (DRAWAREA_PENWIDTH == 5)
            {
                cmbLineWidth.SelectedIndex = 1;
                nudWidth.Value = (decimal)DRAWAREA_PENWIDTH;
            }
            else if (DRAWAREA_PENWIDTH == 10)
            {
                cmbLineWidth.SelectedIndex = 2;
                nudWidth.Value = (decimal)DRAWAREA_PENWIDTH;
            }
            else if (DRAWAREA_PENWIDTH == 15)
            {
                cmbLineWidth.SelectedIndex = 3;
                nudWidth.Value = (decimal)DRAWAREA_PENWIDTH;
            }
            else if (DRAWAREA_PENWIDTH == 20)
            {
                cmbLineWidth.SelectedIndex = 4;
                nudWidth.Value = (decimal)DRAWAREA_PENWIDTH;
            }
            else
            {
                // Any width not in the table goes to the custom item. For example, width 12
                // selects index 5, shows 12 in nudWidth and makes it visible. The designer range
                // of nudWidth is 0 to 300, so a stored width outside that range makes the Value
                // assignment throw ArgumentOutOfRangeException.
                cmbLineWidth.SelectedIndex = 5;
                nudWidth.Value = (decimal)DRAWAREA_PENWIDTH;
                nudWidth.Visible = true;
            }


            //線の始点
            cmbStartCap.Items.Clear();
            cmbStartCap.Items.Add("――――");
            cmbStartCap.Items.Add("←―――");
            cmbStartCap.Items.Add("●―――");
            cmbStartCap.Items.Add("■―――");
            cmbStartCap.Items.Add("◆―――");
            cmbStartCap.Items.Add("なし");
            // A cap that is not one of the six listed (for example LineCap.Square) keeps index 0,
            // so OK saves it as LineCap.Round.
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

            //線の終点
            cmbEndCap.Items.Clear();
            cmbEndCap.Items.Add("――――");
            cmbEndCap.Items.Add("―――→");
            cmbEndCap.Items.Add("―――●");
            cmbEndCap.Items.Add("―――■");
            cmbEndCap.Items.Add("―――◆");
            cmbEndCap.Items.Add("なし");
            // The end cap uses the same six-entry table as the start cap, and an unlisted cap
            // likewise falls back to index 0 (Round).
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


            //角(多角形)の種類
            cmbLineKado.Items.Clear();
            cmbLineKado.Items.Add("角が丸");
            cmbLineKado.Items.Add("角の面取り");
            cmbLineKado.Items.Add("角が四角");
            // LineJoin.Miter is not in this table, so it shows as index 0 and is saved back as
            // Round on OK.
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



            //カーブの種類
            cmCurveType.Items.Clear();
            cmCurveType.Items.Add("直線");
            cmCurveType.Items.Add("カーブ");
            cmCurveType.Items.Add("多角形(直線)");
            cmCurveType.Items.Add("多角形(カーブ)");
            // The stored curve type is used directly as the index, so it must be 0 to 3 (or -1);
            // any other value throws. The assignment fires cmCurveType_SelectedIndexChanged, which
            // runs after the fill-pattern block above and so decides whether the fill controls end
            // up enabled.
            cmCurveType.SelectedIndex = DRAWAREA_DRAWCURVETYPE;

            // Reads Filled from the object itself, not from DRAWAREA_FILLED. Hidden fill controls
            // keep their loaded values, and OK still writes those values back.
            if (clsCommon.SELECT_DRAWOBJECT.Filled == false)
            {
                this.Text = " [連続直線の設定]";
                label9.Visible = false;
                colorPicker2.Visible = false;
                label8.Visible = false;
                hatchStylePicker1.Visible = false;
                chkPatOnOff.Visible = false;
            }
            else
            {
                // Filled objects keep the fill controls visible and get the polygon title.
                this.Text = " [多角形の設定]";
            }
        }
        /// <summary>
        /// 設定
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Mapping and writing share one try block. If a property setter throws part way, the
            // properties already assigned keep their new values.
            try
            {
                //実線設定
                if (cmbLineType.SelectedIndex == 0)
                {
                    // Mirrors the DashStyle table in Load: index 0 to 4 map to Solid, Dash, Dot,
                    // DashDot and DashDotDot. Index -1 leaves the value read on load.
                    DRAWAREA_PENDASHSTYLE = DashStyle.Solid;
                }
                else
                {
                    if (cmbLineType.SelectedIndex == 1)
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
                }

                //カラー
                DRAWAREA_PENCOLOR = colorPicker1.Value;

                //塗りつぶし色
                DRAWAREA_PENFILLCOLOR = colorPicker2.Value;

                //塗りパターン
                if (chkPatOnOff.Checked == false)
                {
                    // With the checkbox clear, the flag and the pattern name are reset together,
                    // so Load's flag == 1 test never reaches Enum.Parse.
                    DRAWAREA_PENFILLPATTERN_FLAG = 0;
                    DRAWAREA_PENFILLPATTERN = "";
                }
                else
                {
                    DRAWAREA_PENFILLPATTERN_FLAG = 1;
                    // Stores the enum member name, which is the format Load passes to Enum.Parse.
                    DRAWAREA_PENFILLPATTERN = hatchStylePicker1.Value.ToString().Trim();
                }

                //線幅
                if (cmbLineWidth.SelectedIndex == 0)
                {
                    // Writes back the -1 value that Load maps to the first width item.
                    DRAWAREA_PENWIDTH = -1;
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
                else
                {
                    // Any other index, including 5, takes the numeric box value. The cast to int
                    // drops any fractional part.
                    DRAWAREA_PENWIDTH = (int)nudWidth.Value;
                    nudWidth.Visible = true;
                }

                //線の始点
                if (cmbStartCap.SelectedIndex == 0)
                {
                    // The six cap indices mirror the lists filled in Load; an unexpected index
                    // leaves the cap read on load.
                    DRAWAREA_STARTCAP = LineCap.Round;
                }
                else if (cmbStartCap.SelectedIndex == 1)
                {
                    DRAWAREA_STARTCAP = LineCap.ArrowAnchor;
                }
                else if (cmbStartCap.SelectedIndex == 2)
                {
                    DRAWAREA_STARTCAP = LineCap.RoundAnchor;
                }
                else if (cmbStartCap.SelectedIndex == 3)
                {
                    DRAWAREA_STARTCAP = LineCap.SquareAnchor;
                }
                else if (cmbStartCap.SelectedIndex == 4)
                {
                    DRAWAREA_STARTCAP = LineCap.DiamondAnchor;
                }
                else if (cmbStartCap.SelectedIndex == 5)
                {
                    DRAWAREA_STARTCAP = LineCap.Flat;
                }

                //線の終点
                if (cmbEndCap.SelectedIndex == 0)
                {
                    DRAWAREA_ENDCAP = LineCap.Round;
                }
                else if (cmbEndCap.SelectedIndex == 1)
                {
                    DRAWAREA_ENDCAP = LineCap.ArrowAnchor;
                }
                else if (cmbEndCap.SelectedIndex == 2)
                {
                    DRAWAREA_ENDCAP = LineCap.RoundAnchor;
                }
                else if (cmbEndCap.SelectedIndex == 3)
                {
                    DRAWAREA_ENDCAP = LineCap.SquareAnchor;
                }
                else if (cmbEndCap.SelectedIndex == 4)
                {
                    DRAWAREA_ENDCAP = LineCap.DiamondAnchor;
                }
                else if (cmbEndCap.SelectedIndex == 5)
                {
                    DRAWAREA_ENDCAP = LineCap.Flat;
                }

                //角の種類
                if (cmbLineKado.SelectedIndex == 0)
                {
                    DRAWAREA_LINEJOIN = LineJoin.Round;
                }
                else if (cmbLineKado.SelectedIndex == 1)
                {
                    DRAWAREA_LINEJOIN = LineJoin.Bevel;
                }
                else if (cmbLineKado.SelectedIndex == 2)
                {
                    DRAWAREA_LINEJOIN = LineJoin.MiterClipped;
                }

                DRAWAREA_FILLED = chkPatOnOff.Checked;

                //描画する曲線の種類
                DRAWAREA_DRAWCURVETYPE = cmCurveType.SelectedIndex;


                //選択描画要素に設定する
                clsCommon.SELECT_DRAWOBJECT.Color = DRAWAREA_PENCOLOR;
                // Both the fill colour and the pattern are written even when the fill controls
                // were hidden or disabled.
                clsCommon.SELECT_DRAWOBJECT.FillColor = DRAWAREA_PENFILLCOLOR;
                // The flag and the pattern name are written as a pair so that a later Load finds a
                // parseable name whenever the flag is 1.
                clsCommon.SELECT_DRAWOBJECT.FillPatternFlag = DRAWAREA_PENFILLPATTERN_FLAG;
                clsCommon.SELECT_DRAWOBJECT.FillPattern = DRAWAREA_PENFILLPATTERN;
                clsCommon.SELECT_DRAWOBJECT.PenWidth = DRAWAREA_PENWIDTH;
                clsCommon.SELECT_DRAWOBJECT.PenDashStyle = DRAWAREA_PENDASHSTYLE;
                clsCommon.SELECT_DRAWOBJECT.PenStartCap = DRAWAREA_STARTCAP;
                clsCommon.SELECT_DRAWOBJECT.PenEndCap = DRAWAREA_ENDCAP;
                clsCommon.SELECT_DRAWOBJECT.PenLineJoin = DRAWAREA_LINEJOIN;
                ((DrawPolyLine)clsCommon.SELECT_DRAWOBJECT).DrawCurveType = DRAWAREA_DRAWCURVETYPE;
            }
            catch (Exception ex)
            {
                string stErrMsg = ex.Message;
                // Shows the error and then continues, so the flag below is still set and the form
                // still closes.
                MessageBox.Show(stErrMsg, "設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //のフラグの初期化
            clsCommon.gForm_OkCancelFlag = true;
            // Runs whether or not the try block finished, after gForm_OkCancelFlag has been set to
            // true.
            this.Close();

        }
        /// <summary>
        /// キャンセル
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //のフラグの初期化
            clsCommon.gForm_OkCancelFlag = false;
            // Nothing is written to the selected object, and the edited field values are discarded
            // with the form.
            this.Close();
        }

        //線の太さ：「指定」の場合のみ数値入力可能
        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The test uses the item text, so the box appears only for the item whose text is
            // exactly 指定 after trimming.
            nudWidth.Visible = (cmbLineWidth.Text.Trim() == "指定");
        }

        private void chkPatOnOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkPatOnOff.Checked == true)
                {
                    // The pattern picker's enabled state follows the checkbox.
                    hatchStylePicker1.Enabled = true;
                }
                else
                {
                    hatchStylePicker1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                string stErrMsg = ex.Message;
                MessageBox.Show(stErrMsg, "塗りつぶしパターン設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables or disables the fill controls according to the curve type: 0 and 1 (line and
        /// curve) disable them, 2 and 3 (the polygon types) enable them, and any other index leaves
        /// them unchanged.
        /// </summary>
        private void cmCurveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmCurveType.SelectedIndex == 0)
                {
                    // Index 0 and 1 both disable fill colour, pattern picker and checkbox.
                    colorPicker2.Enabled = false;
                    hatchStylePicker1.Enabled = false;
                    chkPatOnOff.Enabled = false;
                }
                else if (cmCurveType.SelectedIndex == 1)
                {
                    colorPicker2.Enabled = false;
                    hatchStylePicker1.Enabled = false;
                    chkPatOnOff.Enabled = false;
                }
                else if (cmCurveType.SelectedIndex == 2)
                {
                    // The pattern picker is enabled here even when the pattern checkbox is clear,
                    // which overrides the state set by chkPatOnOff_CheckedChanged.
                    colorPicker2.Enabled = true;
                    hatchStylePicker1.Enabled = true;
                    chkPatOnOff.Enabled = true;
                }
                else if (cmCurveType.SelectedIndex == 3)
                {
                    // Same as index 2: all three fill controls are enabled.
                    colorPicker2.Enabled = true;
                    hatchStylePicker1.Enabled = true;
                    chkPatOnOff.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                string stErrMsg = ex.Message;
                MessageBox.Show(stErrMsg, "塗りつぶしパターン設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
