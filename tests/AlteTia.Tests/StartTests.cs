using System;
using System.IO;
using System.Linq;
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
    /// filled in.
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
    }
}
