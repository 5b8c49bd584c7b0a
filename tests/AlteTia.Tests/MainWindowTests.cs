/*
 * Drives the main window through its jobs and checks what each leaves on disk and on screen:
 * editing, cancelling, saving settings, deleting, cloning, testing a policy, filtering run logs,
 * exporting and importing the configuration, adding a licence and service control. Each test
 * writes its own files under a per-instance unique name, opens the window and calls handlers by
 * name through Gui, then reads controls and private fields back the same way. Modal dialogs block
 * the calling test, so a Windows Forms timer, which ticks inside the dialog's own message loop,
 * answers them. Dispose closes the window, stops the timer, deletes every file listed in files and
 * prints the collected message-box texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Ionic.Zip;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// The main window's jobs, driven as a user does: the window opens as the program opens it, a
    /// policy the test wrote is chosen in the list, fields are typed and ticked, and the buttons'
    /// and menus' handlers are called. Message boxes, file dialogs and the dialogs the jobs open
    /// are answered by a timer.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, which
        /// happens inside a modal dialog's loop or Application.DoEvents; that is how answers reach
        /// dialogs a handler is still waiting on.
        /// </summary>
        private readonly Timer answerer = new Timer { Interval = 100 };
        /// <summary>
        /// Forms already handled; without it each 100 ms tick would answer the same dialog again
        /// until it closes. Cleared before the import so a form object answered earlier is answered
        /// again if it is shown again.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// One-shot answers keyed by dialog type: an entry is removed when used, so a test that
        /// opens the same dialog twice must register it twice.
        /// </summary>
        private readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Text of every message box seen, printed at Dispose to show what the window reported.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Files deleted at Dispose; File.Delete does not throw for a path already gone, so deleted
        /// policies can stay listed.
        /// </summary>
        private readonly List<string> files = new List<string>();
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own 32-hex-digit suffix and
        /// its policies and logs cannot collide with another run's.
        /// </summary>
        private readonly string name = "Main window test " + Guid.NewGuid().ToString("N");
        /// <summary>The button pressed in message boxes ("Yes", "No" or "OK"; closed without one).</summary>
        private string messageAnswer = "Yes";
        /// <summary>
        /// File name typed into Mono's file dialog; while null, file dialogs are left alone.
        /// </summary>
        private string fileDialogAnswer;
        /// <summary>
        /// Set by the test that opens the window, so Dispose only closes a window that was opened.
        /// </summary>
        private FrmAlteTia form;

        public MainWindowTests()
        {
            answerer.Tick += answer;
            answerer.Start();
        }

        /// <summary>
        /// Runs after every test, also after a failed assertion, so files are removed even when a
        /// test stops early.
        /// </summary>
        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
            answerer.Stop();
            foreach (string file in files)
            {
                File.Delete(file);
            }
            Console.WriteLine(string.Join("\n---\n", messages));
        }

        /// <summary>
        /// Copies OpenForms with ToList before looping, since answering can close forms while the
        /// collection is read.
        /// </summary>
        private void answer(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (answered.Contains(dialog))
                {
                    continue;
                }
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(dialog);
                    // Reads Mono's private message-box text field by reflection; no public member
                    // gives the message.
                    messages.Add((string)dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog));
                    // The answer is matched on button text; if no button has messageAnswer as its
                    // text, the box is closed instead.
                    Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == messageAnswer);
                    // BeginInvoke posts the click so it runs after this tick returns, inside the
                    // dialog's loop rather than in the middle of the OpenForms scan.
                    dialog.BeginInvoke(new Action(() => { if (button != null) button.PerformClick(); else dialog.Close(); }));
                }
                else if (dialog.GetType().Name == "DialogForm" && fileDialogAnswer != null)
                {
                    // Mono's file dialog: the file name is typed and Open/Save pressed.
                    answered.Add(dialog);
                    // The dialog form's owner is the FileDialog itself, whose private combo box
                    // and button are set next.
                    object fileDialog = Gui.Field<object>(dialog, "owner");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fileDialog)).Text = fileDialogAnswer;
                    Button openSave = (Button)typeof(FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fileDialog);
                    dialog.BeginInvoke(new Action(openSave.PerformClick));
                }
                else if (answers.ContainsKey(dialog.GetType()))
                {
                    answered.Add(dialog);
                    // The action is read before its entry is removed, since the removal makes it
                    // one-shot.
                    Action<Form> action = answers[dialog.GetType()];
                    answers.Remove(dialog.GetType());
                    dialog.BeginInvoke(new Action(() => action(dialog)));
                }
            }
        }

        /// <summary>An export policy written through PolicyHandler into the policies folder.</summary>
        private string writePolicy(string policyName)
        {
            // A policy is written through PolicyHandler, not by hand, so the window reads exactly
            // the file format it reads in use.
            PolicyHandler policy = new PolicyHandler();
            policy.PolicyName = policyName;
            policy.Description = "written by the test";
            // An export policy with manual transfer: the fields the edit test later turns into FTP
            // and encryption.
            policy.Direction = DirectionType.export.ToString();
            policy.TransferTyp = TransferType.manual.ToString();
            policy.manual = Path.Combine(Path.GetTempPath(), "export.xml");
            // save must succeed, or later lookups by path would fail far from the cause.
            Assert.True(policy.save());
            // The path comes from getFilePath, so the test keeps the file name PolicyHandler
            // chose.
            files.Add(policy.getFilePath());
            return policy.getFilePath();
        }

        /// <summary>
        /// Makes paths comparable whatever separator they were stored with: "policies\\a.xml"
        /// becomes "policies/a.xml" and then a full path under the working directory.
        /// </summary>
        private static string normal(string path)
        {
            return Path.GetFullPath(path.Replace('\\', '/'));
        }

        private ListViewItem listItem(string path)
        {
            // The third column of the policy list holds the file path; null is returned when no
            // row matches, which the delete and import tests rely on.
            return Gui.Field<ListView>(form, "lvPolicies").Items.Cast<ListViewItem>().FirstOrDefault(i => normal(i.SubItems[2].Text) == normal(path));
        }

        /// <summary>Opens the window and chooses the policy in its list.</summary>
        private void openWith(string path)
        {
            form = Gui.OpenMainWindow();
            // Selecting the row only raises the selection event; DoEvents lets the window's
            // handler load the policy before the check.
            listItem(path).Selected = true;
            Application.DoEvents();
            // Proves the selection loaded this very file into the window's policy field.
            Assert.Equal(normal(path), normal(policy().getFilePath()));
        }

        private PolicyHandler policy()
        {
            return Gui.Field<PolicyHandler>(form, "policy");
        }

        private T field<T>(string control)
        {
            return Gui.Field<T>(form, control);
        }

        private void click(string handler)
        {
            // Handlers get a null sender, so only handlers that ignore their sender can be driven
            // this way.
            Gui.Call(form, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void EditedPolicyIsSaved()
        {
            string path = writePolicy(name);
            openWith(path);
            // Save stays disabled until a field is changed.
            Assert.False(field<ButtonX>("btnHeaderSave").Enabled);

            field<TextBoxX>("txtGeneralDescription").Text = "changed in the window";
            field<CheckBoxX>("chkTransferFTP").Checked = true;
            field<TextBoxX>("txtFTPuri").Text = "ftp://127.0.0.1/export.xml";
            field<CheckBoxX>("chkTransferEncryption").Checked = true;
            field<CheckBoxX>("chkScheduleWeekly").Checked = true;
            field<CheckBoxX>("chkScheduleMonday").Checked = true;
            field<IntegerInput>("iinputWeeklyHour").Value = 5;
            // Lets the change handlers run, which enable Save and switch the detail tabs.
            Application.DoEvents();
            Assert.True(field<ButtonX>("btnHeaderSave").Enabled);
            Assert.True(field<TabItem>("tabItemDetailsFTP").Visible);
            // Ticking FTP as the transfer hides the manual transfer tab shown before.
            Assert.False(field<TabItem>("tabItemDetailsManual").Visible);
            Assert.True(field<TabItem>("tabItemDetailsEncryption").Visible);
            Assert.True(field<TabItem>("tabItemScheduleWeekly").Visible);

            click("btnHeaderSave_Click");
            // A successful save disables the button again.
            Assert.False(field<ButtonX>("btnHeaderSave").Enabled);
            // Read afresh from disk, so the checks see the saved file, not the window's copy.
            PolicyHandler saved = new PolicyHandler(path);
            Assert.Equal("changed in the window", saved.Description);
            Assert.Equal("ftp", saved.TransferTyp);
            Assert.Equal("ftp://127.0.0.1/export.xml", saved.FtpUri);
            Assert.True(saved.Encryption);
            Assert.Equal("weekly", saved.Schedule);
            // The weekly days are stored as day elements; Monday alone gives one element.
            Assert.Equal("<day>Monday</day>", saved.ScheduleWeekly);
            Assert.Equal(5, saved.ScheduleWeeklyHour);
        }

        [Fact]
        public void ChangesAreCancelled()
        {
            string path = writePolicy(name);
            openWith(path);
            // Adding 3 to the stored days guarantees a value the cancel must revert.
            int days = new ConfigHandler().LogfilesDays;
            field<TextBoxX>("txtGeneralDescription").Text = "not to be kept";
            field<IntegerInput>("iinputSettingsLoggingDays").Value = days + 3;
            Application.DoEvents();
            Assert.True(field<ButtonX>("btnHeaderCancel").Enabled);

            click("btnHeaderCancel_Click");
            Assert.Equal("written by the test", field<TextBoxX>("txtGeneralDescription").Text);
            Assert.Equal(days, field<IntegerInput>("iinputSettingsLoggingDays").Value);
            Assert.False(field<ButtonX>("btnHeaderCancel").Enabled);
            // Cancel restores the controls and writes nothing: both files keep their old values.
            Assert.Equal("written by the test", new PolicyHandler(path).Description);
            Assert.Equal(days, new ConfigHandler().LogfilesDays);
        }

        [Fact]
        public void ExchangeChoiceIsCancelled()
        {
            // Read before the save below, so finally restores the values from before the test.
            ConfigHandler before = new ConfigHandler();
            ConfigHandler saved = new ConfigHandler();
            saved.NoExchangeOnlyADPrep = true;
            saved.EWSAutodiscoverManual = false;
            // Saved before the window opens, so the window starts from the ADPrep-only choice.
            saved.save();
            try
            {
                form = Gui.OpenMainWindow();
                click("btnHBOptionsExchange_Click");
                Assert.True(field<CheckBoxX>("rbExchangeOnlyADPrep").Checked);
                field<CheckBoxX>("rbExchangeManualSetting").Checked = true;
                Application.DoEvents();
                click("btnHeaderCancel_Click");
                Assert.True(field<CheckBoxX>("rbExchangeOnlyADPrep").Checked);
                Assert.False(field<CheckBoxX>("rbExchangeManualSetting").Checked);
                // The window's own config object must also keep the old choice, not only the radio
                // buttons.
                Assert.True(Gui.Field<ConfigHandler>(form, "config").NoExchangeOnlyADPrep);
            }
            finally
            {
                // Restores only the two properties changed, on a freshly read config.
                ConfigHandler config = new ConfigHandler();
                config.NoExchangeOnlyADPrep = before.NoExchangeOnlyADPrep;
                config.EWSAutodiscoverManual = before.EWSAutodiscoverManual;
                config.save();
            }
        }

        [Fact]
        public void SettingsAreSavedFromTheFileMenu()
        {
            ConfigHandler before = new ConfigHandler();
            form = Gui.OpenMainWindow();
            try
            {
                click("btnHBOptionsSettings_Click");
                // The settings handler must switch the main tabs to the settings tab.
                Assert.Same(field<TabItem>("tabItemAlteTiaSettings"), field<DevComponents.DotNetBar.TabControl>("tabControlMain").SelectedTab);
                field<ComboBoxEx>("cboSettingsImportMarks").Text = "extensionAttribute15";
                field<ComboBoxEx>("cboSettingsImportSourceDomain").Text = "extensionAttribute14";
                // Negating the stored flag ensures a change whatever it was before.
                field<CheckBoxX>("chkSettingsImportMarksCreated").Checked = !before.MarkCreate;
                field<IntegerInput>("iinputSettingsLoggingDays").Value = before.LogfilesDays + 1;
                Application.DoEvents();
                click("btnHBFileSave_Click");
                ConfigHandler saved = new ConfigHandler();
                Assert.Equal("extensionAttribute15", saved.MarkProperty);
                Assert.Equal("extensionAttribute14", saved.SourceDomainProperty);
                Assert.Equal(!before.MarkCreate, saved.MarkCreate);
                Assert.Equal(before.LogfilesDays + 1, saved.LogfilesDays);
            }
            finally
            {
                ConfigHandler config = new ConfigHandler();
                config.MarkProperty = before.MarkProperty;
                config.SourceDomainProperty = before.SourceDomainProperty;
                config.MarkCreate = before.MarkCreate;
                config.LogfilesDays = before.LogfilesDays;
                config.save();
            }
        }

        [Fact]
        public void PolicyIsDeleted()
        {
            string path = writePolicy(name);
            openWith(path);
            // Yes confirms the delete question.
            messageAnswer = "Yes";
            click("btnBarMainDelete_Click");
            Assert.False(File.Exists(path));
            // After deleting, the window holds no policy and the list has no row for it.
            Assert.Null(policy());
            Assert.Null(listItem(path));
        }

        [Fact]
        public void PolicyIsCloned()
        {
            string path = writePolicy(name);
            openWith(path);
            // Names the clone and presses Clone in the clone dialog; the same action is registered
            // twice below because answers are one-shot.
            Action<Form> cloneAnswer = dialog =>
            {
                ((FrmPolicyClone)dialog).txtGeneralPolicyName.Text = "Clone of " + name;
                Gui.Field<ButtonX>(dialog, "btnClone").PerformClick();
            };
            answers[typeof(FrmPolicyClone)] = cloneAnswer;
            click("btnBarMainClone_Click");
            // After cloning, the window holds the clone, so its path is registered for deletion.
            string clone = policy().getFilePath();
            files.Add(clone);
            Assert.NotEqual(normal(path), normal(clone));
            Assert.Equal("Clone of " + name, new PolicyHandler(clone).PolicyName);
            // The source keeps its name; only the clone got the new one.
            Assert.Equal(name, new PolicyHandler(path).PolicyName);
            Assert.NotNull(listItem(clone));
            // Test and Close on the clone as the clone chose it: the clone's own view
            click("btnBarMainTest_Click");
            click("btnBarMainClose_Click");
            Assert.True(field<ButtonItem>("btnBarMainStatus").Visible);

            // the clone chosen as its node; deleting it shows the export policies, whatever the
            // tree, rebuilt by the clone, has selected
            DevComponents.AdvTree.Node node = field<DevComponents.AdvTree.Node>("nodeExportPolicies").Nodes.Cast<DevComponents.AdvTree.Node>().First(n => normal(n.TagString) == normal(clone));
            field<DevComponents.AdvTree.AdvTree>("advTreeMain").SelectedNode = node;
            // The node is passed as sender, since this handler works from it.
            Gui.Call(form, "eventNodeClick", node, EventArgs.Empty);
            answers[typeof(FrmPolicyClone)] = cloneAnswer;
            click("btnBarMainClone_Click");
            files.Add(policy().getFilePath());
            messageAnswer = "Yes";
            click("btnBarMainDelete_Click");
            // files.Last() is the second clone, added just before the delete.
            Assert.False(File.Exists(files.Last()));
            // After deleting, the export policies node is selected whatever node was selected
            // before.
            Assert.Same(field<DevComponents.AdvTree.Node>("nodeExportPolicies"), field<DevComponents.AdvTree.AdvTree>("advTreeMain").SelectedNode);
        }

        [Fact]
        public void TestListsThePolicysChecksAndCloseReturns()
        {
            string path = writePolicy(name);
            openWith(path);
            click("btnBarMainTest_Click");
            List<ListViewItem> rows = field<ListView>("lvPolicyTest").Items.Cast<ListViewItem>().ToList();
            // The policy written by writePolicy selects no directory objects, so its only
            // Directory check says so.
            Assert.Equal(new[] { "No objects selected" }, rows.Where(r => r.SubItems[1].Text == "Directory").Select(r => r.SubItems[2].Text));
            Assert.False(field<DevComponents.DotNetBar.TabControl>("tabControlMain").Visible);

            // back to the policy's own view, as its node in the tree shows it
            click("btnBarMainClose_Click");
            Assert.False(field<DevComponents.DotNetBar.TabControl>("tabControlMain").Visible);
            Assert.True(field<DevComponents.AdvTree.AdvTree>("advTreeMain").Visible);
            Assert.True(field<ButtonItem>("btnBarMainStatus").Visible);
            // Close returns to the node view: the status button shows and the New button stays
            // hidden.
            Assert.False(field<ButtonItem>("btnBarMainNew").Visible);
        }

        [Fact]
        public void DoubleClickOpensThePolicyAsItsNode()
        {
            string path = writePolicy(name);
            openWith(path);
            click("lvPolicies_DoubleClick");
            Assert.Equal(normal(path), normal(field<DevComponents.AdvTree.AdvTree>("advTreeMain").SelectedNode.TagString));
            Assert.False(field<DevComponents.DotNetBar.TabControl>("tabControlMain").Visible);
            // The details tabs fill the window instead of the main tab control.
            Assert.Equal(DockStyle.Fill, field<DevComponents.DotNetBar.TabControl>("tabControlDetails").Dock);
        }

        /// <summary>Writes a run's log through the Logger as a policy run does.</summary>
        private void writeLog(string operation, int errors)
        {
            // Logging is switched on only while writing, so no other Logger output lands in these
            // logs.
            Logger.logging = true;
            Logger.LoggerInit(name);
            Logger.Log(LogEintragTyp.System, 0, 15383, "PolicyHandler->doAction", "PolicyName: " + name);
            Logger.Log(LogEintragTyp.System, 0, 15406, "PolicyHandler->doAction", "Direction: export");
            // The summary line is the one the status view parses: operation, counts and errors.
            Logger.Log(LogEintragTyp.Summary, 0, 15286, "MainWindowTests", "operation:" + operation + "|analysed:2|add:1|edit:1|delete:0|errors:" + errors);
            Logger.logging = false;
        }

        [Fact]
        public void StatusViewFiltersTheRuns()
        {
            string path = writePolicy(name);
            Directory.CreateDirectory(Logger.logfolder);
            // Logs present before are recorded so only the three written here are deleted at
            // Dispose.
            string[] logsBefore = Directory.GetFiles(Logger.logfolder, "*.txt");
            writeLog("Completed", 0);
            writeLog("Canceled", 0);
            writeLog("Completed", 2);
            files.AddRange(Directory.GetFiles(Logger.logfolder, "*.txt").Except(logsBefore));
            openWith(path);

            click("btnBarMainStatus_Click");
            ListView logs = field<ListView>("lvAlteTiaLoggingMain");
            Assert.Same(field<TabItem>("tabItemAlteTiaStatus"), field<DevComponents.DotNetBar.TabControl>("tabControlMain").SelectedTab);
            // The status view opens filtered to the chosen policy, by its name.
            Assert.Equal(name, field<ComboBoxItem>("cboBarLogPolicy").SelectedItem);
            // Three runs give three rows with image indexes 1, 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, logs.Items.Cast<ListViewItem>().Select(i => i.ImageIndex).OrderBy(i => i));

            // Each filter button removes rows; clicking all three again below brings all three
            // back, so the buttons toggle.
            click("btnBarLogCompleted_Click");
            Assert.Equal(new[] { 1, 3 }, logs.Items.Cast<ListViewItem>().Select(i => i.ImageIndex).OrderBy(i => i));
            click("btnBarLogErrors_Click");
            Assert.Equal(new[] { 3 }, logs.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
            click("btnBarLogCanceled_Click");
            Assert.Empty(logs.Items);
            click("btnBarLogCompleted_Click");
            click("btnBarLogErrors_Click");
            click("btnBarLogCanceled_Click");
            Assert.Equal(3, logs.Items.Count);

            ComboBoxItem date = field<ComboBoxItem>("cboBarLogFilterDate");
            // All logs were written today, so Yesterday shows none.
            date.SelectedItem = date.Items.Cast<object>().First(i => i.ToString() == "Yesterday");
            Application.DoEvents();
            Assert.Empty(logs.Items);
            date.SelectedItem = date.Items.Cast<object>().First(i => i.ToString() == "Today");
            Application.DoEvents();
            Assert.Equal(3, logs.Items.Count);
        }

        [Fact]
        public void ConfigurationIsExportedAndImported()
        {
            string path = writePolicy(name);
            // A second policy whose later edit the import must undo.
            string changed = writePolicy(name + " changed");
            string zip = Path.Combine(Path.GetTempPath(), name + ".zip");
            files.Add(zip);
            form = Gui.OpenMainWindow();

            // Answers the save dialog the export opens.
            fileDialogAnswer = zip;
            click("btnHBActionExportConfig_Click");
            using (ZipFile archive = ZipFile.Read(zip))
            {
                // Policies are stored under a policies folder in the archive.
                Assert.Contains("policies/" + Path.GetFileName(normal(path)), archive.EntryFileNames);
            }

            File.Delete(path);
            PolicyHandler edited = new PolicyHandler(changed);
            edited.Description = "changed after the export";
            Assert.True(edited.save());
            // Reloads the list from disk so the deleted policy's row goes away.
            Gui.Call(form, "getPolicies");
            Assert.Null(listItem(path));
            messageAnswer = "OK";
            // The open dialog is answered with the same zip, since fileDialogAnswer is still set.
            answered.Clear();
            click("btnHBActionImportConfig_Click");
            Assert.True(File.Exists(path));
            Assert.Equal(name, new PolicyHandler(path).PolicyName);
            Assert.NotNull(listItem(path));
            // the files that exist already are replaced by the imported ones
            Assert.Equal("written by the test", new PolicyHandler(changed).Description);
        }

        [Fact]
        public void AboutAddsALicenseFromALinuxPath()
        {
            // The text is no valid licence, so the configuration must not take it.
            string license = Path.Combine(Path.GetTempPath(), name + ".lic");
            File.WriteAllText(license, "not a licence");
            files.Add(license);
            // The copy lands in the configuration folder under the source's file name.
            string copy = Path.Combine(normal(PolicyHandler.configfolder), name + ".lic");
            files.Add(copy);
            fileDialogAnswer = license;
            messageAnswer = "OK";
            // Runs the add-licence handler inside the About dialog, then closes it so the main
            // handler returns.
            answers[typeof(FrmAbout)] = dialog =>
            {
                Gui.Call(dialog, "btnAddLicense_Click", null, EventArgs.Empty);
                dialog.Close();
            };
            form = Gui.OpenMainWindow();
            click("btnHBHelpAbout_Click");
            // the copy is made; the stand-in licence reader refuses it, so the configuration keeps its licence
            Assert.True(File.Exists(copy));
            // An unset licence file reads as empty rather than null.
            Assert.DoesNotContain(name, new ConfigHandler().LicenseFile ?? "");
        }

        [Fact]
        public void ServiceControlReportsThatNoServiceIsInstalled()
        {
            using (FrmServiceControl dialog = new FrmServiceControl())
            {
                // Shown without ShowDialog, so the test goes on and calls the handlers itself.
                dialog.Show();
                // A tick first reads the service status before Start is pressed.
                Gui.Call(dialog, "timer1_Tick", null, EventArgs.Empty);
                Gui.Call(dialog, "btnServiceControlStart_Click", null, EventArgs.Empty);
                // Where no such service is installed, Start only reports it.
                Assert.Equal("AlteTiaService is not installed.", Gui.Field<LabelX>(dialog, "lblServiceStatus").Text);
                dialog.Close();
            }
        }
    }
}
