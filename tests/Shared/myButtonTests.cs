/*
 * Holds the shared button fixtures and tests. MouseButton exposes the protected mouse and paint
 * handlers so tests can drive states without real input, and NewButton builds a 100 x 40 button
 * with one flat colour per state. Each test draws the control to a bitmap and checks one pixel
 * against the colour it expects. The tests cover the mouse-state colours, the tip drawn when
 * IsDrawPoint is set, a clipped repaint of half the button, square corners at Radius 0,
 * FontChanged, and refusal of an out-of-range BackGroundScale.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myButtonTests
    {
        public class MouseButton : myButton
        {
            public void Hover() { OnMouseEnter(EventArgs.Empty); }
            /// <summary>
            /// A single left click at (5, 5). No mouse-up follows, so the test sees the state right
            /// after the press.
            /// </summary>
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void Rest() { OnMouseLeave(EventArgs.Empty); }
            /// <summary>
            /// Paints the background and then the foreground, in the order a repaint does, with the
            /// given rectangle as the area to paint.
            /// </summary>
            public void PaintPart(Graphics graphics, Rectangle part)
            {
                OnPaintBackground(new PaintEventArgs(graphics, part));
                OnPaint(new PaintEventArgs(graphics, part));
            }
        }

        /// <summary>
        /// A 100 x 40 button with no gradient, red at rest, blue under the mouse, green when pressed.
        /// </summary>
        public static MouseButton NewButton()
        {
            // BackGroundScale 0 removes the gradient, so a sampled pixel equals the state colour
            // within Near's tolerance.
            return new MouseButton
            {
                Size = new Size(100, 40),
                BackGroundScale = 0,
                MouseLeavingBackColor = Color.Red,
                MousePastBackColor = Color.Blue,
                MouseClickBackColor = Color.Green,
            };
        }

        /// <summary>
        /// With painted false the check inverts, and the pixel must not be near the colour.
        /// </summary>
        static void AssertPainted(Control button, Point at, Color colour, bool painted = true)
        {
            using (Bitmap bitmap = Painting.Draw(button))
                Assert.True(painted == Painting.Near(bitmap.GetPixel(at.X, at.Y), colour), bitmap.GetPixel(at.X, at.Y) + " at " + at);
        }

        [Fact]
        public void PaintsTheColourOfEachMouseStateAndTheTip()
        {
            MouseButton button = NewButton();
            using (Form form = Painting.Show(button))
            {
                Point inside = new Point(15, 20);
                AssertPainted(button, inside, Color.Red);
                button.Hover();
                AssertPainted(button, inside, Color.Blue);
                button.Press();
                AssertPainted(button, inside, Color.Green);
                button.Rest();
                AssertPainted(button, inside, Color.Red);

                // The rounded body reaches the top right corner; with the tip it ends 12 pixels
                // short of the edge and the tip stands out at mid-height.
                AssertPainted(button, new Point(96, 8), Color.Red);
                // With the tip the corner pixel (96, 8) is no longer red, while (96, 20) at
                // mid-height is.
                button.IsDrawPoint = true;
                AssertPainted(button, new Point(96, 8), Color.Red, false);
                AssertPainted(button, new Point(96, 20), Color.Red);
            }
        }

        [Fact]
        public void APartialRepaintAndASquareRadiusPaintTheWholeBody()
        {
            MouseButton button = NewButton();
            using (Form form = Painting.Show(button))
            {
                // Only the right half is repainted, as after another window uncovered it: it
                // looks as it does in a full paint.
                Rectangle part = new Rectangle(50, 0, 50, 40);
                // The partial paint goes into a fresh bitmap clipped to the right half. Every
                // third pixel of that half is then compared with the full drawing, within 10 per
                // channel.
                using (Bitmap full = Painting.Draw(button))
                using (Bitmap partial = new Bitmap(100, 40))
                {
                    using (Graphics graphics = Graphics.FromImage(partial))
                    {
                        graphics.SetClip(part);
                        button.PaintPart(graphics, part);
                    }
                    for (int x = part.Left; x < part.Right; x += 3)
                        for (int y = part.Top; y < part.Bottom; y += 3)
                            Assert.True(Painting.Near(partial.GetPixel(x, y), full.GetPixel(x, y), 10), partial.GetPixel(x, y) + " at " + x + "," + y);
                }

                // Radius 0 gives square corners.
                AssertPainted(button, new Point(2, 2), Color.Red, false);
                button.Radius = 0;
                AssertPainted(button, new Point(2, 2), Color.Red);
            }
        }

        [Fact]
        public void AFontChangeIsRaisedAndAGradientOutsideZeroToOneIsRefused()
        {
            MouseButton button = NewButton();
            using (Form form = Painting.Show(button))
            {
                bool raised = false;
                button.FontChanged += (sender, e) => raised = true;
                button.Font = new Font(button.Font.FontFamily, 20);
                Assert.True(raised);

                // Refused expects the warning to appear. The scale stays 0 and the button still
                // paints flat red.
                Painting.Refused(() => button.BackGroundScale = 2);
                Assert.Equal(0, button.BackGroundScale);
                AssertPainted(button, new Point(15, 20), Color.Red);
            }
        }
    }
}
