/*
 * Checks that a disabled button paints its ExpiryBackColor and that, once enabled again, it paints
 * its resting colour. It uses the shared button, which is red at rest with no gradient, and
 * samples one pixel inside the body.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MyContorls.Tests
{
    public class myButtonDisabledTests
    {
        [Fact]
        public void DisabledButtonPaintsItsExpiryColourAndEnabledItsRestingOne()
        {
            myButtonTests.MouseButton button = myButtonTests.NewButton();
            // Gray is far from the resting red, so a tolerance of 10 per channel tells the two
            // states apart.
            button.ExpiryBackColor = Color.Gray;
            using (Form form = Painting.Show(button))
            {
                button.Enabled = false;
                using (Bitmap bitmap = Painting.Draw(button))
                    Assert.True(Painting.Near(bitmap.GetPixel(15, 20), Color.Gray, 10), bitmap.GetPixel(15, 20).ToString());
                button.Enabled = true;
                using (Bitmap bitmap = Painting.Draw(button))
                    Assert.True(Painting.Near(bitmap.GetPixel(15, 20), Color.Red, 10), bitmap.GetPixel(15, 20).ToString());
            }
        }
    }
}
