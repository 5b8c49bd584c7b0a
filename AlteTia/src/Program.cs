using System;
using System.Windows.Forms;

namespace AlteTia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The window may close inside one of the program's DoEvents loops (the count, the runs,
            // the log loading, the service timer). Mono's DoEvents then takes the quit message, and
            // a later one goes to the destroyed window, so the loop would wait for ever: once the
            // window has closed, the context loses it and ends the loop when it is idle again.
            FrmAlteTia form = new FrmAlteTia();
            ApplicationContext context = new ApplicationContext(form);
            form.FormClosed += delegate
            {
                context.MainForm = null;
                EventHandler end = null;
                end = delegate
                {
                    Application.Idle -= end;
                    context.ExitThread();
                };
                Application.Idle += end;
            };
            Application.Run(context);
        }
    }
}
