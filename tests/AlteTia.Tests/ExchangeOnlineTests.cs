using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using AlteTiaLibrary;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// Exchange Online jobs on the PowerShell stand-in (stubs/System.Management.Automation): pwsh is
    /// found through ALTETIA_PWSH or PATH, each test works on its own copy of the example tenants
    /// (contoso and fabrikam) named by ALTETIA_EO_ROOT, and the stand-in's set-up answers the
    /// Windows prerequisites (run here once; needs root and MONO_IOMAP=all).
    /// </summary>
    public class ExchangeOnlineTests : IDisposable
    {
        /// <summary>
        /// Source tenant admin; only export policies and the object counter log in with these.
        /// </summary>
        private const string SourceUser = "admin@contoso.onmicrosoft.com";
        private const string SourcePassword = "Contoso-Example-1";
        /// <summary>
        /// Target tenant admin; only import policies use it.
        /// </summary>
        private const string TargetUser = "admin@fabrikam.onmicrosoft.com";
        private const string TargetPassword = "Fabrikam-Example-1";
        /// <summary>
        /// Static because xUnit builds a new instance of the class for every test, so an instance
        /// field would run the script before each test instead of once.
        /// </summary>
        private static bool setUpDone;

        private readonly string folder;
        /// <summary>
        /// Deleted before and after each test, so no settings saved by another test or run reach
        /// the policies built here.
        /// </summary>
        private readonly string configFile = PolicyHandler.configfolder + @"\config.xml";
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the value from before
        /// this test changed it, null included, for Dispose to put back.
        /// </summary>
        private readonly string eoRootBefore = Environment.GetEnvironmentVariable("ALTETIA_EO_ROOT");

        public ExchangeOnlineTests()
        {
            // CodeBase is a URI, so LocalPath turns it into a file path; the set-up script and the
            // example-eo folder are taken from beside the test assembly.
            string output = Path.GetDirectoryName(new Uri(typeof(ExchangeOnlineTests).Assembly.CodeBase).LocalPath);
            if (!setUpDone)
            {
                // The script path is quoted so that a folder name with spaces stays one argument
                // to sh.
                Process setUp = Process.Start("sh", "\"" + Path.Combine(output, "setup-eo-standin.sh") + "\"");
                setUp.WaitForExit();
                // If the script fails, this assertion throws before setUpDone is set, so the next
                // test to construct the class runs the script again.
                Assert.Equal(0, setUp.ExitCode);
                setUpDone = true;
            }
            // not "altetia*": a finished run deletes those folders in the temp folder
            folder = Path.Combine(Path.GetTempPath(), "eo-standin-" + Guid.NewGuid().ToString("N"));
            // The N format gives 32 hex digits without dashes, so each test gets a folder of its
            // own.
            Directory.CreateDirectory(folder);
            // Copies the example files flat; tenant later reads them back here as <domain>.json.
            foreach (string file in Directory.GetFiles(Path.Combine(output, "example-eo")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", folder);
            File.Delete(configFile);
        }

        public void Dispose()
        {
            // The config goes first, then the whole tenant copy together with any data files the
            // test wrote into the same folder, then the variable is restored.
            File.Delete(configFile);
            Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", eoRootBefore);
        }

        /// <summary>
        /// Builds a manual-transfer policy that reads or writes dataFile directly, with no mail in
        /// between. The GUID in the name keeps policies of different tests apart. SyncManager is
        /// set, and the export test expects the manager value in the data file.
        /// </summary>
        private static PolicyHandler newPolicy(DirectionType direction, string user, string password, string dataFile)
        {
            PolicyHandler policy = new PolicyHandler();
            policy.PolicyName = "EO test " + Guid.NewGuid().ToString("N");
            policy.Direction = direction.ToString();
            policy.TransferTyp = TransferType.manual.ToString();
            policy.Compress = false;
            policy.manual = dataFile;
            policy.EOUserId = user;
            policy.EOPassword = password;
            policy.SyncManager = true;
            return policy;
        }

        /// <summary>
        /// Lets the policy's timer ticks run until it is ready, as the main window does; its timer is
        /// stopped then (it is enabled still when the run has not ended within the time).
        /// </summary>
        private static void tickUntilReady(PolicyHandler policy, Action eachTick)
        {
            // A run that never becomes ready stops after three minutes, and the caller's
            // assertions fail instead of the test hanging.
            DateTime end = DateTime.Now.AddMinutes(3);
            while (!policy.bReady && DateTime.Now < end)
            {
                // The callback runs before each tick, so run can capture the status and error
                // count before a later tick changes them.
                eachTick();
                policy.serviceLastTimerTick();
                // At 100 ms a tick, the three-minute cap allows about 1800 ticks.
                Thread.Sleep(100);
            }
            policy.timerPolicyThreadWatch.Stop();
        }

        /// <summary>
        /// Runs the policy as the main window does: doAction, then timer ticks until it is ready.
        /// Gives the state the run ended in (finish or cancel); errors holds the run's error count
        /// then (the closing tick may add errors of Mono's missing Active Directory).
        /// </summary>
        private static PolicyStatus run(PolicyHandler policy, out int errors)
        {
            // none means no end has been seen yet; only the first finish or cancel is kept, so
            // later ticks cannot overwrite it.
            PolicyStatus ended = PolicyStatus.none;
            // An out parameter must be assigned on every path; -1 stays when no end state was seen
            // within the time.
            errors = -1;
            // A lambda cannot assign an out parameter, so the count goes through this local and is
            // copied to errors after the ticks.
            int erred = -1;
            policy.doAction(false);
            tickUntilReady(policy, () =>
            {
                // DataFileHandler's status and error count are static and shared by every policy,
                // so they are only read while this run is ticking.
                if (ended == PolicyStatus.none && (DataFileHandler.iStatus == PolicyStatus.finish || DataFileHandler.iStatus == PolicyStatus.cancel))
                {
                    ended = DataFileHandler.iStatus;
                    erred = DataFileHandler.iErrors;
                }
            });
            errors = erred;
            return ended;
        }

        /// <summary>
        /// Exports from the source tenant into dataFile with the recipient types from getTypes and
        /// returns the file's text. Any end other than finish, or any error, fails the calling
        /// test. With masteredOnPremise true, objects mastered on premises are exported as well.
        /// </summary>
        private string export(string dataFile, bool masteredOnPremise = false)
        {
            PolicyHandler policy = newPolicy(DirectionType.exportEO, SourceUser, SourcePassword, dataFile);
            policy.EOExportMasteredOnPremise = masteredOnPremise;
            List<EOObjectSettingsRecipientType> types = EOObjectSettingsRecipientTypes.getTypes();
            // groups with their members
            types.Find(t => t.Type == EOObjectSettingsRecipientTypes.MailUniversalDistributionGroup).GroupOption = new EOGroupOption(false, false, true, false);
            // The settings reach the policy as the string ToString gives, with an empty list of
            // single objects and the edited type list.
            policy.EOSelectedObjects = new EOObjectSettings(new List<EODisplayObject>(), types).ToString();
            int errors;
            Assert.Equal(PolicyStatus.finish, run(policy, out errors));
            Assert.Equal(0, errors);
            // Read after the run, so callers check what the export actually wrote.
            return File.ReadAllText(dataFile);
        }

        /// <summary>
        /// Imports dataFile into the target tenant with adImportSyncGroup set; as with export, only
        /// a finish with no errors passes.
        /// </summary>
        private void import(string dataFile)
        {
            PolicyHandler policy = newPolicy(DirectionType.importEO, TargetUser, TargetPassword, dataFile);
            policy.adImportSyncGroup = true;
            int errors;
            Assert.Equal(PolicyStatus.finish, run(policy, out errors));
            Assert.Equal(0, errors);
        }

        private string tenant(string domain)
        {
            return File.ReadAllText(Path.Combine(folder, domain + ".json"));
        }

        /// <summary>
        /// Replaces every occurrence of from with to. The Contains check makes the test fail at
        /// once when the expected text is missing, instead of silently changing nothing.
        /// </summary>
        private void changeTenant(string domain, string from, string to)
        {
            string file = Path.Combine(folder, domain + ".json");
            string text = File.ReadAllText(file);
            Assert.Contains(from, text);
            File.WriteAllText(file, text.Replace(from, to));
        }

        private static XmlDocument objects(string dataFileText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(dataFileText);
            return doc;
        }

        [Fact]
        public void PrerequisitesAreAnsweredByTheSetUp()
        {
            EOHelper helper = new EOHelper();
            string message;
            // Each check's message is passed to the assertion, so a failure shows the reason the
            // check gave.
            Assert.True(helper.checkPowershellVersion2(out message), message);
            Assert.True(helper.checkPSExecutionPolicy(this, EventArgs.Empty, out message, false), message);
            helper.Dispose();
        }

        [Fact]
        public void CredentialsTestConnectsOnlyWithTheRightPassword()
        {
            EOHelper helper = new EOHelper();
            PolicyHandler policy = newPolicy(DirectionType.exportEO, SourceUser, SourcePassword, Path.Combine(folder, "unused.xml"));
            string message;
            DataFileHandler.bCancel = false;
            // bCancel is static and may have been left set by another test, so it is cleared
            // before connecting.
            Assert.True(helper.testPSCredentials(this, EventArgs.Empty, ref policy, out message), message);
            Assert.Contains("Connected to Remote PowerShell successfully", message);

            policy.EOPassword = "wrong";
            // Reset between the two attempts, so the second one starts without what the first left
            // in the helper.
            helper.PSFunctions = null;
            Assert.False(helper.testPSCredentials(this, EventArgs.Empty, ref policy, out message));
            Assert.Contains("Wrong Username Password combination?", message);
            Assert.Contains("Access is denied", message);
            helper.Dispose();
        }

        [Fact]
        public void ExportWritesTheChosenRecipientTypes()
        {
            string text = export(Path.Combine(folder, "export.xml"));
            // Two mailboxes, an external contact address and the group address must all be in the
            // data file.
            Assert.Contains("anna.berg@contoso.onmicrosoft.com", text);
            Assert.Contains("carl.dahl@contoso.onmicrosoft.com", text);
            Assert.Contains("peter.holm@supplier.example", text);
            Assert.Contains("sales@contoso.onmicrosoft.com", text);
            // opted out (noaltetia), mastered on premises, and a type not chosen
            Assert.DoesNotContain("erik.nilsson", text);
            Assert.DoesNotContain("olof.ek", text);
            Assert.DoesNotContain("maria.lund", text);
            // The manager is written as the manager's primary SMTP address inside the manager
            // element.
            Assert.Contains("SMTP:carl.dahl@contoso.onmicrosoft.com</value></manager>", text);
            // The regex wants exactly three value elements inside one member element: the group's
            // members, exported because of the group option set in export.
            Assert.Matches(new Regex("<member>(<value>[^<]*</value>){3}</member>"), text);
        }

        [Fact]
        public void ImportCreatesChangesAndDeletesInTheOtherTenant()
        {
            string dataFile = Path.Combine(folder, "transfer.xml");
            // The first export and import create the source objects in the target tenant.
            export(dataFile);
            import(dataFile);
            string fabrikam = tenant("fabrikam.onmicrosoft.com");
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", fabrikam);
            Assert.Contains("SMTP:peter.holm@supplier.example", fabrikam);
            Assert.Contains("Sales Engineer", fabrikam);
            Assert.Contains("\"RecipientType\": \"MailUniversalDistributionGroup\"", fabrikam);

            // a change and a removal at the source reach the target on the next run
            changeTenant("contoso.onmicrosoft.com", "Sales Engineer", "Key Account Manager");
            // Adding noaltetia to the contact's first custom attribute opts it out, so the next
            // export leaves it out and the import must remove it from the target.
            changeTenant("contoso.onmicrosoft.com", "\"Name\": \"Peter Holm\"", "\"Name\": \"Peter Holm\", \"CustomAttribute1\": \"noaltetia\"");
            export(dataFile);
            import(dataFile);
            fabrikam = tenant("fabrikam.onmicrosoft.com");
            // The changed title arrives, and the old one is gone.
            Assert.Contains("Key Account Manager", fabrikam);
            Assert.DoesNotContain("Sales Engineer", fabrikam);
            // The opted-out contact's address is gone from the target.
            Assert.DoesNotContain("peter.holm@supplier.example", fabrikam);
        }

        /// <summary>
        /// Runs the object counter on the source tenant and gives, for each recipient type, found
        /// and synchronizable objects as a string such as 4/3, read from the static
        /// DataFileHandler.EOObjectCount after the ticks.
        /// </summary>
        private Dictionary<string, string> count()
        {
            PolicyHandler policy = newPolicy(DirectionType.exportEO, SourceUser, SourcePassword, Path.Combine(folder, "unused.xml"));
            policy.countObjectsEO(true);
            // the count ends through its timer, as in the main window
            tickUntilReady(policy, () => { });
            Dictionary<string, string> found = new Dictionary<string, string>();
            foreach (EORecipientCountElement element in DataFileHandler.EOObjectCount.RecipientStatisticList)
            {
                // Indexing instead of Add keeps the last element when a type appears twice, rather
                // than throwing.
                found[element.RecipientType.Type] = element.FoundObjects + "/" + element.SynchronizeableObjects;
            }
            return found;
        }

        [Fact]
        public void ObjectCounterCountsPerRecipientType()
        {
            Dictionary<string, string> found = count();
            // all mailboxes / those not mastered on premises
            Assert.Equal("4/3", found["UserMailbox"]);
            // One contact and one group, each synchronizable.
            Assert.Equal("1/1", found["MailContact"]);
            Assert.Equal("1/1", found["MailUniversalDistributionGroup"]);
        }

        [Fact]
        public void ObjectsMasteredOnPremisesAreExportedAndCountedWhenChosen()
        {
            // The mailbox mastered on premises appears only in this export, which sets that
            // option.
            Assert.Contains("olof.ek@contoso.onmicrosoft.com", export(Path.Combine(folder, "export.xml"), true));
            // The count, taken by a new policy after that export, gives 4/4 instead of the 4/3 of
            // the plain count.
            Assert.Equal("4/4", count()["UserMailbox"]);
        }

        [Fact]
        public void ImportLeavesAnAddressAlreadyInUseAlone()
        {
            // the target tenant has its own contact for Peter Holm's address
            changeTenant("fabrikam.onmicrosoft.com", "jonas.alm@carrier.example", "peter.holm@supplier.example");
            string dataFile = Path.Combine(folder, "transfer.xml");
            export(dataFile);
            import(dataFile);
            string fabrikam = tenant("fabrikam.onmicrosoft.com");
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", fabrikam);
            // Exactly one contact holds that address: the target's own one, edited in by
            // changeTenant; the import added no second one.
            Assert.Single(Regex.Matches(fabrikam, "\"ExternalEmailAddress\": \"SMTP:peter.holm@supplier.example\""));
            // The source contact's name is not in the target, so the target's existing contact was
            // neither renamed nor replaced.
            Assert.DoesNotContain("\"Name\": \"Peter Holm", fabrikam);
        }

        [Fact]
        public void SourceDomainPropertyWithoutASetCmdletGivesNoScriptLine()
        {
            // Passed by ref, as the method's signature requires.
            PolicyHandler policy = new PolicyHandler();
            EOObjectSettingsRecipientType contact = new EOObjectSettingsRecipientType("MailContact");
            // A property with a set cmdlet gives a line that starts with set-mailcontact, the
            // identity and the quoted value.
            Assert.StartsWith("set-mailcontact -Identity \"CN=Peter Holm\" -CustomAttribute10 \"contoso\"",
                PSRemoteScripts.modifySinglePropertyOfSingleObject("CustomAttribute10", new List<string> { "contoso" }, "CN=Peter Holm", ref policy, contact));
            // Name gives an empty string rather than a script line.
            Assert.Equal(string.Empty, PSRemoteScripts.modifySinglePropertyOfSingleObject("Name", new List<string> { "Peter Holm" }, "CN=Peter Holm", ref policy, contact));
        }

        [Fact]
        public void ImportFromTwoSourceDomainsFindsWhatItCreatedBefore()
        {
            string dataFile = Path.Combine(folder, "transfer.xml");
            export(dataFile);
            // Moves one object's distinguished name into a second domain, so the data file holds
            // objects from two source domains.
            string text = File.ReadAllText(dataFile).Replace("CN=Peter Holm,DC=contoso,DC=onmicrosoft,DC=com", "CN=Peter Holm,DC=supplier,DC=example");
            // Written back as UTF-16 (Encoding.Unicode), which File.WriteAllText starts with a
            // byte order mark.
            File.WriteAllText(dataFile, text, System.Text.Encoding.Unicode);
            import(dataFile);
            // Counts recipients after the first import; the second import of the same file must
            // find what it created and leave the count unchanged.
            int recipients = Regex.Matches(tenant("fabrikam.onmicrosoft.com"), "\"RecipientType\"").Count;
            import(dataFile);
            Assert.Equal(recipients, Regex.Matches(tenant("fabrikam.onmicrosoft.com"), "\"RecipientType\"").Count);
        }
    }
}
