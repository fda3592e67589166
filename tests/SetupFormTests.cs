/*
 * Drives the five figure setup dialogs without a user. Each test points SELECT_DRAWOBJECT at a
 * figure, creates and shows the form, sets controls found by name, and clicks button1 (OK) or
 * button2 (Cancel). OK is expected to write the values into the figure and set gForm_OkCancelFlag.
 * Cancel is expected to clear the flag and leave the figure as it was. The rectangle, ellipse and
 * polyline dialogs must also show and keep the fill colour and hatch pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Com.Windows.Forms;
using DrawTools;
using Pickers;
using Xunit;

namespace PaintDraw.Tests
{
    public class SetupFormTests
    {
        public static readonly TheoryData<Type> AllForms = new TheoryData<Type>
        {
            typeof(frm9001_SetupLine), typeof(frm9002_SetupRectangle), typeof(frm9003_SetupEllipse), typeof(frm9004_SetupPolygon), typeof(frm9005_SetupPolyLine)
        };

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Find with true also searches nested containers; [0] throws if no control has the
            // name, so a renamed control fails here.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static Form Open(Type formType, DrawObject figure)
        {
            // Set first, so that the form made next finds the figure already in place.
            clsCommon.SELECT_DRAWOBJECT = figure;
            Form form = (Form)Activator.CreateInstance(formType);
            // Show returns at once, unlike ShowDialog, so the test can work the controls
            // afterwards.
            form.Show();
            return form;
        }

        private static DrawObject NewFigure(Type formType)
        {
            // Only the polyline dialog gets a DrawPolyLine, whose DrawCurveType it edits.
            DrawObject figure = (formType == typeof(frm9005_SetupPolyLine)) ? new DrawPolyLine() : new DrawObject();
            figure.Color = Color.Blue;
            figure.PenWidth = 15;
            figure.PenDashStyle = DashStyle.Dash;
            figure.PenStartCap = LineCap.ArrowAnchor;
            figure.PenEndCap = LineCap.DiamondAnchor;
            figure.PenLineJoin = LineJoin.Bevel;
            return figure;
        }

        [Theory]
        [MemberData(nameof(AllForms))]
        public void SettingShowsTheFigureAndWritesTheChangesBack(Type formType)
        {
            DrawObject figure = NewFigure(formType);
            Form form = Open(formType, figure);

            // Expected starting indices: Dash 1, width 15 at 3, ArrowAnchor 1, DiamondAnchor 4,
            // Bevel 1.
            Assert.Equal(1, Find<ComboBox>(form, "cmbLineType").SelectedIndex);
            Assert.Equal(Color.Blue, Find<ColorPicker>(form, "colorPicker1").Value);
            Assert.Equal(3, Find<ComboBox>(form, "cmbLineWidth").SelectedIndex);
            Assert.Equal(1, Find<ComboBox>(form, "cmbStartCap").SelectedIndex);
            Assert.Equal(4, Find<ComboBox>(form, "cmbEndCap").SelectedIndex);
            Assert.Equal(1, Find<ComboBox>(form, "cmbLineKado").SelectedIndex);

            Find<ComboBox>(form, "cmbLineType").SelectedIndex = 4;
            Find<ColorPicker>(form, "colorPicker1").Value = Color.FromArgb(10, 20, 30);
            Find<ComboBox>(form, "cmbLineWidth").SelectedIndex = 5;
            // Width index 5 shows nudWidth for a free width, and OK must write its 33 to PenWidth.
            Assert.True(Find<NumericUpDown>(form, "nudWidth").Visible);
            Find<NumericUpDown>(form, "nudWidth").Value = 33;
            Find<ComboBox>(form, "cmbStartCap").SelectedIndex = 2;
            Find<ComboBox>(form, "cmbEndCap").SelectedIndex = 5;
            Find<ComboBox>(form, "cmbLineKado").SelectedIndex = 2;
            if (figure is DrawPolyLine)
            {
                // A new DrawPolyLine has DrawCurveType 0, and the index 3 set here must come back
                // as 3.
                Assert.Equal(0, Find<ComboBox>(form, "cmCurveType").SelectedIndex);
                Find<ComboBox>(form, "cmCurveType").SelectedIndex = 3;
            }
            Find<Button>(form, "button1").PerformClick();

            Assert.True(clsCommon.gForm_OkCancelFlag);
            // Expected mapping after OK: line type 4 to DashDotDot, start cap 2 to RoundAnchor,
            // end cap 5 to Flat, corner 2 to MiterClipped.
            Assert.Equal(DashStyle.DashDotDot, figure.PenDashStyle);
            Assert.Equal(Color.FromArgb(10, 20, 30), figure.Color);
            Assert.Equal(33, figure.PenWidth);
            Assert.Equal(LineCap.RoundAnchor, figure.PenStartCap);
            Assert.Equal(LineCap.Flat, figure.PenEndCap);
            Assert.Equal(LineJoin.MiterClipped, figure.PenLineJoin);
            if (figure is DrawPolyLine)
            {
                Assert.Equal(3, ((DrawPolyLine)figure).DrawCurveType);
            }
        }

        [Theory]
        [InlineData(typeof(frm9002_SetupRectangle))]
        [InlineData(typeof(frm9003_SetupEllipse))]
        [InlineData(typeof(frm9005_SetupPolyLine))]
        public void AFilledFigureKeepsItsPatternAndFillColour(Type formType)
        {
            DrawObject figure = NewFigure(formType);
            figure.Filled = true;
            figure.FillColor = Color.Yellow;
            figure.FillPatternFlag = 1;
            figure.FillPattern = "DiagonalCross";
            if (figure is DrawPolyLine)
            {
                ((DrawPolyLine)figure).DrawCurveType = 2;
            }
            Form form = Open(formType, figure);

            // With Filled set, the fill colour picker must be visible, and FillPatternFlag 1 must
            // tick chkPatOnOff.
            Assert.True(Find<ColorPicker>(form, "colorPicker2").Visible);
            Assert.Equal(Color.Yellow, Find<ColorPicker>(form, "colorPicker2").Value);
            Assert.True(Find<CheckBox>(form, "chkPatOnOff").Checked);
            Assert.Equal(HatchStyle.DiagonalCross, Find<HatchStylePicker>(form, "hatchStylePicker1").Value);

            Find<ColorPicker>(form, "colorPicker2").Value = Color.Orange;
            Find<HatchStylePicker>(form, "hatchStylePicker1").Value = HatchStyle.Sphere;
            Find<Button>(form, "button1").PerformClick();

            Assert.Equal(Color.Orange, figure.FillColor);
            Assert.Equal(1, figure.FillPatternFlag);
            // The pattern is stored as its HatchStyle name.
            Assert.Equal("Sphere", figure.FillPattern);

            // パターンを外すと、フラグと名前が消える
            form = Open(formType, figure);
            Find<CheckBox>(form, "chkPatOnOff").Checked = false;
            Find<Button>(form, "button1").PerformClick();

            Assert.Equal(0, figure.FillPatternFlag);
            Assert.Equal("", figure.FillPattern);
        }

        [Theory]
        [MemberData(nameof(AllForms))]
        public void CancelLeavesTheFigureAsItWas(Type formType)
        {
            DrawObject figure = NewFigure(formType);
            Form form = Open(formType, figure);

            Find<ComboBox>(form, "cmbLineType").SelectedIndex = 4;
            Find<ColorPicker>(form, "colorPicker1").Value = Color.Green;
            Find<ComboBox>(form, "cmbLineWidth").SelectedIndex = 1;
            // Cancel must keep the three changes above out of the figure.
            Find<Button>(form, "button2").PerformClick();

            Assert.False(clsCommon.gForm_OkCancelFlag);
            Assert.Equal(DashStyle.Dash, figure.PenDashStyle);
            Assert.Equal(Color.Blue, figure.Color);
            Assert.Equal(15, figure.PenWidth);
        }
    }
}
