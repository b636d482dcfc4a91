/*
 * Builds one form with a 420 by 300 client area and creates five controls from the control
 * library. It sets each control's position, size and a few style properties, adds all five to the
 * form in one AddRange call, and then runs the message loop until the form is closed. The panel
 * holds a plain TextBox as its child, and it is the only control that follows the form's edges
 * when the window is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;

namespace Example002
{
    /// <summary>
    /// 示例：在窗体上放置控件库的每个控件。改变窗体大小时，myPanel 按比例缩放其中的控件。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Microsoft.UI.MyContorls 示例（002）";
            // ClientSize is the inner area without title bar or borders, so the 380-pixel-wide
            // controls starting at x = 20 end at 400 and leave a 20-pixel right margin.
            form.ClientSize = new Size(420, 300);

            myButton button = new myButton();
            button.Text = "按钮";
            button.Location = new Point(20, 20);
            button.Size = new Size(120, 40);
            button.IsDrawPoint = true;
            button.MousePastBackColor = Color.Orange;

            myButton disabled = new myButton();
            disabled.Text = "不可用";
            disabled.Location = new Point(160, 20);
            disabled.Size = new Size(120, 40);
            disabled.ExpiryBackColor = Color.LightGray;
            disabled.ExpiryFontColor = Color.DimGray;
            // The button is already disabled when the form first paints, so it is never shown in
            // its enabled state.
            disabled.Enabled = false;

            myFigures figures = new myFigures();
            figures.Location = new Point(20, 80);
            figures.Precision = 2;
            figures.SetpValue = 0.25;
            figures.Value = 1;

            myLine line = new myLine();
            line.Location = new Point(20, 145);
            line.Size = new Size(380, 6);
            line.pForeColor = Color.DarkGreen;

            myPanel panel = new myPanel();
            panel.Location = new Point(20, 165);
            panel.Size = new Size(380, 115);
            panel.BorderStyle = BorderStyle.FixedSingle;
            // Anchored on all four sides, the panel keeps its distance to every form edge:
            // widening the form from 420 to 460 widens the panel from 380 to 420.
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TextBox text = new TextBox();
            text.Text = "myPanel 中的控件";
            text.Location = new Point(20, 20);
            text.Size = new Size(200, 20);
            // The TextBox goes into the panel's Controls, so its (20, 20) counts from the panel's
            // corner and lands at (40, 185) on the form.
            panel.Controls.Add(text);

            form.Controls.AddRange(new Control[] { button, disabled, figures, line, panel });
            Application.Run(form);
        }
    }
}
