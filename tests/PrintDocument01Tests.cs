/*
 * Prints through a PreviewPrintController into a page bitmap and checks pixels at millimetre
 * positions. Each test writes a fresh 400 x 300 plan image of one colour and points
 * PRINT_BASE_BMPFILE at it. Dispose deletes the image and sets PRINT_TYPE back to 1. The plan is
 * expected under a black frame whose top edge depends on PRINT_TYPE, and a missing plan is
 * expected to give a blank white page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DrawTools;
using Xunit;

namespace PaintDraw.Tests
{
    public class PrintDocument01Tests : IDisposable
    {
        /// <summary>
        /// Neither white nor dark enough to count as a frame line, so plan pixels can't be taken
        /// for paper or frame.
        /// </summary>
        private static readonly Color Plan = Color.FromArgb(64, 128, 192);
        private readonly string planFile = Path.Combine(Path.GetTempPath(), "PaintDrawTestPlan.png");

        public PrintDocument01Tests()
        {
            using (Bitmap plan = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(plan))
                {
                    g.Clear(Plan);
                }
                plan.Save(planFile);
            }
            clsCommon.PRINT_BASE_BMPFILE = planFile;
        }

        public void Dispose()
        {
            File.Delete(planFile);
            clsCommon.PRINT_TYPE = 1;
        }

        /// <summary>
        /// 100 dpi のプレビュー１ページ目
        /// </summary>
        private static Bitmap PrintPreview()
        {
            PrintDocument pdoc = new PrintDocument01().PrintDocument;
            PreviewPrintController controller = new PreviewPrintController();
            pdoc.PrintController = controller;
            // The preview controller renders into images instead of a printer, and exactly one
            // page is expected.
            pdoc.Print();
            PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
            Assert.Single(pages);
            return (Bitmap)pages[0].Image;
        }

        /// <summary>
        /// ミリ単位の位置の色（ページ画像に描く Graphics の解像度でミリを画素にする）
        /// </summary>
        private static Color At(Bitmap page, double xMm, double yMm)
        {
            using (Graphics g = Graphics.FromImage(page))
            {
                // Millimetres become pixels as mm * dpi / 25.4, rounded; at 100 dpi, 150 mm is
                // 590.55, so pixel 591.
                return page.GetPixel((int)Math.Round(xMm * g.DpiX / 25.4), (int)Math.Round(yMm * g.DpiY / 25.4));
            }
        }

        /// <summary>
        /// 枠線（黒）が位置の１画素以内にあるか
        /// </summary>
        private static bool IsLineAt(Bitmap page, double xMm, double yMm)
        {
            // At 100 dpi a quarter millimetre is about one pixel (0.98), so the 3 x 3 search
            // covers the pixel and its neighbours.
            double pixelMm = 0.25;
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    Color c = At(page, xMm + dx * pixelMm, yMm + dy * pixelMm);
                    // The plan colour has R 64 and just misses this test.
                    if (c.R < 64 && c.G < 64 && c.B < 64)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void TheA3PageDrawsThePlanUnderItsFrame()
        {
            clsCommon.PRINT_TYPE = 1;
            Bitmap page = PrintPreview();

            Assert.Equal(Plan.ToArgb(), At(page, clsCommon.PAGE_START_X + 3, clsCommon.PAGE_START_Y + 3).ToArgb());
            Assert.Equal(Plan.ToArgb(), At(page, 150, 200).ToArgb());
            Assert.Equal(Color.White.ToArgb(), At(page, 100, clsCommon.PAGE_START_Y - 3).ToArgb());
            Assert.True(IsLineAt(page, 9, 150));
            Assert.True(IsLineAt(page, 100, 20));
            // With PRINT_TYPE 1 the top line is at 20 mm and not at 15 mm; the A4 test finds it at
            // 15 mm.
            Assert.False(IsLineAt(page, 100, 15));
        }

        [Fact]
        public void PrintType2DrawsTheA4Frame()
        {
            clsCommon.PRINT_TYPE = 2;
            Bitmap page = PrintPreview();

            Assert.True(IsLineAt(page, 9, 150));
            Assert.True(IsLineAt(page, 100, 15));
        }

        [Fact]
        public void AMissingPlanFilePrintsABlankPage()
        {
            clsCommon.PRINT_BASE_BMPFILE = planFile + ".missing";
            Bitmap page = PrintPreview();

            Assert.Equal(Color.White.ToArgb(), At(page, 100, 100).ToArgb());
            Assert.False(IsLineAt(page, 9, 150));
            Assert.False(IsLineAt(page, 100, 20));
        }
    }
}
