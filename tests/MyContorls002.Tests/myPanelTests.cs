using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myPanelTests
    {
        [Fact]
        public void ResizingRescalesTheChildrenFromTheirFirstPaintedBounds()
        {
            // The first size change fixes the reference size.
            myPanel panel = new myPanel { Size = new Size(240, 120) };
            Button inner = new Button { Bounds = new Rectangle(24, 12, 48, 24) };
            Button corner = new Button { Bounds = new Rectangle(0, 0, 40, 20) };
            panel.Controls.Add(inner);
            panel.Controls.Add(corner);
            using (Form form = Painting.Show(panel))
            {
                panel.Size = new Size(360, 240);
                // 1.5 times as wide and twice as high: the size scales, and a child away from the
                // edges keeps its scaled right and bottom edges (108, 72).
                Assert.Equal(new Rectangle(36, 24, 72, 48), inner.Bounds);
                Assert.Equal(new Rectangle(0, 0, 60, 40), corner.Bounds);

                // A child added since the last paint is left as it is until a paint records it.
                Button added = new Button { Bounds = new Rectangle(200, 100, 30, 20) };
                panel.Controls.Add(added);
                panel.Size = new Size(480, 240);
                Assert.Equal(new Rectangle(200, 100, 30, 20), added.Bounds);
                Assert.Equal(new Rectangle(48, 24, 96, 48), inner.Bounds);
            }
        }
    }
}
