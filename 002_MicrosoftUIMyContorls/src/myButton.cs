/*
 * A WinForms Button subclass that turns off the stock flat look and paints its own body and
 * caption. The mouse handlers record an enter, press or leave state in _PaintModel, and OnPaint
 * uses that state to choose a background and text color pair. Drawing fills a linear gradient that
 * runs from that color to a lighter one, in a rounded or square shape, with an optional triangular
 * pointer on the right and an optional border. DrawText then places the caption by TextAlign. When
 * the control is disabled, OnEnabledChanged stores the expiry colors in backcolor and fontcolor,
 * and OnPaint paints them over everything else. Every public property setter calls Invalidate, so
 * a change shows on the next paint.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Microsoft.UI.MyContorls
{
    /// <summary> 
    /// 控制按钮
    /// </summary> 
    [ToolboxBitmap("Resources/but.bmp")]
    public class myButton : Button
    {

        /// <summary>
        /// Backs IsDrawPoint. When true, Drawing narrows the body and adds a triangle at the right
        /// edge.
        /// </summary>
        private bool _IsDrawPoint;
        /// <summary>
        /// The expiry colors are not given a default here, so they stay at the default Color until
        /// a value is assigned. OnEnabledChanged copies them into backcolor and fontcolor when the
        /// control becomes disabled.
        /// </summary>
        private Color _ExpiryBackColor;
        private Color _ExpiryFontColor;

        /// <summary>
        /// The colors that OnPaint draws over the button while Enabled is false. OnEnabledChanged
        /// is the only code that sets them.
        /// </summary>
        private Color backcolor, fontcolor;

        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 设置边框样式
        /// </summary> 
        public enum Style
        {

            /// <summary>
            /// Every member of Style is stored and handed back through BoderStyle. Drawing never
            /// reads it, so the border is shaped only by IsFillet, IsDrawPoint and IsShowBoder.
            /// </summary>
            Left,

            Right,

            Top,

            Buttom,

            LR,

            LT,

            LB,

            RT,

            RB,

            TB,

            LRT,

            LRB,

            LTB,

            RTB,

            All
        }

        /// <summary> 
        /// 设置填充方向
        /// </summary> 
        public enum Direction
        {
            /// <summary>
            /// Each value is used directly as the LinearGradientBrush angle in degrees. 0 runs the
            /// gradient left to right, 90 top to bottom, 180 right to left and 270 bottom to top.
            /// </summary>
            left = 0,
            right = 180,
            top = 90,
            bottom = 270,
        }

        /// <summary> 
        /// 设置控件状态
        /// </summary> 
        public enum model
        {
            /// <summary> 
            /// 鼠标按下
            /// </summary> 
            Hover = 0,
            /// <summary> 
            /// 鼠标经过
            /// </summary> 
            Enter = 1,
            /// <summary> 
            /// 鼠标离开
            /// </summary> 
            Press = 2
        }


        private Style _boderStyle = Style.All;   //默认填充所有方向的边框

        private float _BackGroundScale = 0.5f;   //默认渐变背景程度

        private bool _isTrend = true;           //默认按照渐变的方式显示

        private Direction _BackGradientDirection = Direction.left;  //默认从左往右渐变

        private Color _MouseLeavingBackColor = SystemColors.ButtonShadow; //鼠标离开后按钮背景颜色：按钮阴影

        private Color _MousePastBackColor = Color.Blue;  //鼠标经过时按钮背景颜色：蓝色

        private Color _MouseClickBackColor = Color.Green; //鼠标点击后按钮背景颜色：绿色

        private Color _MouseLeavingForeColor = Color.Black; //鼠标离开后按钮字体颜色：黑色

        private Color _MousePastForeColor = Color.Red;  //鼠标经过时按钮字体颜色：红色

        private Color _MouseClickForeColor = Color.White; //鼠标点击后按钮字体颜色：白色

        /// <summary>
        /// DrawRoundRect uses this number as the side of each corner arc's bounding square.
        /// DrawText also indents left- and right-aligned text by half of it, which is 9 pixels for
        /// the default of 18.
        /// </summary>
        private float _Radius = 18;   //圆角半径

        private bool _IsFillet = true; //是否圆角，默认为圆角

        /// <summary>
        /// Press is the state that OnMouseLeave sets. Starting with it means the first paint uses
        /// the mouse-leaving colors.
        /// </summary>
        private model _PaintModel = model.Press; //绘图模式

        /// <summary>
        /// The triangle is drawn PointSize pixels below the top and spans 2 × PointSize in height.
        /// With the default of 10, it runs from y=10 to y=30 with its tip at y=20.
        /// </summary>
        private int _PointSize = 10; //尖角的大小，10x10的矩形

        /// <summary>
        /// This gap is taken off the body's width, along with PointSize. Half of it, using integer
        /// division, is also taken off the body's height.
        /// </summary>
        private int _DistanceSpacing = 2; //尖角与圆弧之间的距离

        private Color _BoderColor = Color.Black; //按钮边框颜色

        /// <summary>
        /// This is the pen width, and it is also the inset applied to border outlines so that the
        /// stroke stays inside the client area.
        /// </summary>
        private int _BoderNum = 1; //按钮边框粗细

        private bool _IsShowBoder = true; //是否绘制按钮边框，默认绘制


        public myButton()
        {
            //去掉按钮默认绘图
            this.FlatStyle = FlatStyle.Flat;
            // The stock border is removed and the stock mouse-over and mouse-down fills are made
            // transparent. This keeps base.OnPaint from drawing its own frame or highlight under
            // the custom drawing.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // UserPaint routes painting through OnPaint. AllPaintingInWmPaint skips the separate
            // background erase, and DoubleBuffer draws off-screen, so the repeated fills do not
            // flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }


        /// <summary>
        /// This constructor runs the FlatStyle and paint-style setup of the parameterless
        /// constructor, then registers with the container.
        /// </summary>
        public myButton(IContainer container) : this()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // Creates the components container that Dispose releases. Only this constructor calls
            // it, so with the parameterless constructor, components stays null.
            InitializeComponent();

        }

        #region myButton自定义属性
        /// <summary> 
        /// 边框样式
        /// </summary> 
        [Description("边框样式")]
        [Category("自定义属性")]
        public Style BoderStyle
        {
            get
            {
                return _boderStyle;
            }
            set
            {
                _boderStyle = value;
                // Invalidate only queues a repaint. The new border style is stored, but the
                // drawing code does not read it.
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 背景渐变程度
        /// </summary> 
        [Description("背景渐变程度，数据类型【float】，0与1之间")]
        [Category("自定义属性")]
        public float BackGroundScale
        {
            get
            {
                return _BackGroundScale;
            }
            set
            {
                // Only a value from 0 to 1 is kept; outside it GetStartLinearColor would give a
                // channel outside 0..255 and the paint would throw.
                if (value >= 0 && value <= 1)
                {
                    // A rejected value leaves the previous scale in place and only shows a message
                    // box. Nothing is thrown back to the caller.
                    _BackGroundScale = value;
                    this.Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary> 
        /// 是否按照渐变的方式填充
        /// </summary> 
        [Description("是否添加颜色变化效果")]
        [Category("自定义属性")]
        public bool IsTrend
        {
            get
            {
                return _isTrend;
            }
            set
            {
                _isTrend = value;
                // When set to false, OnPaint skips the custom background and text for an enabled
                // button, so only the base Button painting remains.
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件背景色的渐变方向
        /// </summary> 
        [Description("背景渐变方向")]
        [Category("自定义属性")]
        public Direction BackGradientDirection
        {
            get
            {
                return _BackGradientDirection;
            }
            set
            {
                _BackGradientDirection = value;
                // The enum value is cast to int and used as the gradient angle on the next paint.
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 鼠标离开时控件背景颜色
        /// </summary> 
        [Description("鼠标离开后背景颜色")]
        [Category("自定义属性")]
        public Color MouseLeavingBackColor
        {
            get
            {
                return _MouseLeavingBackColor;
            }
            set
            {
                _MouseLeavingBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 鼠标经过时控件背景颜色
        /// </summary> 
        [Description("鼠标经过时背景颜色")]
        [Category("自定义属性")]
        public Color MousePastBackColor
        {
            get
            {
                return _MousePastBackColor;
            }
            set
            {
                _MousePastBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 鼠标点击后控件背景颜色
        /// </summary> 
        [Description("鼠标点击后背景颜色")]
        [Category("自定义属性")]
        public Color MouseClickBackColor
        {
            get
            {
                return _MouseClickBackColor;
            }
            set
            {
                _MouseClickBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 鼠标离开时控件字体颜色
        /// </summary> 
        [Description("鼠标离开后字体颜色")]
        [Category("自定义属性")]
        public Color MouseLeavingForeColor
        {
            get
            {
                return _MouseLeavingForeColor;
            }
            set
            {
                _MouseLeavingForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 鼠标经过时控件字体颜色
        /// </summary> 
        [Description("鼠标经过时字体颜色")]
        [Category("自定义属性")]
        public Color MousePastForeColor
        {
            get
            {
                return _MousePastForeColor;
            }
            set
            {
                _MousePastForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 鼠标点击后控件字体颜色
        /// </summary> 
        [Description("鼠标点击后字体颜色")]
        [Category("自定义属性")]
        public Color MouseClickForeColor
        {
            get
            {
                return _MouseClickForeColor;
            }
            set
            {
                _MouseClickForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件圆角半径，即角度的多少
        /// </summary> 
        [Description("圆角半径，数据类型【float】")]
        [Category("自定义属性")]
        public float Radius
        {
            get
            {
                return _Radius;
            }
            set
            {
                _Radius = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 是否需要画圆角
        /// </summary> 
        [Description("是否圆角？")]
        [Category("自定义属性")]
        public bool IsFillet
        {
            get
            {
                return _IsFillet;
            }
            set
            {
                _IsFillet = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 设置绘图模式
        /// </summary> 
        [Description("画图模型")]
        [Category("自定义属性")]
        private model PaintModel
        {
            // This property has no getter and is private. OnMouseEnter, OnMouseLeave and
            // OnMouseDown write _PaintModel directly instead of going through it.
            set
            {
                _PaintModel = value;
                this.Invalidate();
            }
        }

        [Description("是否画尖角")]
        [Category("自定义属性")]
        public bool IsDrawPoint
        {
            get
            {
                return _IsDrawPoint;
            }
            set
            {
                _IsDrawPoint = value;
                // Switches Drawing between the branches with and without the triangle on the next
                // paint.
                this.Invalidate();
            }
        }

        [Description("尖角大小")]
        [Category("自定义属性")]
        public int PointSize
        {
            get
            {
                return _PointSize;
            }
            set
            {
                _PointSize = value;
                this.Invalidate();
            }
        }

        [Description("尖角与圆弧之间间距")]
        [Category("自定义属性")]
        public int DistanceSpacing
        {
            get
            {
                return _DistanceSpacing;
            }
            set
            {
                _DistanceSpacing = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件失效时背景颜色
        /// </summary> 
        [Description("失效背景颜色")]
        [Category("自定义属性")]
        public Color ExpiryBackColor
        {
            get
            {
                return _ExpiryBackColor;
            }
            set
            {
                _ExpiryBackColor = value;
                // This only affects painting after the next OnEnabledChanged, because OnPaint
                // draws the copy in backcolor, not this field.
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件失效时字体颜色
        /// </summary> 
        [Description("失效字体颜色")]
        [Category("自定义属性")]
        public Color ExpiryFontColor
        {
            get
            {
                return _ExpiryFontColor;
            }
            set
            {
                _ExpiryFontColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件按钮的边框颜色
        /// </summary> 
        [Description("边框颜色")]
        [Category("自定义属性")]
        public Color BoderColor
        {
            get
            {
                return _BoderColor;
            }
            set
            {
                _BoderColor = value;
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件按钮的边框粗细
        /// </summary> 
        [Description("边框粗细")]
        [Category("自定义属性")]
        public int BoderNum
        {
            get
            {
                return _BoderNum;
            }
            set
            {
                _BoderNum = value;
                // Changes both the pen width and the inset of the border outline on the next
                // paint.
                this.Invalidate();
            }
        }

        /// <summary> 
        /// 控件是否绘制边框
        /// </summary> 
        [Description("是否显示边框")]
        [Category("自定义属性")]
        public bool IsShowBoder
        {
            get
            {
                return _IsShowBoder;
            }
            set
            {
                _IsShowBoder = value;
                this.Invalidate();
            }
        }
        #endregion

        /// <summary> 
        /// 绘制背景
        /// </summary> 
        protected override void OnPaint(PaintEventArgs e)
        {
            // Picks the color pair for the current mouse state. Press gives the leaving colors,
            // Enter gives the passing colors and Hover, which OnMouseDown sets, gives the click
            // colors. Any other value falls back to the leaving colors.
            Color controldrawing = _MouseLeavingBackColor;  //绘制控件默认为鼠标离开时的状态
            Color foreColor = _MouseLeavingForeColor;       //控件字体默认为鼠标离开时的状态
            switch (_PaintModel)
            {
                case model.Press:  //默认模式（鼠标离开）
                    controldrawing = _MouseLeavingBackColor;
                    foreColor = _MouseLeavingForeColor;
                    break;
                case model.Enter:  //鼠标经过模式
                    controldrawing = _MousePastBackColor;
                    foreColor = _MousePastForeColor;
                    break;
                case model.Hover:  //鼠标按下模式
                    controldrawing = _MouseClickBackColor;
                    foreColor = _MouseClickForeColor;
                    break;
                default:   //默认为鼠标离开
                    controldrawing = _MouseLeavingBackColor;
                    foreColor = _MouseLeavingForeColor;
                    break;
            }

            // The base button paints first, so the custom fill and text drawn after it cover that
            // output.
            base.OnPaint(e);//保留基类对象的绘图效果

            // The custom background and caption are drawn only when IsTrend is true. Otherwise the
            // enabled button shows just what base.OnPaint produced.
            if (_isTrend)
            {
                Drawing(this.ClientRectangle, e.Graphics, controldrawing);
                DrawText(this.ClientRectangle, e.Graphics, foreColor);
            }

            // A disabled button is painted a second time with the expiry colors that
            // OnEnabledChanged stored. This covers whatever was drawn above.
            if (!Enabled)
            {
                Drawing(this.ClientRectangle, e.Graphics, backcolor);
                DrawText(this.ClientRectangle, e.Graphics, fontcolor);
            }

        }

        /// <summary> 
        /// 鼠标经过时控件状态改变
        /// </summary> 
        protected override void OnMouseEnter(EventArgs e)
        {
            // Only the state field changes here. The new colors appear the next time the control
            // is painted.
            _PaintModel = model.Enter;//鼠标经过模式

            base.OnMouseEnter(e);
        }

        /// <summary> 
        /// 鼠标离开时控件状态改变
        /// </summary> 
        protected override void OnMouseLeave(EventArgs e)
        {
            _PaintModel = model.Press;//鼠标离开模式

            base.OnMouseLeave(e);
        }

        /// <summary> 
        /// 控件失效时
        /// </summary> 
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base handler runs first, and then the color pair that matches the new Enabled
            // value is stored. OnPaint only reads this pair while the control is disabled.
            base.OnEnabledChanged(e);
            if (!Enabled)
            {
                backcolor = _ExpiryBackColor;
                fontcolor = _ExpiryFontColor;
            }
            else if (Enabled)
            {
                backcolor = _MouseLeavingBackColor;
                fontcolor = _MouseLeavingForeColor;
            }
            // Repaints at once, so the expiry colors show, or go away, as soon as Enabled changes.
            this.Invalidate();
        }

        /// <summary> 
        /// 鼠标点击时控件状态改变
        /// </summary> 
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Hover is the state used for a held-down button. OnMouseLeave is what puts the state
            // back to Press.
            _PaintModel = model.Hover; //切换绘制模式--鼠标按下
            base.OnMouseDown(mevent);
        }

        /// <summary> 
        /// 重写字体改变时重绘
        /// </summary> 
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.Invalidate();
        }


        /// <summary> 
        /// 绘制背景
        /// </summary> 
        private void Drawing(Rectangle r, Graphics g, Color colorback)
        {
            // The second assignment replaces the first, so HighQuality is the mode in effect for
            // every fill and outline below.
            g.SmoothingMode = SmoothingMode.AntiAlias;  //抗锯齿
            g.SmoothingMode = SmoothingMode.HighQuality; //变圆滑
            Pen PenBorder = new Pen(_BoderColor, _BoderNum); //创建画笔，同时设置渲染画笔的宽度、颜色
            int Boder = _BoderNum;

            // colorback is the brush's first color, and the color lightened by _BackGroundScale is
            // its second. The fill therefore runs from the state color at the start of the
            // direction to the lighter shade at the end.
            LinearGradientBrush brush = new LinearGradientBrush(r, colorback, GetStartLinearColor(colorback, _BackGroundScale), //线性渐变画刷
            (int)_BackGradientDirection); //线性画刷样式

            // The four branches cover each combination of IsDrawPoint and _IsFillet. When there is
            // a pointer, the body gives up PointSize + _DistanceSpacing of width on the right.
            if ((IsDrawPoint) && (_IsFillet))  //如果需要绘制尖角且需要圆角
            {
                // With a width of 100, PointSize 10 and spacing 2, the points are A (88,10), B
                // (88,30) and C (100,20). That is a triangle whose base sits at x=88 and whose tip
                // touches the right edge.
                PointF pointA = new PointF(r.Width - (PointSize + _DistanceSpacing), r.Y + PointSize);
                PointF pointB = new PointF(r.Width - (PointSize + _DistanceSpacing), r.Y + 3 * PointSize);
                PointF pointC = new PointF(r.Width, r.Y + 2 * PointSize);
                PointF[] pointPolygon = new PointF[] { pointA, pointB, pointC }; //创建三角形对象的集合

                g.FillPolygon(brush, pointPolygon); //绘制三角形
                // The body's right edge is at 88 in that example, and its bottom is the height
                // minus 1. DrawRoundRect treats these two arguments as the right and bottom
                // coordinates.
                using (GraphicsPath path = DrawRoundRect(r.X, r.Y, r.Width - (PointSize + _DistanceSpacing), r.Height - _DistanceSpacing / 2, Radius))
                    g.FillPath(brush, path); //绘制圆角
                if (_IsShowBoder)
                {
                    g.DrawPolygon(PenBorder, pointPolygon);    //绘制三角形边框
                    // The outline is moved in by the pen width on every side, so a thick pen stays
                    // inside the filled shape and the client area.
                    using (GraphicsPath path = DrawRoundRect(r.X + Boder, r.Y + Boder, r.Width - (PointSize + _DistanceSpacing) - Boder,
                                  r.Height - _DistanceSpacing / 2 - Boder, Radius))
                        g.DrawPath(PenBorder, path); //绘制圆角边框
                }
            }

            else if ((IsDrawPoint) && (!_IsFillet))  //如果需要绘制尖角且不需要圆角
            {
                PointF pointA = new PointF(r.Width - (PointSize + _DistanceSpacing), r.Y + PointSize);
                PointF pointB = new PointF(r.Width - (PointSize + _DistanceSpacing), r.Y + 3 * PointSize);
                PointF pointC = new PointF(r.Width, r.Y + 2 * PointSize);
                PointF[] pointPolygon = new PointF[] { pointA, pointB, pointC }; //创建三角形对象的集合

                g.FillPolygon(brush, pointPolygon); //绘制三角形
                // The square-cornered body is filled with the same reduced width and height as the
                // rounded body in the branch above.
                g.FillRectangle(brush, r.X, r.Y, r.Width - (PointSize + _DistanceSpacing), r.Height - _DistanceSpacing / 2); //绘制矩形
                if (_IsShowBoder)
                {
                    g.DrawPolygon(PenBorder, pointPolygon);    //绘制三角形边框
                    using (GraphicsPath path = DrawRoundRect(r.X + Boder, r.Y + Boder, r.Width - (PointSize + _DistanceSpacing) - Boder,
                                 r.Height - _DistanceSpacing / 2 - Boder, Radius))
                        g.DrawPath(PenBorder, path); //绘制圆角边框
                }
            }

            else if (!IsDrawPoint && _IsFillet)  //不绘制尖角且需要圆角
            {
                // Without a pointer, the rounded body fills the whole client rectangle.
                using (GraphicsPath path = DrawRoundRect(r.X, r.Y, r.Width, r.Height, Radius))
                    g.FillPath(brush, path); //绘制圆角
                if (_IsShowBoder)
                    using (GraphicsPath path = DrawRoundRect(r.X + Boder, r.Y + Boder, r.Width - Boder, r.Height - Boder, Radius))
                        g.DrawPath(PenBorder, path); //绘制圆角边框
            }

            else //不绘制尖角且不需要圆角
            {
                // The border's width and height are reduced by the pen width so that its right and
                // bottom edges stay inside the client rectangle.
                g.FillRectangle(brush, r); //绘制矩形
                if (_IsShowBoder)
                    g.DrawRectangle(PenBorder, r.X, r.Y, r.Width - Boder, r.Height - Boder); //绘制矩形边框
            }
            // The pen and the gradient brush are created on every paint and released here, after
            // all four branches.
            PenBorder.Dispose();
            brush.Dispose();


        }


        /// <summary> 
        /// 绘制文本
        /// </summary> 
        private void DrawText(Rectangle r, Graphics g, Color foreColor)
        {
            // The brush is created for this call and released after DrawString.
            SolidBrush brush = new SolidBrush(foreColor);
            RectangleF recF = new RectangleF();

            // Measures the caption so it can be placed by TextAlign inside the client rectangle.
            SizeF sz = g.MeasureString(Text, Font);

            // When the measured text does not fit, the whole client rectangle becomes the layout
            // box, so DrawString wraps and clips the text there and TextAlign is ignored.
            if (sz.Width > r.Width || sz.Height > r.Height) //判断按钮上文本的长宽是否超出按钮大小
            {
                recF = r; //如果超出，将按钮的矩形范围全部添加文本
            }
            else  //没有超出，直接添加
            {
                recF.Size = sz;
                // Example for MiddleCenter in a 100×40 button with 60×16 text: x = (100 − 60)/2 =
                // 20 and y = (40 − 16)/2 + 2 = 14. The Left and Right cases are moved in by
                // Radius/2 to clear the rounded corners.
                switch (TextAlign)
                {
                    case ContentAlignment.TopLeft:
                        recF.Location = new PointF(r.X + Radius / 2, r.Y);
                        break;
                    case ContentAlignment.TopCenter:
                        recF.Location = new PointF(r.X + (r.Width - sz.Width) / 2, r.Y);
                        break;
                    case ContentAlignment.TopRight:
                        recF.Location = new PointF(r.X + r.Width - sz.Width - Radius / 2, r.Y);
                        break;
                    case ContentAlignment.MiddleLeft:
                        recF.Location = new PointF(r.X + Radius / 2, r.Y + (r.Height - sz.Height) / 2 + 2);
                        break;
                    case ContentAlignment.MiddleCenter:
                        recF.Location = new PointF(r.X + (r.Width - sz.Width) / 2, r.Y + (r.Height - sz.Height) / 2 + 2);
                        break;
                    case ContentAlignment.MiddleRight:
                        recF.Location = new PointF(r.X + r.Width - sz.Width - Radius / 2, r.Y + (r.Height - sz.Height - 2) / 2 + 2);
                        break;
                    case ContentAlignment.BottomLeft:
                        recF.Location = new PointF(r.X + Radius / 2, r.Y + r.Height - sz.Height);
                        break;
                    case ContentAlignment.BottomCenter:
                        recF.Location = new PointF(r.X + (r.Width - sz.Width) / 2, r.Y + r.Height - sz.Height);
                        break;
                    case ContentAlignment.BottomRight:
                        recF.Location = new PointF(r.X + r.Width - sz.Width - Radius / 2, r.Y + r.Height - sz.Height);
                        break;
                    default:
                        // This case is reached only by a value outside the nine named alignments.
                        // It places the text flush right, centred vertically less one pixel.
                        recF.Location = new PointF(r.X + r.Width - sz.Width, r.Y + (r.Height - sz.Height - 2) / 2);
                        break;
                }
            }
            g.DrawString(Text, Font, brush, recF); //重绘对象，将按钮文本内容添加到按钮上
            brush.Dispose();
        }

        /// <summary> 
        /// 根据终止颜色计算起始颜色
        /// </summary> 
        private Color GetStartLinearColor(Color EndLinearColor, float LinearScale)
        {
            // Each channel is moved toward 255 by the scale. For (0,0,255) at 0.5, R = 0 + 255 ×
            // 0.5 = 127.5, which truncates to 127, so the result is (127,127,255). A scale of 0
            // returns the same color and a scale of 1 returns white.
            return Color.FromArgb((int)(EndLinearColor.R + (255 - EndLinearColor.R) * LinearScale), (int)(EndLinearColor.G + (255 - EndLinearColor.G) * LinearScale), (int)(EndLinearColor.B + (255 - EndLinearColor.B) * LinearScale));
        }

        /// <summary> 
        /// 勾画圆角矩形
        /// </summary> 
        private GraphicsPath DrawRoundRect(int x, int y, int width, int height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            // A radius of 0 or less gives square corners: an arc box of that size would throw.
            if (radius <= 0)
            {
                // The rectangle's size is found by subtracting x and y from width and height,
                // which treats those two as right and bottom coordinates.
                gp.AddRectangle(new RectangleF(x, y, width - x, height - y));
                return gp;
            }
            // Four 90° arcs are added clockwise, starting at the top-left, each inside a radius ×
            // radius square. For x=0, y=0, width=88, height=39 and radius 18, the squares sit at
            // (0,0), (70,0), (70,21) and (0,21).
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            // Closing the figure adds the straight edges between the arcs, so FillPath and
            // DrawPath treat it as one closed shape.
            gp.CloseAllFigures(); //闭合曲线
            return gp;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // The components container is released only during explicit disposal, when disposing
            // is true. The base class call runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
