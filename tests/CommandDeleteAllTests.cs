/*
 * Checks deleteall's undo and redo on three figures. The command is built before the list is
 * cleared, as Program does. Undo must then give back distinct copies of the same type and values,
 * in the same front-to-back order, and Redo must empty the list again.
 */
using System.Drawing;
using DrawTools;
using Xunit;

namespace PaintDraw.Tests
{
    public class CommandDeleteAllTests
    {
        [Fact]
        public void UndoGivesBackCopiesInTheFirstOrderAndRedoClearsAgain()
        {
            Layers layers = new Layers();
            GraphicsList graphics = layers[layers.ActiveLayerIndex].Graphics;
            DrawObject line = new DrawObject { Color = Color.Red };
            DrawPolyLine poly = new DrawPolyLine { Color = Color.Blue, DrawCurveType = 3 };
            graphics.Add(line);
            graphics.Add(new DrawObject { Color = Color.Green, Filled = true });
            graphics.Add(poly);
            // Newest is in front, so poly, added last, is at index 0.
            Assert.Same(poly, graphics[0]);
            DrawObject[] before = { graphics[0], graphics[1], graphics[2] };

            Command command = new CommandDeleteAll(layers);
            graphics.Clear();
            command.Undo(layers);

            Assert.Equal(3, graphics.Count);
            for (int n = 0; n < 3; n++)
            {
                Assert.NotSame(before[n], graphics[n]);
                Assert.Equal(before[n].GetType(), graphics[n].GetType());
                Assert.Equal(before[n].Color, graphics[n].Color);
                Assert.Equal(before[n].Filled, graphics[n].Filled);
            }
            // DrawCurveType 3 must survive, so the copy keeps the subclass field too.
            Assert.Equal(3, ((DrawPolyLine)graphics[0]).DrawCurveType);

            command.Redo(layers);
            Assert.Equal(0, graphics.Count);
        }
    }
}
