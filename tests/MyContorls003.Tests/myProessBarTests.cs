/*
 * Draws a 100 x 100 myProessBar in each style and samples pixels on a circle around its centre.
 * The samples check that the background colour sweeps clockwise from three o'clock in proportion
 * to Value within pMinNum..pMaxNum. It also checks that scales outside 0..1 are refused through
 * the shared warning helper, and that the earlier values are kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myProessBarTests
    {
        /// <summary>
        /// Screen y grows downward, so growing degrees turn clockwise from the positive x axis. For
        /// example, 45 degrees at radius 35 gives (74, 74), since 50 + 24.75 is truncated to 74.
        /// Each call draws a fresh bitmap.
        /// </summary>
        static Color At(myProessBar bar, double degrees, double radius)
        {
            double angle = degrees * Math.PI / 180;
            using (Bitmap bitmap = Painting.Draw(bar))
                return bitmap.GetPixel((int)(50 + radius * Math.Cos(angle)), (int)(50 + radius * Math.Sin(angle)));
        }

        /// <summary>
        /// Each style is sampled at its own radius.
        /// </summary>
        [Theory]
        [InlineData(myProessBar.ProessBarStyle.Solid, 35)]
        [InlineData(myProessBar.ProessBarStyle.Hollow, 45)]
        public void TheBackgroundSweepFollowsValue(myProessBar.ProessBarStyle style, double radius)
        {
            // Zero gradient scales make each part one flat colour, so Near's default tolerance of
            // 40 can match it.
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
                // Value 24 of 0..99 is about 24%: the background covers 0 to about 87 degrees,
                // clockwise from three o'clock, and the foreground the rest.
                bar.Value = 24;
                Assert.True(Painting.Near(At(bar, 45, radius), Color.Blue), At(bar, 45, radius).ToString());
                Assert.True(Painting.Near(At(bar, 225, radius), Color.Red), At(bar, 225, radius).ToString());
                bar.Value = 74;
                Assert.True(Painting.Near(At(bar, 225, radius), Color.Blue), At(bar, 225, radius).ToString());
                Assert.True(Painting.Near(At(bar, 315, radius), Color.Red), At(bar, 315, radius).ToString());
                // The minimum counts: 150 of 100..200 is half way, and the minimum itself is 0%.
                bar.pMaxNum = 200;
                bar.pMinNum = 100;
                bar.Value = 150;
                Assert.True(Painting.Near(At(bar, 135, radius), Color.Blue), At(bar, 135, radius).ToString());
                Assert.True(Painting.Near(At(bar, 225, radius), Color.Red), At(bar, 225, radius).ToString());
                bar.Value = 100;
                // At the minimum none of the circle is background, so even 2 degrees past three
                // o'clock shows the foreground.
                Assert.True(Painting.Near(At(bar, 2, radius), Color.Red), At(bar, 2, radius).ToString());
            }
        }

        [Fact]
        public void ScalesOutsideZeroToOneAreRefused()
        {
            myProessBar bar = new myProessBar { Size = new Size(100, 100), pProessBarStyle = myProessBar.ProessBarStyle.Hollow };
            using (Form form = Painting.Show(bar))
            {
                Painting.Refused(() => bar.CircleLinearScale = 2);
                Painting.Refused(() => bar.ForeLinearScale = -1);
                Painting.Refused(() => bar.BackLinearScale = 2);
                // These are the values the bar had before the refused assignments, so each refusal
                // left its scale unchanged.
                Assert.Equal(new[] { 0.9f, 0.5f, 1f }, new[] { bar.CircleLinearScale, bar.ForeLinearScale, bar.BackLinearScale });
                // Drawing afterwards shows that painting still works with the kept scales. The
                // bitmap is disposed at once.
                Painting.Draw(bar).Dispose();
            }
        }
    }
}
