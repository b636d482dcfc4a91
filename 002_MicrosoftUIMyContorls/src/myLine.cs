/*
 * Fills the whole control with a two-colour linear gradient, from pForeColor to a lighter copy of
 * it, so it appears as a coloured bar. LinearScale sets how far the lighter end moves toward
 * white. Direction supplies the gradient angle directly as its enum value. Each property change
 * and each resize invalidates the control, so OnPaint rebuilds the brush for the current size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.UI.MyContorls
{
    [ToolboxBitmap("line.bmp")]
    public class myLine : UserControl
    {
        private System.Drawing.Graphics g;
        /// <summary>
        /// Created and disposed within each paint.
        /// </summary>
        private Brush sh;
        private Color _ForeColor = Color.Blue;
        private float _LinearScale = 0.5f;
        private GradientDirection _Direction = GradientDirection.left;
        private IContainer components = null;

        public myLine()
        {
            this.InitializeComponent();
        }

        [Description("线条前景色，数据类型【Color】")]
        [Category("自定义属性")]
        public System.Drawing.Color pForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                this._ForeColor = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("线条渐变程度，数据类型【float】，0到1之间")]
        public float LinearScale
        {
            get
            {
                return this._LinearScale;
            }
            set
            {
                // Only a value from 0 to 1 is kept; outside it the message is shown and the scale
                // stays as it was, since a value over 1 would give channels above 255 in the blend.
                if (value >= 0 && value <= 1)
                {
                    this._LinearScale = value;
                    this.Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        [Category("自定义属性")]
        [Description("线条渐变方向")]
        public GradientDirection Direction
        {
            get
            {
                return this._Direction;
            }
            set
            {
                this._Direction = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.g = e.Graphics;
            this.SetGraphics(this.g);
            Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
            // The enum value is used as the angle in degrees. left (0) puts pForeColor at the left
            // and the lighter colour at the right, right (180) reverses that, top (90) puts
            // pForeColor at the top, and bottom (270) puts it at the bottom.
            this.sh = new LinearGradientBrush(rectangle, this._ForeColor, this.GetStartLinearColor(this._ForeColor), (float) this._Direction);
            this.g.FillRectangle(this.sh, rectangle);
            this.sh.Dispose();
        }

        /// <summary>
        /// The brush rectangle depends on the size, so the whole gradient is rebuilt for the new
        /// size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        /// <summary>
        /// Moves each channel toward 255 by LinearScale. For example, Blue (0, 0, 255) at 0.5
        /// becomes (127, 127, 255), since the int cast truncates 127.5. A scale of 0 gives a flat
        /// fill and a scale of 1 ends in white. The alpha is dropped, so the result is opaque.
        /// </summary>
        private Color GetStartLinearColor(Color EndLinearColor)
        {
            return Color.FromArgb((int) (EndLinearColor.R + (255 - EndLinearColor.R) * this._LinearScale), (int) (EndLinearColor.G + (255 - EndLinearColor.G) * this._LinearScale), (int) (EndLinearColor.B + (255 - EndLinearColor.B) * this._LinearScale));
        }

        private void SetGraphics(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SmoothingMode = SmoothingMode.HighQuality;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "myLine";
            this.Size = new Size(50, 10);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each value is the gradient angle in degrees that OnPaint passes to the brush.
        /// </summary>
        public enum GradientDirection
        {
            left = 0,
            right = 180,
            top = 90,
            bottom = 270,
        }
    }
}
