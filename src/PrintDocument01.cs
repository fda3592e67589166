/*
 * Sets up a landscape print job for one floor plan page and draws it on demand. The constructor
 * picks A3 or A4 from clsCommon.PRINT_TYPE, converts the chosen paper size to millimetres for
 * scaling the plan image, and hooks BeginPrint and PrintPage. Each print run resets the page
 * counter, and PrintPage draws only page 1, choosing the A3 or A4 frame routine by the same
 * PRINT_TYPE value. Both frame routines load the image named by clsCommon.PRINT_BASE_BMPFILE,
 * stretch it over the page, then draw border lines and text from clsCommon on top, all in
 * millimetre page units.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
namespace DrawTools {
    class PrintDocument01 {
        private const int LineHeight = 16;
        const int LinesToPrint = 1;

        /// <summary>
        /// Counts pages within one print run; only the value 1 produces output, and both the
        /// constructor and BeginPrint set it back to 1.
        /// </summary>
        int curPageNumber;
        /// <summary>
        /// Page width and height in whole millimetres, computed once in the constructor and used as
        /// the size the plan image is stretched to; the width always holds the longer side.
        /// </summary>
        private int NewSize_Width;
        private int NewSize_Height;

        /// <summary>
        /// The wrapped print job; callers reach it through the PrintDocument property, and its
        /// events call back into this class.
        /// </summary>
        System.Drawing.Printing.PrintDocument pdoc;
        /// <summary>
        /// Top-left corner, in millimetres, where the plan image is drawn; the constructor ends by
        /// taking these from clsCommon.PAGE_START_X and PAGE_START_Y, replacing the per-paper
        /// values set in its branches.
        /// </summary>
        int START_X = -6;
        int START_Y = 20;
        /// <summary>
        /// Page type text handed to the frame routines along with the page number.
        /// </summary>
        private string PageTypeStr = ("1階");

        /// <summary>
        /// Exposes the configured job with its handlers already attached, so printing or previewing
        /// it draws the framed page.
        /// </summary>
        public PrintDocument PrintDocument
        {
            get { return pdoc; }
        }
        public PrintDocument01()
        {
            // create PrintDocument object
            pdoc = new PrintDocument();
            // Landscape is set before the paper search so it holds even when no matching paper
            // size is found; each match sets it again.
            pdoc.DefaultPageSettings.Landscape = true;
            // 用紙サイズ
            if (clsCommon.PRINT_TYPE == 1) {
                START_X = -6;
                START_Y = 20;
                // Scans the installed printer's paper list for A3; the first match becomes the
                // default size and the loop stops. If none matches, the printer's default size
                // stays, and the millimetre size below is worked out from that.
                foreach (PaperSize p in pdoc.PrinterSettings.PaperSizes) {
                    if (p.Kind == PaperKind.A3) { // A3
                        pdoc.DefaultPageSettings.PaperSize = p;
                        pdoc.DefaultPageSettings.Landscape = true; //横向き
                        break;
                    }
                }
                // Margins are in hundredths of an inch, so 15 is about 3.8 mm on each side.
                pdoc.DefaultPageSettings.Margins.Top = 15;
                pdoc.DefaultPageSettings.Margins.Bottom = 15;
                pdoc.DefaultPageSettings.Margins.Left = 15;
                pdoc.DefaultPageSettings.Margins.Right = 15;
            }
            else if (clsCommon.PRINT_TYPE == 2) {
                START_X = -6;
                START_Y = 10;
                foreach (PaperSize p in pdoc.PrinterSettings.PaperSizes) {
                    if (p.Kind == PaperKind.A4) { // A4
                        pdoc.DefaultPageSettings.PaperSize = p;
                        pdoc.DefaultPageSettings.Landscape = true; //横向き
                        break;
                    }
                }
                // Same units as the A3 case: 10 is about 2.5 mm at top and bottom, 15 about 3.8 mm
                // at the sides.
                pdoc.DefaultPageSettings.Margins.Top = 10;
                pdoc.DefaultPageSettings.Margins.Bottom = 10;
                pdoc.DefaultPageSettings.Margins.Left = 15;
                pdoc.DefaultPageSettings.Margins.Right = 15;
            }
            // PaperSize is given in hundredths of an inch; multiplying by 0.254 gives millimetres
            // and the int cast truncates. For example a size of 1000 by 1500 gives 254 by 381 mm.
            int papersize_width = pdoc.DefaultPageSettings.PaperSize.Width;
            int papersize_height = pdoc.DefaultPageSettings.PaperSize.Height;
            double mmsize_width = papersize_width * 0.2540000081062317;
            double mmsize_height = papersize_height * 0.2540000081062317;
            NewSize_Width = (int)mmsize_width;
            NewSize_Height = (int)mmsize_height;

            // 印刷 - 2017/08/11
            if (mmsize_width < mmsize_height) {  // 縦
                // The sides are swapped when the paper reports a portrait shape, so the 1000 by
                // 1500 example ends as 381 wide and 254 high, matching the landscape page the
                // image fills.
                NewSize_Width = (int)mmsize_height;
                NewSize_Height = (int)mmsize_width;
            }

            curPageNumber = 1;
            // These overwrite the START_X and START_Y set in the paper branches, so the image
            // origin always comes from clsCommon whatever the paper type.
            START_X = clsCommon.PAGE_START_X;
            START_Y = clsCommon.PAGE_START_Y;
            // Handlers are hooked last, after sizes and origin are known, since the drawing
            // routines read those fields.
            pdoc.BeginPrint += new PrintEventHandler(this.pdoc_BeginPrint);
            pdoc.PrintPage += new PrintPageEventHandler(this.pdoc_PrintPage);
        }
        /// <summary>
        /// PrintDocument.BeginPrintが発生した時に呼び出されるメソッド。
        /// </summary>
        private void pdoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // 現在のページ数を初期化
            curPageNumber = 1;
        }

        private void Print_TEST_DATA()
        {
            return;
        }
        /// <summary>
        /// PrintDocument.PrintPageイベントが発生した時に呼び出されるメソッド。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 座標の単位を1mmに設定
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            // Only the first page is drawn and HasMorePages is cleared, so every job is exactly
            // one page; BeginPrint resetting the counter is what lets a second run, such as
            // printing after a preview, draw again instead of starting at page 2.
            if (curPageNumber == 1)
            {
                // A PRINT_TYPE other than 1 or 2 leaves the page blank but still ends the job.
                if (clsCommon.PRINT_TYPE == 1) {
                    Print_FramePage_A3Y(sender, e, curPageNumber, PageTypeStr);
                }
                else if (clsCommon.PRINT_TYPE == 2) {
                    Print_FramePage_A4Y(sender, e, curPageNumber, PageTypeStr);
                }
                e.HasMorePages = false;
            }
            // Incremented after drawing, so any further PrintPage call in the same run skips the
            // drawing block.
            curPageNumber++;
        }
        /// <summary>
        /// Draws the A3 page: the plan image first, then the frame and text over it, with
        /// xPaperWidth 440 and yPaperWidth 297 as the millimetre extents every frame position is
        /// derived from.
        /// </summary>
        private void Print_FramePage_A3Y(object sender, PrintPageEventArgs e, int aPageNumber, string aTypeStr)
        {
            int xPaperWidth;
            int yPaperWidth;
            xPaperWidth = 440;
            yPaperWidth = 297;
            try
            {
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // Pen widths are in page units, so with millimetre units the frame lines are 0.5
                // mm wide; font sizes are in points and do not follow the page unit.
                Pen PrnPen = new Pen(Color.Black, 0.5f);
                Pen PrnPen2 = new Pen(Color.Black, 0.25f);
                Font PrnFont8 = new Font("Arial", 8);
                Font PrnFont9 = new Font("Arial", 9);
                Font PrnFont12 = new Font("Arial", 12);
                Font PrnFont18 = new Font("Arial", 18);
                Font PrnFont20 = new Font("Arial", 20);
                Font PrnFont24 = new Font("Arial", 24);
                StringFormat strFormat = new StringFormat();
                StringFormat strFormat2 = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Near;
                strFormat2.Alignment = StringAlignment.Center;
                strFormat2.LineAlignment = StringAlignment.Center;

                int p_xs = 0;
                int p_ys = 0;
                int p_xe = 0;
                int p_ye = 0;
                float p_dxs = 0;
                float p_dys = 0;
                string strDATE2;
                strDATE2 = (string.Format("{0:MM月dd日}", clsCommon.PRINT_DATE)).Trim();
                // Takes the first character of the full weekday name in the current culture; with
                // a Japanese culture this is the single weekday kanji, with other cultures only
                // the first letter.
                string strDATE3 = (string.Format("{0:dddd}", clsCommon.PRINT_DATE)).Substring(0, 1);
                JapaneseCalendar jc = new JapaneseCalendar();
                string[] eraNames = { "明治", "大正", "昭和", "平成", "令和" };
                // GetEra numbers the eras from 1 in the order of this array, so subtracting 1
                // gives the index and era 5 picks 令和. An era number above 5 falls outside the
                // array and throws, which ends the drawing here.
                string eraName = eraNames[jc.GetEra(clsCommon.PRINT_DATE) - 1];
                // GetYear returns the year counted within the era, so the first year of an era is
                // 1.
                int year = jc.GetYear(clsCommon.PRINT_DATE);

                string yearStr = year.ToString();

                // Joins era name, era year, 年, the two-digit MM月dd日 month and day, and the weekday
                // character in parentheses; for era year 6 the text starts 令和6年.
                string strDATE4 = eraName.Trim() + yearStr.Trim() + "年" + strDATE2.Trim() + " (" + strDATE3.Trim() + ")";

                // The image file is read on every page print; a missing or unreadable file throws
                // here, so the catch below skips the whole frame and the page comes out blank.
                Image im = Image.FromFile(clsCommon.PRINT_BASE_BMPFILE);

                //=====================================
                // 印刷 - 2017/08/11
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // Drawn before any line or text so the frame and labels land on top of the plan;
                // the image is stretched to NewSize_Width by NewSize_Height millimetres whatever
                // its pixel size.
                e.Graphics.DrawImage(im, START_X, START_Y, NewSize_Width, NewSize_Height);
                im.Dispose();
                //=====================================
                // DrawLine(Pen, Int32, Int32, Int32, Int32)	Draws a line connecting the two points specified by the coordinate pairs.
                p_xs = 20;
                p_ys = 10;
                p_xe = xPaperWidth - 20;
                p_ye = 10;
                // Every DrawLine shifts x by -15 + 4, that is 11 mm left, while y is used as is;
                // this top edge runs from x 9 to 409 at y 10.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                p_xs = 420;
                p_ys = 10;
                p_xe = xPaperWidth - 20;
                p_ye = yPaperWidth - 5;
                // Right edge: p_xs is the literal 420 and p_xe is 440 - 20, also 420, so after the
                // shift the line is vertical at x 409 from y 10 down to 292.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                p_xs = xPaperWidth - 20;
                p_ys = yPaperWidth - 5;
                p_xe = 20;
                p_ye = yPaperWidth - 5;
                // Bottom edge at y 297 - 5 = 292, drawn right to left from x 409 to 9.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                p_xs = 20;
                p_ys = 10;
                p_xe = 20;
                p_ye = yPaperWidth - 5;
                // Left edge at x 9, closing the rectangle.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                int p_HeaderSize = 10;
                p_xs = 20;
                p_ys = 10 + p_HeaderSize;
                p_xe = xPaperWidth - 20;
                p_ye = 10 + p_HeaderSize;
                // Header band line at y 10 + 10 = 20, leaving a 10 mm strip at the top for the
                // tenant name and creation date.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);

                // Height of the footer band: its line sits at y 297 - 5 - 10 = 282, giving a 10 mm
                // strip above the bottom edge.
                int p_FooterSize = 10;
                p_xs = 20;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = xPaperWidth - 20;
                p_ye = yPaperWidth - 5 - p_FooterSize;
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //--------------------------------------
                // 社名
                string strPrintText = "";
                p_xs = 12;
                p_ys = 11;
                p_xe = 100;
                p_ye = p_ys + 18;
                p_dxs = p_xs;
                p_dys = p_ys + 0.5f;
                // For DrawString the third and fourth values are the rectangle's width and height,
                // not end points, so the tenant name is laid out in a 100 by 29 mm box at (12,
                // 11.5); text does not get the 11 mm shift the lines get.
                e.Graphics.DrawString(clsCommon.FLOOR_TENANT_NAME, PrnFont20, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));

                // 作成日
                p_xs = xPaperWidth - 20 - 80;
                p_ys = 10;
                p_xe = xPaperWidth - 20 - 80;
                p_ye = 10 + p_HeaderSize;
                // Header divider at 440 - 100 = 340, drawn at x 329, separating the tenant name
                // from the creation date.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);

                p_xs = xPaperWidth - 20 - 88;
                p_ys = 13;
                p_xe = 80;
                p_ye = p_ys + 18;
                strPrintText = "作成日付 : " + strDATE4;
                // The date box starts at x 332, just right of that divider, and is 80 mm wide.
                e.Graphics.DrawString(strPrintText, PrnFont12, Brushes.Black, new RectangleF(p_xs, p_ys, p_xe, p_ye));
                // 確認
                p_xs = xPaperWidth - 20 - 50;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = xPaperWidth - 20 - 50;
                p_ye = yPaperWidth - 5;
                // Footer divider at 440 - 70 = 370, drawn at x 359, marking off the box that holds
                // the info name and phone lines.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                //
                p_xs = xPaperWidth - 20 - 56;
                p_ys = yPaperWidth - 5 - p_FooterSize + 2;
                p_xe = 80;
                p_ye = p_ys + 10;
                p_dxs = p_xs;
                p_dys = p_ys - 0.5f;
                strPrintText =  clsCommon.PRINT_INFO_NAME;
                // Info name sits in the upper part of that box at (364, 283.5); the phone text
                // below uses y 287.5, so the two 9-point lines stack inside the 10 mm footer.
                e.Graphics.DrawString(strPrintText, PrnFont9, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                p_xs = xPaperWidth - 20 - 47; // ;
                p_ys = yPaperWidth - 5 - p_FooterSize + 6; // ;
                p_xe = 80;
                p_ye = p_ys + 10;
                p_dxs = p_xs;
                p_dys = p_ys - 0.5f;
                strPrintText =  clsCommon.PRINT_INFOTEL_NAME;		// 2018/03/06
                e.Graphics.DrawString(strPrintText, PrnFont9, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                //
                p_xs = 50;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = 50;
                p_ye = yPaperWidth - 5;
                // Footer divider at x 39 separating the floor name cell on the left from the
                // title.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                p_xs = 17;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = 50;
                p_ye = yPaperWidth - 5 - 2;
                p_dxs = p_xs;
                p_dys = p_ys + 0.5f;
                strPrintText = clsCommon.FLOOR_NAME;
                // Floor name starts at x 17, between the left edge at 9 and the divider at 39; its
                // box height comes from p_ye, 290.
                e.Graphics.DrawString(strPrintText, PrnFont24, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                //
                p_xs = 170;
                p_ys = yPaperWidth - 5 - p_FooterSize + 1;
                p_xe = xPaperWidth - 20;
                p_ye = yPaperWidth - 5;
                p_dxs = p_xs;
                p_dys = p_ys + 0.5f;
                strPrintText = clsCommon.PRINT_TITLE;
                // Title starts at x 170 in the footer band, in a box 420 mm wide.
                e.Graphics.DrawString(strPrintText, PrnFont18, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
            }
            catch (Exception)
            {
                // Any exception ends the drawing where it occurred; what was already drawn stays
                // on the page and the print job carries on.
            }
        }
        /// <summary>
        /// Same steps as the A3 routine with extents 317 by 210, a 5 mm header band and smaller
        /// fonts for the header and footer text.
        /// </summary>
        private void Print_FramePage_A4Y(object sender, PrintPageEventArgs e, int aPageNumber, string aTypeStr)
        {
            int xPaperWidth;
            int yPaperWidth;
            xPaperWidth = 317;
            yPaperWidth = 210;
            try
            {
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                Pen PrnPen = new Pen(Color.Black, 0.5f);
                Pen PrnPen2 = new Pen(Color.Black, 0.25f);
                Font PrnFont5 = new Font("Arial", 5);
                Font PrnFont6 = new Font("Arial", 6);
                Font PrnFont7 = new Font("Arial", 7);
                Font PrnFont8 = new Font("Arial", 8);
                Font PrnFont9 = new Font("Arial", 9);
                Font PrnFont12 = new Font("Arial", 12);
                Font PrnFont14 = new Font("Arial", 14);
                Font PrnFont16 = new Font("Arial", 16);
                Font PrnFont18 = new Font("Arial", 18);
                Font PrnFont20 = new Font("Arial", 20);
                Font PrnFont24 = new Font("Arial", 24);
                StringFormat strFormat = new StringFormat();
                StringFormat strFormat2 = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Near;
                strFormat2.Alignment = StringAlignment.Center;
                strFormat2.LineAlignment = StringAlignment.Center;

                int p_xs = 0;
                int p_ys = 0;
                int p_xe = 0;
                int p_ye = 0;
                float p_dxs = 0;
                float p_dys = 0;
                string strDATE2;
                strDATE2 = (string.Format("{0:MM月dd日}", clsCommon.PRINT_DATE)).Trim();
                string strDATE3 = (string.Format("{0:dddd}", clsCommon.PRINT_DATE)).Substring(0, 1);
                JapaneseCalendar jc = new JapaneseCalendar();
                string[] eraNames = { "明治", "大正", "昭和", "平成", "令和" };
                string eraName = eraNames[jc.GetEra(clsCommon.PRINT_DATE) - 1];
                int year = jc.GetYear(clsCommon.PRINT_DATE);

                string yearStr = year.ToString();

                string strDATE4 = eraName.Trim() + yearStr.Trim() + "年" + strDATE2.Trim() + " (" + strDATE3.Trim() + ")";

                Image im = Image.FromFile(clsCommon.PRINT_BASE_BMPFILE);

                //=====================================
                // 印刷 - 2017/08/11
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.DrawImage(im, START_X, START_Y, NewSize_Width, NewSize_Height);
                im.Dispose();
                //=====================================
                // DrawLine(Pen, Int32, Int32, Int32, Int32)	Draws a line connecting the two points specified by the coordinate pairs.
                p_xs = 20;
                p_ys = 10;
                p_xe = xPaperWidth - 20;
                p_ye = 10;
                // Same 11 mm left shift as the A3 frame: the top edge runs from x 9 to 286 at y
                // 10.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                p_xs = xPaperWidth - 20;
                p_ys = 10;
                p_xe = xPaperWidth - 20;
                p_ye = yPaperWidth - 5;
                // Right edge at 317 - 20 - 11 = 286, from y 10 down to 205.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                p_xs = xPaperWidth - 20;
                p_ys = yPaperWidth - 5;
                p_xe = 20;
                p_ye = yPaperWidth - 5;
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                p_xs = 20;
                p_ys = 10;
                p_xe = 20;
                p_ye = yPaperWidth - 5;
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                int p_HeaderSize = 05;
                p_xs = 20;
                p_ys = 10 + p_HeaderSize;
                p_xe = xPaperWidth - 20;
                p_ye = 10 + p_HeaderSize;
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);

                int p_FooterSize = 10;
                p_xs = 20;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = xPaperWidth - 20;
                p_ye = yPaperWidth - 5 - p_FooterSize;
                // Footer line at y 210 - 15 = 195, leaving a 10 mm band as on A3.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //--------------------------------------
                // 社名
                string strPrintText = "";
                p_xs = 12;
                p_ys = 11;
                p_xe = 100;
                p_ye = p_ys + 18;
                p_dxs = p_xs;
                p_dys = p_ys + 0f;
                // Tenant name at (12, 11) with no extra offset, in 8 point, inside the 5 mm header
                // band.
                e.Graphics.DrawString(clsCommon.FLOOR_TENANT_NAME, PrnFont8, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                // 作成日
                p_xs = xPaperWidth - 20 - 50;
                p_ys = 10;
                p_xe = xPaperWidth - 20 - 50;
                p_ye = 10 + p_HeaderSize;
                // Header divider at 317 - 70 = 247, drawn at x 236.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                p_xs = xPaperWidth - 20 - 60; // ;
                p_ys = 11;
                p_xe = 80;
                p_ye = p_ys + 9;
                strPrintText = "作成日付 : " + strDATE4;
                // Date text at x 237, just right of that divider, in a box 80 by 20 mm.
                e.Graphics.DrawString(strPrintText, PrnFont8, Brushes.Black, new RectangleF(p_xs, p_ys, p_xe, p_ye));

                // 確認
                p_xs = xPaperWidth - 20 - 50;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = xPaperWidth - 20 - 50;
                p_ye = yPaperWidth - 5;
                // Footer divider at the same x 236, bounding the info box on its left.
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                //
                //
                p_xs = xPaperWidth - 20 - 56;
                p_ys = yPaperWidth - 5 - p_FooterSize + 2;
                p_xe = 80;
                p_ye = p_ys + 10;
                p_dxs = p_xs;
                p_dys = p_ys - 0.5f;
                strPrintText = clsCommon.PRINT_INFO_NAME;
                // Info name at (241, 196.5) and phone at (250, 200.5) below it, both 8 point,
                // stacked in the 10 mm footer.
                e.Graphics.DrawString(strPrintText, PrnFont8, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                p_xs = xPaperWidth - 20 - 47; // ;
                p_ys = yPaperWidth - 5 - p_FooterSize + 6; // ;
                p_xe = 80;
                p_ye = p_ys + 10;
                p_dxs = p_xs;
                p_dys = p_ys - 0.5f;
                strPrintText = clsCommon.PRINT_INFOTEL_NAME;					// 2018/03/06
                e.Graphics.DrawString(strPrintText, PrnFont8, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                //
                p_xs = 50;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = 50;
                p_ye = yPaperWidth - 5;
                e.Graphics.DrawLine(PrnPen, p_xs - 15 + 4, p_ys, p_xe - 15 + 4, p_ye);
                p_xs = 17;
                p_ys = yPaperWidth - 5 - p_FooterSize;
                p_xe = 50;
                p_ye = yPaperWidth - 5 - 2;
                p_dxs = p_xs;
                p_dys = p_ys + 0.5f;
                strPrintText = clsCommon.FLOOR_NAME;
                // Floor name keeps 24 point in the footer cell left of the divider at x 39, as on
                // A3.
                e.Graphics.DrawString(strPrintText, PrnFont24, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
                //
                p_xs = 100;
                p_ys = yPaperWidth - 5 - p_FooterSize + 1;
                p_xe = xPaperWidth - 20;
                p_ye = yPaperWidth - 5;
                p_dxs = p_xs;
                p_dys = p_ys + 0.5f;
                strPrintText = clsCommon.PRINT_TITLE;
                // Title starts at x 100 here rather than 170, in 16 point.
                e.Graphics.DrawString(strPrintText, PrnFont16, Brushes.Black, new RectangleF(p_dxs, p_dys, p_xe, p_ye));
            }
            catch (Exception)
            {
                // As in the A3 routine, an exception stops drawing at that point without failing
                // the job.
            }
        }
        ///<summary>
        ///<para>機　能　説：ヘッダー部印刷</para>
        ///<para>
        ///引　数　リスト：
        ///	1. object sender
        ///	2. PrintPageEventArgs e		印刷イベントデータ
        ///</para>
        ///<para>戻　り　値：無し</para>
        ///<para>補　　　足：無し</para>
        /// </summary>
        private void Print1_Header(object sender, PrintPageEventArgs e)
        {
            try
            {
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                Font PrnFont7 = new Font("Arial", 7);
                RectangleF rectF;
                float x = 0;
                float y = 0;
                float width = 0;
                float height = 0;

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;

                // Places a 15 by 4 mm box 40 mm right of and 17.25 mm below the image origin, and
                // the format centres the text both ways inside it.
                x = START_X + 28 + 12;
                y = START_Y + 17 + 0.25f;
                width = 15.0f;
                height = 4.0f;
                rectF = new RectangleF(x, y, width, height);
                string aaa = "AAA";
                e.Graphics.DrawString(aaa, PrnFont7, Brushes.Black, rectF, strFormat);
            }
            catch (Exception)
            {
            }
        }

    }
}
