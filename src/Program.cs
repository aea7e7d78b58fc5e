using System;
using System.Windows.Forms;

namespace BurnMac
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Starts the message loop with Main, the form that drives everything.
            Application.Run(new Main());
        }
    }
}
