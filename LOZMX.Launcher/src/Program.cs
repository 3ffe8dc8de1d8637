using System;
using System.Windows.Forms;

namespace LOZMX.Launcher
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var context = new ApplicationContext(new MainForm());

            // Under Mono, a DoEvents running as the window closes (it loads, or dispatched the closing click)
            // swallows the quit, and a quit sent to a closed main window is lost: quit at idle, with no main form
            context.MainForm.FormClosed += (s, e) => Application.Idle += (o, a) => { context.MainForm = null; Application.ExitThread(); };
            Application.Run(context);
        }
    }
}
