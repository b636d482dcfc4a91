/*
 * A user control that fills its whole client area with a two-colour linear gradient, so it shows
 * as a coloured line or bar. OnPaint builds the brush from pForeColor and a copy of it moved
 * toward white by LinearScale, and passes the Direction value directly as the brush angle. Every
 * property setter and each resize call Invalidate, so the gradient is redrawn at the current size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

namespace Microsoft.UI.MyContorls
{
    public partial class myLine : UserControl
    {
        #region 变量

        //声明画图控件
        private System.Drawing.Graphics g;

        //声明画刷，用来用理容画渐变
        private System.Drawing.Brush sh;

        #endregion

        #region 属性
        /// <summary>
        /// 线条前景色，数据类型【Color】
        /// </summary>
        private System.Drawing.Color _ForeColor = Color.Blue;

        /// <summary>
        /// 线条渐变程度
        /// </summary>
        private float _LinearScale = 0.5f;

        /// <summary>
        /// 线条渐变方向
        /// </summary>
        private GradientDirection _Direction = GradientDirection.left;

        /// <summary>
        /// 线条渐变方向，枚举类型
        /// </summary>

        public enum GradientDirection
        {
           /// <summary>
           /// Each value is the gradient angle in degrees, clockwise from the x axis, and the named
           /// side is where pForeColor starts: left 0, right 180, top 90, bottom 270.
           /// </summary>
           left =0,          
           right =180,
           top= 90,
           bottom =270

        }
        /// <summary>
        /// 线条前景色，数据类型【Color】
        /// </summary>
        [Description("线条前景色，数据类型【Color】"), Category("自定义属性")]
        public System.Drawing.Color pForeColor
        {
            set
            {
                // Kept apart from the control's own ForeColor; only this colour feeds the
                // gradient.
                _ForeColor = value;
                Invalidate();
            }
            get
            {
                return _ForeColor;
            }
        }
        /// <summary>
        /// 线条渐变程度，数据类型【float】，0到1之间
        /// </summary>
        [Description("线条渐变程度，数据类型【float】，0到1之间"), Category("自定义属性")]
        public float LinearScale
        {
            set
            {
                // Only a value from 0 to 1 is kept; an out-of-range one would make
                // GetStartLinearColor produce a channel outside 0..255 and throw on the next paint.
                if (value >= 0 && value <= 1)
                {
                    _LinearScale = value;
                    this.Invalidate();
                }
                else
                    MessageBox.Show("属性值无效", "属性窗口", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            get
            {
                return _LinearScale;
            }
        }
        /// <summary>
        /// 线条渐变方向
        /// </summary>
        [Description("线条渐变方向"), Category("自定义属性")]
        public GradientDirection Direction
        {
            set
            {
                _Direction = value;
                Invalidate();
            }
            get
            {
                return _Direction;
            }
        }
        #endregion
        #region 构造函数
        public myLine()
        {
            InitializeComponent();
        }
        #endregion
        #region 控件重载

        /// <summary>
        /// 重载OnPaint方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            g = e.Graphics;
            //设置画图模式
            SetGraphics(g);
            // The rectangle is the full control, so the gradient is stretched over the current
            // size.
            System.Drawing.Rectangle rt = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            //设置渐变画刷
            sh = new System.Drawing.Drawing2D.LinearGradientBrush(rt, _ForeColor, GetStartLinearColor(_ForeColor), (float)_Direction);
            //画渐变线条
            g.FillRectangle(sh, rt);
            // A new brush is made and disposed on each paint, and the sh field holds it only
            // during this call.
            sh.Dispose();
        }

        /// <summary>
        /// 控件大小更改时，触发事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Repaints the whole control after a resize, so the gradient is laid out again over
            // the new size.
            Invalidate();
        }

        #endregion
        #region 生成渐变的首位颜色
        /// <summary>
        /// 生成渐变的首位颜色
        /// </summary>
        /// <param name="EndLinearColor">尾位颜色</param>
        /// <returns></returns>
        private Color GetStartLinearColor(Color EndLinearColor)
        {
            // Moves each channel toward 255 by LinearScale: Blue (0, 0, 255) at 0.5 becomes (127,
            // 127, 255), because the int cast drops the .5. The result has alpha 255.
            return Color.FromArgb((int)(EndLinearColor.R + (255 - EndLinearColor.R) * _LinearScale),
                                    (int)(EndLinearColor.G + (255 - EndLinearColor.G) * _LinearScale),
                                    (int)(EndLinearColor.B + (255 - EndLinearColor.B) * _LinearScale));
        }
        #endregion
        #region 设置画图模式
        /// <summary>
        /// 设置写图模式
        /// </summary>
        /// <param name="g">graphics对象</param>
        private void SetGraphics(Graphics g)
        {
            // The second assignment replaces the first, so HighQuality is the mode in effect.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SmoothingMode = SmoothingMode.HighQuality;
        }
        #endregion
    }
}
