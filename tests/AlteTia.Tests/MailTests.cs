using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using AlteTiaLibrary;
using Ionic.Zip;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// E-mail jobs on the Exchange Web Services stand-in (stubs/Microsoft.Exchange.WebServices): each
    /// test makes its own mailbox folder with a users file and points ALTETIA_MAIL_ROOT at it.
    /// </summary>
    public class MailTests : IDisposable
    {
        /// <summary>
        /// Sender of the data mails and test mails in most tests.
        /// </summary>
        private const string ExportUser = "export@contoso.example";
        private const string ExportPassword = "Export-Pw-1";
        /// <summary>
        /// Every policy from newPolicy mails to this account, unless a test changes MailTo.
        /// </summary>
        private const string ImportUser = "import@fabrikam.example";
        private const string ImportPassword = "Import-Pw-1";
        /// <summary>
        /// The account writeConfig saves in the config; tests that set LogsTo also send their log
        /// mails here.
        /// </summary>
        private const string AdminUser = "admin@fabrikam.example";
        /// <summary>
        /// The subject data mails carry; OnlySubjectMatchingDataMailsAreRead shows that mails with
        /// other subjects are not read.
        /// </summary>
        private const string Subject = "AlteTia Sales";
        // the Exchange Online stand-in's example tenants (stubs/System.Management.Automation)
        private const string ContosoAdmin = "admin@contoso.onmicrosoft.com";
        /// <summary>
        /// The tenant admins need mailboxes as well, so they are also written into the users file.
        /// </summary>
        private const string ContosoPassword = "Contoso-Example-1";
        private const string FabrikamAdmin = "admin@fabrikam.onmicrosoft.com";
        private const string FabrikamPassword = "Fabrikam-Example-1";
        /// <summary>
        /// A separate static from the one in ExchangeOnlineTests, so each class runs the set-up
        /// script once per process.
        /// </summary>
        private static bool eoSetUpDone;

        private readonly string mailRoot;
        private readonly string configFile = PolicyHandler.configfolder + @"\config.xml";
        /// <summary>
        /// Deleted with the config before and after each test, so no table written by another test
        /// is read here.
        /// </summary>
        private readonly string autodiscoverFile = PolicyHandler.configfolder + @"\EOAutodiscoverUrlTable.xml";
        /// <summary>
        /// Read in the field initializer, before the constructor sets the variable, so Dispose can
        /// restore the earlier value.
        /// </summary>
        private readonly string mailRootBefore = Environment.GetEnvironmentVariable("ALTETIA_MAIL_ROOT");
        /// <summary>
        /// Kept as well, because setUpExchangeOnline may set this variable.
        /// </summary>
        private readonly string eoRootBefore = Environment.GetEnvironmentVariable("ALTETIA_EO_ROOT");

        public MailTests()
        {
            // not named altetia…: a run clears such folders from the temp folder (deleteTempDataFiles)
            mailRoot = Path.Combine(Path.GetTempPath(), "ews-mailboxes-" + Guid.NewGuid().ToString("N"));
            // The users file holds one account per line, the address and the password separated by
            // a space.
            Directory.CreateDirectory(mailRoot);
            File.WriteAllLines(Path.Combine(mailRoot, "users"), new string[]
            {
                ExportUser + " " + ExportPassword,
                ImportUser + " " + ImportPassword,
                AdminUser + " Admin-Pw-1",
                ContosoAdmin + " " + ContosoPassword,
                FabrikamAdmin + " " + FabrikamPassword
            });
            // Set before any policy or helper is built, so all of them use this test's mailboxes.
            Environment.SetEnvironmentVariable("ALTETIA_MAIL_ROOT", mailRoot);
            File.Delete(configFile);
            File.Delete(autodiscoverFile);
            // the transfer steps are called here without doAction, which would reset these
            DataFileHandler.bCancel = false;
            DataFileHandler.bLimitReached = false;
            DataFileHandler.iErrors = 0;
        }

        public void Dispose()
        {
            // Restores ALTETIA_EO_ROOT even in tests that never changed it; the same value is then
            // written back.
            File.Delete(configFile);
            File.Delete(autodiscoverFile);
            Directory.Delete(mailRoot, true);
            Environment.SetEnvironmentVariable("ALTETIA_MAIL_ROOT", mailRootBefore);
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", eoRootBefore);
        }

        /// <summary>
        /// For runs of Exchange Online policies: the stand-in's set-up (once) and a copy of its
        /// example tenants in the mail folder, named by ALTETIA_EO_ROOT.
        /// </summary>
        private string setUpExchangeOnline()
        {
            // The set-up script and the example-eo folder sit beside the test assembly; LocalPath
            // turns the CodeBase URI into a file path.
            string output = Path.GetDirectoryName(new Uri(typeof(MailTests).Assembly.CodeBase).LocalPath);
            if (!eoSetUpDone)
            {
                // The path is quoted, so a folder name with spaces stays one argument to sh.
                Process setUp = Process.Start("sh", "\"" + Path.Combine(output, "setup-eo-standin.sh") + "\"");
                setUp.WaitForExit();
                // A failing script throws here before eoSetUpDone is set, so a later test tries it
                // again.
                Assert.Equal(0, setUp.ExitCode);
                eoSetUpDone = true;
            }
            // Kept under the mail root, so the recursive delete in Dispose removes the tenants
            // too.
            string tenants = Path.Combine(mailRoot, "tenants");
            Directory.CreateDirectory(tenants);
            foreach (string file in Directory.GetFiles(Path.Combine(output, "example-eo")))
            {
                File.Copy(file, Path.Combine(tenants, Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", tenants);
            return tenants;
        }

        /// <summary>
        /// Runs the policy as the main window does (doAction, then timer ticks until it is ready)
        /// and gives the state it ended in.
        /// </summary>
        private static PolicyStatus run(PolicyHandler policy)
        {
            // Only the first finish or cancel is kept; later ticks cannot overwrite it.
            PolicyStatus ended = PolicyStatus.none;
            policy.doAction(false);
            // The run stops after three minutes at most, and the test then fails on the returned
            // state instead of hanging.
            DateTime end = DateTime.Now.AddMinutes(3);
            while (!policy.bReady && DateTime.Now < end)
            {
                // The status is static and shared, so it is read before each tick while this run
                // is active.
                if (ended == PolicyStatus.none && (DataFileHandler.iStatus == PolicyStatus.finish || DataFileHandler.iStatus == PolicyStatus.cancel))
                {
                    ended = DataFileHandler.iStatus;
                }
                policy.serviceLastTimerTick();
                Thread.Sleep(100);
            }
            // enabled still only when the run has not ended within the time
            policy.timerPolicyThreadWatch.Stop();
            return ended;
        }

        /// <summary>
        /// Saves the settings all policies read: the admin account, the attachment size in
        /// megabytes (0.1 in the parts test), the days after which archived and sent data mails are
        /// deleted, and the days after which parts of an unfinished transfer are moved to the
        /// archive.
        /// </summary>
        private static void writeConfig(double attachmentSizeMB, int archiveDays, int lostPacketDays)
        {
            ConfigHandler config = new ConfigHandler();
            config.EOUserId = AdminUser;
            config.EOPassword = "Admin-Pw-1";
            config.AlteTiaMailAttachmentSize = attachmentSizeMB;
            config.AlteTiaArchivMailsDays = archiveDays;
            config.AlteTiaMailLostPacketDays = lostPacketDays;
            // save reports success, so a config that cannot be written fails the test here.
            Assert.True(config.save());
        }

        /// <summary>
        /// Builds a policy that transfers by e-mail to ImportUser under the shared subject.
        /// </summary>
        private static PolicyHandler newPolicy(DirectionType direction, string user, string password)
        {
            PolicyHandler policy = new PolicyHandler();
            policy.PolicyName = "Mail test " + Guid.NewGuid().ToString("N");
            policy.Direction = direction.ToString();
            policy.TransferTyp = TransferType.email.ToString();
            policy.MailSubject = Subject;
            policy.MailTo = ImportUser;
            policy.EOUserId = user;
            policy.EOPassword = password;
            // a run starts counting errors here (doAction); the first EOPassword set logs one
            DataFileHandler.iErrors = 0;
            return policy;
        }

        /// <summary>
        /// A mailbox folder is the directory &lt;root&gt;/&lt;user&gt;/&lt;name&gt;; a name such as
        /// Inbox/AlteTiaArchiv gives a nested folder.
        /// </summary>
        private string folder(string user, string name)
        {
            return Path.Combine(mailRoot, user, name);
        }

        /// <summary>
        /// The items in a mailbox folder, each as its item.xml.
        /// </summary>
        private List<XmlDocument> items(string user, string name)
        {
            List<XmlDocument> found = new List<XmlDocument>();
            string path = folder(user, name);
            // A missing folder gives an empty list rather than an exception, so tests can assert
            // Empty on a folder never created.
            if (Directory.Exists(path))
            {
                foreach (string item in Directory.GetDirectories(path))
                {
                    // Subdirectories without an item.xml are skipped.
                    if (File.Exists(Path.Combine(item, "item.xml")))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(Path.Combine(item, "item.xml"));
                        found.Add(doc);
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Moves the received time of every item in the folder back by the given days.
        /// </summary>
        private void age(string user, string name, int days)
        {
            // Unlike items, this throws when the folder does not exist.
            foreach (string item in Directory.GetDirectories(folder(user, name)))
            {
                string file = Path.Combine(item, "item.xml");
                if (File.Exists(file))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    XmlNode received = doc.SelectSingleNode("/item/received");
                    // Parses the stored time, converts it to UTC and writes it back in round-trip
                    // format; with days 9, an item received today at 10:00 UTC becomes nine days
                    // earlier at 10:00 UTC.
                    received.InnerText = DateTime.Parse(received.InnerText).ToUniversalTime().AddDays(-days).ToString("o");
                    doc.Save(file);
                }
            }
        }

        /// <summary>
        /// A data file in the data-file format whose objects carry random values, so that it
        /// zips to about its own size.
        /// </summary>
        private static string dataFileText(int objects)
        {
            StringBuilder text = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<xmlobjects>\n");
            // The fixed seed gives the same text on every run, so the comparison after transfer is
            // repeatable.
            Random random = new Random(7);
            byte[] bytes = new byte[96];
            for (int i = 0; i < objects; i++)
            {
                random.NextBytes(bytes);
                // 96 random bytes give 128 base64 characters, so an object takes about 225 bytes;
                // 2500 objects come to over half a megabyte, several parts at 0.1 MB.
                text.Append("<object><mail><value>user" + i + "@contoso.example</value></mail><info><value>" + Convert.ToBase64String(bytes) + "</value></info></object>\n");
            }
            return text.Append("</xmlobjects>\n").ToString();
        }

        /// <summary>
        /// The export side of an e-mail transfer: the data file is written where the run writes it,
        /// then sent as the run does after the export.
        /// </summary>
        private PolicyHandler sendDataFile(string text)
        {
            PolicyHandler export = newPolicy(DirectionType.exportEO, ExportUser, ExportPassword);
            // Written at the policy's data file name, where transferDataFileExport reads the file
            // a real export would have left.
            File.WriteAllText(export.getDataFileName(), text);
            // This setting is static, so it is copied from the policy's config before each step.
            DataFileHandler.iDeleteArchiveMailsAfterXDays = export.config.AlteTiaArchivMailsDays;
            export.transferDataFileExport();
            // step2 after the send is the state the transfer step leaves when it succeeds.
            Assert.Equal(PolicyStatus.step2, DataFileHandler.iStatus);
            return export;
        }

        /// <summary>
        /// The import side: one transfer step as the run takes it; returns the received data file
        /// unzipped, or null when the step found nothing.
        /// </summary>
        private string receiveDataFile(PolicyHandler import)
        {
            DataFileHandler.iDeleteArchiveMailsAfterXDays = import.config.AlteTiaArchivMailsDays;
            import.transferDataFileImport();
            // Only step1 means a complete data file was received; in these tests every other state
            // returns null, such as the finish the step sets when nothing is left to read.
            if (DataFileHandler.iStatus != PolicyStatus.step1)
            {
                return null;
            }
            // The received file is a zip with exactly one .xml entry; it is extracted into memory
            // and decoded as UTF-8 for comparison with the sent text.
            using (ZipFile zip = ZipFile.Read(import.getDataFileName()))
            {
                Assert.Equal(1, zip.Count);
                using (MemoryStream content = new MemoryStream())
                {
                    foreach (ZipEntry entry in zip)
                    {
                        Assert.EndsWith(".xml", entry.FileName);
                        entry.Extract(content);
                    }
                    return Encoding.UTF8.GetString(content.ToArray());
                }
            }
        }

        [Fact]
        public void CredentialsTestConnectsOnlyWithTheRightPassword()
        {
            writeConfig(0, 0, 0);
            // No policy is passed; the credentials come from the config saved by writeConfig.
            PolicyHandler noPolicy = null;
            string message;
            Assert.True(new EOHelper().testEWSCredentials(this, EventArgs.Empty, ref noPolicy, out message), message);
            Assert.Contains("User:" + AdminUser, message);
            Assert.Contains("Exchange Online Version: Exchange2010_SP1", message);
            Assert.Contains("Connecting via Exchange webservice successful.", message);

            ConfigHandler config = new ConfigHandler();
            // Saving a config with only the password changed makes the next check fail.
            config.EOPassword = "wrong";
            Assert.True(config.save());
            Assert.False(new EOHelper().testEWSCredentials(this, EventArgs.Empty, ref noPolicy, out message));
            Assert.Contains("T06:", message);
            Assert.Contains("T09:", message);
            Assert.DoesNotContain("successful", message);
        }

        [Fact]
        public void TestMailsGoToTheRecipients()
        {
            writeConfig(0, 0, 0);
            PolicyHandler policy = newPolicy(DirectionType.exportEO, ExportUser, ExportPassword);
            // One real address and one that is not an address; only the real one gets a log test
            // mail.
            policy.LogsTo = AdminUser + "; not an address";
            string message;
            Assert.True(policy.EOHelper.testViaEmail(null, null, ref policy, out message), message);
            Assert.Contains("Sending mail to " + ImportUser + " successful.", message);
            Assert.True(policy.EOHelper.testLogEmail(null, null, ref policy, out message), message);
            Assert.Contains("Sending mail to " + AdminUser + " successful.", message);
            Assert.Equal("AlteTia Test Mail", items(ImportUser, "Inbox")[0].SelectSingleNode("/item/subject").InnerText);
            Assert.Single(items(AdminUser, "Inbox"));
            // Both test mails have a copy in the sender's SentItems.
            Assert.Equal(2, items(ExportUser, "SentItems").Count);

            policy.EOPassword = "wrong";
            Assert.False(policy.EOHelper.testViaEmail(null, null, ref policy, out message));
            // With the wrong password nothing new arrives; the inbox still holds only the earlier
            // mail.
            Assert.Single(items(ImportUser, "Inbox"));
        }

        [Fact]
        public void DataFileTravelsByMailInPartsAndIsArchived()
        {
            // 0.1 MB parts split the data file of 2500 objects into several mails.
            writeConfig(0.1, 0, 0);
            string text = dataFileText(2500);
            sendDataFile(text);
            Assert.Equal(0, DataFileHandler.iErrors);
            List<XmlDocument> inbox = items(ImportUser, "Inbox");
            Assert.True(inbox.Count >= 3, inbox.Count + " parts");
            // Each part has one copy in the sender's SentItems.
            Assert.Equal(inbox.Count, items(ExportUser, "SentItems").Count);
            // The send time to the minute, in UTC, which each part's body must carry after #date#.
            string sent = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm");
            foreach (XmlDocument mail in inbox)
            {
                Assert.Equal(Subject, mail.SelectSingleNode("/item/subject").InnerText);
                Assert.Contains("#date#" + sent, mail.SelectSingleNode("/item/body").InnerText);
                // #total# carries the part count padded to three digits, e.g. 003 for three parts,
                // followed by #count#.
                Assert.Contains("#total#00" + inbox.Count + "#count#", mail.SelectSingleNode("/item/body").InnerText);
                Assert.Single(mail.SelectNodes("/item/attachment"));
            }

            // longer files of the same names, left by an earlier run
            foreach (XmlDocument mail in inbox)
            {
                string body = mail.SelectSingleNode("/item/body").InnerText;
                // Takes the text between #file# and #end#; the 6 is the length of #file#, so a
                // body ending #file#x.zip#end# gives x.zip.
                string part = body.Substring(body.IndexOf("#file#") + 6, body.IndexOf("#end#") - body.IndexOf("#file#") - 6);
                string left = Path.Combine(Path.GetTempPath(), "AlteTia" + Path.GetFileNameWithoutExtension(part));
                Directory.CreateDirectory(left);
                // 300000 characters, more than any part at 0.1 MB; the received text must still
                // equal the sent text, so these leftovers must not end up in it.
                File.WriteAllText(Path.Combine(left, part), new string('x', 300000));
            }
            PolicyHandler import = newPolicy(DirectionType.importEO, ImportUser, ImportPassword);
            // The parts are joined back into exactly the text that was sent.
            Assert.Equal(text, receiveDataFile(import));
            Assert.Equal(0, DataFileHandler.iErrors);
            Assert.Empty(items(ImportUser, "Inbox"));
            // Every part moves out of the inbox into the archive subfolder.
            Assert.Equal(inbox.Count, items(ImportUser, @"Inbox/AlteTiaArchiv").Count);

            // nothing left: the next transfer step ends the run
            Assert.Null(receiveDataFile(import));
            Assert.Equal(PolicyStatus.finish, DataFileHandler.iStatus);
        }

        [Fact]
        public void OnlySubjectMatchingDataMailsAreRead()
        {
            // Part size and both cleanup ages are 0 here.
            writeConfig(0, 0, 0);
            PolicyHandler admin = newPolicy(DirectionType.exportEO, AdminUser, "Admin-Pw-1");
            Assert.True(admin.EOHelper.checkEWSCredentials(admin));
            admin.EOHelper.sendMail(ImportUser, "Hello", "no data here");
            // Two mails with other subjects, one plain and one with a well-formed data body;
            // neither may be read.
            admin.EOHelper.sendMail(ImportUser, "Other policy", "AlteTia data file #date#2024-01-01 10:00:00#guid#g1#total#001#count#001#file#x.zip#end#");
            PolicyHandler import = newPolicy(DirectionType.importEO, ImportUser, ImportPassword);
            Assert.Null(receiveDataFile(import));
            Assert.Equal(PolicyStatus.finish, DataFileHandler.iStatus);
            // Both unread mails stay in the inbox.
            Assert.Equal(2, items(ImportUser, "Inbox").Count);

            // a data mail cut short before its guid is left where it is
            admin.EOHelper.sendMail(ImportUser, Subject, "AlteTia data file #date#");
            Assert.Null(receiveDataFile(import));
            Assert.Equal(PolicyStatus.finish, DataFileHandler.iStatus);
            // The cut-short data mail stays in the inbox as well.
            Assert.Equal(3, items(ImportUser, "Inbox").Count);
        }

        [Fact]
        public void OldArchivedAndSentMailsAndLostPartsAreCleanedUp()
        {
            // Archived and sent data mails older than 7 days are deleted, and parts of unfinished
            // transfers older than 3 days count as lost.
            writeConfig(0, 7, 3);
            // 60 old data mails in the archive (more than one page of 50)
            PolicyHandler admin = newPolicy(DirectionType.exportEO, AdminUser, "Admin-Pw-1");
            Assert.True(admin.EOHelper.checkEWSCredentials(admin));
            // Created first, so the moves below have a target folder.
            Directory.CreateDirectory(folder(ImportUser, @"Inbox/AlteTiaArchiv"));
            for (int i = 0; i < 60; i++)
            {
                admin.EOHelper.sendMail(ImportUser, Subject, "AlteTia data file #date#2024-01-01 10:00:00#guid#old" + i + "#total#001#count#001#file#old.zip#end#");
            }
            // Moves every mail sent above from the inbox into the archive directly, without an
            // import.
            foreach (string item in Directory.GetDirectories(folder(ImportUser, "Inbox")))
            {
                if (File.Exists(Path.Combine(item, "item.xml")))
                {
                    Directory.Move(item, Path.Combine(folder(ImportUser, @"Inbox/AlteTiaArchiv"), Path.GetFileName(item)));
                }
            }
            // Nine days is past the 7 archive days, so the import step must delete all 60.
            age(ImportUser, @"Inbox/AlteTiaArchiv", 9);
            // a lost part: one of two, dated 5 days ago, and one of two dated today
            string old = DateTime.UtcNow.AddDays(-5).ToString("yyyy-MM-dd HH:mm:ss");
            string now = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            // Part 1 of 2, dated five days back, past the 3 lost-part days, so it is moved to the
            // archive.
            admin.EOHelper.sendMail(ImportUser, Subject, "AlteTia data file #date#" + old + "#guid#lost#total#002#count#001#file#lost.zip#end#");
            // Part 1 of 2 dated now, so it stays in the inbox waiting for its second part.
            admin.EOHelper.sendMail(ImportUser, Subject, "AlteTia data file #date#" + now + "#guid#late#total#002#count#001#file#late.zip#end#");

            PolicyHandler import = newPolicy(DirectionType.importEO, ImportUser, ImportPassword);
            // Neither transfer is complete, so there is no data file.
            Assert.Null(receiveDataFile(import));
            List<XmlDocument> archive = items(ImportUser, @"Inbox/AlteTiaArchiv");
            // The lost part is the only archived mail left: it was sent after the ageing, so its
            // received time is recent and the 7-day deletion does not reach it.
            Assert.Single(archive);
            Assert.Contains("#guid#lost#", archive[0].SelectSingleNode("/item/body").InnerText);
            List<XmlDocument> inbox = items(ImportUser, "Inbox");
            Assert.Single(inbox);
            Assert.Contains("#guid#late#", inbox[0].SelectSingleNode("/item/body").InnerText);

            // the sender's copies go once they are older than the archive days
            age(AdminUser, "SentItems", 9);
            sendDataFile(dataFileText(5));
            // The export user's new data mail is its only sent copy.
            Assert.Single(items(ExportUser, "SentItems"));
            // Deletes the admin's sent copies older than 7 days, which are all of them after the
            // ageing.
            admin.EOHelper.deleteSendMails(7);
            Assert.Empty(items(AdminUser, "SentItems"));
        }
    
        [Fact]
        public void ExchangeOnlineExportReachesTheOtherTenantByMail()
        {
            string tenants = setUpExchangeOnline();
            writeConfig(0, 7, 3);
            PolicyHandler export = newPolicy(DirectionType.exportEO, ContosoAdmin, ContosoPassword);
            // The data mail goes to the target tenant's admin instead of ImportUser.
            export.MailTo = FabrikamAdmin;
            // All recipient types from getTypes, with an empty list of single objects.
            export.EOSelectedObjects = new EOObjectSettings(new List<EODisplayObject>(), EOObjectSettingsRecipientTypes.getTypes()).ToString();
            export.SyncManager = true;
            export.LogsSend = true;
            export.LogsSendOnlyOnError = true;
            export.LogsTo = AdminUser;
            // no errors, so no summary mail (the error count itself is rebuilt by the ticks after
            // the end, and then counts the Active Directory schema errors of this host)
            Assert.Equal(PolicyStatus.finish, run(export));
            Assert.Empty(items(AdminUser, "Inbox"));
            // One data mail arrives in the target admin's inbox.
            Assert.Single(items(FabrikamAdmin, "Inbox"));

            PolicyHandler import = newPolicy(DirectionType.importEO, FabrikamAdmin, FabrikamPassword);
            import.SyncManager = true;
            import.adImportSyncGroup = true;
            import.LogsSend = true;
            import.LogsSendOnlyOnError = true;
            import.LogsTo = AdminUser;
            // The import reads that mail from the target admin's inbox and writes the objects into
            // the target tenant.
            Assert.Equal(PolicyStatus.finish, run(import));
            string fabrikam = File.ReadAllText(Path.Combine(tenants, "fabrikam.onmicrosoft.com.json"));
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", fabrikam);
            Assert.Contains("SMTP:peter.holm@supplier.example", fabrikam);
            Assert.Empty(items(FabrikamAdmin, "Inbox"));
            // After the import, the data mail sits in the archive subfolder, not in the inbox.
            Assert.Single(items(FabrikamAdmin, @"Inbox/AlteTiaArchiv"));
            // no errors, so no summary mail
            Assert.Empty(items(AdminUser, "Inbox"));
        }

        [Fact]
        public void SummaryMailIsSentOnlyAfterAnError()
        {
            setUpExchangeOnline();
            writeConfig(0, 0, 0);
            PolicyHandler import = newPolicy(DirectionType.importEO, FabrikamAdmin, FabrikamPassword);
            import.LogsSend = true;
            import.LogsSendOnlyOnError = true;
            import.LogsTo = AdminUser;
            import.LogsSubject = "AlteTia summary";
            // An empty inbox gives a finish with no errors, so no summary is sent.
            Assert.Equal(PolicyStatus.finish, run(import));
            Assert.Equal(0, DataFileHandler.iErrors);
            Assert.Empty(items(AdminUser, "Inbox"));

            // a data mail whose attachment is no zip
            PolicyHandler contoso = newPolicy(DirectionType.exportEO, ContosoAdmin, ContosoPassword);
            Assert.True(contoso.EOHelper.checkEWSCredentials(contoso));
            // The attachment holds plain text, not a zip, so reading the data file fails and the
            // run counts an error.
            contoso.EOHelper.sendMail(FabrikamAdmin, Subject, "AlteTia data file #date#2024-01-01 10:00:00#guid#g1#total#001#count#001#file#broken.zip#end#", "broken.zip", Encoding.UTF8.GetBytes("no zip"));
            // Only the summary mail is checked; this run's end state is not.
            run(import);
            List<XmlDocument> summary = items(AdminUser, "Inbox");
            Assert.Single(summary);
            // The summary uses the policy's LogsSubject.
            Assert.Equal("AlteTia summary", summary[0].SelectSingleNode("/item/subject").InnerText);
            string body = summary[0].SelectSingleNode("/item/body").InnerText;
            Assert.Contains("AlteTia Summary of " + import.PolicyName, body);
            Assert.Contains(" Errors.", body);
            // The body reports an error count, not the no-errors line.
            Assert.DoesNotContain("No Errors.", body);
        }
    }
}
