using System;
using System.Windows.Forms;

namespace LOZMX.Launcher
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var form = new MainForm();

            // Under Mono, closing the window while it loads (first run, configure cancelled) is
            // lost to the DoEvents that follows it, so the closed window ends the loop itself
            form.FormClosed += (s, e) => Application.ExitThread();
            Application.Run(form);
        }
    }
}
