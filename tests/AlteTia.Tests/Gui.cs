using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AlteTia.Tests
{
    /// <summary>
    /// Opens forms as the program does and reaches their controls and handlers, as a user's clicks would.
    /// </summary>
    internal static class Gui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Creates and shows the main window. No service manager answers here, so its constructor opens
        /// the service dialog modally; it is closed as soon as it shows, as a user would close it, and
        /// disposed then (a closed modal dialog is only hidden: its status timer would keep ticking).
        /// </summary>
        public static FrmAlteTia OpenMainWindow()
        {
            List<FrmServiceControl> closed = new List<FrmServiceControl>();
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (FrmServiceControl dialog in Application.OpenForms.OfType<FrmServiceControl>().ToList())
                    {
                        closed.Add(dialog);
                        dialog.Close();
                    }
                };
                closer.Start();
                FrmAlteTia form = new FrmAlteTia();
                closer.Stop();
                closed.ForEach(dialog => dialog.Dispose());
                form.Show();
                Application.DoEvents();
                return form;
            }
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Members).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            object result = form.GetType().GetMethods(Members).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(form, args);
            Application.DoEvents();
            return result;
        }
    }
}
