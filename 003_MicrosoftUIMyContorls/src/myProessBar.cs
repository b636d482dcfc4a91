/*
 * Draws a round progress indicator as a user control: a filled pie in Solid style or a ring in
 * Hollow style, with the percentage and an optional caption drawn over it. Each property setter
 * stores its value in a private field and calls Invalidate, and so do resizing and font changes,
 * so that OnPaint redraws from the current fields. OnPaint works out the percentage from Value
 * within pMinNum..pMaxNum and paints the done and remaining parts with gradient brushes.
 * GetStartLinearColor gives the lighter tone at the gradient's start, and the text is drawn last.
 * The g field is set at the start of each paint and is only used during that paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.UI.MyContorls
{
    /// <summary>
    /// 自定义进度条组件
    /// </summary>
    public partial class myProessBar : UserControl
    {
        /// <summary>
        /// The designer step sets a transparent background, a red ForeColor that is later used for
        /// the text, and a 50x50 size. The styles that follow turn on owner drawing and double
        /// buffering so that each repaint does not flicker.
        /// </summary>
        public myProessBar()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint,true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }
        #region 自定义属性...
       

        /// <summary>
        /// OnPaint switches on this value to choose between filling pie slices and stroking arcs.
        /// </summary>
        public enum ProessBarStyle
        {
            Solid,//实心
            Hollow//空心    
        }
         
        /// <summary>
        /// Left unset, this is Solid, the enum's first member.
        /// </summary>
        private ProessBarStyle _ProessBarStyle;//进度条样式
        /// <summary>
        /// With the default range of 0..99, a Value of 99 shows 100%.
        /// </summary>
        private int _MaxNum = 99;//最大值
        private int _MinNum = 0;//最小值
        private double _Value = 0;//当前值
        private string _pText = string.Empty;//文字
        private Color _ForeGroundColor = Color.Blue;//前景色
        private Color _BackGroundColor = Color.CornflowerBlue;//后景色
        /// <summary>
        /// A scale of 0 leaves the gradient's start color equal to the base color, and 1 makes it
        /// white; GetStartLinearColor blends between these.
        /// </summary>
        private float _ForeLinearScale = .5f;//前景渐变程度
        private float _BackLinearScale = 1;//后景渐变程度
        /// <summary>
        /// This is the ring thickness in pixels and is used only in Hollow style.
        /// </summary>
        private int _LineWidth = 10;//空心进度条线宽
        /// <summary>
        /// Every sweep angle is multiplied by this value, so 1 and -1 draw the same shape mirrored
        /// about the 3 o'clock line.
        /// </summary>
        private int _Direction = 1;//空心进度条旋转方向
        private Color _CircleColor = Color.LawnGreen;//空心进度条内部颜色
        private float _CircleLinearScale = 0.9f;//空心进度条内部渐变程度

        /// <summary>
        /// 进度条最大值
        /// </summary>
        [Description("进度条最大值，数据类型【int】"),Category("自定义属性")]
        public int pMaxNum
        {
            get { return _MaxNum; }
            set
            {
                // The value is stored before it is checked. If it is below the minimum it stays
                // stored, but a warning is shown instead of a repaint. pMinNum, Value, LineWidth
                // and Direction follow the same order.
                _MaxNum = value;
                if (_MaxNum < _MinNum)
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                else
                    Invalidate();
            }
        }

        /// <summary>
        /// 进度条最小值
        /// </summary>
        [Description("进度条最小值，数据类型【int】"),Category("自定义属性")]
        public int pMinNum
        {
            get { return _MinNum; }
            set
            {
                // The check compares against the current maximum, so when both bounds are raised,
                // set pMaxNum first to avoid the warning.
                _MinNum = value;
                if (_MinNum > _MaxNum)
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                else
                    Invalidate();
            }
        }

        /// <summary>
        /// 进度条当前值
        /// </summary>
        [Description("进度条当前值，数据类型【double】"), Category("自定义属性")]
        public double Value
        {
            get { return _Value; }
            set
            {
                // Only the current bounds are used for the check, so changing pMinNum or pMaxNum
                // later does not recheck Value.
                _Value = value;
                if (_Value >= _MinNum && _Value <= _MaxNum)
                    Invalidate();
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 进度条文字描述
        /// </summary>
        [Description("进度条中间文字，数据类型【string】"), Category("自定义属性")]
        public string pText
        {
            get { return _pText; }
            set
            {
                _pText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 进度条前景颜色
        /// </summary>
        [Description("进度条前景色"),Category("自定义属性")]
        public Color ForeGroundColor
        {
            get { return _ForeGroundColor; }
            set
            {
                _ForeGroundColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 进度条后景颜色
        /// </summary>
        [Description("进度条后景色"), Category("自定义属性")]
        public Color BackGroundColor
        {
            get { return _BackGroundColor; }
            set
            {
                _BackGroundColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 前景色渐变程度
        /// </summary>
        [Description("进度条前景渐变程度,数据类型【float】,0-1之间"), Category("自定义属性")]
        public float ForeLinearScale
        {
            get { return _ForeLinearScale; }
            set
            {
                // Only a value from 0 to 1 is kept; outside it GetStartLinearColor would throw.
                if (value >= 0 && value <= 1.0f)
                {
                    _ForeLinearScale = value;
                    Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 后景色渐变程度
        /// </summary>
        [Description("进度条后景渐变程度，数据类型【float】,0-1之间"), Category("自定义属性")]
        public float BackLinearScale
        {
            get { return _BackLinearScale; }
            set
            {
                // Unlike the bound setters, this setter leaves the field unchanged when the value
                // is out of range.
                if (value >= 0 && value <= 1.0)
                {
                    _BackLinearScale = value;
                    Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 进度条样式
        /// </summary>
        [Description("进度条样式"), Category("自定义属性")]
        public ProessBarStyle pProessBarStyle
        {
            get { return _ProessBarStyle; }
            set
            {
                _ProessBarStyle = value;
                Invalidate();
            }
        }

        /// <summary>进度条线宽</summary>
        /// 设置进度条线宽
        [Description("进度条线宽，数据类型【int】"),Category("自定义属性")]
        public int LineWidth
        {
            get { return _LineWidth; }
            set
            {
                _LineWidth = value;
                // The limit is half of the current Width and Height, using integer division; a
                // 50x50 control accepts up to 25. A later resize does not recheck it.
                if (_LineWidth <= Width / 2 && _LineWidth <= Height / 2)
                    Invalidate();
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 进度条旋转方向
        /// </summary>
        [Description("进度条旋转方向，数据类型【int】，-1与1之间"), Category("自定义属性")]
        public int Direction
        {
            get { return _Direction; }
            set
            {
                _Direction = value;
                // Other values stay stored and still multiply the sweep angles at the next paint.
                if (_Direction == -1 || _Direction == 1)
                    Invalidate();
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// 进度条中间颜色
        /// </summary>
        [Description("进度条圆中颜色，进度条样式为：Hollow有效，否则无效"), Category("自定义属性")]
        public Color CircleColor
        {
            get { return _CircleColor; }
            set
            {
                _CircleColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 进度条中间颜色渐变程度
        /// </summary>
        [Description("进度条圆中颜色渐变程度,数据类型【float】,0-1之间,进度条样式为：Hollow有效，否则无效"), Category("自定义属性")]
        public float CircleLinearScale
        {
            get { return _CircleLinearScale; }
            set
            {
                // Range checked like the other scales.
                if (value >= 0 && value <= 1.0)
                {
                    _CircleLinearScale = value;
                    Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// This holds e.Graphics only for the current paint; SetGraphics reads it.
        /// </summary>
        private Graphics g;
        private SolidBrush sb;
        private Font myFont;
        private Pen pen;
      
        /// <summary>
        /// This brush field is reused in turn for both Hollow arcs.
        /// </summary>
        private Brush sh;
        /// <summary>
        ///  Font属性发生变化时触发
        /// </summary>     
        protected override void OnFontChanged(EventArgs e)
        {
            // Raises FontChanged, then repaints because the caption size and the text position
            // depend on Font.
            base.OnFontChanged(e);
            Invalidate();
        }
        #endregion


        #region 绘制进度条
        /// <summary>
        /// 绘制
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises the Paint event, so any handler's drawing ends up beneath the
            // progress graphics.
            base.OnPaint(e);
            // Percent is (Value - Min) / (Max - Min) rounded to 4 places and times 100. Example:
            // Value 50 of 0..100 gives 50%. Value = Min shows 0%, and Value = Max shows 100%.
            double imgPercent = Math.Round((_Value - _MinNum) / (_MaxNum - _MinNum), 4) * 100;
            g = e.Graphics;
            // This must come after g is assigned, because SetGraphics changes g's smoothing and
            // text settings.
            SetGraphics();//重新设置Graphics属性

            // These are the full client bounds. The ellipse path cp built on them is the shape
            // every PathGradientBrush spreads across, from the center to the edge.
            RectangleF rec = new RectangleF(0, 0, Width, Height);
            var sp = new StringFormat();

            GraphicsPath cp = new GraphicsPath();
            cp.AddEllipse(rec);

            switch (_ProessBarStyle)
            {
                
                case ProessBarStyle.Solid:
                    using (PathGradientBrush pb = new PathGradientBrush(cp))
                    {
                        pb.CenterColor = GetStartLinearColor(_BackGroundColor, _BackLinearScale);
                        pb.SurroundColors = new[] { _BackGroundColor };
                        // Integer division puts the center at 25 on a 51-pixel-wide control.
                        pb.CenterPoint = new PointF(Width / 2, Height / 2);
                        pb.WrapMode = WrapMode.Clamp;
                        // The done share uses BackGroundColor and sweeps from 0° (3 o'clock),
                        // clockwise when Direction is 1. At 25% it sweeps 90°, down to 6 o'clock.
                        g.FillPie(pb, 0, 0, Width, Height, 0, _Direction * (float)(3.6 * imgPercent));
                    }
                    using (PathGradientBrush pfPB = new PathGradientBrush(cp))
                    {
                        pfPB.CenterColor = GetStartLinearColor(_ForeGroundColor, _ForeLinearScale);
                        pfPB.SurroundColors = new[] { _ForeGroundColor };
                        pfPB.CenterPoint = new PointF(Width / 2, Height / 2);
                        pfPB.WrapMode = WrapMode.Clamp;
                        // The remainder uses ForeGroundColor and sweeps the other way from 0°. At
                        // 25% it sweeps -270°, meeting the first slice at 6 o'clock so the two
                        // slices fill the circle.
                        g.FillPie(pfPB, 0, 0, Width, Height, 0, -_Direction * (float)(360 - 3.6 * imgPercent));
                    }
                    break;

                case ProessBarStyle.Hollow:
                    // A pen's stroke is centered on its path, so the rectangle is inset by half
                    // the line width to keep the ring inside the control. For Width 50 and
                    // LineWidth 10 it is (5,5,40,40), and the stroke covers 0..10 and 40..50.
                    RectangleF recCenter = new RectangleF(_LineWidth / 2, _LineWidth / 2, Width - _LineWidth, Height - _LineWidth);
                    using (PathGradientBrush myPathGradientBrush = new PathGradientBrush(cp))
                    {
                        myPathGradientBrush.CenterColor = GetStartLinearColor(_CircleColor, _CircleLinearScale);
                        myPathGradientBrush.CenterPoint = new PointF(Width / 2, Height / 2);
                        myPathGradientBrush.SurroundColors = new[] { _CircleColor };
                        myPathGradientBrush.WrapMode = WrapMode.Clamp;
                        // The disc is inset by the full line width so that it fills only the area
                        // inside the ring; with the same numbers it spans 10..40.
                        g.FillEllipse(myPathGradientBrush, _LineWidth, _LineWidth, Width - 2 * _LineWidth, Height - 2 * _LineWidth);
                    }
                    // The gradient angle follows the remainder's sweep. Its colors run from
                    // ForeGroundColor to its lightened tone across recCenter.
                    sh = new LinearGradientBrush(recCenter, _ForeGroundColor, GetStartLinearColor(_ForeGroundColor, _ForeLinearScale), _Direction * (float)(360 - 3.6 * imgPercent));
                    pen = new Pen(sh, _LineWidth);
                    // The remainder arc is drawn first and the done arc second, with the same
                    // sweep split as in Solid style.
                    g.DrawArc(pen, recCenter, 0, -_Direction * (float)(360 - 3.6 * imgPercent));//绘制前景色
                    pen.Dispose();
                    sh.Dispose();
                    // The brush and pen were disposed just above, so new ones are made for the
                    // done arc in BackGroundColor.
                    sh = new LinearGradientBrush(recCenter, _BackGroundColor, GetStartLinearColor(_BackGroundColor, _BackLinearScale), -_Direction * (float)(3.6 * imgPercent));
                    pen = new Pen(sh, _LineWidth);
                    g.DrawArc(pen, recCenter, 0, _Direction * (float)(3.6 * imgPercent));//绘制后景色  
                    pen.Dispose();
                    sh.Dispose();
                    break;
            }

            
            sp.Alignment = StringAlignment.Center;
            sp.LineAlignment = StringAlignment.Center;
            // The text uses the control's own Font and ForeColor, so setting either one changes
            // the caption and the percentage.
            myFont = Font;
            // A new brush and pen are created on every paint and stored in fields; each is
            // disposed once drawn.
            sb = new SolidBrush(ForeColor);
            // With no caption, only the percentage is drawn, centered in both directions.
            if (pText == "" || pText == null)
            {

                // The double is formatted as it stands, so 1/3 of the range shows as 33.33%.
                g.DrawString(imgPercent + "%", myFont, sb, Width / 2, Height / 2, sp);

            }
            else
            {
                // The caption's measured height sets how far apart the two lines are drawn.
                SizeF size = g.MeasureString(pText, myFont);
                // The caption is centered at (Height - h)/2 and the percentage at (Height + h)/2,
                // so they sit one line apart about the middle. With Height 50 and h 12 they land
                // at y 19 and 31.
                g.DrawString(pText, myFont, sb, Width / 2, (Height - size.Height) / 2, sp);
                g.DrawString(imgPercent + "%", myFont, sb, Width / 2, (Height + size.Height) / 2, sp);
            }
            sb.Dispose();
            sp.Dispose();
            cp.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Every shape and text position is computed from Width and Height, so a resize needs a
            // full repaint.
            Invalidate();
        }

        #endregion

        #region 私有方法...
        /// <summary>
        /// 取线性渐变起始颜色
        /// </summary>
        private Color GetStartLinearColor(Color EndLinearColor, float LinearScale)
        {
            // Each RGB channel is moved toward 255 by the scale, and the result is opaque because
            // alpha is not passed. Blue (0,0,255) at 0.5 gives (127,127,255), since 127.5 is
            // truncated to 127.
            return Color.FromArgb((int)(EndLinearColor.R + (255 - EndLinearColor.R) * LinearScale), (int)(EndLinearColor.G + (255 - EndLinearColor.G) * LinearScale), (int)(EndLinearColor.B + (255 - EndLinearColor.B) * LinearScale));
        }

        /// <summary>
        /// 设置Graphics对象属性
        /// </summary>
        private void SetGraphics()
        {
            //平滑度:More than Default
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //平滑度：Very close to AntiAlias
            g.SmoothingMode = SmoothingMode.HighQuality;
            //文本平滑：More than Default
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            //文本平滑 ：More than Default
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }
        #endregion
    }
}
