/*
 * A numeric up-down control drawn entirely in OnPaint. The left three quarters show the value on a
 * solid or gradient background, and the right quarter holds an upward and a downward triangle. A
 * click in the upper half of that right strip adds SetpValue to Value, a click in the lower half
 * subtracts it, and the control repaints. OnPaint stores the text-area width in a field that
 * OnMouseClick reads, so hit testing uses the layout from the latest paint; before the first paint
 * that width is 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;


namespace Microsoft.UI.MyContorls
{
    /// <summary>
    /// 数值选择控件，可上下选值，微软的数值选择控件的效果
    /// </summary>
    public partial class myFigures : UserControl
    {

        #region 变量

        /// <summary>
        /// graphics对象，用来画图形
        /// </summary>
        private System.Drawing.Graphics g;

        /// <summary>
        /// scilidbrush,画笔对象，用于给控件涂色
        /// </summary>
        private System.Drawing.Brush sh;

        /// <summary>
        /// linearGradientBrush对象，用于控件渐变背景
        /// </summary>
        private System.Drawing.Drawing2D.LinearGradientBrush lgb;

        /// <summary>
        /// 用来画控件的2个三角形
        /// </summary>
        private PointF po, pi, pn;
        private PointF[] pt;

        /// <summary>
        /// 用来判断鼠标点击的位置
        /// </summary>
        private RectangleF rt, rf;

        /// <summary>
        /// 默认宽度
        /// </summary>
        private float width;

        /// <summary>
        /// 默认值
        /// </summary>
        private double _Value = 0.000;

        /// <summary>
        /// 数值精度
        /// </summary>
        private int _Precision = 0;

        /// <summary>
        /// 渐变方向
        /// </summary>
        private Direction _GradientDirection = Direction.bottom;

        /// <summary>
        /// 控件背景颜色
        /// </summary>
        private Color _ForeBackColor = SystemColors.ControlDark;

        /// <summary>
        /// 按钮颜色
        /// </summary>
        private Color _KeyBackColor = Color.Blue;

        /// <summary>
        /// 步值
        /// </summary>
        private double _SetpValue = 1.000;

        /// <summary>
        /// 是否渐变
        /// </summary>
        private bool _IsGradient = false;

        /// <summary>
        /// 渐变程度
        /// </summary>
        private float _GradientDegree = 0.6f;

        /// <summary>
        /// 距离
        /// </summary>
        private int _DistanceSpacing = 2;

        /// <summary>
        /// 对齐方式
        /// </summary>
        private AlignmentX _LevelAlignment = AlignmentX.Center;

        #endregion
        #region 属性

        /// <summary>
        /// 默认值
        /// </summary>
        [Description("默认值"), Category("自定义属性")]
        public double Value
        {
            set
            {
                // No range is applied: any double is stored, and clicks move it by SetpValue
                // without limit.
                _Value = value;
                Invalidate();
            }
            get
            {
                return _Value;
            }
        }

        /// <summary>
        /// 数据精度，数据类型【int】
        /// </summary>
        [Description("数据精度"), Category("自定义属性")]
        public int Precision
        {
            set
            {
                // Sets the number of decimal places in the format string that OnPaint builds; 0
                // shows a whole number.
                _Precision = value;
                Invalidate();
            }
            get
            {
                return _Precision;
            }
        }
        /// <summary>
        /// 渐变方向
        /// </summary>
        [Description("渐变方向"), Category("自定义属性")]
        public Direction GradientDirection
        {
            set
            {
                // These values are only switch keys in OnPaint, which maps each one to a brush
                // angle.
                _GradientDirection = value;
                Invalidate();
            }
            get
            {
                return _GradientDirection;
            }
        }
        /// <summary>
        /// 文字背景颜色
        /// </summary>
        [Description("文字背景颜色"), Category("自定义属性")]
        public Color ForeBackColor
        {
            set
            {
                _ForeBackColor = value;
                Invalidate();
            }
            get
            {
                return _ForeBackColor;
            }
        }

        /// <summary>
        /// 按钮背景颜色
        /// </summary>
        [Description("按钮背景颜色"), Category("自定义属性")]
        public Color KeyBackColor
        {
            set
            {
                _KeyBackColor = value;
                Invalidate();
            }
            get
            {
                return _KeyBackColor;
            }
        }

        /// <summary>
        /// 步值
        /// </summary>
        [Description("步值"), Category("自定义属性")]
        public double SetpValue
        {
            set
            {
                // The step is not checked, so a negative step makes the upper triangle decrease
                // Value.
                _SetpValue = value;
                Invalidate();
            }
            get
            {
                return _SetpValue;
            }
        }
        /// <summary>
        /// 是否使用渐变
        /// </summary>
        [Description("是否使用渐变"), Category("自定义属性")]
        public bool IsGradient
        {
            set
            {
                // When false, GetStartLinearColor returns the background colour unchanged. The
                // gradient brush then paints a single colour, and GradientDegree and
                // GradientDirection have no visible effect.
                _IsGradient = value;
                Invalidate();
            }
            get
            {
                return _IsGradient;
            }
        }
        /// <summary>
        /// 渐变程度，数据类型【float】，0到1之间
        /// </summary>
        [Description("渐变程度，数据类型【float】，0与1之间"), Category("自定义属性")]
        public float GradientDegree
        {
            set
            {
                // Only a value from 0 to 1 is kept; an out-of-range value shows a warning and
                // leaves the degree as it was.
                if (value >= 0 && value <= 1)
                {
                    _GradientDegree = value;
                    this.Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            get
            {
                return _GradientDegree;
            }
        }
        /// <summary>
        /// 按钮与边界间距，数据类型【int】
        /// </summary>
        [Description("按钮与边界间距，数据类型【int】"), Category("自定义属性")]
        public int DistanceSpacing
        {
            set
            {
                // Used both for drawing the triangles and for the click rectangles, as an inset
                // from the text area and from the control edges.
                _DistanceSpacing = value;
                Invalidate();
            }
            get
            {
                return _DistanceSpacing;
            }
        }
        /// <summary>
        /// 水平对齐方式
        /// </summary>
        [Description("水平对齐方式"), Category("自定义属性")]
        public AlignmentX LevelAlignment
        {
            set
            {
                _LevelAlignment = value;
                Invalidate();
            }
            get
            {
                return _LevelAlignment;
            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public myFigures()
        {
            InitializeComponent();
            this.BackColor=Color.Transparent;

            //SetStyle控件属性，标识控制是主要由操作系统绘制还是根据用户重写的OnPaint方法绘制。 UserPaint：如果为 true，控件自行绘制，而不是通过操作系统绘制。如果设置为 false，则在处理 WM_PAINT 消息时引发 Paint 事件。
            this.SetStyle(ControlStyles.UserPaint, true);
            //AllPaintingInWmPaint：控件忽略 WM_ERASEBKGND Windows 消息以减少闪烁
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //DoubleBuffer：如果将 DoubleBuffer 设置为 true，则绘制将转到位于屏幕外面的缓冲区，而不是在屏幕上直接绘制，然后将该缓冲区的内容以单一操作的形式绘制到屏幕上。
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region 枚举

        /// <summary>
        /// 水平对齐方式，枚举类型
        /// </summary>
        public enum AlignmentX
        {
            Left = 0,
            Center = 1,
            Rigth = 2,
            None = 3
        }

        /// <summary>
        /// 垂直对齐方式，枚举类型
        /// </summary>
        public enum AlignmentY
        {
            Top = 0,
            Middle = 1,
            Bottom = 2,
            None = 3
        }

        /// <summary>
        /// 渐变方向，枚举类型
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// Unlike the angle-valued direction enums of myButton and myLine, these numbers are
            /// not angles.
            /// </summary>
            top = 0,
            bottom = 1,
            left = 2,
            right = 3
        }

        #endregion

        #region 控件重写

        /// <summary>
        /// 更改字体触发的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The base call raises FontChanged, and Invalidate then repaints so the value is drawn
            // in the new font.
            Invalidate();
        }

        /// <summary>
        /// 重写的OnPiant事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // width is 75% of the control width. With the 175×50 size set in InitializeComponent
            // it is 131.25, which leaves a 43.75-wide strip for the triangles.
            base.OnPaint(e);
            //声明控件宽度
            width = (float)(this.Width * 0.75);
            g = e.Graphics;
            //改变画图模式
            SetGraphics(g);
            //矩形区域
            rt = new System.Drawing.RectangleF(0, 0, width, this.Height);
            //根据渐变方向转换渐变画图
            switch (_GradientDirection)
            {
                // The angle decides which end starts with ForeBackColor. 90 puts it at the top
                // with the other colour at the bottom, 270 does the reverse, 180 puts it at the
                // right, and 360, the same as 0, puts it at the left. Each previous brush is
                // disposed before it is replaced, and the newest one stays in lgb between paints.
                case Direction.bottom:
                    lgb?.Dispose();
                    lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rt, _ForeBackColor, GetStartLinearColor(_ForeBackColor), 90);
                    break;
                case Direction.top:
                    lgb?.Dispose();
                    lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rt, _ForeBackColor, GetStartLinearColor(_ForeBackColor), 270);
                    break;
                case Direction.left:
                    lgb?.Dispose();
                    lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rt, _ForeBackColor, GetStartLinearColor(_ForeBackColor), 180);
                    break;
                case Direction.right:
                    lgb?.Dispose();
                    lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rt, _ForeBackColor, GetStartLinearColor(_ForeBackColor), 360);
                    break;
               
            }
            //画文字背景
            g.FillRectangle(lgb, rt);

            #region 画上边按钮

            // Upper triangle: its apex is centred in the right strip at DistanceSpacing from the
            // top, and its base lies just above the middle. With 175×50 and spacing 2 the points
            // are (153.125, 2), (133.25, 24) and (173, 24); (Height - spacing) / 2 is integer
            // division.
            sh = new System.Drawing.SolidBrush(_KeyBackColor);
            po = new PointF(width + (this.Width - width) / 2, _DistanceSpacing);
            pi = new PointF(width + _DistanceSpacing, (this.Height - _DistanceSpacing) / 2);
            pn = new PointF(this.Width - _DistanceSpacing, (this.Height - _DistanceSpacing) / 2);
            pt = new PointF[] { po, pi, pn };
            g.FillPolygon(sh, pt);

            #endregion

            #region 画下边按钮
            // The lower triangle mirrors the upper one. Its base lies at (50 + 2) / 2 = 26 and its
            // apex at Height - spacing = 48, so a gap equal to DistanceSpacing separates the two
            // bases.
            po = new PointF(width + _DistanceSpacing, (this.Height + _DistanceSpacing) / 2);
            pi = new PointF(width + (this.Width - width) / 2, this.Height - _DistanceSpacing);
            pn = new PointF(this.Width - _DistanceSpacing, (this.Height + _DistanceSpacing) / 2);
            pt = new PointF[] { po, pi, pn };
            g.FillPolygon(sh, pt);
            #endregion

            //文本对象
            StringFormat strFormat = new StringFormat();

            //根据水平对齐方式转换
            switch (_LevelAlignment)
            {
                case AlignmentX.Left:
                    strFormat.Alignment = StringAlignment.Far;
                    break;
                case AlignmentX.Center:
                    strFormat.Alignment = StringAlignment.Center;
                    break;
                case AlignmentX.Rigth:
                    strFormat.Alignment = StringAlignment.Near;
                    break;
                 default:
                    strFormat.Alignment = StringAlignment.Center;
                    break;
            }
            //设置垂直方式
            strFormat.LineAlignment = StringAlignment.Center;
            // The text is drawn at the point (width / 2, Height / 2), the centre of the text area,
            // and the StringFormat places it relative to that point. Center spans both sides of
            // the point, Near starts at it and Far ends at it.
            Font fnt = this.Font;
            // The triangle brush is disposed and replaced by one in ForeColor for the text.
            sh.Dispose();
            sh = new System.Drawing.SolidBrush(this.ForeColor);
            string s = string.Empty;
            //判断数字精度，根据精度转换为数字
            for (int i = 0; i <= _Precision; i++)
            {
                // Builds a .NET custom numeric format. i = 0 gives "0", i = 1 gives "0.0", and
                // each further step adds a zero, so Precision 2 gives "0.00" and 3.14159 prints as
                // 3.14.
                if (i == 0)
                    s = "0";
                else if (i == 1)
                    s = "0.0";
                else
                    s = s + "0";
            }
            //画显示值
            g.DrawString(_Value.ToString(s), fnt, sh, width / 2, this.Height / 2, strFormat);
            sh.Dispose();
            strFormat.Dispose();


        }

        /// <summary>
        /// 鼠标点击时触发的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The hit rectangles reuse rt, which OnPaint rebuilds on every paint, together with
            // the width from the last paint. The upper rectangle covers y from 2 up to but not
            // including 26, and the lower one starts at 26. With the default size, a click at
            // (150, 10) adds a step, a click at (150, 40) subtracts one, and clicks in the text
            // area (x below 133.25) change nothing.
            base.OnMouseClick(e);
            //获取鼠标点击的矩形区域
            rt = new RectangleF(width +  _DistanceSpacing, _DistanceSpacing, this.Width - _DistanceSpacing, (this.Height - _DistanceSpacing) / 2);
            rf = new RectangleF(width +  _DistanceSpacing, (this.Height + _DistanceSpacing) / 2, this.Width - _DistanceSpacing, this.Height - _DistanceSpacing);
            //获取鼠标点击的点
            po = new PointF(e.X, e.Y);

            //判断区域内是否包含点，若包含，改变显示值
            if (rt.Contains(po))
                _Value += _SetpValue;
            else if (rf.Contains(po))
                _Value -= _SetpValue;
            //重绘控件
            this.Invalidate();
        }

        #endregion

        #region 返回起点颜色
        /// <summary>
        /// 返回渐变的起点颜色
        /// </summary>
        /// <param name="EndLinearColor"></param>
        /// <returns></returns>
        private Color GetStartLinearColor(Color EndLinearColor)
        {
            // Moves each channel toward 255 by GradientDegree: channel 100 with degree 0.6 becomes
            // 100 + 155 × 0.6 = 193. The result is fully opaque, because FromArgb with three
            // arguments sets alpha to 255.
            if (_IsGradient)
                return Color.FromArgb((int)(EndLinearColor.R + (255 - EndLinearColor.R) * _GradientDegree),
                                    (int)(EndLinearColor.G + (255 - EndLinearColor.G) * _GradientDegree),
                                    (int)(EndLinearColor.B + (255 - EndLinearColor.B) * _GradientDegree));
            else
                return EndLinearColor;
        }

        #endregion

        #region 设置Graphics
        /// <summary>
        /// 设置写图模式
        /// </summary>
        /// <param name="g"></param>
        private void SetGraphics(Graphics g)
        {
            // The second assignment replaces the first, so HighQuality is the mode in effect.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SmoothingMode = SmoothingMode.HighQuality;
        }
        #endregion
    }
}
