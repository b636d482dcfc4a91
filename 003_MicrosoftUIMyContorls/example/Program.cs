/*
 * Builds one 480 by 360 form holding six controls from the control library: a button, a myFigures,
 * a line, two myProessBar controls and a myDataGridView with three columns and three rows. Each
 * control is placed at a fixed position, adds all at once and runs the message loop. Nothing is
 * anchored, so resizing the window leaves every control where it was placed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;

namespace Example003
{
    /// <summary>
    /// 示例：在窗体上放置控件库的每个控件。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Microsoft.UI.MyContorls 示例（003）";
            form.ClientSize = new Size(480, 360);

            myButton button = new myButton();
            button.Text = "按钮";
            button.Location = new Point(20, 20);
            button.Size = new Size(120, 40);
            button.MousePastBackColor = Color.Orange;

            myFigures figures = new myFigures();
            figures.Location = new Point(160, 15);
            figures.Precision = 1;
            figures.SetpValue = 0.5;

            myLine line = new myLine();
            line.Location = new Point(20, 80);
            // Starting at x = 20 and 440 pixels wide, the line ends at 460, leaving 20 pixels at
            // the right of the 480-pixel client area.
            line.Size = new Size(440, 6);
            line.pForeColor = Color.DarkGreen;

            myProessBar solid = new myProessBar();
            solid.Location = new Point(20, 100);
            solid.Size = new Size(100, 100);
            solid.Value = 64;

            myProessBar hollow = new myProessBar();
            hollow.Location = new Point(140, 100);
            hollow.Size = new Size(100, 100);
            // The first bar keeps the default pProessBarStyle. This one sets Hollow, plus its own
            // pText and Value, so the two bars can be compared side by side.
            hollow.pProessBarStyle = myProessBar.ProessBarStyle.Hollow;
            hollow.pText = "进度";
            hollow.Value = 30;

            myDataGridView grid = new myDataGridView();
            grid.Location = new Point(20, 215);
            grid.Size = new Size(440, 130);
            // Columns are added before any row, because DataGridView refuses Rows.Add while it has
            // no columns. Each column takes a name first and header text second.
            grid.Columns.Add("name", "名称");
            grid.Columns.Add("count", "数量");
            grid.Columns.Add("note", "备注");
            // Rows.Add fills cells in column order, so each row's three values map to 名称, 数量 and
            // 备注.
            grid.Rows.Add("甲", "1", "第一行");
            grid.Rows.Add("乙", "2", "第二行");
            grid.Rows.Add("丙", "3", "第三行");

            form.Controls.AddRange(new Control[] { button, figures, line, solid, hollow, grid });
            Application.Run(form);
        }
    }
}
