/*
 * A Panel that rescales its direct children in proportion to its own change in size. Each paint
 * records the bounds of any child not yet recorded, and the first size change records the panel's
 * size as the base. Later size changes multiply each recorded child's size by the width and height
 * ratios and place the child from its scaled right and bottom edges. IsAutoSuit, IsChangeWidth and
 * IsChangeHeight turn off all scaling, the width change or the height change respectively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.UI.MyContorls
{
    [ToolboxBitmap("Resources/panel.bmp")]
    public class myPanel : Panel
    {
        /// <summary>
        /// Base size, set once at the first OnSizeChanged while its width is still 0. Every scale
        /// ratio is measured against it.
        /// </summary>
        private Size m_szInit = new Size(0, 0);
        /// <summary>
        /// One entry per direct child, never updated once written. Scaling always starts from the
        /// first recorded bounds, so a child moved by other code is placed again from those bounds
        /// at the next resize.
        /// </summary>
        private Dictionary<Control, InitSize> m_dicSize = new Dictionary<Control, InitSize>();
        private bool _isAutosuit = true;
        private bool _isChangeWidth = true;
        private bool _isChangeHeight = true;
        private IContainer components = null;

        public myPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adding the panel to the container lets that container dispose it.
        /// </summary>
        public myPanel(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        [Category("自定义属性")]
        [Description("是否自动适应大小")]
        public bool IsAutoSuit
        {
            get
            {
                return this._isAutosuit;
            }
            set
            {
                this._isAutosuit = value;
            }
        }

        [Category("自定义属性")]
        [Description("是否更改控件宽度")]
        public bool IsChangeWidth
        {
            get
            {
                return this._isChangeWidth;
            }
            set
            {
                this._isChangeWidth = value;
            }
        }

        [Description("是否更改空间高度")]
        [Category("自定义属性")]
        public bool IsChangeHeight
        {
            get
            {
                return this._isChangeHeight;
            }
            set
            {
                this._isChangeHeight = value;
            }
        }

        /// <summary>
        /// Records only the direct children of ctrl. Children already in the dictionary are
        /// skipped, so their first record stays.
        /// </summary>
        private void GetInitSize(Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
            {
                if (!this.m_dicSize.ContainsKey(control))
                {
                    InitSize initSize;
                    initSize.width = control.Width;
                    initSize.height = control.Height;
                    initSize.top = control.Top;
                    initSize.left = control.Left;
                    initSize.bottom = control.Bottom;
                    initSize.right = control.Right;
                    this.m_dicSize.Add(control, initSize);
                }
            }
        }

        /// <summary>
        /// Recording happens at paint time, so children are captured at their laid-out bounds.
        /// After the first paint, each paint costs only one lookup per child.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.GetInitSize(this);
        }

        /// <summary>
        /// Example: base size 200x100 and new size 400x100 give a width ratio of 2 and a height
        /// ratio of 1.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.m_szInit.Width == 0)
                this.m_szInit = this.Size;
            float widthScale = (float) this.Width / this.m_szInit.Width;
            float heightScale = (float) this.Height / this.m_szInit.Height;
            // Before the first paint the dictionary is empty, so resizing moves nothing.
            if (this._isAutosuit && this.m_dicSize.Count > 0)
            {
                foreach (Control control in this.Controls)
                {
                    // A child not recorded yet, for example one added after the last paint, is left
                    // as it is until a paint records it.
                    if (!this.m_dicSize.ContainsKey(control))
                        continue;
                    InitSize initSize = this.m_dicSize[control];
                    if (this._isChangeWidth)
                        control.Width = (int) (initSize.width * widthScale);
                    if (this._isChangeHeight)
                        control.Height = (int) (initSize.height * heightScale);
                    // A child whose scaled left is 0 stays at 0. Otherwise it is placed so its
                    // right edge sits at the scaled right. Example at width ratio 2: left 10,
                    // right 60, width 50 becomes width 100 and left 120 - 100 = 20. With
                    // IsChangeWidth off the width stays 50 and left becomes 70.
                    control.Left = (int) (initSize.left * widthScale == 0f ? initSize.left * widthScale : initSize.right * widthScale - control.Width);
                    control.Top = (int) (initSize.top * heightScale == 0f ? initSize.top * heightScale : initSize.bottom * heightScale - control.Height);
                }
            }
            // The base call raises SizeChanged after the children have been moved, so handlers see
            // the new layout.
            base.OnSizeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// A child's bounds as first recorded. Only bottom and right set its position; top and left
        /// are checked only for being zero after scaling.
        /// </summary>
        private struct InitSize
        {
            public int width;
            public int height;
            public int top;
            public int bottom;
            public int left;
            public int right;
        }
    }
}
