/*
 * Runs Exchange Online export and import policies from the main window against a local environment
 * prepared by a shell script, and checks the run labels, the status view and the data written. The
 * constructor runs the script once per process and copies the example-eo tenant files into a fresh
 * temp folder. It then points ALTETIA_EO_ROOT and ALTETIA_MAIL_ROOT at that folder. A timer closes
 * message boxes and keeps their texts, which waitForClose reports if Close never appears. Dispose
 * waits for any unfinished run, deletes the folder, the policies and this test's logs, and
 * restores both variables.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// The main window's Run, Stop, Close and object counter on Exchange Online policies (the
    /// PowerShell stand-in, set up as in ExchangeOnlineTests), driven as a user does: the policy is
    /// chosen in the list and the tool bar's handlers are called. Message boxes are closed by a
    /// timer and their texts kept.
    /// </summary>
    public class RunTests : IDisposable
    {
        /// <summary>
        /// The first account is used by the export policies and the second by the import policy;
        /// both also go into the mail folder's users file.
        /// </summary>
        private const string SourceUser = "admin@contoso.onmicrosoft.com";
        private const string SourcePassword = "Contoso-Example-1";
        private const string TargetUser = "admin@fabrikam.onmicrosoft.com";
        private const string TargetPassword = "Fabrikam-Example-1";
        /// <summary>
        /// Static so the setup script runs once per process, although xUnit creates an instance per
        /// test; it stays false after a failed setup, so the next test tries again.
        /// </summary>
        private static bool setUpDone;

        private readonly string folder;
        private readonly string dataFile;
        /// <summary>
        /// Put into every policy name, so Dispose can pick out this test's logs by their text.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N");
        private readonly List<string> files = new List<string>();
        private readonly string[] logsBefore;
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Kept so Dispose can restore both variables for later tests.
        /// </summary>
        private readonly string eoRootBefore = Environment.GetEnvironmentVariable("ALTETIA_EO_ROOT");
        private readonly string mailRootBefore = Environment.GetEnvironmentVariable("ALTETIA_MAIL_ROOT");
        private FrmAlteTia form;

        public RunTests()
        {
            // CodeBase is a URI; LocalPath turns it into the test assembly's file path, whose
            // folder holds the script and the example-eo files.
            string output = Path.GetDirectoryName(new Uri(typeof(RunTests).Assembly.CodeBase).LocalPath);
            if (!setUpDone)
            {
                Process setUp = Process.Start("sh", "\"" + Path.Combine(output, "setup-eo-standin.sh") + "\"");
                setUp.WaitForExit();
                // A failed setup fails the constructor, and with it every test that needs the
                // setup.
                Assert.Equal(0, setUp.ExitCode);
                setUpDone = true;
            }
            // not "altetia*": a finished run deletes those folders in the temp folder
            folder = Path.Combine(Path.GetTempPath(), "eo-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Path.Combine(output, "example-eo")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            // Each test works on its own copy of the tenant files, which an import run writes
            // into.
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", folder);
            // the window's connection test logs on to the account's mailbox as well (the e-mail stand-in)
            string mail = Directory.CreateDirectory(Path.Combine(folder, "mail")).FullName;
            // One line per account: the user, a space, then the password.
            File.WriteAllLines(Path.Combine(mail, "users"), new[] { SourceUser + " " + SourcePassword, TargetUser + " " + TargetPassword });
            Environment.SetEnvironmentVariable("ALTETIA_MAIL_ROOT", mail);
            // The manual transfer file shared by export and import, so an import reads what the
            // export wrote.
            dataFile = Path.Combine(folder, "transfer.xml");
            Directory.CreateDirectory(Logger.logfolder);
            logsBefore = Directory.GetFiles(Logger.logfolder, "*.txt");
            // Every message box found is recorded and closed without pressing a button.
            answerer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog));
                    dialog.Close();
                }
            };
            answerer.Start();
        }

        public void Dispose()
        {
            if (form != null)
            {
                // a run still going (a failed test) is cancelled by the closing window and ends
                // through its timer, before the next test
                PolicyHandler run = Gui.Field<PolicyHandler>(form, "policy2");
                form.Close();
                form.Dispose();
                DateTime end = DateTime.Now.AddMinutes(1);
                while (run != null && !run.bReady && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // Stopping the run's watch timer keeps it from ticking into the next test.
                run?.timerPolicyThreadWatch.Stop();
            }
            answerer.Stop();
            // only this test's run logs: other test runs may write into the same folder meanwhile
            files.AddRange(Directory.GetFiles(Logger.logfolder, "*.txt").Except(logsBefore).Where(log => File.Exists(log) && File.ReadAllText(log).Contains(id)));
            foreach (string file in files)
            {
                File.Delete(file);
            }
            // The recursive delete removes the copied tenant files, the mail folder and any data
            // file.
            Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", eoRootBefore);
            Environment.SetEnvironmentVariable("ALTETIA_MAIL_ROOT", mailRootBefore);
            Console.WriteLine(string.Join("\n---\n", messages));
        }

        /// <summary>
        /// An EO policy with manual transfer, written through PolicyHandler into the policies folder
        /// (its name as long as a descriptive name is).
        /// </summary>
        private string writePolicy(DirectionType direction, string user, string password)
        {
            PolicyHandler policy = new PolicyHandler();
            policy.PolicyName = "Run test " + id + " " + direction + " between the tenants contoso and fabrikam";
            policy.Direction = direction.ToString();
            policy.TransferTyp = TransferType.manual.ToString();
            // Uncompressed, so the tests can read the data file as text.
            policy.Compress = false;
            policy.manual = dataFile;
            policy.EOUserId = user;
            policy.EOPassword = password;
            policy.SyncManager = true;
            // Only the export chooses objects; the import instead syncs groups, which the import
            // test then finds in the target tenant's file.
            if (direction == DirectionType.exportEO)
            {
                // the three recipient types, groups with their members, as the wizard stores them
                List<EOObjectSettingsRecipientType> types = EOObjectSettingsRecipientTypes.getTypes();
                types.Find(t => t.Type == EOObjectSettingsRecipientTypes.MailUniversalDistributionGroup).GroupOption = new EOGroupOption(false, false, true, false);
                policy.EOSelectedObjects = new EOObjectSettings(new List<EODisplayObject>(), types).ToString();
            }
            else
            {
                policy.adImportSyncGroup = true;
            }
            Assert.True(policy.save());
            files.Add(policy.getFilePath());
            return policy.getFilePath();
        }

        private static string normal(string path)
        {
            return Path.GetFullPath(path.Replace('\\', '/'));
        }

        /// <summary>Chooses the policy in the window's list (the window opens on the first call).</summary>
        private void choose(string path)
        {
            if (form == null)
                form = Gui.OpenMainWindow();
            ListView policies = Gui.Field<ListView>(form, "lvPolicies");
            // The earlier selection is cleared, so only the new policy is selected once its row is
            // chosen.
            policies.SelectedItems.Clear();
            policies.Items.Cast<ListViewItem>().First(i => normal(i.SubItems[2].Text) == normal(path)).Selected = true;
            Application.DoEvents();
            Assert.Equal(normal(path), normal(Gui.Field<PolicyHandler>(form, "policy").getFilePath()));
        }

        private T field<T>(string control)
        {
            return Gui.Field<T>(form, control);
        }

        private void click(string handler)
        {
            Gui.Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Lets the window run until the run view offers Close.</summary>
        private void waitForClose()
        {
            // Waits up to three minutes; if Close never appears, the recorded message texts become
            // the failure message.
            DateTime end = DateTime.Now.AddMinutes(3);
            while (!field<ButtonItem>("btnBarMainClose").Visible && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(field<ButtonItem>("btnBarMainClose").Visible, string.Join("\n", messages));
            // A finished run hides Stop and shows its summary.
            Assert.False(field<ButtonItem>("btnBarMainStop").Visible);
            Assert.True(field<LabelX>("lblRunSummary").Visible);
        }

        private string label(string name)
        {
            return field<LabelX>(name).Text;
        }

        /// <summary>The status view's row of the chosen policy's run: operation, errors, analysed, add, edit, delete.</summary>
        private string[] statusRow()
        {
            // The name is read before Status is opened; Single fails if the status view shows no
            // row, or more than one, for that name.
            string policyName = Gui.Field<PolicyHandler>(form, "policy").PolicyName;
            click("btnBarMainStatus_Click");
            ListViewItem row = field<ListView>("lvAlteTiaLoggingMain").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == policyName);
            // Takes sub-items 5 to 10, so index 0 is the operation, 1 the errors, 2 the analysed
            // count and 3 the added count.
            return Enumerable.Range(5, 6).Select(i => row.SubItems[i].Text).ToArray();
        }

        /// <summary>Runs the chosen policy and clicks Stop once the condition holds; whether it did.</summary>
        private bool runStoppedWhen(Func<bool> condition)
        {
            bool stopped = false;
            // The stopper checks the condition every 50 ms while waitForClose pumps events;
            // stopped makes sure Stop is clicked at most once.
            using (System.Windows.Forms.Timer stopper = new System.Windows.Forms.Timer { Interval = 50 })
            {
                stopper.Tick += (s, e) =>
                {
                    if (!stopped && condition())
                    {
                        stopped = true;
                        click("btnBarMainStop_Click");
                    }
                };
                stopper.Start();
                click("btnBarMainRun_Click");
                waitForClose();
            }
            // False when the run ended before the condition ever held.
            return stopped;
        }

        /// <summary>
        /// Exports from the first tenant into the data file, then imports it into the second tenant
        /// with the other account, checking the run labels, the written data and the status rows.
        /// </summary>
        [Fact]
        public void ExportAndImportRunFromTheWindow()
        {
            string export = writePolicy(DirectionType.exportEO, SourceUser, SourcePassword);
            string import = writePolicy(DirectionType.importEO, TargetUser, TargetPassword);

            choose(export);
            click("btnBarMainRun_Click");
            waitForClose();
            Assert.False(field<DevComponents.DotNetBar.TabControl>("tabControlMain").Visible);
            Assert.Equal("No Errors", label("lblRunPolicyErrors"));
            // The example tenant holds five objects for the export, the same five that
            // ObjectCounterShowsTheCounts counts.
            Assert.Equal("Analysed 5 objects.", label("lblRunPolicyAnalysed"));
            string exported = File.ReadAllText(dataFile);
            Assert.Contains("anna.berg@contoso.onmicrosoft.com", exported);
            Assert.Contains("peter.holm@supplier.example", exported);
            Assert.Contains("sales@contoso.onmicrosoft.com", exported);

            // Close shows the policy's own view, as its node in the tree does
            click("btnBarMainClose_Click");
            Assert.False(field<DevComponents.DotNetBar.TabControl>("tabControlMain").Visible);
            Assert.True(field<DevComponents.AdvTree.AdvTree>("advTreeMain").Visible);
            Assert.True(field<ButtonItem>("btnBarMainRun").Visible);
            Assert.True(field<ButtonItem>("btnBarMainStatus").Visible);
            Assert.False(field<ButtonItem>("btnBarMainNew").Visible);
            Assert.False(field<ButtonItem>("btnBarMainClose").Visible);
            // Completed, no errors, five analysed.
            Assert.Equal(new[] { "Completed", "0", "5" }, statusRow().Take(3));

            choose(import);
            click("btnBarMainRun_Click");
            waitForClose();
            Assert.Equal("No Errors", label("lblRunPolicyErrors"));
            string added = label("lblRunPolicyAdd");
            Assert.NotEqual("Added 0 objects.", added);
            // The import writes into the target tenant's file in the test folder.
            string fabrikam = File.ReadAllText(Path.Combine(folder, "fabrikam.onmicrosoft.com.json"));
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", fabrikam);
            Assert.Contains("SMTP:peter.holm@supplier.example", fabrikam);
            Assert.Contains("\"RecipientType\": \"MailUniversalDistributionGroup\"", fabrikam);

            click("btnBarMainClose_Click");
            Assert.True(field<ButtonItem>("btnBarMainStatus").Visible);
            string[] status = statusRow();
            Assert.Equal("Completed", status[0]);
            Assert.Equal("0", status[1]);
            // The run's added label and the status row's add count (status[3]) must give the same
            // number.
            Assert.Equal(added, "Added " + status[3] + " objects.");
        }

        /// <summary>
        /// A run stopped while exporting data ends cancelled rather than finished, with its
        /// cancelling notice hidden and "Canceled" shown in the status view.
        /// </summary>
        [Fact]
        public void StopEndsTheRunCancelled()
        {
            string export = writePolicy(DirectionType.exportEO, SourceUser, SourcePassword);
            choose(export);
            // Stop is clicked as soon as the export reads from Exchange Online
            Assert.True(runStoppedWhen(() => DataFileHandler.iStatus == PolicyStatus.exportdata));
            Assert.True(DataFileHandler.bCancel);
            Assert.False(DataFileHandler.bFinish);
            Assert.False(field<LabelX>("lblCancelingOperations").Visible);
            click("btnBarMainClose_Click");
            Assert.Equal("Canceled", statusRow()[0]);
        }

        /// <summary>
        /// The run is stopped twice before any data is read: neither run writes the data file, and
        /// afterwards the File menu is usable again.
        /// </summary>
        [Fact]
        public void StopWhileTheRunConnectsEndsTheRun()
        {
            string export = writePolicy(DirectionType.exportEO, SourceUser, SourcePassword);
            choose(export);
            // Stop is clicked at the first "Connecting" splash, before the connection clears bCancel,
            // after an earlier run's counters
            DataFileHandler.iAnalysedObjectsValue = 5;
            Assert.True(runStoppedWhen(() => Application.OpenForms.OfType<FrmSplash>().Any()));
            Assert.True(DataFileHandler.bCancel);
            Assert.False(File.Exists(dataFile));
            // The counter preset to 5 must have been reset by the new run.
            Assert.Equal("Analysed 0 objects.", label("lblRunPolicyAnalysed"));
            click("btnBarMainClose_Click");
            click("btnBarMainStatus_Click");
            // No completed run of this policy is listed.
            Assert.DoesNotContain(field<ListView>("lvAlteTiaLoggingMain").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == new PolicyHandler(export).PolicyName && i.SubItems[5].Text == "Completed");
            choose(export);
            // and while the connection test (the second "Connecting" splash) runs
            HashSet<Form> splashes = new HashSet<Form>();
            // A splash stays open over several ticks, so splashes are gathered in a set and Stop
            // fires once a second, different splash has appeared.
            Assert.True(runStoppedWhen(() =>
            {
                splashes.UnionWith(Application.OpenForms.OfType<FrmSplash>());
                return splashes.Count == 2;
            }));
            Assert.True(DataFileHandler.bCancel);
            Assert.False(File.Exists(dataFile));
            click("btnBarMainClose_Click");
            Assert.True(field<ButtonItem>("btnHBFile").Enabled);
        }

        /// <summary>
        /// A run that hit the object limit must not keep the next run of the same policy from
        /// running.
        /// </summary>
        [Fact]
        public void RunAfterARunThatHitTheTrialLimitRuns()
        {
            string export = writePolicy(DirectionType.exportEO, SourceUser, SourcePassword);
            // 100 more contacts than the trial lets a run analyse
            string tenant = Path.Combine(folder, "contoso.onmicrosoft.com.json");
            string original = File.ReadAllText(tenant);
            // Each contact starts with a comma so the block joins onto the last existing element,
            // and every contact gets a fresh Guid.
            string contacts = string.Concat(Enumerable.Range(0, 100).Select(i => ",{\"Name\":\"Contact " + i + "\",\"RecipientType\":\"MailContact\",\"Guid\":\"" + Guid.NewGuid() + "\",\"Alias\":\"contact" + i + "\",\"DisplayName\":\"Contact " + i + "\",\"ExternalEmailAddress\":\"SMTP:contact" + i + "@supplier.example\",\"EmailAddresses\":[\"SMTP:contact" + i + "@supplier.example\"]}"));
            // Inserted just before the file's last ']', inside the JSON array that the file ends
            // with.
            File.WriteAllText(tenant, original.Insert(original.LastIndexOf(']'), contacts));
            choose(export);
            click("btnBarMainRun_Click");
            waitForClose();
            Assert.True(DataFileHandler.bLimitReached);
            click("btnBarMainClose_Click");

            // The tenant file is restored, so the second run analyses the usual five objects.
            File.WriteAllText(tenant, original);
            click("btnBarMainRun_Click");
            waitForClose();
            Assert.Equal("Analysed 5 objects.", label("lblRunPolicyAnalysed"));
            Assert.Equal("No Errors", label("lblRunPolicyErrors"));
            // No message box from either run mentions the execution policy.
            Assert.DoesNotContain(messages, m => m.Contains("ExecutionPolicy"));
        }

        /// <summary>
        /// The object counter runs like a policy run, ends in the view that offers Close, and
        /// reports its totals in lblThreads, here 3 + 1 + 1 = 5.
        /// </summary>
        [Fact]
        public void ObjectCounterShowsTheCounts()
        {
            string export = writePolicy(DirectionType.exportEO, SourceUser, SourcePassword);
            choose(export);
            click("btnBarMainObjectCounter_Click");
            waitForClose();
            // all mailboxes / those not mastered on premises, as ExchangeOnlineTests counts them
            Assert.Equal("Synchronizable objects: 5 (UserMailbox 3 of 4, MailContact 1 of 1, MailUniversalDistributionGroup 1 of 1)", label("lblThreads"));
        }
    }
}
