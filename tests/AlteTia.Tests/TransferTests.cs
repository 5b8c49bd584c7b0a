/*
 * Runs data file transfers end to end against a local FTP server and tenant files on disk.
 * FtpServer is a class fixture: its constructor runs a set-up script, makes a root folder under
 * the FTP user's home, picks a free loopback port, starts the server process and polls until it
 * accepts connections. Its Dispose kills the process and deletes both folders. For each test,
 * TransferTests copies the example tenant JSON files into a new temp folder, points
 * ALTETIA_EO_ROOT at it and deletes the config file, then restores both in Dispose. Tests build
 * policies with newPolicy or newFtpPolicy, drive them through run, and check the written data
 * files, the target tenant file and the log files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AlteTiaLibrary;
using Ionic.Zip;
using Xunit;

namespace AlteTia.Tests
{
    /// <summary>
    /// The FTP server of the transfer tests: Debian's vsftpd with stubs/vsftpd/vsftpd.conf, started
    /// once for the test class on a free port of 127.0.0.1, its local user (from the stand-in's set-up)
    /// rooted in a new folder of its home. Needs root and the package vsftpd.
    /// </summary>
    public class FtpServer : IDisposable
    {
        /// <summary>
        /// The FTP account that the fixture makes owner of Root; newFtpPolicy puts both values into
        /// every FTP policy.
        /// </summary>
        public const string User = "ftptransfer";
        public const string Password = "Transfer-Example-1";
        /// <summary>The user's home (setup-ftp-standin.sh).</summary>
        private const string Home = "/srv/ftptransfer";

        /// <summary>
        /// All three are set once in the constructor: Uri needs the port, and Dispose needs the
        /// process and the folder.
        /// </summary>
        private readonly Process vsftpd;
        private readonly string folder;
        private readonly int port;

        /// <summary>The folder the FTP user sees as its root.</summary>
        public string Root { get; private set; }

        public FtpServer()
        {
            // findStubs throws if no ancestor folder holds the stubs, so the fixture fails before
            // any folder is created.
            string stubs = findStubs();
            // The script path is quoted so that a path with spaces stays a single argument to sh.
            // The wait lets the user exist before the chown below.
            Process setUp = Process.Start("sh", "\"" + Path.Combine(stubs, "setup-ftp-standin.sh") + "\"");
            setUp.WaitForExit();
            if (setUp.ExitCode != 0)
            {
                // A failing set-up aborts the fixture, and with it every test of the class.
                throw new InvalidOperationException("setup-ftp-standin.sh failed: " + setUp.ExitCode);
            }

            // not "altetia*": a finished run deletes those folders in the temp folder
            folder = Path.Combine(Path.GetTempPath(), "ftp-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // not in the temp folder, which other users may not enter (mktemp -d): vsftpd would
            // then leave the user in its home, without a word
            Root = Path.Combine(Home, Path.GetFileName(folder));
            // The root is named after the temp folder, so each fixture gets a unique root of the
            // form Home/ftp-standin-<32 hex digits>.
            Directory.CreateDirectory(Root);
            // Giving the FTP user ownership lets the server write uploads into its root.
            Process.Start("chown", User + " \"" + Root + "\"").WaitForExit();
            // vsftpd only reads a configuration file owned by the user that starts it
            string config = Path.Combine(folder, "vsftpd.conf");
            // The copy goes into a folder this process created, so it belongs to the user that
            // starts the server, as the comment above requires.
            File.Copy(Path.Combine(stubs, "vsftpd.conf"), config);

            // Binding to port 0 lets the system pick a free loopback port. The port is read, then
            // the listener is stopped so the server can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // The -o options override the listen port and local_root on the command line, so the
            // shared configuration file never needs editing per run.
            ProcessStartInfo start = new ProcessStartInfo("vsftpd", "\"" + config + "\" -olisten_port=" + port + " -olocal_root=\"" + Root + "\"");
            // The executable is started directly rather than through a shell, so the Process
            // object is the server itself.
            start.UseShellExecute = false;
            vsftpd = Process.Start(start);
            // The server must accept a connection within ten seconds of its start.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (true)
            {
                try
                {
                    // A successful connect means the server is listening. The client is closed at
                    // once by the using block, and the loop ends.
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException)
                {
                    // The check gives up at the deadline or as soon as the server process has
                    // exited, so an early exit fails at once instead of after the full ten
                    // seconds.
                    if (DateTime.Now > end || vsftpd.HasExited)
                    {
                        throw new InvalidOperationException("vsftpd did not start on port " + port);
                    }
                    // At 100 ms between tries, the loop makes roughly a hundred attempts before
                    // the deadline.
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Walks up from the folder of the test assembly, one parent at a time, to the first folder
        /// holding stubs/vsftpd/vsftpd.conf. Past the file system root GetDirectoryName returns
        /// null, which ends the loop.
        /// </summary>
        private static string findStubs()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(FtpServer).Assembly.CodeBase).LocalPath);
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "vsftpd", "vsftpd.conf")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            if (dir == null)
            {
                throw new FileNotFoundException("stubs/vsftpd/vsftpd.conf");
            }
            return Path.Combine(dir, "stubs", "vsftpd");
        }

        public string Uri(string file)
        {
            return "ftp://127.0.0.1:" + port + "/" + file;
        }

        public void Dispose()
        {
            // The process is killed only when still running. WaitForExit lets it finish exiting
            // before its folders are removed.
            if (!vsftpd.HasExited)
            {
                vsftpd.Kill();
                vsftpd.WaitForExit();
            }
            Directory.Delete(Root, true);
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Data file transfers of Exchange Online runs: export from the example tenant contoso,
    /// transfer by manual file or FTP (zipped, encrypted), import into fabrikam, on the stand-ins of
    /// ExchangeOnlineTests (pwsh through ALTETIA_PWSH, set-up as root, MONO_IOMAP=all).
    /// </summary>
    public class TransferTests : IDisposable, IClassFixture<FtpServer>
    {
        /// <summary>
        /// Export policies sign in with the source account and import policies with the target
        /// account. The tenant files are named after these domains.
        /// </summary>
        private const string SourceUser = "admin@contoso.onmicrosoft.com";
        private const string SourcePassword = "Contoso-Example-1";
        private const string TargetUser = "admin@fabrikam.onmicrosoft.com";
        private const string TargetPassword = "Fabrikam-Example-1";
        /// <summary>
        /// The flag is static because xUnit builds a new instance for each test. It makes the
        /// set-up script run once per test process.
        /// </summary>
        private static bool setUpDone;

        private readonly FtpServer ftp;
        private readonly string folder;
        private readonly string tenants;
        /// <summary>
        /// The constructor and Dispose both delete this file, so every test starts and ends without
        /// a saved configuration.
        /// </summary>
        private readonly string configFile = PolicyHandler.configfolder + @"\config.xml";
        /// <summary>
        /// logged uses this to pick out only log files written from one second before the test
        /// started.
        /// </summary>
        private readonly DateTime started = DateTime.Now;
        /// <summary>
        /// Saved so that Dispose can put the process-wide variable back as it was.
        /// </summary>
        private readonly string eoRootBefore = Environment.GetEnvironmentVariable("ALTETIA_EO_ROOT");

        public TransferTests(FtpServer ftp)
        {
            this.ftp = ftp;
            // The output folder of the test assembly, which holds setup-eo-standin.sh and the
            // example-eo tenant files.
            string output = Path.GetDirectoryName(new Uri(typeof(TransferTests).Assembly.CodeBase).LocalPath);
            if (!setUpDone)
            {
                Process setUp = Process.Start("sh", "\"" + Path.Combine(output, "setup-eo-standin.sh") + "\"");
                setUp.WaitForExit();
                Assert.Equal(0, setUp.ExitCode);
                setUpDone = true;
            }
            // not "altetia*": a finished run deletes those folders in the temp folder
            folder = Path.Combine(Path.GetTempPath(), "transfer-standin-" + Guid.NewGuid().ToString("N"));
            // Each test works on its own copies of the tenant files, so changeTenant edits and
            // imports do not carry over into other tests.
            tenants = Path.Combine(folder, "tenants");
            Directory.CreateDirectory(tenants);
            foreach (string file in Directory.GetFiles(Path.Combine(output, "example-eo")))
            {
                File.Copy(file, Path.Combine(tenants, Path.GetFileName(file)));
            }
            // Points the runs at the copies. The variable is process-wide, so Dispose restores it.
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", tenants);
            File.Delete(configFile);
        }

        public void Dispose()
        {
            File.Delete(configFile);
            // Deleting the whole folder also removes the tests' inboxes, keys and archives.
            Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("ALTETIA_EO_ROOT", eoRootBefore);
        }

        /// <summary>
        /// A GUID in the name keeps policies from colliding. An export selects every recipient type
        /// and changes only the distribution group type's option to the four flags shown. An import
        /// signs in to the target and sets adImportSyncGroup.
        /// </summary>
        private static PolicyHandler newPolicy(DirectionType direction, TransferType transfer)
        {
            PolicyHandler policy = new PolicyHandler();
            policy.PolicyName = "Transfer test " + Guid.NewGuid().ToString("N");
            policy.Direction = direction.ToString();
            policy.TransferTyp = transfer.ToString();
            policy.Compress = false;
            policy.SyncManager = true;
            if (direction == DirectionType.exportEO)
            {
                policy.EOUserId = SourceUser;
                policy.EOPassword = SourcePassword;
                List<EOObjectSettingsRecipientType> types = EOObjectSettingsRecipientTypes.getTypes();
                types.Find(t => t.Type == EOObjectSettingsRecipientTypes.MailUniversalDistributionGroup).GroupOption = new EOGroupOption(false, false, true, false);
                policy.EOSelectedObjects = new EOObjectSettings(new List<EODisplayObject>(), types).ToString();
            }
            else
            {
                policy.EOUserId = TargetUser;
                policy.EOPassword = TargetPassword;
                policy.adImportSyncGroup = true;
            }
            return policy;
        }

        private PolicyHandler newFtpPolicy(DirectionType direction, string file)
        {
            // Builds on newPolicy, then points FtpUri at the fixture's server under the given file
            // name with the fixture's account.
            PolicyHandler policy = newPolicy(direction, TransferType.ftp);
            policy.FtpUri = ftp.Uri(file);
            policy.FtpUsername = FtpServer.User;
            policy.FtpPassword = FtpServer.Password;
            return policy;
        }

        /// <summary>
        /// Runs the policy as the main window does (doAction, then timer ticks until it is ready) and
        /// gives the state it ended in; errors is the run's error count and files the number of data
        /// files an import read, both taken then.
        /// </summary>
        private static PolicyStatus run(PolicyHandler policy, out int errors, out int files)
        {
            // The -1 values mark a run that never reached finish or cancel in time; then none is
            // returned and runClean's assertion fails.
            PolicyStatus ended = PolicyStatus.none;
            errors = -1;
            files = -1;
            // doAction(false) starts the run. The loop then calls serviceLastTimerTick every 100
            // ms, as the window's timer would, until bReady is set or three minutes pass.
            policy.doAction(false);
            DateTime end = DateTime.Now.AddMinutes(3);
            while (!policy.bReady && DateTime.Now < end)
            {
                // The ended == none test keeps only the first finish or cancel seen, with the
                // static counters read in that same pass.
                if (ended == PolicyStatus.none && (DataFileHandler.iStatus == PolicyStatus.finish || DataFileHandler.iStatus == PolicyStatus.cancel))
                {
                    ended = DataFileHandler.iStatus;
                    errors = DataFileHandler.iErrors;
                    files = DataFileHandler.iImportDataFiles;
                }
                policy.serviceLastTimerTick();
                Thread.Sleep(100);
            }
            // enabled still only when the run has not ended within the time
            policy.timerPolicyThreadWatch.Stop();
            return ended;
        }

        /// <summary>A run that ends finished and without errors; gives the number of files read.</summary>
        private static int runClean(PolicyHandler policy)
        {
            // Fails unless the run ended in finish with zero errors, and returns the import's file
            // count (-1 is never returned, because that would have failed the first assertion).
            int errors, files;
            Assert.Equal(PolicyStatus.finish, run(policy, out errors, out files));
            Assert.Equal(0, errors);
            return files;
        }

        private string tenant(string domain)
        {
            // Reads the whole tenant JSON, and tests search it with Contains.
            return File.ReadAllText(Path.Combine(tenants, domain + ".json"));
        }

        private void changeTenant(string domain, string from, string to)
        {
            string file = Path.Combine(tenants, domain + ".json");
            string text = File.ReadAllText(file);
            // Asserting the old text first makes a mistyped value fail the test instead of leaving
            // the file unchanged. Replace changes every occurrence.
            Assert.Contains(from, text);
            File.WriteAllText(file, text.Replace(from, to));
        }

        /// <summary>The texts of the entries of a zip file, by entry name.</summary>
        private static Dictionary<string, string> zipEntries(string file)
        {
            // Entries are decoded as UTF-16 (Encoding.Unicode). Binary entries such as .dat files
            // still appear as keys, but with unreadable text.
            Dictionary<string, string> entries = new Dictionary<string, string>();
            using (ZipFile zip = ZipFile.Read(file))
            {
                foreach (ZipEntry entry in zip)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        entry.Extract(stream);
                        entries[entry.FileName] = Encoding.Unicode.GetString(stream.ToArray());
                    }
                }
            }
            return entries;
        }

        /// <summary>Whether a log file of this test's runs holds the message.</summary>
        private bool logged(string message)
        {
            // Only files written since one second before the test started count.
            // FileShare.ReadWrite | FileShare.Delete lets a file that the logger still holds open
            // be read.
            foreach (string file in Directory.GetFiles(Logger.logfolder, "log*.txt"))
            {
                if (File.GetLastWriteTime(file) >= started.AddSeconds(-1))
                {
                    using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (StreamReader reader = new StreamReader(stream, Encoding.Unicode))
                    {
                        if (reader.ReadToEnd().Contains(message))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        [Fact]
        public void ManualTransferWritesXmlOrZipAndImportsEveryFileOfAFolder()
        {
            string inbox = Path.Combine(folder, "in");
            Directory.CreateDirectory(inbox);

            // another program's file in the temp folder
            string other = Path.Combine(Path.GetTempPath(), "notes-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(other, "<notes/>");
            PolicyHandler export = newPolicy(DirectionType.exportEO, TransferType.manual);
            export.manual = Path.Combine(inbox, "first.xml");
            runClean(export);
            Assert.True(File.Exists(other));
            File.Delete(other);
            // The first export is uncompressed, so it is plain XML with the source user and the
            // original job title.
            string first = File.ReadAllText(export.manual);
            Assert.StartsWith("<xmlobjects>", first);
            Assert.Contains("anna.berg@contoso.onmicrosoft.com", first);
            Assert.Contains("Sales Engineer", first);

            // a later export of a change, zipped
            changeTenant("contoso.onmicrosoft.com", "Sales Engineer", "Key Account Manager");
            export = newPolicy(DirectionType.exportEO, TransferType.manual);
            export.Compress = true;
            export.manual = Path.Combine(inbox, "second.zip");
            runClean(export);
            Dictionary<string, string> entries = zipEntries(export.manual);
            Assert.Single(entries);
            foreach (KeyValuePair<string, string> entry in entries)
            {
                Assert.EndsWith(".xml", entry.Key);
                Assert.Contains("Key Account Manager", entry.Value);
            }

            // both files, oldest first, then both archived
            PolicyHandler import = newPolicy(DirectionType.importEO, TransferType.manual);
            import.ImportAllFilesInFolder = true;
            import.manual = inbox;
            // Both files are read, and the inbox is left empty because both move into its
            // AlteTiaArchiv subfolder.
            Assert.Equal(2, runClean(import));
            string fabrikam = tenant("fabrikam.onmicrosoft.com");
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", fabrikam);
            Assert.Contains("Key Account Manager", fabrikam);
            Assert.DoesNotContain("Sales Engineer", fabrikam);
            Assert.Empty(Directory.GetFiles(inbox));
            string archive = Path.Combine(inbox, "AlteTiaArchiv");
            Assert.True(File.Exists(Path.Combine(archive, "first.xml")));
            Assert.True(File.Exists(Path.Combine(archive, "second.zip")));
        }

        [Fact]
        public void FtpTransferUploadsAfterTheExportAndDownloadsBeforeTheImport()
        {
            PolicyHandler export = newFtpPolicy(DirectionType.exportEO, "contoso.zip");
            export.Compress = true;
            // limits that the run keeps
            export.TransferLimitErrors = 0;
            export.TransferMinimumObjects = 1;
            runClean(export);
            // The server's root is Root, so the upload can be checked directly on disk.
            string uploaded = Path.Combine(ftp.Root, "contoso.zip");
            Assert.True(File.Exists(uploaded));
            Assert.Contains("anna.berg@contoso.onmicrosoft.com", string.Join("", zipEntries(uploaded).Values));

            PolicyHandler import = newFtpPolicy(DirectionType.importEO, "contoso.zip");
            // The import downloads the same file. The target then holds both the tenant user and
            // the external contact address.
            runClean(import);
            string fabrikam = tenant("fabrikam.onmicrosoft.com");
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", fabrikam);
            Assert.Contains("SMTP:peter.holm@supplier.example", fabrikam);

            // a wrong password: nothing is read
            PolicyHandler refused = newFtpPolicy(DirectionType.importEO, "contoso.zip");
            // With the wrong password the download fails: errors are counted, no file is read, and
            // the download error is logged.
            refused.FtpPassword = "wrong";
            int errors, files;
            run(refused, out errors, out files);
            Assert.True(errors > 0);
            Assert.Equal(0, files);
            Assert.True(logged("Got webexception. Error at download."));
        }

        [Fact]
        public void PolicyTestOfAnFtpTransferLeavesTheDataFileAsItWas()
        {
            // The existing data file is given to the FTP user. Afterwards its content must be
            // unchanged, and it must be the only file in Root.
            string dataFile = Path.Combine(ftp.Root, "eo.zip");
            File.WriteAllText(dataFile, "exported before");
            Process.Start("chown", FtpServer.User + " \"" + dataFile + "\"").WaitForExit();
            PolicyHandler import = newFtpPolicy(DirectionType.importEO, "eo.zip");
            DevComponents.DotNetBar.Controls.ListViewEx rows = new DevComponents.DotNetBar.Controls.ListViewEx();
            new AlteTia.PolicyTest().checkPolicy(ref rows, ref import);
            // the probe is written, read and removed under a name of its own
            foreach (string access in new[] { "upload access", "download access" })
            {
                // Each access row is found by its third column text, and both must have image
                // index 0.
                Assert.Equal(0, rows.Items.Cast<System.Windows.Forms.ListViewItem>().Single(r => r.SubItems.Count > 2 && r.SubItems[2].Text == access).ImageIndex);
            }
            Assert.Equal("exported before", File.ReadAllText(dataFile));
            Assert.Equal(new[] { dataFile }, Directory.GetFiles(ftp.Root));
        }

        [Theory]
        [InlineData(Key.symmetric)]
        [InlineData(Key.asymmetric)]
        public void EncryptedDataFilesAreReadOnlyWithTheirKey(Key kind)
        {
            string inbox = Path.Combine(folder, "in");
            Directory.CreateDirectory(inbox);
            string keyFile = Path.Combine(folder, "key.xml");
            PolicyHandler export = newPolicy(DirectionType.exportEO, TransferType.manual);
            PolicyHandler import = newPolicy(DirectionType.importEO, TransferType.manual);
            // With a symmetric key, the export generates the key file and the import reads it.
            // With an asymmetric key, the import generates the pair and the export reads the
            // public key.
            if (kind == Key.symmetric)
            {
                Assert.True(export.generateKey(keyFile, kind));
                Assert.True(import.importKey(keyFile, kind));
            }
            else
            {
                // the importing side keeps the pair and gives out the public key
                Assert.True(import.generateKey(keyFile, kind));
                Assert.True(export.importKey(keyFile, kind));
            }
            export.Encryption = true;
            import.Encryption = true;

            // the data file itself (XML encryption), and a zip of it (file encryption)
            export.manual = Path.Combine(inbox, "encrypted.xml");
            // Without compression, the XML itself is encrypted, so no address appears in clear
            // text.
            runClean(export);
            string xml = File.ReadAllText(export.manual);
            Assert.Contains("<EncryptedData", xml);
            Assert.DoesNotContain("anna.berg", xml);

            export = newPolicy(DirectionType.exportEO, TransferType.manual);
            Assert.True(export.importKey(keyFile, kind));
            export.Encryption = true;
            export.Compress = true;
            export.manual = Path.Combine(inbox, "encrypted.zip");
            runClean(export);
            Dictionary<string, string> entries = zipEntries(export.manual);
            // A compressed encrypted export holds one entry with a symmetric key and two with an
            // asymmetric key, and one entry ends in .dat either way.
            Assert.Equal(kind == Key.symmetric ? 1 : 2, entries.Count);
            Assert.Contains(entries.Keys, name => name.EndsWith(".dat"));

            // another key of the same kind is refused
            PolicyHandler wrong = newPolicy(DirectionType.importEO, TransferType.manual);
            // A new key of the same kind, written to another file, must fail to read the XML file:
            // errors are counted, the message is logged, and the target stays without the user.
            Assert.True(wrong.generateKey(Path.Combine(folder, "other.xml"), kind));
            wrong.Encryption = true;
            wrong.manual = Path.Combine(inbox, "encrypted.xml");
            int errors, files;
            run(wrong, out errors, out files);
            Assert.True(errors > 0);
            Assert.True(logged("Cannot uncompress or uncrypt data file."));
            Assert.DoesNotContain("anna.berg", tenant("fabrikam.onmicrosoft.com"));

            import.ImportAllFilesInFolder = true;
            import.manual = inbox;
            // With the right key, the import reads both the encrypted XML file and the encrypted
            // zip file from the inbox.
            Assert.Equal(2, runClean(import));
            Assert.Contains("SMTP:anna.berg@contoso.onmicrosoft.com", tenant("fabrikam.onmicrosoft.com"));
        }

        [Fact]
        public void TransferLimitsStopTheUpload()
        {
            // too few objects
            PolicyHandler export = newFtpPolicy(DirectionType.exportEO, "few.xml");
            // The minimum of 100 is more than the export yields, so the run still finishes but
            // with exactly one error and no upload.
            export.TransferMinimumObjects = 100;
            int errors, files;
            Assert.Equal(PolicyStatus.finish, run(export, out errors, out files));
            Assert.Equal(1, errors);
            Assert.True(logged("Not enough objects exported, no data file transfer."));
            Assert.False(File.Exists(Path.Combine(ftp.Root, "few.xml")));

            // too many errors: encryption without a key is one
            export = newFtpPolicy(DirectionType.exportEO, "errors.xml");
            // Encryption is on with no key, and the error limit is 0, so the run finishes with at
            // least two errors, logs the limit message and uploads nothing.
            export.Encryption = true;
            export.TransferLimitErrors = 0;
            Assert.Equal(PolicyStatus.finish, run(export, out errors, out files));
            Assert.True(errors >= 2);
            Assert.True(logged("Number of errors reached, no data file transfer."));
            Assert.False(File.Exists(Path.Combine(ftp.Root, "errors.xml")));
        }
    }
}
