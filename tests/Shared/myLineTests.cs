/*
 * Checks that myLine paints a horizontal gradient from pForeColor on the left to a lighter blend
 * on the right. It also checks that a LinearScale outside 0..1 is refused and the scale keeps 0.5.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myLineTests
    {
        [Fact]
        public void PaintsAGradientFromItsColourToTheLighterBlend()
        {
            myLine line = new myLine { Size = new Size(200, 10), pForeColor = Color.Blue };
            using (Form form = Painting.Show(line))
            using (Bitmap bitmap = Painting.Draw(line))
            {
                Assert.True(Painting.Near(bitmap.GetPixel(1, 5), Color.Blue, 10), bitmap.GetPixel(1, 5).ToString());
                // (127, 127, 255) is blue halfway to white. The tolerance of 10 allows for the
                // last pixel stopping short of the gradient's end.
                Assert.True(Painting.Near(bitmap.GetPixel(198, 5), Color.FromArgb(127, 127, 255), 10), bitmap.GetPixel(198, 5).ToString());
            }
        }

        [Fact]
        public void AScaleOutsideZeroToOneIsRefused()
        {
            myLine line = new myLine { Size = new Size(200, 10), pForeColor = Color.Blue };
            using (Form form = Painting.Show(line))
            {
                Painting.Refused(() => line.LinearScale = 2);
                Assert.Equal(0.5f, line.LinearScale);
                Painting.Draw(line).Dispose();
            }
        }
    }
}
