/*
 * Checks the edges that PanelControl draws for each LabelBorderStyle. It sets the style, renders
 * the 100 by 50 panel into a bitmap with DrawToBitmap, and reads single pixels at the middle of
 * each edge and at the centre.
 */
using System.Drawing;
using WITH.Control;
using Xunit;

namespace ControlTests
{
    public class PanelControlTests
    {
        /// <summary>
        /// Colors built with FromArgb are not named colors. Assert.Equal therefore compares bare
        /// ARGB values, which match what GetPixel returns.
        /// </summary>
        static readonly Color Black = Color.FromArgb(0, 0, 0), White = Color.FromArgb(255, 255, 255);

        static Bitmap Paint(PanelControl panel, LabelBorderStyle style)
        {
            panel._PanelBorderStyle = style;
            var bitmap = new Bitmap(100, 50);
            panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 50));
            return bitmap;
        }

        static Color At(Bitmap bitmap, int x, int y)
        {
            // Rebuilding the color from ToArgb drops any named identity, so it compares equal to
            // Black and White.
            return Color.FromArgb(bitmap.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void EachBorderStyleDrawsItsEdges()
        {
            var panel = new PanelControl { Size = new Size(100, 50), BackColor = Color.White, _BorderColor = Color.Black };
            using (Ui.Show(panel))
            {
                var box = Paint(panel, LabelBorderStyle.Box);
                // The pixels checked are left, right, top and bottom edge, then the centre. Box
                // blackens all four edges and leaves the centre white.
                Assert.Equal(new[] { Black, Black, Black, Black, White },
                    new[] { At(box, 0, 25), At(box, 99, 25), At(box, 50, 0), At(box, 50, 49), At(box, 50, 25) });

                var none = Paint(panel, LabelBorderStyle.None);
                Assert.Equal(new[] { White, White, White, White, White },
                    new[] { At(none, 0, 25), At(none, 99, 25), At(none, 50, 0), At(none, 50, 49), At(none, 50, 25) });

                var top = Paint(panel, LabelBorderStyle.Top);
                // Top draws a line two pixels deep at the top edge only.
                Assert.Equal(new[] { Black, Black }, new[] { At(top, 50, 0), At(top, 50, 1) });
                // Below that line the fill is brighter near the top than near the bottom.
                Assert.True(At(top, 50, 2).GetBrightness() > At(top, 50, 48).GetBrightness());

                // A thickness of 3 makes each edge of the rounded rectangle three pixels deep, so
                // the fourth pixel inward is white again on every side.
                panel._Thick = 3;
                var round = Paint(panel, LabelBorderStyle.RoundRectangle);
                Assert.Equal(new[] { Black, Black, Black, White }, new[] { At(round, 50, 0), At(round, 50, 1), At(round, 50, 2), At(round, 50, 3) });
                Assert.Equal(new[] { Black, Black, Black, White }, new[] { At(round, 0, 25), At(round, 1, 25), At(round, 2, 25), At(round, 3, 25) });
                Assert.Equal(new[] { Black, Black, Black, White }, new[] { At(round, 99, 25), At(round, 98, 25), At(round, 97, 25), At(round, 96, 25) });
                Assert.Equal(new[] { Black, Black, Black, White }, new[] { At(round, 50, 49), At(round, 50, 48), At(round, 50, 47), At(round, 50, 46) });
            }
        }
    }
}
