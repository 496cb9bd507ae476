/*
 * Exercises LayerC line drawing, clipping, erasing and anti-aliasing on bare layers, and the
 * form's colour mixing between layers through the Pms helper.
 */
using System.Drawing;
using PictureMemoSystem001;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class LayerTests
    {
        static readonly Color Pen = Color.FromArgb(255, 255, 0, 0);

        /// <summary>
        /// Returns the bounding box of every dot that is not Pms.Transparent. The bounds start
        /// inverted so the first painted dot sets them: a lone dot at (3,4) gives
        /// Rectangle(3,4,1,1), and an untouched layer gives a negative width.
        /// </summary>
        static Rectangle Painted(LayerC layer, int size)
        {
            int x1 = size, y1 = size, x2 = -1, y2 = -1;
            for (int x = 0; x < size; x++)
            {
                for (int y = 0; y < size; y++)
                {
                    if (layer.getDot(x, y) == Pms.Transparent) { continue; }
                    x1 = System.Math.Min(x1, x); y1 = System.Math.Min(y1, y); x2 = System.Math.Max(x2, x); y2 = System.Math.Max(y2, y);
                }
            }
            return Rectangle.FromLTRB(x1, y1, x2 + 1, y2 + 1);
        }

        [Fact]
        public void DrawLinePaintsPenColourWithinReturnedRectangle()
        {
            LayerC layer = new LayerC(new Size(30, 30), Pms.Transparent);
            Rectangle rect = layer.DrawLine(Pen, new Point(5, 8), new Point(20, 18), 4, false, LayerC.DrawLinePenKind.CIRCLE_FILL, false);

            Rectangle painted = Painted(layer, 30);
            // The rectangle DrawLine returns must cover everything it painted.
            Assert.True(rect.Contains(painted), rect + " does not hold " + painted);
            Assert.Equal(Pen, layer.getDot(5, 8));
            // (12,13) lies at the middle of the stroke from (5,8) to (20,18), and (20,8) lies off
            // it.
            Assert.Equal(Pen, layer.getDot(12, 13));
            Assert.Equal(Pen, layer.getDot(20, 18));
            Assert.Equal(Pms.Transparent, layer.getDot(20, 8));
            // A stroke whose two ends are the same point is expected to return an empty rectangle.
            Assert.Equal(new Rectangle(0, 0, 0, 0), layer.DrawLine(Pen, new Point(3, 3), new Point(3, 3), 4, false, LayerC.DrawLinePenKind.CIRCLE_FILL, false));
        }

        [Fact]
        public void DrawLineIsClippedAtTheEdgesAndErasesWithTransparent()
        {
            LayerC layer = new LayerC(new Size(20, 20), Pms.Transparent);
            layer.DrawLine(Pen, new Point(-10, 10), new Point(30, 10), 3, false, LayerC.DrawLinePenKind.CIRCLE_FILL, false);
            // A width 3 stroke along y=10 from x=-10 to x=30 is clipped to the 20-wide layer,
            // which leaves rows 9 to 11 painted across every column.
            Assert.Equal(new Rectangle(0, 9, 20, 3), Painted(layer, 20));

            // Drawing with Pms.Transparent erases: a width 5 vertical stroke at x=10 clears the
            // middle, while dots six columns away on either side keep the pen colour.
            layer.DrawLine(Pms.Transparent, new Point(10, 0), new Point(10, 19), 5, false, LayerC.DrawLinePenKind.CIRCLE_FILL, false);
            Assert.Equal(Pms.Transparent, layer.getDot(10, 10));
            Assert.Equal(Pen, layer.getDot(4, 10));
            Assert.Equal(Pen, layer.getDot(16, 10));
        }

        [Fact]
        public void AntiAliasingBlendsTheStepsOfASlantedStroke()
        {
            LayerC plain = new LayerC(new Size(30, 30), Pms.Transparent);
            LayerC smooth = new LayerC(new Size(30, 30), Pms.Transparent);
            plain.DrawLine(Pen, new Point(2, 2), new Point(27, 20), 5, false, LayerC.DrawLinePenKind.CIRCLE_FILL, false);
            smooth.DrawLine(Pen, new Point(2, 2), new Point(27, 20), 5, false, LayerC.DrawLinePenKind.CIRCLE_FILL, true);

            // The same stroke is drawn with and without smoothing. With smoothing, an edge dot
            // takes a partial alpha and a dot just outside gets a faint one where the plain layer
            // has none. The centre stays full and a far dot stays untouched.
            Assert.Equal(Pen, plain.getDot(2, 5));
            Assert.Equal(Color.FromArgb(198, 198, 0, 0), smooth.getDot(2, 5));
            Assert.Equal(Pms.Transparent, plain.getDot(1, 5));
            Assert.Equal(Color.FromArgb(56, 56, 0, 0), smooth.getDot(1, 5));
            Assert.Equal(Pen, smooth.getDot(15, 11));
            Assert.Equal(Pms.Transparent, smooth.getDot(15, 25));
        }

        [Fact]
        public void LayerColoursMixByTheUpperLayersAlpha()
        {
            using (Pms pms = new Pms())
            {
                Color white = Color.FromArgb(255, 255, 255, 255), blue = Color.FromArgb(255, 0, 0, 255);
                Color halfRed = Color.FromArgb(128, 255, 0, 0);
                // Arguments go lower colour first and upper colour second. A transparent upper
                // leaves the lower as it is, a transparent lower yields the upper unchanged, and
                // an opaque upper replaces the lower.
                Assert.Equal(white, pms.Call("getMixedArgbFrom2Argb", white, Pms.Transparent));
                Assert.Equal(halfRed, pms.Call("getMixedArgbFrom2Argb", Pms.Transparent, halfRed));
                Assert.Equal(blue, pms.Call("getMixedArgbFrom2Argb", white, blue));

                Color mixed = (Color)pms.Call("getMixedArgbFrom2Argb", white, halfRed);
                Assert.Equal(255, mixed.A);
                Assert.Equal(255, mixed.R);
                // For half-alpha red over white, a plain alpha blend gives about 127 for G and B,
                // and the range allows for rounding.
                Assert.InRange(mixed.G, 120, 135);
                Assert.Equal(mixed.G, mixed.B);

                Color onBlack = (Color)pms.Call("getMixedArgbFrom2Argb", Color.FromArgb(255, 0, 0, 0), halfRed);
                Assert.InRange(onBlack.R, 120, 135);
            }
        }
    }
}
