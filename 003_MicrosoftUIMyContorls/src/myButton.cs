using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Microsoft.UI.MyContorls
{
    /// <summary>
    /// myButton类，继承于Button，自定义按钮
    /// </summary>
    public class myButton : Button
    {
        #region 变量

        /// <summary>
        /// 是否绘制尖角
        /// </summary>
        private bool _IsDrawPoint = false;

        /// <summary>
        /// 背景渐变程度
        /// </summary>
        private float _BackGroundScale = 0.5f;

        /// <summary>
        /// 背景渐变方向
        /// </summary>
        private Direction _BackGradientDirection = Direction.left;
      
        /// <summary>
        /// 鼠标离开后背景颜色
        /// </summary>
        private Color _MouseLeavingBackColor = SystemColors.ButtonShadow;
        /// <summary>
        /// 鼠标经过后背景颜色
        /// </summary>
        private Color _MousePastBackColor = Color.Blue;
        /// <summary>
        /// 鼠标点击后背景颜色
        /// </summary>
        private Color _MouseClickBackColor = Color.Green;
        /// <summary>
        /// 鼠标离开后字体颜色
        /// </summary>
        private Color _MouseLeavingForeColor = Color.Black;
        /// <summary>
        /// 鼠标经过后字体颜色
        /// </summary>
        private Color _MousePastForeColor = Color.Red;
        /// <summary>
        /// 鼠标点击后字体颜色
        /// </summary>
        private Color _MouseClickForeColor = Color.White;
        /// <summary>
        /// 按钮圆弧度
        /// </summary>
        private float _Radius = 18;
        /// <summary>
        /// 是否圆角
        /// </summary>
        private bool _IsRoundCorners = true;
        /// <summary>
        /// 按钮画图模型
        /// </summary>
        private model _PaintModel = model.Press;

        /// <summary>
        /// 尖角大小
        /// </summary>
        private int _PointSize = 10;

        /// <summary>
        /// 尖角与圆弧之间间距
        /// </summary>
        private int _DistanceSpacing = 2;

        /// <summary>
        /// 必须的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// myButton类的构造函数
        /// </summary>
        public myButton()
        {
            //绘制模式改为FlatStyle
            this.FlatStyle = FlatStyle.Flat;
            // With a flat style and zero border, the system draws no frame, leaving OnPaint's path
            // as the only outline.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
            // Transparent pressed and hover colours keep the flat style from flooding the
            // rectangle, so only the colours chosen in OnPaint show.
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;

            
            //SetStyle控件属性，标识控制是主要由操作系统绘制还是根据用户重写的OnPaint方法绘制。 UserPaint：如果为 true，控件自行绘制，而不是通过操作系统绘制。如果设置为 false，则在处理 WM_PAINT 消息时引发 Paint 事件。
            this.SetStyle(ControlStyles.UserPaint, true);
            //AllPaintingInWmPaint：控件忽略 WM_ERASEBKGND Windows 消息以减少闪烁
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //DoubleBuffer：如果将 DoubleBuffer 设置为 true，则绘制将转到位于屏幕外面的缓冲区，而不是在屏幕上直接绘制，然后将该缓冲区的内容以单一操作的形式绘制到屏幕上。
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        ///  myButton类的带参构造函数
        /// </summary>
        /// <param name="container"></param>
        public myButton(System.ComponentModel.IContainer container) : this()
        {
            // The flat style and SetStyle setup come from the parameterless constructor; this one
            // registers with the container and builds components.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 背景渐变程度，数据类型为【float】，0到1之间
        /// </summary>
        [Description("背景渐变程度，数据类型【float】，0与1之间"), Category("自定义属性")]
        public float BackGroundScale
        {
            set
            {
                // Only a value from 0 to 1 is kept. GetStartLinearColor expects 0 to 1, and values
                // outside that range can push a channel out of 0..255.
                if (value >= 0 && value <= 1)
                {
                    _BackGroundScale = value;
                    this.Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            get
            {
                return _BackGroundScale;
            }
        }
        /// <summary>
        /// 背景渐变方向
        /// </summary>
        [Description("背景渐变方向"), Category("自定义属性")]
        public Direction BackGradientDirection
        {
            set
            {
                _BackGradientDirection = value;
                this.Invalidate();
            }
            get
            {
                return _BackGradientDirection;
            }
        }
        /// <summary>
        /// 鼠标离开后背景颜色
        /// </summary>
        [Description("鼠标离开后背景颜色"), Category("自定义属性")]
        public Color MouseLeavingBackColor
        {
            set
            {
                _MouseLeavingBackColor = value;
                this.Invalidate();
            }
            get
            {
                return _MouseLeavingBackColor;
            }
        }
        /// <summary>
        /// 鼠标经过时背景颜色
        /// </summary>
        [Description("鼠标经过时背景颜色"), Category("自定义属性")]
        public Color MousePastBackColor
        {
            set
            {
                _MousePastBackColor = value;
                this.Invalidate();
            }
            get
            {
                return _MousePastBackColor;
            }
        }
        /// <summary>
        /// 鼠标点击后背景颜色
        /// </summary>
        [Description("鼠标点击后背景颜色"), Category("自定义属性")]
        public Color MouseClickBackColor
        {
            set
            {
                _MouseClickBackColor = value;
                this.Invalidate();
            }
            get
            {
                return _MouseClickBackColor;
            }
        }
        /// <summary>
        /// 鼠标离开后字体颜色
        /// </summary>
        [Description("鼠标离开后字体颜色"), Category("自定义属性")]
        public Color MouseLeavingForeColor
        {
            set
            {
                _MouseLeavingForeColor = value;
                this.Invalidate();
            }
            get
            {
                return _MouseLeavingForeColor;
            }
        }
        /// <summary>
        /// 鼠标经过时字体颜色
        /// </summary>
        [Description("鼠标经过时字体颜色"), Category("自定义属性")]
        public Color MousePastForeColor
        {
            set
            {
                _MousePastForeColor = value;
                this.Invalidate();
            }
            get
            {
                return _MousePastForeColor;
            }
        }
        /// <summary>
        /// 鼠标点击后字体颜色
        /// </summary>
        [Description("鼠标点击后字体颜色"), Category("自定义属性")]
        public Color MouseClickForeColor
        {
            set
            {
                _MouseClickForeColor = value;
                this.Invalidate();
            }
            get
            {
                return _MouseClickForeColor;
            }
        }
        /// <summary>
        /// 圆角半径，数据类型【float】
        /// </summary>
        [Description("圆角半径，数据类型【float】"), Category("自定义属性")]
        public float Radius
        {
            set
            {
               // The value is used as the arc box size in DrawRoundRect, so the visible corner
               // radius is half of it.
               _Radius =value;
                Invalidate();
            }
            get
            {
                return _Radius;
            }
        }
        /// <summary>
        /// 是否圆角
        /// </summary>
        [Description("是否圆角？"), Category("自定义属性")]
        public bool IsRoundCorners
        {
            set
            {
                // When the value is false, OnPaint draws neither the background nor the text.
                _IsRoundCorners = value;
                this.Invalidate();
            }
            get
            {
                return _IsRoundCorners;
            }
        }
        /// <summary>
        /// 什么模式下画图
        /// </summary>
        [Description("画图模型"), Category("自定义属性")]
        private model PaintModel
        {
            set
            {
                // Write-only and private; the mouse handlers assign the field directly.
                _PaintModel = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 是否绘制尖角
        /// </summary>
        [Description("是否画尖角"), Category("自定义属性")]
        public bool IsDrawPoint
        {
            get
            {
                return _IsDrawPoint;
            }
            set
            {
                _IsDrawPoint = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 尖角大小
        /// </summary>
        [Description("尖角大小"), Category("自定义属性")]
        public int PointSize
        {
            get
            {
                return _PointSize;
            }
            set
            {
               _PointSize = value;
               Invalidate();
            }
        }

        /// <summary>
        /// 尖角与圆弧之间间距
        /// </summary>
        [Description("尖角与圆弧之间间距"), Category("自定义属性")]
        public int DistanceSpacing
        {
            get
            {
                return _DistanceSpacing;
            }
            set
            {
               _DistanceSpacing = value;
                Invalidate();
            }
        }
        #endregion

        #region 枚举

        /// <summary>
        /// 背景渐变方向，枚举类型
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// 左
            /// </summary>
            left =0,

            /// <summary>
            /// 右
            /// </summary>
            right = 180,

            /// <summary>
            /// 上
            /// </summary>
            top = 90,

            /// <summary>
            /// 下
            /// </summary>
            bottom = 270
        }

        /// <summary>
        /// 按钮画图模式，枚举类型
        /// </summary>
        public enum model
        {

            /// <summary>
            /// 鼠标按下
            /// </summary>
            Hover = 0,

            //鼠标进入
            Enter = 1,

            //鼠标离开
            Press =2
        }
        #endregion

        #region 控件重写
        /// <summary>
        /// 重写的绘图的方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
           
            // The base call paints first, and the gradient and text are then drawn over it.
            base.OnPaint(e);

            // The initial values are the resting colours, which the default case also falls back
            // to.
            Color color1 = _MouseLeavingBackColor, color2 = _MouseLeavingForeColor;

            //根据按钮画图模式的不同，设置按钮背景颜色
            switch (_PaintModel)
            {
                // The enum names do not match their use. Press is the resting state after the
                // mouse leaves, Enter is hover, and Hover is while the button is held down.
                case model.Press:
                    color1 = _MouseLeavingBackColor;
                    color2 = _MouseLeavingForeColor;
                    break;
                case model.Enter:
                    color1 = _MousePastBackColor;
                    color2 = _MousePastForeColor;
                    break;
                case model.Hover:
                    color1 = _MouseClickBackColor;
                    color2 = _MouseClickForeColor;
                    break;
                default:
                    color1 = _MouseLeavingBackColor;
                    color2 = _MouseLeavingForeColor;
                    break;
            }

            //判断是否是圆角
            if (_IsRoundCorners)
            {
                // The shape and text are laid out on the whole client area, also when only part of
                // it is repainted.
                Drawing(this.ClientRectangle, e.Graphics, color1);
                DrawText(this.ClientRectangle, e.Graphics, color2);
            }
        }
        /// <summary>
        /// 鼠标经过时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            //修改按钮画图模式
            _PaintModel = model.Enter;
            // None of the mouse handlers calls Invalidate. The new colours appear only when the
            // base class or the system triggers a repaint.
            base.OnMouseEnter(e);
        }
        /// <summary>
        /// 鼠标离开时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            //修改按钮画图模式
            _PaintModel = model.Press;
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// 鼠标按下时
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            //修改按钮画图模式
            _PaintModel = model.Hover;
            base.OnMouseDown(mevent);
        }
        /// <summary>
        /// 鼠标抬起时
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            //修改按钮画图模式
            _PaintModel = model.Enter;
            base.OnMouseUp(mevent);
        }
        /// <summary>
        /// 更改控件字体
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // The base call raises FontChanged; the override then forces a repaint.
            base.OnFontChanged(e);
            Invalidate();
        }
        #endregion

        #region 绘图函数

        /// <summary>
        /// 绘图函数
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="colorback"></param>
        private void Drawing(Rectangle r, Graphics g, Color colorback)
        {
            //设置画图背景平滑
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //设置画图背景高清
            g.SmoothingMode = SmoothingMode.HighQuality;
            //声明渐变画刷，必须有的，才能绘制渐变背景
            LinearGradientBrush brush = new LinearGradientBrush(r, colorback, GetStartLinearColor(colorback, _BackGroundScale), (float)_BackGradientDirection);
            //判断是否绘制尖角 
            if (_IsDrawPoint)
            {
                // The tip triangle spans 1 to 3 PointSize down from the top, with its apex at 2
                // PointSize on the right edge. With the defaults (10, 2), the points are
                // (width-12, 10), (width-12, 30) and (width, 20), offset by r.X and r.Y.
                PointF pf1 = new PointF(r.X + r.Width - (_PointSize + _DistanceSpacing), r.Y + _PointSize);
                PointF pf2 = new PointF(r.X + r.Width - (_PointSize + _DistanceSpacing), r.Y + 3 * _PointSize);
                PointF pf3 = new PointF(r.X + r.Width , r.Y + 2 * _PointSize);
                PointF[] pfs = { pf1, pf2, pf3 };
                g.FillPolygon(brush, pfs);

                // The body is narrowed by PointSize + DistanceSpacing to leave room for the tip.
                // Integer division makes DistanceSpacing / 2 equal 1 for the default of 2.
                using (GraphicsPath path = DrawRoundRect(r.X, r.Y, r.Width - (_PointSize + _DistanceSpacing), r.Height-_DistanceSpacing / 2, _Radius))
                    g.FillPath(brush, path);
            }
            else
            {
                //绘制带渐变、圆角、背景的按钮
                using (GraphicsPath path = DrawRoundRect(r.X, r.Y, r.Width, r.Height, _Radius))
                    g.FillPath(brush, path);
            }
            brush.Dispose();
        }

        /// <summary>
        /// Text is clipped to the whole rectangle when it does not fit. Otherwise it is placed at
        /// its measured size according to TextAlign, inset by Radius / 2 on the left and right
        /// sides.
        /// </summary>
        private void DrawText(Rectangle r, Graphics g, Color foreColor)
        {
            SolidBrush textBrush = new SolidBrush(foreColor);
            RectangleF rc = new RectangleF();

            //记录文本大小，
            SizeF sizeText = g.MeasureString(this.Text, this.Font);

            //判断文本长度是否过长
            if (sizeText.Width > r.Width || sizeText.Height > r.Height)
                rc = r;
            else
            {
                rc.Size = sizeText;

                //根据按钮的文本的对齐方式进行设置文本位置
                switch (this.TextAlign)
                {
                    case ContentAlignment.TopLeft:
                        rc.Location = new PointF(r.X + Radius / 2, r.Y);
                        break;
                    case ContentAlignment.TopCenter:
                        rc.Location = new PointF(r.X + (r.Width - sizeText.Width) / 2, r.Y);
                        break;
                    case ContentAlignment.TopRight:
                        rc.Location = new PointF(r.X + r.Width - sizeText.Width - Radius / 2, r.Y);
                        break;
                    case ContentAlignment.MiddleLeft:
                        // The +2 nudges middle-row text down slightly from true vertical centre.
                        rc.Location = new PointF(r.X + Radius / 2, r.Y + (r.Height - sizeText.Height) / 2 + 2);
                        break;
                    case ContentAlignment.MiddleCenter:
                        rc.Location = new PointF(r.X + (r.Width - sizeText.Width) / 2, r.Y + (r.Height - sizeText.Height) / 2 + 2);
                        break;
                    case ContentAlignment.MiddleRight:
                        rc.Location = new PointF(r.X + r.Width - sizeText.Width - Radius / 2, r.Y + (r.Height - sizeText.Height - 2) / 2 + 2);
                        break;
                    case ContentAlignment.BottomLeft:
                        rc.Location = new PointF(r.X + Radius / 2, r.Y + r.Height - sizeText.Height);
                        break;
                    case ContentAlignment.BottomCenter:
                        rc.Location = new PointF(r.X + (r.Width - sizeText.Width) / 2, r.Y + r.Height - sizeText.Height);
                        break;
                    case ContentAlignment.BottomRight:
                        rc.Location = new PointF(r.X + r.Width - sizeText.Width - Radius / 2, r.Y + r.Height - sizeText.Height);
                        break;
                    default:
                        // This is only reached for values outside ContentAlignment. It
                        // right-aligns the text with no Radius inset.
                        rc.Location = new PointF(r.X + r.Width - sizeText.Width, r.Y + (r.Height - sizeText.Height - 2) / 2);
                        break;
                }
            }
            g.DrawString(this.Text, this.Font, textBrush, rc);
            textBrush.Dispose();
        }
        #endregion

        #region 生成渐变色的首位颜色
        /// <summary>
        /// 生成渐变色的首位颜色
        /// </summary>
        /// <param name="EndLinearColor">尾位颜色</param>
        /// <param name="LinearScale">比例系数</param>
        /// <returns></returns>
        private Color GetStartLinearColor(Color EndLinearColor, float LinearScale)
        {
            // Each channel moves toward 255 by LinearScale: 0 keeps the colour, and 1 gives white.
            // For example, R=100 at 0.5 gives 100 + 155×0.5 = 177. Alpha is reset to opaque.
            return Color.FromArgb((int)(EndLinearColor.R + (255 - EndLinearColor.R) * LinearScale),
                                    (int)(EndLinearColor.G + (255 - EndLinearColor.G) * LinearScale),
                                    (int)(EndLinearColor.B + (255 - EndLinearColor.B) * LinearScale));
        }
        #endregion

        #region 绘制圆角控件
        /// <summary>
        /// 绘制圆角控件
        /// </summary>
        /// <param name="x">开始的x坐标</param>
        /// <param name="y">开始的y坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="radius">圆角半径</param>
        /// <returns></returns>
        private GraphicsPath DrawRoundRect(int x, int y, int width, int height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            // A radius of 0 or less gives square corners: an arc box of that size would throw.
            if (radius <= 0)
            {
                gp.AddRectangle(new RectangleF(x, y, width, height));
                return gp;
            }
            // Each arc box is radius × radius, so the visible rounding is radius / 2. The right
            // and bottom arcs sit at x + width and y + height.
            gp.AddArc(x, y, radius, radius, 180, 90);          //左上角
            gp.AddArc(x + width - radius, y, radius, radius, 270, 90); //右上角
            gp.AddArc(x + width - radius, y + height - radius, radius, radius, 0, 90);//右下角
            gp.AddArc(x, y + height - radius, radius, radius, 90, 90); //左下角
            // Closing the figure joins the four corner arcs with straight edges.
            gp.CloseAllFigures();
            return gp;
        }
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
