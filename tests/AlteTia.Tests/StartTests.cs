using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// The start as Program makes it: the main window opens (after the service dialog, which is
    /// closed) with the policy files of the policies folder listed, the settings and the footer
    /// filled in; the program ends when its window closes.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void MainWindowListsThePoliciesAndFillsSettingsAndFooter()
        {
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            PolicyHandler export = new PolicyHandler();
            export.PolicyName = "Start export " + suffix;
            export.Description = "Contacts for the partner";
            export.Direction = DirectionType.export.ToString();
            export.TransferTyp = TransferType.manual.ToString();
            Assert.True(export.save());
            PolicyHandler import = new PolicyHandler();
            import.PolicyName = "Start import " + suffix;
            import.Description = "Contacts from the partner";
            import.Direction = DirectionType.importEO.ToString();
            import.TransferTyp = TransferType.ftp.ToString();
            Assert.True(import.save());
            FrmAlteTia form = null;
            try
            {
                form = Gui.OpenMainWindow();

                // the policy list: name, description and direction (its group), with the file behind each row
                ListViewEx list = Gui.Field<ListViewEx>(form, "lvPolicies");
                ListViewItem exportRow = list.Items.Cast<ListViewItem>().Single(item => item.Text == export.PolicyName);
                Assert.Equal("Contacts for the partner", exportRow.SubItems[1].Text);
                Assert.Equal("Export Policies", exportRow.Group.Header);
                Assert.Equal(Path.GetFullPath(export.getFilePath()), Path.GetFullPath(exportRow.SubItems[2].Text));
                ListViewItem importRow = list.Items.Cast<ListViewItem>().Single(item => item.Text == import.PolicyName);
                Assert.Equal("Contacts from the partner", importRow.SubItems[1].Text);
                Assert.Equal("Import Policies", importRow.Group.Header);
                Assert.Equal(Path.GetFullPath(import.getFilePath()), Path.GetFullPath(importRow.SubItems[2].Text));
                Assert.Same(Gui.Field<TabItem>(form, "tabItemAlteTiaPolicies"), Gui.Field<DevComponents.DotNetBar.TabControl>(form, "tabControlMain").SelectedTab);
                Assert.True(list.Visible);

                // the tree has a node for each under its direction
                Assert.Contains(Gui.Field<DevComponents.AdvTree.Node>(form, "nodeExportPolicies").Nodes.Cast<DevComponents.AdvTree.Node>(), node => node.Text == export.PolicyName);
                Assert.Contains(Gui.Field<DevComponents.AdvTree.Node>(form, "nodeImportPolicies").Nodes.Cast<DevComponents.AdvTree.Node>(), node => node.Text == import.PolicyName);

                // the settings come from the configuration
                ConfigHandler config = new ConfigHandler();
                Assert.Equal(config.SourceDomainProperty, Gui.Field<ComboBoxEx>(form, "cboSettingsImportSourceDomain").Text);
                Assert.Equal(config.MarkProperty, Gui.Field<ComboBoxEx>(form, "cboSettingsImportMarks").Text);
                Assert.Equal(config.ExchangeOnlineProperty, Gui.Field<ComboBoxEx>(form, "cboSettingsExchangeOnline").Text);
                Assert.False(string.IsNullOrEmpty(config.SourceDomainProperty));
                Assert.Equal(config.LogfileDirectory, Gui.Field<TextBoxX>(form, "txtSettingsLogfileDirectory").Text);
                Assert.Equal(config.LogfilesDays, Gui.Field<DevComponents.Editors.IntegerInput>(form, "iinputSettingsLoggingDays").Value);

                // the footer: who runs it, no service here (the service timer's first tick, 500 ms), and the trial notice
                LabelItem service = Gui.Field<LabelItem>(form, "lblFooterService");
                for (int i = 0; i < 100 && service.Text != "No service installed."; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                Assert.Equal(Environment.UserName, Gui.Field<LabelItem>(form, "lblFooterCurrentUser").Text);
                Assert.Equal("No service installed.", service.Text);
                Assert.True(Gui.Field<LabelItem>(form, "lblFooterTrial").Visible);
                Assert.False(string.IsNullOrEmpty(Gui.Field<LabelItem>(form, "lblFooterTrial").Text));
            }
            finally
            {
                form?.Close();
                form?.Dispose();
                File.Delete(export.getFilePath());
                File.Delete(import.getFilePath());
            }
        }

        /// <summary>
        /// Program's message loop ends when FILE › Close is clicked while one of the program's
        /// DoEvents loops pumps messages (the log loading, the count, the runs). Program runs on a
        /// thread and in a domain of its own, as the only window thread there is, as in the program;
        /// a loop that waits for ever leaves that thread running.
        /// </summary>
        [Fact]
        public void ProgramEndsWhenTheWindowClosesInsideADoEventsLoop()
        {
            bool ended = false;
            Thread program = new Thread(() =>
            {
                AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
                ended = ((ProgramRun)domain.CreateInstanceAndUnwrap(typeof(ProgramRun).Assembly.FullName, typeof(ProgramRun).FullName)).Run();
            });
            program.IsBackground = true;
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Assert.True(program.Join(TimeSpan.FromMinutes(1)));
            Assert.True(ended);
        }

        private class ProgramRun : MarshalByRefObject
        {
            /// <summary>Runs Program.Main, closes the service dialog and clicks FILE › Close inside a DoEvents loop.</summary>
            public bool Run()
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (FrmServiceControl dialog in Application.OpenForms.OfType<FrmServiceControl>().ToList())
                    {
                        dialog.Close();
                        dialog.Dispose();
                    }
                    FrmAlteTia form = Application.OpenForms.OfType<FrmAlteTia>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    closer.Stop();
                    System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 100 };
                    click.Tick += (s2, e2) =>
                    {
                        click.Stop();
                        Gui.Call(form, "btnHBFileClose_Click", form, EventArgs.Empty);
                    };
                    click.Start();
                    for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(20))
                    {
                        Application.DoEvents();
                    }
                };
                closer.Start();
                typeof(FrmAlteTia).Assembly.GetType("AlteTia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                return true;
            }
        }
    }
}
