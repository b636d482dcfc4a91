/*
 * A DataGridView that paints its own data cells. Each data cell gets a flat background chosen from
 * its selection state and column index, and the grid then draws only the border and content on
 * top. Header cells, which carry a row or column index of -1, go through the grid's normal cell
 * painting. Both constructors build the component container, and the parameterless one also
 * switches on user painting and double buffering.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Microsoft.UI.MyContorls
{
    public partial class myDataGridView : DataGridView
    {
        #region 变量
        private Graphics g;

        private Timer timer1;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 构造函数
        public myDataGridView()
        {
            InitializeComponent();
            //SetStyle控件属性，标识控制是主要由操作系统绘制还是根据用户重写的OnPaint方法绘制。 UserPaint：如果为 true，控件自行绘制，而不是通过操作系统绘制。如果设置为 false，则在处理 WM_PAINT 消息时引发 Paint 事件。
            this.SetStyle(ControlStyles.UserPaint, true);
            //AllPaintingInWmPaint：控件忽略 WM_ERASEBKGND Windows 消息以减少闪烁
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //DoubleBuffer：如果将 DoubleBuffer 设置为 true，则绘制将转到位于屏幕外面的缓冲区，而不是在屏幕上直接绘制，然后将该缓冲区的内容以单一操作的形式绘制到屏幕上。
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// myDataGridView类的带参构造函数
        /// </summary>
        /// <param name="container"></param>
        public myDataGridView(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion
        #region 控件重写
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
        }
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                //行列号都不为－1（不是表标题行列号完）时才进行改变列颜色操作
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // DrawCell paints data cells fully and marks the event handled, so the grid
                    // draws nothing over them.
                    DrawCell(e);
                }
                //行列号有一个为-1时的显示形式
                else if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    // Reached when the first test fails, so one index is -1. That is a row or
                    // column header or the top-left corner, and it is left to the base painting.
                    base.OnCellPainting(e);
                }
            }
            catch
            { }
        }
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
        }
        #endregion
        #region 绘制单元格
        /// <summary>
        /// 绘制数据单元格：相邻列的背景颜色交替，选中的单元格用选中颜色，再画边框和内容
        /// </summary>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            g = e.Graphics;
            Color backColor;
            // Selection wins over the column stripe, so a selected cell in any column uses
            // SelectionBackColor. Otherwise even columns (0, 2, 4…) keep the style's BackColor and
            // odd columns get LightCyan.
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                backColor = e.CellStyle.SelectionBackColor;
            else if (e.ColumnIndex % 2 == 0)
                backColor = e.CellStyle.BackColor;
            else
                backColor = Color.LightCyan;
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, e.CellBounds);
            }
            //背景已画好，只画边框和内容
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            // Handled = true stops the grid's default painting of this cell. The background filled
            // above stays, because the Paint call just before this line leaves out the background
            // parts.
            e.Handled = true;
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
            this.timer1 = new Timer(this.components);
        }
        #endregion
    }
}
