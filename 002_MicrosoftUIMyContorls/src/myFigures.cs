/*
 * Draws a numeric up-down box: the left three quarters of the control show Value as text over a
 * filled area inside a border, and the right quarter holds two triangle buttons. OnMouseMove and
 * OnMouseLeave set mState to record which triangle the cursor is over, then repaint. OnPaint draws
 * the hovered triangle either in MouseBackColor or, when IsSize is on, with its base shifted so
 * that it grows. OnMouseClick adds SetpValue to Value or subtracts it, depending on which half of
 * the button column was hit. The width field holds the x where the text area ends and is set only
 * in OnPaint, so the mouse handlers use the layout of the last paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.UI.MyContorls
{
    [ToolboxBitmap("Resources/figure.bmp")]
    public class myFigures : UserControl
    {
        /// <summary>
        /// When true, the hovered triangle is enlarged instead of recoloured. The setter does not
        /// repaint, so the change shows at the next mouse move or paint.
        /// </summary>
        private bool _IsSize;
        /// <summary>
        /// Graphics of the paint in progress; it is only valid inside OnPaint.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Brush for the triangles. At the end of each paint it is reused for the text in ForeColor
        /// and then disposed.
        /// </summary>
        private Brush sh;
        /// <summary>
        /// Brush in MouseBackColor for the hovered triangle; created and disposed within each
        /// paint.
        /// </summary>
        private Brush sm;
        /// <summary>
        /// Gradient brush for the text area. It is kept from one paint to the next, and each paint
        /// disposes the previous one before making a new one.
        /// </summary>
        private LinearGradientBrush lgb;
        /// <summary>
        /// po, pi and pn are scratch vertices for the triangle being built. OnMouseClick also
        /// reuses po for the click point.
        /// </summary>
        private PointF po;
        private PointF pi;
        private PointF pn;
        /// <summary>
        /// The three vertices passed to FillPolygon.
        /// </summary>
        private PointF[] pt;
        /// <summary>
        /// In OnPaint this is the text area; in the mouse handlers it is the hit area of the upper
        /// button.
        /// </summary>
        private RectangleF rt;
        /// <summary>
        /// Hit area of the lower button.
        /// </summary>
        private RectangleF rf;
        /// <summary>
        /// Right edge of the text area, set to 75% of Width. For the default width of 175 it is
        /// 131.25, which leaves 43.75 for the buttons.
        /// </summary>
        private float width;
        private Color _BoderColor = Color.Black;
        private int _BoderWidth = 1;
        private double _Value;
        private int _Precision;
        private Direction _GradientDirection = Direction.bottom;
        private Color _ForeBackColor = SystemColors.ControlDark;
        private Color _KeyBackColor = Color.Blue;
        private Color _MouseBackColor = Color.BlueViolet;
        /// <summary>
        /// Amount added or subtracted on each button click.
        /// </summary>
        private double _SetpValue = 1.0;
        private bool _IsGradient = false;
        private float _GradientDegree = 0.6f;
        /// <summary>
        /// Inset in pixels between the triangles and the edges. It is also the gap between the two
        /// triangle bases: with Height 50 and spacing 2 the bases sit at y 24 and y 26.
        /// </summary>
        private int _DistanceSpacing = 2;
        private AlignmentX _LevelAlignment = AlignmentX.Center;
        /// <summary>
        /// Which button the cursor is over: Up, Down or None.
        /// </summary>
        private MouseState mState = MouseState.None;
        private IContainer components = null;

        /// <summary>
        /// These styles make the control do all of its drawing in OnPaint into an off-screen
        /// buffer. That keeps the repaint on every mouse move from flickering.
        /// </summary>
        public myFigures()
        {
            this.InitializeComponent();
            this.BackColor = Color.Transparent;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        [Description("边框颜色")]
        [Category("自定义属性")]
        public Color NumBoderColor
        {
            get
            {
                return this._BoderColor;
            }
            set
            {
                this._BoderColor = value;
                this.Invalidate();
            }
        }

        [Description("边框宽度")]
        [Category("自定义属性")]
        public int NumBoderWidth
        {
            get
            {
                return this._BoderWidth;
            }
            set
            {
                this._BoderWidth = value;
                this.Invalidate();
            }
        }

        [Description("是否改变选择变形大小")]
        [Category("自定义属性")]
        public bool IsSize
        {
            get
            {
                return this._IsSize;
            }
            set
            {
                this._IsSize = value;
            }
        }

        [Description("默认值")]
        [Category("自定义属性")]
        public double Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
                this.Invalidate();
            }
        }

        [Description("数据精度")]
        [Category("自定义属性")]
        public int Precision
        {
            get
            {
                return this._Precision;
            }
            set
            {
                this._Precision = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("渐变方向")]
        public Direction GradientDirection
        {
            get
            {
                return this._GradientDirection;
            }
            set
            {
                this._GradientDirection = value;
                this.Invalidate();
            }
        }

        [Description("文字背景颜色")]
        [Category("自定义属性")]
        public Color ForeBackColor
        {
            get
            {
                return this._ForeBackColor;
            }
            set
            {
                this._ForeBackColor = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("按钮背景颜色")]
        public Color KeyBackColor
        {
            get
            {
                return this._KeyBackColor;
            }
            set
            {
                this._KeyBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter does not repaint; a new colour appears at the next hover repaint.
        /// </summary>
        [Description("光标选择按钮背景颜色")]
        [Category("自定义属性")]
        public Color MouseBackColor
        {
            get
            {
                return this._MouseBackColor;
            }
            set
            {
                this._MouseBackColor = value;
            }
        }

        [Description("步值")]
        [Category("自定义属性")]
        public double SetpValue
        {
            get
            {
                return this._SetpValue;
            }
            set
            {
                this._SetpValue = value;
                this.Invalidate();
            }
        }

        [Description("是否使用渐变")]
        [Category("自定义属性")]
        public bool IsGradient
        {
            get
            {
                return this._IsGradient;
            }
            set
            {
                this._IsGradient = value;
                this.Invalidate();
            }
        }

        [Description("渐变程度，数据类型【float】，0与1之间")]
        [Category("自定义属性")]
        public float GradientDegree
        {
            get
            {
                return this._GradientDegree;
            }
            set
            {
                // Only a value from 0 to 1 is kept; an out-of-range value shows a message box and
                // leaves the degree as it was.
                if (value >= 0 && value <= 1)
                {
                    this._GradientDegree = value;
                    this.Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        [Category("自定义属性")]
        [Description("按钮与边界间距，数据类型【int】")]
        public int DistanceSpacing
        {
            get
            {
                return this._DistanceSpacing;
            }
            set
            {
                this._DistanceSpacing = value;
                this.Invalidate();
            }
        }

        [Description("水平对齐方式")]
        [Category("自定义属性")]
        public AlignmentX LevelAlignment
        {
            get
            {
                return this._LevelAlignment;
            }
            set
            {
                this._LevelAlignment = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The value text is drawn with Font, so a font change needs a repaint.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With the default Width of 175, this gives 131.25.
            this.width = (float) (this.Width * 0.75);
            this.g = e.Graphics;
            this.SetGraphics(this.g);
            // The fill covers the text area at full height, starting at x 0.
            this.rt = new RectangleF(0, 0, this.width, this.Height);
            // The border is inset by the border width. With width 1 and the default size it is (1,
            // 1, 130, 48).
            Rectangle rectangle = new Rectangle(this._BoderWidth, this._BoderWidth, (int) (this.width - this._BoderWidth), this.Height - this._BoderWidth * 2);
            Pen pen = new Pen(this._BoderColor, this._BoderWidth);
            // The gradient runs from ForeBackColor to the lighter colour, and the angle makes the
            // lighter end lie on the named side. For example, bottom uses 90, which goes top to
            // bottom. When IsGradient is false both colours are equal and the fill is flat.
            switch (this._GradientDirection)
            {
                case Direction.top:
                    this.lgb?.Dispose();
                    this.lgb = new LinearGradientBrush(this.rt, this._ForeBackColor, this.GetStartLinearColor(this._ForeBackColor), 270f);
                    break;
                case Direction.bottom:
                    this.lgb?.Dispose();
                    this.lgb = new LinearGradientBrush(this.rt, this._ForeBackColor, this.GetStartLinearColor(this._ForeBackColor), 90f);
                    break;
                case Direction.left:
                    this.lgb?.Dispose();
                    this.lgb = new LinearGradientBrush(this.rt, this._ForeBackColor, this.GetStartLinearColor(this._ForeBackColor), 180f);
                    break;
                case Direction.right:
                    this.lgb?.Dispose();
                    this.lgb = new LinearGradientBrush(this.rt, this._ForeBackColor, this.GetStartLinearColor(this._ForeBackColor), 360f);
                    break;
            }
            // The fill comes first so that the border is drawn on top of it.
            this.g.FillRectangle(this.lgb, this.rt);
            this.g.DrawRectangle(pen, rectangle);
            pen.Dispose();
            this.sh = new SolidBrush(this._KeyBackColor);
            this.sm = new SolidBrush(this._MouseBackColor);
            // No hover: both triangles are drawn in KeyBackColor at their base positions.
            if (this.mState == MouseState.None)
            {
                this.sh.Dispose();
                this.sh = new SolidBrush(this._KeyBackColor);
                // Upper triangle: apex at the centre of the button column, base at y (Height -
                // spacing) / 2. With the default size and spacing 2 this is apex (153.125, 2) and
                // base y 24, running from x 133.25 to 173.
                this.po = new PointF(this.width + (this.Width - this.width) / 2f, this._DistanceSpacing);
                this.pi = new PointF(this.width + this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
                this.pn = new PointF(this.Width - this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
                this.pt = new PointF[3] { this.po, this.pi, this.pn };
                this.g.FillPolygon(this.sh, this.pt);
                // Lower triangle: base at y (Height + spacing) / 2, apex at Height - spacing. By
                // default that is base y 26 and apex y 48.
                this.po = new PointF(this.width + this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2);
                this.pi = new PointF(this.width + (this.Width - this.width) / 2f, this.Height - this._DistanceSpacing);
                this.pn = new PointF(this.Width - this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2);
                this.pt = new PointF[3] { this.po, this.pi, this.pn };
                this.g.FillPolygon(this.sh, this.pt);
            }
            else if (this.mState == MouseState.Up)
            {
                // Upper button hovered with IsSize on. Both bases move down by 20% of (Height / 2
                // - spacing), and the int cast truncates. For Height 50 and spacing 2 the shift is
                // 23 * 0.2 = 4.6, so the upper base goes to 28 and the lower base to 30: the upper
                // triangle grows and the lower one shrinks.
                if (this._IsSize)
                {
                    this.po = new PointF(this.width + (this.Width - this.width) / 2f, this._DistanceSpacing);
                    this.pi = new PointF(this.width + this._DistanceSpacing, (int) ((this.Height - this._DistanceSpacing) / 2 + (this.Height / 2 - this._DistanceSpacing) * 0.2));
                    this.pn = new PointF(this.Width - this._DistanceSpacing, (int) ((this.Height - this._DistanceSpacing) / 2 + (this.Height / 2 - this._DistanceSpacing) * 0.2));
                    this.pt = new PointF[3] { this.po, this.pi, this.pn };
                    this.g.FillPolygon(this.sh, this.pt);
                    this.po = new PointF(this.width + this._DistanceSpacing, (int) ((this.Height + this._DistanceSpacing) / 2 + (this.Height / 2 - this._DistanceSpacing) * 0.2));
                    this.pi = new PointF(this.width + (this.Width - this.width) / 2f, this.Height - this._DistanceSpacing);
                    this.pn = new PointF(this.Width - this._DistanceSpacing, (int) ((this.Height + this._DistanceSpacing) / 2 + (this.Height / 2 - this._DistanceSpacing) * 0.2));
                    this.pt = new PointF[3] { this.po, this.pi, this.pn };
                    this.g.FillPolygon(this.sh, this.pt);
                }
                else
                {
                    // Without IsSize, the hovered upper triangle is filled with sm and keeps its
                    // normal shape.
                    this.po = new PointF(this.width + (this.Width - this.width) / 2f, this._DistanceSpacing);
                    this.pi = new PointF(this.width + this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
                    this.pn = new PointF(this.Width - this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
                    this.pt = new PointF[3] { this.po, this.pi, this.pn };
                    this.g.FillPolygon(this.sm, this.pt);
                    this.po = new PointF(this.width + this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2);
                    this.pi = new PointF(this.width + (this.Width - this.width) / 2f, this.Height - this._DistanceSpacing);
                    this.pn = new PointF(this.Width - this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2);
                    this.pt = new PointF[3] { this.po, this.pi, this.pn };
                    this.g.FillPolygon(this.sh, this.pt);
                }
            }
            else if (this._IsSize)
            {
                // Reached for MouseState.Down with IsSize on. The bases move up by the same
                // amount, to 19 and 21 in the default example, so the lower triangle grows.
                this.po = new PointF(this.width + (this.Width - this.width) / 2f, this._DistanceSpacing);
                this.pi = new PointF(this.width + this._DistanceSpacing, (int) ((this.Height - this._DistanceSpacing) / 2 - (this.Height / 2 - this._DistanceSpacing) * 0.2));
                this.pn = new PointF(this.Width - this._DistanceSpacing, (int) ((this.Height - this._DistanceSpacing) / 2 - (this.Height / 2 - this._DistanceSpacing) * 0.2));
                this.pt = new PointF[3] { this.po, this.pi, this.pn };
                this.g.FillPolygon(this.sh, this.pt);
                this.po = new PointF(this.width + this._DistanceSpacing, (int) ((this.Height + this._DistanceSpacing) / 2 - (this.Height / 2 - this._DistanceSpacing) * 0.2));
                this.pi = new PointF(this.width + (this.Width - this.width) / 2f, this.Height - this._DistanceSpacing);
                this.pn = new PointF(this.Width - this._DistanceSpacing, (int) ((this.Height + this._DistanceSpacing) / 2 - (this.Height / 2 - this._DistanceSpacing) * 0.2));
                this.pt = new PointF[3] { this.po, this.pi, this.pn };
                this.g.FillPolygon(this.sh, this.pt);
            }
            else
            {
                // Lower button hovered without IsSize: the lower triangle is filled with sm.
                this.po = new PointF(this.width + (this.Width - this.width) / 2f, this._DistanceSpacing);
                this.pi = new PointF(this.width + this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
                this.pn = new PointF(this.Width - this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
                this.pt = new PointF[3] { this.po, this.pi, this.pn };
                this.g.FillPolygon(this.sh, this.pt);
                this.po = new PointF(this.width + this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2);
                this.pi = new PointF(this.width + (this.Width - this.width) / 2f, this.Height - this._DistanceSpacing);
                this.pn = new PointF(this.Width - this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2);
                this.pt = new PointF[3] { this.po, this.pi, this.pn };
                this.g.FillPolygon(this.sm, this.pt);
            }
            // AlignmentX.None and any other value fall to the default case and are centred.
            StringFormat stringFormat = new StringFormat();
            switch (this._LevelAlignment)
            {
                case AlignmentX.Left:
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
                case AlignmentX.Center:
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                case AlignmentX.Rigth:
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
                default:
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
            }
            // The text is centred vertically on its anchor y of Height / 2.
            stringFormat.LineAlignment = StringAlignment.Center;
            Font font = this.Font;
            // The triangle brushes are finished. sh is replaced by a ForeColor brush for the text.
            this.sh.Dispose();
            this.sm.Dispose();
            this.sh = new SolidBrush(this.ForeColor);
            // Builds a format with Precision decimal places. Precision 0 gives "0" and rounds to a
            // whole number, 1 gives "0.0", and 3 gives "0.000". For example, 3.14159 at precision
            // 2 shows as "3.14".
            string format = string.Empty;
            for (int index = 0; index <= this._Precision; ++index)
            {
                if (index == 0)
                    format = "0";
                else if (index == 1)
                    format = "0.0";
                else
                    format += "0";
            }
            // The anchor point is the centre of the text area, (65.625, 25) at the default size.
            // Horizontal alignment is measured from that point.
            this.g.DrawString(this._Value.ToString(format), font, this.sh, this.width / 2f, this.Height / 2, stringFormat);
            this.sh.Dispose();
            stringFormat.Dispose();
        }

        /// <summary>
        /// The hit rectangles are rebuilt on each move from the current size and the last painted
        /// width. At the default size with spacing 2, the upper area covers y 2 up to 26 and the
        /// lower area starts at 26. The upper area is tested first, and a point in neither area
        /// leaves None.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.rt = new RectangleF(this.width + this._DistanceSpacing, this._DistanceSpacing, this.Width - this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
            this.rf = new RectangleF(this.width + this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2, this.Width - this._DistanceSpacing, this.Height - this._DistanceSpacing);
            this.mState = MouseState.None;
            // The screen cursor position is converted to client coordinates so it can be compared
            // with the rectangles.
            PointF clientPosition = this.PointToClient(Cursor.Position);
            if (this.rt.Contains(clientPosition))
                this.mState = MouseState.Up;
            else if (this.rf.Contains(clientPosition))
                this.mState = MouseState.Down;
            this.Invalidate();
        }

        /// <summary>
        /// Without this reset, the last hovered triangle would stay highlighted after the cursor
        /// leaves.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mState = MouseState.None;
            this.Invalidate();
        }

        /// <summary>
        /// Uses the same rectangles as OnMouseMove, tested against the click location. Value is
        /// changed through its field with no bounds, so it can go below zero. A click outside both
        /// areas changes nothing but still repaints.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            this.rt = new RectangleF(this.width + this._DistanceSpacing, this._DistanceSpacing, this.Width - this._DistanceSpacing, (this.Height - this._DistanceSpacing) / 2);
            this.rf = new RectangleF(this.width + this._DistanceSpacing, (this.Height + this._DistanceSpacing) / 2, this.Width - this._DistanceSpacing, this.Height - this._DistanceSpacing);
            this.po = new PointF(e.X, e.Y);
            if (this.rt.Contains(this.po))
                this._Value += this._SetpValue;
            else if (this.rf.Contains(this.po))
                this._Value -= this._SetpValue;
            this.Invalidate();
        }

        /// <summary>
        /// Moves each channel toward 255 by GradientDegree. For example, Blue (0, 0, 255) at 0.6
        /// becomes (153, 153, 255). The alpha of the input is dropped, so the result is opaque.
        /// When IsGradient is false the input is returned as it is.
        /// </summary>
        private Color GetStartLinearColor(Color EndLinearColor)
        {
            if (this._IsGradient)
                return Color.FromArgb((int) (EndLinearColor.R + (255 - EndLinearColor.R) * this._GradientDegree), (int) (EndLinearColor.G + (255 - EndLinearColor.G) * this._GradientDegree), (int) (EndLinearColor.B + (255 - EndLinearColor.B) * this._GradientDegree));
            return EndLinearColor;
        }

        /// <summary>
        /// Turns on smoothing so the triangle edges are antialiased.
        /// </summary>
        private void SetGraphics(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SmoothingMode = SmoothingMode.HighQuality;
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "myFigures";
            this.Size = new Size(175, 50);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Horizontal placement of the value text, applied in OnPaint.
        /// </summary>
        public enum AlignmentX
        {
            Left,
            Center,
            Rigth,
            None,
        }

        public enum AlignmentY
        {
            Top,
            Middle,
            Bottom,
            None,
        }

        /// <summary>
        /// The side toward which the lighter end of the text-area gradient fades; OnPaint maps each
        /// value to an angle.
        /// </summary>
        public enum Direction
        {
            top,
            bottom,
            left,
            right,
        }

        /// <summary>
        /// Which button the cursor is over; None means neither button.
        /// </summary>
        public enum MouseState
        {
            Up,
            Down,
            None,
        }
    }
}
