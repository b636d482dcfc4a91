/*
 * Drives myFigures through its protected click handler. Clicks in the arrow area step Value by
 * SetpValue, up in the top half and down in the bottom half, while clicks on the text leave it
 * alone. An out-of-range GradientDegree is refused.
 */
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myFiguresTests
    {
        class ClickedFigures : myFigures
        {
            public void ClickAt(int x, int y)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        [Fact]
        public void ArrowClicksStepTheValueAndTextClicksDoNot()
        {
            // 175 x 50: the text takes the left three quarters, the arrows the rest.
            ClickedFigures figures = new ClickedFigures { Value = 1, SetpValue = 0.25 };
            using (Form form = Painting.Show(figures))
            {
                // x 160 lies in the arrow quarter. A click at y 12 hits the upper arrow and raises
                // Value from 1 to 1.25, and two clicks at y 40 bring it down to 0.75.
                figures.ClickAt(160, 12);
                Assert.Equal(1.25, figures.Value);
                figures.ClickAt(160, 40);
                figures.ClickAt(160, 40);
                Assert.Equal(0.75, figures.Value);
                figures.ClickAt(60, 25);
                Assert.Equal(0.75, figures.Value);
            }
        }

        [Fact]
        public void AGradientDegreeOutsideZeroToOneIsRefused()
        {
            myFigures figures = new myFigures { IsGradient = true, GradientDegree = 0.5f };
            using (Form form = Painting.Show(figures))
            {
                Painting.Refused(() => figures.GradientDegree = 2);
                Assert.Equal(0.5f, figures.GradientDegree);
                Painting.Draw(figures).Dispose();
            }
        }
    }
}
