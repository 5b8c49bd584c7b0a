/*
 * Runs the policy wizard from end to end inside the test process and checks the policy file it
 * saves. Each test opens the wizard form, ticks and types into its private controls, presses Next
 * and Finish, and then loads the saved file again through PolicyHandler. Dialogs opened with
 * ShowDialog block the calling code, so a Windows Forms timer answers them. Its Tick still runs on
 * the UI thread while a modal loop pumps messages, and it answers each new form once. Message
 * boxes are recorded and then pressed or closed, file dialogs get a queued path, and other forms
 * run a one-shot action registered by type, which must be registered before the call that opens
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTia.UserControls;
using AlteTiaLibrary;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// Policies created through the wizard's pages as a user does: the wizard is opened as the main
    /// window opens it, choices are ticked and typed, the stand-in Wizard's Next and Finish buttons
    /// move on, and the dialogs that open on the way (message boxes, file dialogs, settings) are
    /// answered by a timer. The Exchange Online kinds test their credentials on the PowerShell
    /// stand-in (set up as in ExchangeOnlineTests), with a service table of their own in which the
    /// set-up enters WinRM stopped and without Basic authentication.
    /// </summary>
    public class WizardTests : IDisposable
    {
        /// <summary>
        /// Reaches the private fields of the framework's message box and file dialog forms, which
        /// the answerer reads and fills.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// The account typed on the credentials page; the constructor writes the same pair into the
        /// mail folder's users file, so the mailbox logon in the connection test accepts it.
        /// </summary>
        private const string EOUser = "admin@contoso.onmicrosoft.com";
        private const string EOPassword = "Contoso-Example-1";
        /// <summary>
        /// A fresh temp folder per test instance; it holds keys, data files and the service and
        /// mail tables, and Dispose deletes it recursively.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// Policy files written through finish. Their paths come from PolicyHandler rather than
        /// from folder, so Dispose deletes them one by one.
        /// </summary>
        private readonly List<string> files = new List<string>();
        /// <summary>
        /// Ticks every 100 ms on the UI thread, including inside the message loop of a modal
        /// dialog, so dialogs the test has just opened get answered.
        /// </summary>
        private readonly Timer answerer = new Timer { Interval = 100 };
        /// <summary>
        /// A form stays in Application.OpenForms until it has actually closed, so without this set
        /// a later tick would answer it again and dequeue another button or run another action.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>How the next dialog of a type is answered; message boxes are read and closed.</summary>
        private readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// The text of every message box seen, in order of appearance; the tests read
        /// messages.Last() right after a call that reports a result.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>The buttons pressed in the next message boxes; the others are closed.</summary>
        private readonly Queue<string> messageButtons = new Queue<string>();
        /// <summary>
        /// Exceptions thrown inside answer actions, mostly failed assertions. They run from
        /// BeginInvoke and cannot reach the test method, so Dispose asserts the list is empty.
        /// </summary>
        private readonly List<Exception> failures = new List<Exception>();
        /// <summary>
        /// The path typed into every file dialog; null leaves file dialogs unanswered. It is never
        /// cleared, so later dialogs in the same test get the same path.
        /// </summary>
        private string fileDialogAnswer;
        /// <summary>
        /// The variables' values before the test; Dispose puts them back, and null removes a
        /// variable that was not set before.
        /// </summary>
        private readonly string eoRootBefore = Environment.GetEnvironmentVariable("ALTETIA_EO_ROOT");
        private readonly string servicesRootBefore = Environment.GetEnvironmentVariable("ALTETIA_SERVICES_ROOT");
        private readonly string mailRootBefore = Environment.GetEnvironmentVariable("ALTETIA_MAIL_ROOT");

        public WizardTests()
        {
            // CodeBase is a file URI; LocalPath turns it into a path, and its folder holds the
            // set-up script and the example files.
            string output = Path.GetDirectoryName(new Uri(typeof(WizardTests).Assembly.CodeBase).LocalPath);
            folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Set before the script starts, because Process.Start passes the current environment
            // on to the child, so the script writes its service table under folder.
            Environment.SetEnvironmentVariable("ALTETIA_SERVICES_ROOT", Path.Combine(folder, "services"));
            // The path is quoted so a temp or output folder with spaces reaches sh as one
            // argument.
            Process setUp = Process.Start("sh", "\"" + Path.Combine(output, "setup-eo-standin.sh") + "\"");
            setUp.WaitForExit();
            // A failed set-up stops the test in the constructor, before any wizard opens.
            Assert.Equal(0, setUp.ExitCode);
            // The example files are copied into folder, which then becomes the EO root, so each
            // test works on its own copies.
            foreach (string file in Directory.GetFiles(Path.Combine(output, "example-eo")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", folder);
            // the connection test logs on to the account's mailbox as well (the e-mail stand-in)
            string mail = Directory.CreateDirectory(Path.Combine(folder, "mail")).FullName;
            // One line holding the user and the password separated by a space.
            File.WriteAllText(Path.Combine(mail, "users"), EOUser + " " + EOPassword);
            Environment.SetEnvironmentVariable("ALTETIA_MAIL_ROOT", mail);
            // Started last, once the environment is fully prepared, so no answer runs against a
            // half-built state.
            answerer.Tick += answer;
            answerer.Start();
        }

        public void Dispose()
        {
            // Stopped first, so no tick touches forms or the folder while they are being torn
            // down.
            answerer.Stop();
            foreach (string file in files)
            {
                File.Delete(file);
            }
            // Recursive delete removes the service, mail and key files in one call.
            Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", eoRootBefore);
            Environment.SetEnvironmentVariable("ALTETIA_SERVICES_ROOT", servicesRootBefore);
            Environment.SetEnvironmentVariable("ALTETIA_MAIL_ROOT", mailRootBefore);
            // Asserted only after the environment is restored, so a failure here still leaves the
            // variables as they were.
            Assert.Empty(failures);
        }

        /// <summary>
        /// Handles every open form it has not seen yet. The list is copied with ToList, so forms
        /// opening or closing while the loop runs do not change the sequence it walks.
        /// </summary>
        private void answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (answered.Contains(form))
                {
                    continue;
                }
                // Matched by type name because the message box form type is not public; its text
                // is read from the private msgbox_text field.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(form);
                    messages.Add((string)form.GetType().GetField("msgbox_text", Members).GetValue(form));
                    if (messageButtons.Count > 0)
                    {
                        string text = messageButtons.Dequeue();
                        // Mnemonic ampersands are removed before comparing, so a button labelled
                        // "&Yes" matches a queued "Yes".
                        Button button = form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text);
                        // Queued with BeginInvoke, so the click runs after this tick handler
                        // returns and not nested inside it.
                        form.BeginInvoke(new Action(button.PerformClick));
                    }
                    else
                    {
                        // With no queued button left, the box is closed without pressing any of
                        // its buttons.
                        form.BeginInvoke(new Action(form.Close));
                    }
                }
                else if (form.GetType().Name == "DialogForm" && fileDialogAnswer != null)
                {
                    // Mono's file dialog: the file name is typed and Open/Save pressed.
                    answered.Add(form);
                    // The owner field holds the FileDialog behind the form. Its combo box and
                    // Open/Save button are declared on FileDialog, so they are read through
                    // typeof(FileDialog) and not through the concrete dialog type.
                    object dialog = form.GetType().GetField("owner", Members).GetValue(form);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(dialog)).Text = fileDialogAnswer;
                    Button openSave = (Button)typeof(FileDialog).GetField("openSaveButton", Members).GetValue(dialog);
                    form.BeginInvoke(new Action(openSave.PerformClick));
                }
                else if (answers.ContainsKey(form.GetType()))
                {
                    answered.Add(form);
                    // One-shot: the action is removed before it runs, so a later form of the same
                    // type is not answered with it. An action may register the answer for a dialog
                    // it opens itself.
                    Action<Form> action = answers[form.GetType()];
                    answers.Remove(form.GetType());
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // Runs on the UI thread after this tick; a nested dialog the action
                            // opens is answered by later ticks while that dialog's modal loop
                            // runs.
                            action(form);
                        }
                        catch (Exception ex)
                        {
                            // The failure is recorded and the form closed, so the modal call in
                            // the test returns instead of waiting forever.
                            failures.Add(ex);
                            form.Close();
                        }
                    }));
                }
            }
        }

        /// <summary>Opens the wizard as FrmAlteTia.btnBarMainNew_Click does for the main window's view.</summary>
        private static FrmWizard open(string policydirection)
        {
            // "all" uses the constructor without a direction; every other value is passed to the
            // wizard as its direction.
            FrmWizard wizard = policydirection == "all" ? new FrmWizard(false, false, "", "") : new FrmWizard(policydirection, false, false, "", "");
            // Show, not ShowDialog, keeps control with the test; DoEvents lets the load handlers
            // and the first page layout run.
            wizard.Show();
            Application.DoEvents();
            return wizard;
        }

        private static T field<T>(object control, string name)
        {
            return Gui.Field<T>(control, name);
        }

        private static Wizard wizardControl(FrmWizard wizard)
        {
            return field<Wizard>(wizard, "wizardNewPolicy");
        }

        /// <summary>Presses the stand-in Wizard's Next button; the page it shows afterwards.</summary>
        private static WizardPage next(FrmWizard wizard)
        {
            // Asserted enabled because a disabled button ignores PerformClick, which would look
            // like a page refusing to move on.
            Button button = wizardControl(wizard).Controls.OfType<Button>().First(b => b.Text == "Next >");
            Assert.True(button.Enabled);
            button.PerformClick();
            Application.DoEvents();
            // Callers compare the result with Assert.Same, so a page that keeps the wizard in
            // place shows up as the same page.
            return wizardControl(wizard).SelectedPage;
        }

        private static void tick(object form, string name)
        {
            // Setting Checked raises the box's change handlers, and DoEvents then runs any work
            // they posted.
            field<CheckBoxX>(form, name).Checked = true;
            Application.DoEvents();
        }

        private static void type(object form, string name, string text)
        {
            field<TextBoxX>(form, name).Text = text;
            Application.DoEvents();
        }

        private static T userControl<T>(FrmWizard wizard, string page, string name) where T : Control
        {
            // The page's Controls collection is indexed by control name.
            return (T)field<WizardPage>(wizard, page).Controls[name];
        }

        /// <summary>Sync mode page: the kind of policy; EO kinds then pass the credentials page, allowing
        /// WinRM's Basic authentication when the check asks.</summary>
        private void chooseKind(FrmWizard wizard, string checkBox, bool exchangeOnline, bool wrongPasswordFirst = false)
        {
            // Precondition: the wizard must still be on the sync mode page.
            Assert.Same(field<WizardPage>(wizard, "wpSynchronisationMode"), wizardControl(wizard).SelectedPage);
            tick(wizard, checkBox);
            if (exchangeOnline)
            {
                Assert.Same(field<WizardPage>(wizard, "wpCredentials"), next(wizard));
                UcEOCredentials credentials = userControl<UcEOCredentials>(wizard, "wpCredentials", "ucEOCredentials");
                type(credentials, "txtEOUserID", EOUser);
                // One Yes serves the whole passage, even when a wrong password comes first; any
                // other message box is just closed, and Assert.Empty below proves the Yes was
                // used.
                messageButtons.Enqueue("Yes");
                if (wrongPasswordFirst)
                {
                    // a wrong password keeps the wizard on the credentials page
                    type(credentials, "txtEOPassword", "wrong");
                    Assert.Same(field<WizardPage>(wizard, "wpCredentials"), next(wizard));
                }
                type(credentials, "txtEOPassword", EOPassword);
                // With the right password, Next passes the credentials page and lands on the data
                // transfer page.
                Assert.Same(field<WizardPage>(wizard, "wpDataTransferMode"), next(wizard));
                Assert.Empty(messageButtons);
                // Basic is allowed now, and the check stops the WinRM service it started
                Assert.Contains("Basic = true", File.ReadAllLines(Path.Combine(folder, "services", "winrm.client.auth")));
                Assert.Equal("Stopped", File.ReadAllText(Path.Combine(folder, "services", "winrm.service")).Trim());
                // Returns here, because the EO path has already moved on from the sync mode page.
                return;
            }
            // Other kinds go straight from the sync mode page to the data transfer page.
            Assert.Same(field<WizardPage>(wizard, "wpDataTransferMode"), next(wizard));
        }

        /// <summary>From the schedule page on: general and finish pages; the saved policy loaded back.</summary>
        private PolicyHandler finish(FrmWizard wizard, string name)
        {
            // Called while the wizard shows the schedule page; Next leads to the general page.
            Assert.Same(field<WizardPage>(wizard, "wpGeneral"), next(wizard));
            type(wizard, "txtGeneralPolicyName", name);
            type(wizard, "txtGeneralDescription", "made by the wizard");
            tick(wizard, "chkGeneralEnabled");
            Assert.Same(field<WizardPage>(wizard, "wpFinish"), next(wizard));
            // Read before Finish, because the wizard is disposed right after.
            PolicyHandler policy = field<PolicyHandler>(wizard, "policy");
            wizardControl(wizard).Controls.OfType<Button>().First(b => b.Text == "Finish").PerformClick();
            Application.DoEvents();
            // Finish hides the wizard; disposing it is left to this method.
            Assert.False(wizard.Visible);
            wizard.Dispose();
            // The path comes from the handler, and adding it to files lets Dispose delete it.
            string file = policy.getFilePath();
            Assert.True(File.Exists(file));
            files.Add(file);
            // Loaded again from disk, so the checks cover what was written and not the wizard's
            // object in memory.
            PolicyHandler loaded = new PolicyHandler(file);
            Assert.Equal(name, loaded.PolicyName);
            Assert.Equal("made by the wizard", loaded.Description);
            Assert.True(loaded.Enabled);
            return loaded;
        }

        private static string newName()
        {
            // Format "N" gives 32 hex digits without hyphens, so names and policy files from
            // different runs do not collide.
            return "Wizard test " + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void ADExportWithManualFileSymmetricKeyAndWeeklySchedule()
        {
            string name = newName();
            string dataFile = Path.Combine(folder, "export.xml");
            string keyFile = Path.Combine(folder, "partner.key.xml");
            FrmWizard wizard = open("export");
            // no domain here: the wizard offers only the EO export, the AD kind is ticked all the same
            Assert.False(field<CheckBoxX>(wizard, "chkSyncModeImportEO").Enabled);
            // Not an EO kind, so no credentials page comes up.
            chooseKind(wizard, "chkSyncModeExport", false);

            tick(wizard, "chkTransferManual");
            tick(wizard, "chkTransferEncryption");
            Assert.Same(field<WizardPage>(wizard, "wpManual"), next(wizard));
            type(wizard, "txtDataFile", dataFile);
            tick(wizard, "chkCompressManual");
            // Ticking compression changes the data file's extension in the same folder: export.xml
            // becomes export.zip.
            Assert.Equal(Path.Combine(folder, "export.zip"), field<TextBoxX>(wizard, "txtDataFile").Text);

            Assert.Same(field<WizardPage>(wizard, "wpEncryption"), next(wizard));
            // The key buttons stay disabled until a key kind is ticked.
            Assert.False(field<ButtonX>(wizard, "btnEncryptionKeyGenerate").Enabled);
            tick(wizard, "chkEncryptionSymmetric");
            Assert.True(field<ButtonX>(wizard, "btnEncryptionKeyGenerate").Enabled && field<ButtonX>(wizard, "btnEncryptionKeyOpen").Enabled);
            fileDialogAnswer = keyFile;
            // The generate handler opens a file dialog, which the answerer fills with keyFile, and
            // the key is then written there.
            Gui.Call(wizard, "btnEncryptionKeyGenerate_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(keyFile));

            Assert.Same(field<WizardPage>(wizard, "wpDirectoryExport"), next(wizard));
            UcDirectoryExportAD export = userControl<UcDirectoryExportAD>(wizard, "wpDirectoryExport", "ucDirectoryExportAD");
            // no Active Directory here: the tree opens empty and hands back nothing
            answers[typeof(FrmADTree)] = form =>
            {
                Assert.Equal(0, field<DevComponents.AdvTree.AdvTree>(form, "advTreeAD").Nodes.Count);
                Gui.Call(form, "btnOK_Click", null, EventArgs.Empty);
            };
            Gui.Call(export, "btnADChooseExport_Click", null, EventArgs.Empty);
            // The action removed itself, which shows the tree dialog opened and was answered.
            Assert.False(answers.ContainsKey(typeof(FrmADTree)));
            Assert.Equal(0, field<ListView>(export, "lvADObjects").Items.Count);
            answers[typeof(FrmADExportSettings)] = form =>
            {
                FrmADExportSettings settings = (FrmADExportSettings)form;
                // The limit starts at -1; the 7 set here reaches the policy as
                // TransferLimitErrors.
                Assert.Equal(-1, settings.intADExportLimitedErrors);
                settings.bADExportSyncPicture = true;
                settings.intADExportLimitedErrors = 7;
                Gui.Call(settings, "btnApply_Click", null, EventArgs.Empty);
            };
            Gui.Call(export, "btnADSettingsExport_Click", null, EventArgs.Empty);
            answers[typeof(FrmEOPropertiesExport)] = form =>
            {
                ListView list = field<ListView>(form, "lvProperties");
                // The list offers every AD property.
                Assert.Equal(ADProperties.allProperties.Length, list.Items.Count);
                foreach (ListViewItem item in list.Items)
                {
                    // Only mail and displayName stay ticked; they are saved in list order with a
                    // trailing semicolon each, giving "mail;displayName;".
                    item.Checked = item.Text == "mail" || item.Text == "displayName";
                }
                Gui.Call(form, "btnOK_Click", null, EventArgs.Empty);
            };
            Gui.Call(export, "btnADPropertiesExport_Click", null, EventArgs.Empty);

            Assert.Same(field<WizardPage>(wizard, "wpLogs"), next(wizard));
            Assert.Same(field<WizardPage>(wizard, "wpScheduleService"), next(wizard));
            tick(wizard, "chkScheduleWeekly");
            // Ticking weekly shows the weekly tab and hides the monthly one.
            Assert.True(field<TabItem>(wizard, "tabItemScheduleWeekly").Visible);
            Assert.False(field<TabItem>(wizard, "tabItemScheduleMonthly").Visible);
            tick(wizard, "chkScheduleMonday");
            tick(wizard, "chkScheduleFriday");
            field<DevComponents.Editors.IntegerInput>(wizard, "iinputWeeklyHour").Value = 6;
            field<DevComponents.Editors.IntegerInput>(wizard, "iinputWeeklyMinutes").Value = 30;

            PolicyHandler policy = finish(wizard, name);
            Assert.Equal(DirectionType.export, policy.getDirection());
            Assert.Equal("manual", policy.TransferTyp);
            Assert.Equal(Path.Combine(folder, "export.zip"), policy.manual);
            Assert.True(policy.Compress);
            Assert.True(policy.Encryption);
            Assert.Equal("symmetric", policy.EncryptionKey);
            Assert.True(policy.SyncPicture);
            Assert.Equal(7, policy.TransferLimitErrors);
            Assert.Equal("mail;displayName;", policy.adPropertiesExport);
            Assert.Equal("weekly", policy.Schedule);
            Assert.Equal(6, policy.ScheduleWeeklyHour);
            Assert.Equal(30, policy.ScheduleWeeklyMinutes);
            // Monday and Friday are ticked at 06:30: the first DateTime is a Friday at 06:30 and
            // matches, while the Thursday before it at the same time does not.
            Assert.True(policy.ScheduleIsTime(new DateTime(2024, 1, 5, 6, 30, 0)));
            Assert.False(policy.ScheduleIsTime(new DateTime(2024, 1, 4, 6, 30, 0)));
        }
        [Fact]
        public void ADImportWithShareAsymmetricKeyMonthlyScheduleAndSettings()
        {
            string name = newName();
            string keyFile = Path.Combine(folder, "public.key.xml");
            FrmWizard wizard = open("import");
            chooseKind(wizard, "chkSyncModeImport", false);

            tick(wizard, "chkTransferShare");
            tick(wizard, "chkTransferEncryption");
            Assert.Same(field<WizardPage>(wizard, "wpNetworkShare"), next(wizard));
            // A UNC path to the data file on the share.
            type(wizard, "txtSharePath", @"\\files\exchange\gal.xml");
            type(wizard, "txtShareDomain", "CORP");
            type(wizard, "txtShareUsername", "sync");
            type(wizard, "txtSharePassword", "Share-Secret-1");
            // no logon to a share under Mono: the test reports the failure
            Gui.Call(wizard, "btnTestNetworkShare_Click", null, EventArgs.Empty);
            // The answerer recorded the box's text before closing it, so the last message is the
            // test's report.
            Assert.StartsWith("Network share test failed", messages.Last());

            Assert.Same(field<WizardPage>(wizard, "wpEncryption"), next(wizard));
            tick(wizard, "chkEncryptionAsymmetric");
            // the import side generates the pair and hands out the public key
            Assert.True(field<ButtonX>(wizard, "btnEncryptionKeyGenerate").Enabled);
            // With asymmetric keys on the import side, only generating is offered, not opening an
            // existing key.
            Assert.False(field<ButtonX>(wizard, "btnEncryptionKeyOpen").Enabled);
            fileDialogAnswer = keyFile;
            Gui.Call(wizard, "btnEncryptionKeyGenerate_Click", null, EventArgs.Empty);
            Assert.Contains("<RSAKeyValue>", File.ReadAllText(keyFile));
            // RSA key XML holds the private exponent in a D element; since it is absent, the
            // written file holds only the public key.
            Assert.DoesNotContain("<D>", File.ReadAllText(keyFile));

            Assert.Same(field<WizardPage>(wizard, "wpDirectoryImport"), next(wizard));
            UcDirectoryImportAD import = userControl<UcDirectoryImportAD>(wizard, "wpDirectoryImport", "ucDirectoryImportAD");
            answers[typeof(FrmADImportSettings)] = form =>
            {
                FrmADImportSettings settings = (FrmADImportSettings)form;
                settings.bADImportSyncManager = true;
                settings.bADImportX500Adresses = true;
                // These two flags are saved as SyncManager and ImportX500Adresses.
                Gui.Call(settings, "btnApply_Click", null, EventArgs.Empty);
            };
            Gui.Call(import, "btnADSettingsImport_Click", null, EventArgs.Empty);
            answers[typeof(FrmImportProperties)] = form =>
            {
                // The first rule sets company to find "^Contoso$" and replace it.
                field<ComboBoxEx>(form, "cboProperty").Text = "company";
                tick(form, "chkFindReplace");
                type(form, "txtPrefixFind", "^Contoso$");
                type(form, "txtSuffixReplace", "Contoso");
                Gui.Call(form, "btnAdd_Click", null, EventArgs.Empty);
                // an edited rule replaces its row
                field<ListView>(form, "lvProperties").Items[0].Selected = true;
                Gui.Call(form, "btnBarMainEdit_Click", null, EventArgs.Empty);
                type(form, "txtSuffixReplace", "Contoso Ltd");
                Gui.Call(form, "btnAdd_Click", null, EventArgs.Empty);
                // A single rule in the saved policy shows that the edit replaced the row and did
                // not add a second one.
                Gui.Call(form, "btnApply_Click", null, EventArgs.Empty);
            };
            Gui.Call(import, "btnADPropertiesImport_Click", null, EventArgs.Empty);

            Assert.Same(field<WizardPage>(wizard, "wpLogs"), next(wizard));
            Assert.Same(field<WizardPage>(wizard, "wpScheduleService"), next(wizard));
            tick(wizard, "chkScheduleMonthly");
            Assert.True(field<TabItem>(wizard, "tabItemScheduleMonthly").Visible);
            Assert.False(field<TabItem>(wizard, "tabItemScheduleWeekly").Visible);
            tick(wizard, "chkSchedule1");
            tick(wizard, "chkSchedule15");
            tick(wizard, "chkSchedule16");
            // the start hour wraps below 0 to 23
            field<DevComponents.Editors.IntegerInput>(wizard, "iinputMonthlyHour").Value = -1;
            field<DevComponents.Editors.IntegerInput>(wizard, "iinputMonthlyMinutes").Value = 5;
            // hourly until 01:05, past midnight
            field<DevComponents.Editors.IntegerInput>(wizard, "iinputMonthlyHourEndTime").Value = 1;
            field<DevComponents.Editors.IntegerInput>(wizard, "iinputMonthlyMinutesEndTime").Value = 5;
            // Runs are repeated from the start time up to the end time set above.
            field<ComboBoxEx>(wizard, "cboMultitimesMonthly").SelectedIndex = 4;

            PolicyHandler policy = finish(wizard, name);
            Assert.Equal(DirectionType.import, policy.getDirection());
            Assert.Equal("networkshare", policy.TransferTyp);
            Assert.Equal(@"\\files\exchange\gal.xml", policy.NetworkSharePath);
            Assert.Equal("CORP", policy.NetworkShareDomain);
            Assert.Equal("sync", policy.NetworkShareUsername);
            Assert.Equal("Share-Secret-1", policy.NetworkSharePassword);
            Assert.True(policy.Encryption);
            Assert.Equal("asymmetric", policy.EncryptionKey);
            Assert.True(policy.SyncManager && policy.ImportX500Adresses);
            PolicyHandler.ADPropertyImport rule = Assert.Single(policy.adPropertiesImport);
            Assert.Equal("company", rule.property);
            Assert.Equal("Replace", rule.action);
            Assert.Equal("^Contoso$", rule.find);
            Assert.Equal("Contoso Ltd", rule.replace);
            Assert.Equal("monthly", policy.Schedule);
            Assert.Equal(23, policy.ScheduleMonthlyHour);
            Assert.Equal(5, policy.ScheduleMonthlyMinutes);
            // Days 1, 15 and 16 are ticked at 23:05: day 15 at 23:05 matches, while day 14 is not
            // ticked. After midnight, 00:05 on day 2 belongs to day 1 and matches, 00:05 on day 15
            // belongs to the unticked day 14 and does not, and 01:05 on day 16 belongs to day 15
            // and matches.
            Assert.True(policy.ScheduleIsTime(new DateTime(2024, 3, 15, 23, 5, 0)));
            Assert.False(policy.ScheduleIsTime(new DateTime(2024, 3, 14, 23, 5, 0)));
            // the slots after midnight belong to the next day
            Assert.True(policy.ScheduleIsTime(new DateTime(2024, 3, 2, 0, 5, 0)));
            Assert.False(policy.ScheduleIsTime(new DateTime(2024, 3, 15, 0, 5, 0)));
            Assert.True(policy.ScheduleIsTime(new DateTime(2024, 3, 16, 1, 5, 0)));
        }

        [Fact]
        public void EOImportWithFtpOpenedKeyAndImportRules()
        {
            string name = newName();
            string keyFile = Path.Combine(folder, "shared.key.xml");
            // The key is written before the wizard opens, so this test opens an existing key and
            // does not generate one.
            Assert.True(new PolicyHandler().generateKey(keyFile, Key.symmetric));
            FrmWizard wizard = open("import");
            // The import direction offers the EO import kind but not the EO export kind.
            Assert.True(field<CheckBoxX>(wizard, "chkSyncModeImportEO").Enabled);
            Assert.False(field<CheckBoxX>(wizard, "chkSyncModeExportEO").Enabled);
            // A wrong password comes first, so the credentials page must refuse it once before the
            // right one is typed.
            chooseKind(wizard, "chkSyncModeImportEO", true, true);

            tick(wizard, "chkTransferFTP");
            tick(wizard, "chkTransferEncryption");
            Assert.Same(field<WizardPage>(wizard, "wpFTP"), next(wizard));
            type(wizard, "txtFTPuri", "ftp://127.0.0.1:1/altetia/gal.zip");
            type(wizard, "txtFTPUsername", "partner");
            type(wizard, "txtFTPPassword", "Ftp-Secret-1");
            // nothing listens there: the test reports the failure
            Gui.Call(wizard, "btnTestFTP_Click", null, EventArgs.Empty);
            Assert.StartsWith("FTP test failed", messages.Last());

            Assert.Same(field<WizardPage>(wizard, "wpEncryption"), next(wizard));
            tick(wizard, "chkEncryptionSymmetric");
            fileDialogAnswer = keyFile;
            // The open handler loads the key from the path the answerer types into the file
            // dialog.
            Gui.Call(wizard, "btnEncryptionKeyOpen_Click", null, EventArgs.Empty);

            Assert.Same(field<WizardPage>(wizard, "wpDirectoryImport"), next(wizard));
            UcDirectoryImportEO import = userControl<UcDirectoryImportEO>(wizard, "wpDirectoryImport", "ucDirectoryImportEO");
            // The property combo's entries are the EO name, " , ", then the LDAP name; the rules
            // store only the LDAP part, department and displayName.
            string department = EOProperties.getEOProperty("department") + " , department";
            string displayName = EOProperties.getEOProperty("displayName") + " , displayName";
            // The picker lists EO names, so givenName itself must be missing there while its EO
            // name is selected.
            string firstName = EOProperties.getEOProperty("givenName");
            answers[typeof(FrmImportProperties)] = form =>
            {
                field<ComboBoxEx>(form, "cboProperty").Text = department;
                tick(form, "chkAddValue");
                type(form, "txtPrefixFind", "EO-");
                Gui.Call(form, "btnAdd_Click", null, EventArgs.Empty);
                field<ComboBoxEx>(form, "cboProperty").Text = displayName;
                tick(form, "chkBuildProperties");
                // Registered inside the outer action and answered by a later tick while the import
                // properties form is still open.
                answers[typeof(FrmImportPropertiesAuswahl)] = picker =>
                {
                    ListView list = field<ListView>(picker, "lvProperties");
                    Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), item => item.Text == "givenName");
                    list.Items.Cast<ListViewItem>().First(item => item.Text == firstName).Selected = true;
                    Gui.Call(picker, "btnOK_Click", null, EventArgs.Empty);
                };
                Gui.Call(form, "btnAddProperty_Click", null, EventArgs.Empty);
                // The picker puts the chosen property into the find text, and the appended suffix
                // ends up as "%givenName% (partner)".
                field<TextBoxX>(form, "txtPrefixFind").AppendText(" (partner)");
                Gui.Call(form, "btnAdd_Click", null, EventArgs.Empty);
                Gui.Call(form, "btnApply_Click", null, EventArgs.Empty);
            };
            Gui.Call(import, "btnEOPropertiesImport_Click", null, EventArgs.Empty);

            Assert.Same(field<WizardPage>(wizard, "wpLogs"), next(wizard));
            Assert.Same(field<WizardPage>(wizard, "wpScheduleService"), next(wizard));

            PolicyHandler policy = finish(wizard, name);
            Assert.Equal(DirectionType.importEO, policy.getDirection());
            Assert.Equal(EOUser, policy.EOUserId);
            Assert.Equal(EOPassword, policy.EOPassword);
            Assert.Equal("ftp", policy.TransferTyp);
            Assert.Equal("ftp://127.0.0.1:1/altetia/gal.zip", policy.FtpUri);
            Assert.Equal("partner", policy.FtpUsername);
            Assert.Equal("Ftp-Secret-1", policy.FtpPassword);
            Assert.Equal("symmetric", policy.EncryptionKey);
            // No schedule was ticked, so the policy is saved with "no".
            Assert.Equal("no", policy.Schedule);
            Assert.Equal(2, policy.adPropertiesImport.Count);
            Assert.Equal("department", policy.adPropertiesImport[0].property);
            Assert.Equal("Add", policy.adPropertiesImport[0].action);
            Assert.Equal("EO-", policy.adPropertiesImport[0].find);
            Assert.Equal("displayName", policy.adPropertiesImport[1].property);
            Assert.Equal("Build", policy.adPropertiesImport[1].action);
            // the Exchange name chosen in the picker is stored as its LDAP name
            Assert.Equal("%givenName% (partner)", policy.adPropertiesImport[1].find);
        }
        [Fact]
        public void EOCredentialsPageRefusesWhenBasicAuthenticationIsNotAllowed()
        {
            FrmWizard wizard = open("export");
            tick(wizard, "chkSyncModeExportEO");
            Assert.Same(field<WizardPage>(wizard, "wpCredentials"), next(wizard));
            UcEOCredentials credentials = userControl<UcEOCredentials>(wizard, "wpCredentials", "ucEOCredentials");
            type(credentials, "txtEOUserID", EOUser);
            type(credentials, "txtEOPassword", EOPassword);
            // Refusing Basic authentication keeps the wizard on the credentials page; the service
            // table afterwards still has Basic off and WinRM stopped.
            messageButtons.Enqueue("No");
            Assert.Same(field<WizardPage>(wizard, "wpCredentials"), next(wizard));
            Assert.Empty(messageButtons);
            Assert.Contains("Basic = false", File.ReadAllLines(Path.Combine(folder, "services", "winrm.client.auth")));
            Assert.Equal("Stopped", File.ReadAllText(Path.Combine(folder, "services", "winrm.service")).Trim());
            // Disposed directly, because the wizard never reaches Finish.
            wizard.Dispose();
        }
        [Fact]
        public void EOExportByMailFromTheMainWindowIsListedThere()
        {
            string name = newName();
            FrmAlteTia main = Gui.OpenMainWindow();
            string file = null;
            // The main window opens the wizard with a call that blocks, so the whole wizard run
            // happens inside this answer.
            answers[typeof(FrmWizard)] = form =>
            {
                FrmWizard wizard = (FrmWizard)form;
                chooseKind(wizard, "chkSyncModeExportEO", true);

                tick(wizard, "chkTransferEmail");
                Assert.Same(field<WizardPage>(wizard, "wpEmail"), next(wizard));
                UcViaEmailEO mail = userControl<UcViaEmailEO>(wizard, "wpEmail", "ucViaEmailEO");
                type(mail, "txtMailSubject", "AlteTia contoso");
                type(mail, "txtMailTo", "altetia@fabrikam.onmicrosoft.com");

                Assert.Same(field<WizardPage>(wizard, "wpDirectoryExport"), next(wizard));
                UcDirectoryExportEO export = userControl<UcDirectoryExportEO>(wizard, "wpDirectoryExport", "ucDirectoryExportEO");
                string picked = null;
                answers[typeof(FrmEOPicker)] = picker =>
                {
                    type(picker, "txtSearch", "a");
                    Gui.Call(picker, "btnSearch_Click", null, EventArgs.Empty);
                    ListViewItem item = field<ListView>(picker, "lvEOObjects").Items.Cast<ListViewItem>().First();
                    item.Checked = true;
                    picked = ((EODisplayObject)item.Tag).MainSMTPAddress;
                    Gui.Call(picker, "btnOK_Click", null, EventArgs.Empty);
                };
                Gui.Call(export, "btnEOSearch_Click", null, EventArgs.Empty);
                Assert.NotNull(picked);
                answers[typeof(FrmEOSelectRecipientType)] = types =>
                {
                    tick(types, "chkExportSelected");
                    foreach (ListViewItem item in field<ListView>(types, "lvRecipientTypes").Items)
                    {
                        // Every recipient type except user mailboxes is ticked; the saved settings
                        // must then hold exactly mail contacts and universal distribution groups.
                        item.Checked = item.SubItems[1].Text != EOObjectSettingsRecipientTypes.UserMailbox;
                    }
                    // The group dialog opens from Apply on the recipient types form and is
                    // answered by a later tick.
                    answers[typeof(FrmEOGroup)] = group =>
                    {
                        tick(group, "chkOnlyMemberships");
                        Gui.Call(group, "btnOK_Click", null, EventArgs.Empty);
                    };
                    Gui.Call(types, "btnApply_Click", null, EventArgs.Empty);
                };
                Gui.Call(export, "btnEOChoose_Click", null, EventArgs.Empty);
                answers[typeof(FrmEOPropertiesExport)] = properties =>
                {
                    foreach (ListViewItem item in field<ListView>(properties, "lvProperties").Items)
                    {
                        // Only the properties in exportRequirement are ticked; the expected string
                        // below lists them in allProperties order, each followed by a semicolon.
                        item.Checked = EOProperties.exportRequirement.Contains(item.Text);
                    }
                    Gui.Call(properties, "btnOK_Click", null, EventArgs.Empty);
                };
                Gui.Call(export, "btnEOProperties_Click", null, EventArgs.Empty);

                Assert.Same(field<WizardPage>(wizard, "wpLogs"), next(wizard));
                Assert.Same(field<WizardPage>(wizard, "wpScheduleService"), next(wizard));
                PolicyHandler policy = finish(wizard, name);
                // finish has just added the saved file to files.
                file = files.Last();
                Assert.Equal(DirectionType.exportEO, policy.getDirection());
                Assert.Equal("email", policy.TransferTyp);
                Assert.True(policy.Compress);
                Assert.Equal("AlteTia contoso", policy.MailSubject);
                Assert.Equal("altetia@fabrikam.onmicrosoft.com", policy.MailTo);
                EOObjectSettings selected = new EOObjectSettings().FromString(policy.EOSelectedObjects);
                Assert.Equal(picked, Assert.Single(selected.SpecificEOObjects).MainSMTPAddress);
                // Sorted on both sides, so the order of the stored types does not matter.
                Assert.Equal(new[] { EOObjectSettingsRecipientTypes.MailContact, EOObjectSettingsRecipientTypes.MailUniversalDistributionGroup }, selected.RecipientTypes.Select(t => t.Type).OrderBy(t => t));
                Assert.True(selected.RecipientTypes.Single(t => t.Type == EOObjectSettingsRecipientTypes.MailUniversalDistributionGroup).GroupOption.OnlyMemberships);
                Assert.Equal(string.Concat(EOProperties.allProperties.Where(p => EOProperties.exportRequirement.Contains(p)).Select(p => p + ";")), policy.adPropertiesExport);
            };
            try
            {
                // Returns once the wizard has closed. An assertion failing inside the answer lands
                // in failures, and file then stays null.
                Gui.Call(main, "btnBarMainNew_Click", null, EventArgs.Empty);
                Assert.NotNull(file);
                // the main window reads the policies again when the wizard has closed
                Assert.Contains(field<ListView>(main, "lvPolicies").Items.Cast<ListViewItem>(), item => item.Text == name);
            }
            finally
            {
                // Runs even when an assertion fails, so the main window does not stay open for the
                // next test.
                main.Close();
                main.Dispose();
            }
        }
    }
}
