using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myProessBarTests
    {
        static Color At(myProessBar bar, double degrees, double radius)
        {
            double angle = degrees * Math.PI / 180;
            using (Bitmap bitmap = Painting.Draw(bar))
                return bitmap.GetPixel((int)(50 + radius * Math.Cos(angle)), (int)(50 + radius * Math.Sin(angle)));
        }

        [Theory]
        [InlineData(myProessBar.ProessBarStyle.Solid, 35)]
        [InlineData(myProessBar.ProessBarStyle.Hollow, 45)]
        public void TheBackgroundSweepFollowsValue(myProessBar.ProessBarStyle style, double radius)
        {
            myProessBar bar = new myProessBar
            {
                Size = new Size(100, 100),
                pProessBarStyle = style,
                ForeGroundColor = Color.Red,
                BackGroundColor = Color.Blue,
                ForeLinearScale = 0,
                BackLinearScale = 0,
            };
            using (Form form = Painting.Show(bar))
            {
                // Value 24 of 0..99 is 25%: the background covers 0 to 90 degrees, clockwise
                // from three o'clock, and the foreground the rest.
                bar.Value = 24;
                Assert.True(Painting.Near(At(bar, 45, radius), Color.Blue), At(bar, 45, radius).ToString());
                Assert.True(Painting.Near(At(bar, 225, radius), Color.Red), At(bar, 225, radius).ToString());
                bar.Value = 74;
                Assert.True(Painting.Near(At(bar, 225, radius), Color.Blue), At(bar, 225, radius).ToString());
                Assert.True(Painting.Near(At(bar, 315, radius), Color.Red), At(bar, 315, radius).ToString());
            }
        }
    }
}
