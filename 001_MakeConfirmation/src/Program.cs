using System;
using System.Windows.Forms;

namespace MakeConfirmation
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。The first argument chooses the letter and the method (see MakeLetters).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
