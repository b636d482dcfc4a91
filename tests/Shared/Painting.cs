using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Every test shows a form on the same X display: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyContorls.Tests
{
    /// <summary>
    /// Shows a control on a form under the X display and reads what its own painting draws.
    /// </summary>
    static class Painting
    {
        public static Form Show(Control control)
        {
            Form form = new Form();
            form.ClientSize = new Size(control.Right + 20, control.Bottom + 20);
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>
        /// Runs set, which is to show the controls' "属性值无效" warning, and closes the warning.
        /// </summary>
        public static void Refused(System.Action set)
        {
            bool warned = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal && form.Text == "属性窗口") { warned = true; form.Close(); break; }
                };
                timer.Start();
                set();
            }
            Assert.True(warned, "no warning was shown");
        }

        /// <summary>
        /// Whether the pixel is near the colour, channel by channel.
        /// </summary>
        public static bool Near(Color pixel, Color colour, int tolerance = 40)
        {
            return System.Math.Abs(pixel.R - colour.R) <= tolerance && System.Math.Abs(pixel.G - colour.G) <= tolerance && System.Math.Abs(pixel.B - colour.B) <= tolerance;
        }
    }
}
