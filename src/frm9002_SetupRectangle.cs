/*
 * Edits the pen and fill settings of the shared drawing object in clsCommon.SELECT_DRAWOBJECT
 * through a small dialog. On Load the object's properties are copied into private fields, and each
 * field is turned into a combo index or picker value. OK turns the controls back into values using
 * the same index order and writes them all onto the object; Cancel writes nothing. Both buttons
 * close the form and record the outcome in clsCommon.gForm_OkCancelFlag, which Load first resets
 * to false. Two event handlers keep the custom-width box and the hatch picker in step with their
 * controls while the dialog is open.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DrawTools;

namespace DrawTools
{
    public partial class frm9002_SetupRectangle : Form
    {

        //*------------------------------------------------------------------------------
        //*  外部共通変数の定義
        //*------------------------------------------------------------------------------

        private Color DRAWAREA_PENCOLOR = Color.Red;                            // 描画色
        /// <summary>
        /// Fill colour; the Red initializer is overwritten by Load before any control is filled.
        /// </summary>
        private Color DRAWAREA_PENFILLCOLOR = Color.Red;                             // Filled色
        /// <summary>
        /// Name of a HatchStyle member as produced by ToString in button1_Click; Load parses it
        /// back with Enum.Parse, so it must hold an exact member name whenever the flag below is 1.
        /// </summary>
        private string DRAWAREA_PENFILLPATTERN = "";                          // Filledパターン
        /// <summary>
        /// Only the value 1 makes Load check the pattern box and parse the name above; OK writes
        /// back only 0 or 1.
        /// </summary>
        private int DRAWAREA_PENFILLPATTERN_FLAG = 0;                         // Filledパターン ON/OFFフラグ
        /// <summary>
        /// Pen width: -1 or 0 stand for the thinnest preset, 5/10/15/20 for the four named presets,
        /// and any other value is a custom width shown in nudWidth.
        /// </summary>
        private int DRAWAREA_PENWIDTH = 20;                                         // 描画線幅
        /// <summary>
        /// Holds the enum's zero value, Solid, until Load copies the object's style.
        /// </summary>
        private DashStyle DRAWAREA_PENDASHSTYLE;                              // 描画線種
        private LineCap DRAWAREA_STARTCAP = LineCap.Round;                      // 始点
        private LineCap DRAWAREA_ENDCAP = LineCap.Round;                      // 終点
        /// <summary>
        /// Only Round, Bevel and MiterClipped have an entry in cmbLineKado.
        /// </summary>
        private LineJoin DRAWAREA_LINEJOIN = LineJoin.Round;                     // 線が交差する部分の接合を指定
        /// <summary>
        /// Copied from the object on Load; OK sets it from the pattern checkbox.
        /// </summary>
        private bool DRAWAREA_FILLED;                             // Filledフラグ


        //*===========================================================================
        //*    コンストラクター
        //*============================================================================
        public frm9002_SetupRectangle()
        {
            // Only builds the designer controls; no settings are read until the Load event, so the
            // fields keep their initial values until the form is shown.
            InitializeComponent();
        }


        //*----------------------------------------------------------------------------
        //*    Form Load
        //*----------------------------------------------------------------------------
        private void frm9002_SetupRectangle_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption with the dialog title.
            this.Text = " [四角形の設定]";
            this.WindowState = FormWindowState.Normal;
            this.TopMost = false;
            // Processes pending window messages before the controls below are filled.
            Application.DoEvents();

            // The cap combos stay disabled here as in the designer, so the user cannot change
            // them; a cap with a listed entry passes through OK unchanged.
            cmbStartCap.Enabled = false;
            cmbEndCap.Enabled = false;

            // Reset so that the flag is true only if the OK button is clicked; any other way of
            // closing leaves it false.
            clsCommon.gForm_OkCancelFlag = false;

            // Snapshot of the selected object; the controls are filled from these fields, and the
            // object is not written again until OK.
            this.DRAWAREA_PENCOLOR = clsCommon.SELECT_DRAWOBJECT.Color;             // 色
            this.DRAWAREA_PENFILLCOLOR = clsCommon.SELECT_DRAWOBJECT.FillColor;              // Filled色
            this.DRAWAREA_PENFILLPATTERN = clsCommon.SELECT_DRAWOBJECT.FillPattern;         // Filledパターン
            this.DRAWAREA_PENFILLPATTERN_FLAG = clsCommon.SELECT_DRAWOBJECT.FillPatternFlag;        // Filledパターンフラグ
            this.DRAWAREA_PENWIDTH = clsCommon.SELECT_DRAWOBJECT.PenWidth;              // 線幅
            this.DRAWAREA_PENDASHSTYLE = clsCommon.SELECT_DRAWOBJECT.PenDashStyle;           // 線種
            this.DRAWAREA_STARTCAP = clsCommon.SELECT_DRAWOBJECT.PenStartCap;           // 始点
            this.DRAWAREA_ENDCAP = clsCommon.SELECT_DRAWOBJECT.PenEndCap;            // 終点
            this.DRAWAREA_LINEJOIN = clsCommon.SELECT_DRAWOBJECT.PenLineJoin;          // 角種類
            this.DRAWAREA_FILLED = clsCommon.SELECT_DRAWOBJECT.Filled;               // Filledフラグ

            //*------------------------------------------
            //* 線種
            //*------------------------------------------
            cmbLineType.Items.Clear();
            // Item order is the mapping: indexes 0 to 4 stand for Solid, Dash, Dot, DashDot and
            // DashDotDot, here and in button1_Click, so both lists must change together.
            cmbLineType.Items.Add("実線");
            cmbLineType.Items.Add("破線");
            cmbLineType.Items.Add("点線");
            cmbLineType.Items.Add("一点鎖線");
            cmbLineType.Items.Add("二点鎖線");
            // Default for any style outside the five listed, such as DashStyle.Custom, which then
            // becomes Solid if OK is pressed.
            cmbLineType.SelectedIndex = 0;

            if (this.DRAWAREA_PENDASHSTYLE == DashStyle.Solid)      //0
            {
                cmbLineType.SelectedIndex = 0;
            }
            else if (this.DRAWAREA_PENDASHSTYLE == DashStyle.Dash)      //1
            {
                cmbLineType.SelectedIndex = 1;
            }
            else if (this.DRAWAREA_PENDASHSTYLE == DashStyle.Dot)       //2
            {
                cmbLineType.SelectedIndex = 2;
            }
            else if (this.DRAWAREA_PENDASHSTYLE == DashStyle.DashDot)       //3
            {
                cmbLineType.SelectedIndex = 3;
            }
            else if (this.DRAWAREA_PENDASHSTYLE == DashStyle.DashDotDot)      //4
            {
                cmbLineType.SelectedIndex = 4;
            }

            colorPicker1.Value = DRAWAREA_PENCOLOR;
            colorPicker2.Value = DRAWAREA_PENFILLCOLOR;
            // The pattern controls are set only when the flag is exactly 1; otherwise the checkbox
            // stays unchecked as in the designer, and the picker keeps its designer value, Cross.
            if (DRAWAREA_PENFILLPATTERN_FLAG == 1)
            {
                // Setting Checked raises chkPatOnOff_CheckedChanged, which enables the picker as
                // well.
                chkPatOnOff.Checked = true;
                hatchStylePicker1.Enabled = true;

                // Enum.Parse accepts only a HatchStyle member name, such as "Cross" written by
                // button1_Click; an empty or unknown string throws ArgumentException.
                HatchStyle hses = (HatchStyle)Enum.Parse(typeof(HatchStyle), DRAWAREA_PENFILLPATTERN);
                hatchStylePicker1.Value = hses;

            }

            //*------------------------------------------
            //* 線幅
            //*------------------------------------------
            cmbLineWidth.Items.Clear();
            // Indexes 0 to 5 stand for the widths -1 or 0, 5, 10, 15, 20 and custom, in this
            // method and in both width mappings below.
            cmbLineWidth.Items.Add("極細");
            cmbLineWidth.Items.Add("細い");
            cmbLineWidth.Items.Add("普通");
            cmbLineWidth.Items.Add("太い");
            cmbLineWidth.Items.Add("極太");
            cmbLineWidth.Items.Add("指定");

            // Hidden unless the stored width turns out to be custom.
            nudWidth.Visible = false;
            // Each SelectedIndex assignment raises cmbLineWidth_SelectedIndexChanged before the
            // next statement runs, so for presets the handler has already set nudWidth and the
            // width field. Example: a stored width of -1 selects index 0, and the handler sets the
            // field to 0 and nudWidth to 0.
            if (DRAWAREA_PENWIDTH < 1)
            {
                cmbLineWidth.SelectedIndex = 0;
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
                // Any other width, for example 22, selects the custom entry and shows 22 in
                // nudWidth. nudWidth accepts only 0 to 300, so a width above 300 makes the Value
                // assignment throw ArgumentOutOfRangeException.
                cmbLineWidth.SelectedIndex = 5;
                nudWidth.Value = DRAWAREA_PENWIDTH;
                nudWidth.Visible = true;
            }

            //-----------
            //  Start Cap
            //-----------
            cmbStartCap.Items.Clear();
            // Entry order must match the LineCap branches below and in button1_Click. A cap with
            // no entry, such as LineCap.Square, keeps index 0 and is written back as Round on OK.
            cmbStartCap.Items.Add("――――");   // LineCap.Round
            cmbStartCap.Items.Add("←―――");   // LineCap.ArrowAnchor
            cmbStartCap.Items.Add("●―――");   // LineCap.RoundAnchor
            cmbStartCap.Items.Add("■―――");   // LineCap.SquareAnchor
            cmbStartCap.Items.Add("◆―――");   // LineCap.DiamondAnchor
            cmbStartCap.Items.Add("なし");   // LineCap.Flat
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

            // The end caps use the same six-entry order as the start caps, with the glyphs
            // mirrored.
            cmbEndCap.Items.Clear();
            cmbEndCap.Items.Add("――――");       // LineCap.Round
            cmbEndCap.Items.Add("―――→");       // LineCap.ArrowAnchor
            cmbEndCap.Items.Add("―――●");       // LineCap.RoundAnchor
            cmbEndCap.Items.Add("―――■");       // LineCap.SquareAnchor
            cmbEndCap.Items.Add("―――◆");       // LineCap.DiamondAnchor
            cmbEndCap.Items.Add("なし");         // LineCap.Flat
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

            //*------------------------------------------
            //* 線が交差する部分の接合を指定
            //*------------------------------------------
            cmbLineKado.Items.Clear();
            // Indexes 0 to 2 stand for Round, Bevel and MiterClipped. LineJoin.Miter has no entry,
            // so it shows as index 0 and becomes Round if OK is pressed.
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

            // Reads Filled from the object itself rather than from the copied field. For an
            // unfilled shape all five fill controls are hidden, but the values loaded into them
            // are still written back on OK.
            if (clsCommon.SELECT_DRAWOBJECT.Filled == false)
            {
                label7.Visible = false;               // 塗りつぶし色ラベル
                colorPicker2.Visible = false;               // 塗りつぶし設定
                label8.Visible = false;          // 塗りつぶしパターンラベル
                hatchStylePicker1.Visible = false;       // 塗りつぶしパターン
                chkPatOnOff.Visible = false;              // 塗りつぶしパターンチェックボックス
            }

        }


        //*=================================================================================================
        //*	
        //*	<DOCUMENT>
        //*	   OKボタンをクリックするとフォームで表示した設定値がメインウィドウに反映される
        //*	  
        //*	</DOCUMENT>
        //*=================================================================================================
        private void button1_Click(object sender, EventArgs e)
        {
            // The object's properties are assigned only at the end of this try, so an exception in
            // an earlier step leaves the object unchanged; the form still closes below with the OK
            // flag set.
            try
            {
                //*------------------------------------------
                //* 線の種類（点線など）
                //*------------------------------------------
                if (cmbLineType.SelectedIndex ==0)
                {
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

                DRAWAREA_PENCOLOR = colorPicker1.Value;
                DRAWAREA_PENFILLCOLOR = colorPicker2.Value;

                // Unchecked stores flag 0 with an empty name, and Load never parses an empty name.
                if (chkPatOnOff.Checked == false)
                {
                    DRAWAREA_PENFILLPATTERN_FLAG = 0;
                    DRAWAREA_PENFILLPATTERN = "";
                }
                else
                {
                    DRAWAREA_PENFILLPATTERN_FLAG = 1;
                    // The enum's ToString gives the member name, for example "DiagonalCross",
                    // which is the form Load's Enum.Parse expects.
                    DRAWAREA_PENFILLPATTERN = hatchStylePicker1.Value.ToString().Trim();
                }

                //*------------------------------------------
                //* 線幅
                //*------------------------------------------
                if (cmbLineWidth.SelectedIndex == 0)
                {
                    // This stores -1 for the thinnest entry, while the change handler stores 0;
                    // Load treats both as the thinnest because it tests for values below 1.
                    DRAWAREA_PENWIDTH = -1;        //極細
                }
                else if (cmbLineWidth.SelectedIndex == 1)
                {
                    DRAWAREA_PENWIDTH = 5;      //細い
                }
                else if (cmbLineWidth.SelectedIndex == 2)
                {
                    DRAWAREA_PENWIDTH = 10;     //普通
                }
                else if (cmbLineWidth.SelectedIndex == 3)
                {
                    DRAWAREA_PENWIDTH = 15;     //太い
                }
                else if (cmbLineWidth.SelectedIndex == 4)
                {
                    DRAWAREA_PENWIDTH = 20;     //極太
                }
                else
                {
                    // Custom width: the nudWidth decimal, limited to 0 to 300 and stepped by 2
                    // with the arrows, cast to int.
                    DRAWAREA_PENWIDTH = (int)nudWidth.Value;
                    nudWidth.Visible = true;
                }

                // LineCap属性
                if (cmbStartCap.SelectedIndex == 0)
                {
                    // These index-to-cap branches must stay in step with the item order built in
                    // Load.
                    DRAWAREA_STARTCAP = LineCap.Round;                  //始点  ―――
                }
                else if (cmbStartCap.SelectedIndex == 1)
                {
                    DRAWAREA_STARTCAP = LineCap.ArrowAnchor;            //始点  ←――                                
                }
                else if (cmbStartCap.SelectedIndex == 2)
                {
                    DRAWAREA_STARTCAP = LineCap.RoundAnchor;            //始点  ●―――
                }
                else if (cmbStartCap.SelectedIndex == 3)
                {
                    DRAWAREA_STARTCAP = LineCap.SquareAnchor;           //始点  ■―――
                }
                else if (cmbStartCap.SelectedIndex == 4)
                {
                    DRAWAREA_STARTCAP = LineCap.DiamondAnchor;          //始点  ◆―――
                }
                else if (cmbStartCap.SelectedIndex == 5)
                {
                    DRAWAREA_STARTCAP = LineCap.Flat;                   //始点  なし
                }

                if (cmbEndCap.SelectedIndex == 0)
                {
                    DRAWAREA_ENDCAP = LineCap.Round;                    //終点  ―――             
                }
                else if (cmbEndCap.SelectedIndex == 1)
                {
                    DRAWAREA_ENDCAP = LineCap.ArrowAnchor;              //終点  ―――→
                }
                else if (cmbEndCap.SelectedIndex == 2)
                {
                    DRAWAREA_ENDCAP = LineCap.RoundAnchor;              //終点　―――●
                }
                else if (cmbEndCap.SelectedIndex == 3)
                {
                    DRAWAREA_ENDCAP = LineCap.SquareAnchor;             //終点  ―――■
                }
                else if (cmbEndCap.SelectedIndex == 4)
                {
                    DRAWAREA_ENDCAP = LineCap.DiamondAnchor;            //終点　―――◆
                }
                else if (cmbEndCap.SelectedIndex == 5)
                {
                    DRAWAREA_ENDCAP = LineCap.Flat;                     //終点　なし
                }

                // LineJoin属性
                if (cmbLineKado.SelectedIndex == 0)
                {
                    DRAWAREA_LINEJOIN = LineJoin.Round;                 //角がまるい
                }
                else if (cmbLineKado.SelectedIndex == 1)
                {
                    DRAWAREA_LINEJOIN = LineJoin.Bevel;                 //角の面取り
                }
                else if (cmbLineKado.SelectedIndex == 2)
                {
                    DRAWAREA_LINEJOIN = LineJoin.MiterClipped;          //角が四角
                }

                //*------------------------------------------
                //*　フラグ
                //*------------------------------------------
                DRAWAREA_FILLED = chkPatOnOff.Checked;

                //*------------------------------------------
                //*　選択中の図形に反映
                //*------------------------------------------
                clsCommon.SELECT_DRAWOBJECT.Color = DRAWAREA_PENCOLOR;     // 色
                // Together with the Color assignment above, these lines write each edited value
                // onto the shared object, so the caller sees them through that same reference.
                clsCommon.SELECT_DRAWOBJECT.FillColor = DRAWAREA_PENFILLCOLOR;            // 塗りつぶし色
                clsCommon.SELECT_DRAWOBJECT.FillPatternFlag = DRAWAREA_PENFILLPATTERN_FLAG;     // 塗りつぶしパターンフラグ
                clsCommon.SELECT_DRAWOBJECT.FillPattern = DRAWAREA_PENFILLPATTERN;       // 塗りつぶしパターン
                clsCommon.SELECT_DRAWOBJECT.PenWidth = DRAWAREA_PENWIDTH;        // 線幅
                clsCommon.SELECT_DRAWOBJECT.PenDashStyle = DRAWAREA_PENDASHSTYLE;     // 線種
                clsCommon.SELECT_DRAWOBJECT.PenStartCap = DRAWAREA_STARTCAP;     // 始点
                clsCommon.SELECT_DRAWOBJECT.PenEndCap = DRAWAREA_ENDCAP;      // 終点
                clsCommon.SELECT_DRAWOBJECT.PenLineJoin = DRAWAREA_LINEJOIN;    // 角種類    
            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message;
                MessageBox.Show(errorMessage, "設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This runs after the try/catch, so the flag is set to true even when an error message
            // was shown.
            clsCommon.gForm_OkCancelFlag = true;    // Refresh Form Click_OK                   
            this.Close();           // Close
        }


        //*=================================================================================================
        //*	
        //*	<DOCUMENT>
        //*	  キャンセルボタンをクリックするとフォームで表示した設定値が回収される
        //*	  
        //*	</DOCUMENT>
        //*=================================================================================================
        private void button2_Click(object sender, EventArgs e)
        {
            // Nothing was written to the object, so the values copied in Load are discarded along
            // with the form.
            clsCommon.gForm_OkCancelFlag = false;   // Refresh Form Click_Cancel              
            this.Close();           // Close
        }

        /// <summary>
        /// Fires on every selection change, including the SelectedIndex assignments made in Load.
        /// It keeps nudWidth at the current preset, so switching to the custom entry starts from
        /// that preset. Example: choosing the 15 preset sets the field and nudWidth to 15; choosing
        /// 指定 next shows nudWidth holding 15.
        /// </summary>
        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares with the text of the sixth item added in Load; the two strings must
                // stay identical or the custom box never appears.
                if(cmbLineWidth.Text.Trim() == "指定")
                {
                    nudWidth.Visible = true;
                }
                else
                {
                    nudWidth.Visible = false;
                    if (cmbLineWidth.SelectedIndex == 0)
                    {
                        // This stores 0 where button1_Click stores -1; both load back as the
                        // thinnest entry.
                        DRAWAREA_PENWIDTH = 0;        //極細
                    }
                    else if (cmbLineWidth.SelectedIndex == 1)
                    {
                        DRAWAREA_PENWIDTH = 5;      //細い
                    }
                    else if (cmbLineWidth.SelectedIndex == 2)
                    {
                        DRAWAREA_PENWIDTH = 10;     //普通
                    }
                    else if (cmbLineWidth.SelectedIndex == 3)
                    {
                        DRAWAREA_PENWIDTH = 15;     //太い
                    }
                    else if (cmbLineWidth.SelectedIndex == 4)
                    {
                        DRAWAREA_PENWIDTH = 20;     //極太
                    }

                    // Every preset value falls within nudWidth's 0 to 300 range, so this
                    // assignment accepts them all.
                    nudWidth.Value = DRAWAREA_PENWIDTH;
                }

            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message;
                MessageBox.Show(errorMessage, "線太さ設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables the hatch picker only while the box is checked. It also runs when Load sets
        /// Checked. The picker's value is read only in button1_Click.
        /// </summary>
        private void chkPatOnOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(chkPatOnOff.Checked == true)
                {
                    hatchStylePicker1.Enabled = true;
                }
                else
                {
                    hatchStylePicker1.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                string errorMessage = ex.Message;
                MessageBox.Show(errorMessage, "塗りつぶしパターン設定確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
