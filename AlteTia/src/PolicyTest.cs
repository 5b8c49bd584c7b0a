/*
 * Runs a series of checks on one PolicyHandler and shows each result as a row in a three-column
 * list view. Each row has an empty first cell that carries a status icon index, then a label, then
 * a value. checkPolicy works through the policy from top to bottom. It first echoes the name,
 * status, direction and transfer mode, then probes the chosen transfer target by writing, reading
 * and deleting a throwaway file, and finally checks the encryption key, object selection,
 * notification mail and schedule. Cleanup on a network share goes through deleteFileOnShare, which
 * logs on with the share credentials through the LogonUser import and impersonates that token for
 * the delete. Failures become failure icons or are swallowed; none are thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Net;

using AlteTiaLibrary;
using DevComponents.DotNetBar.Controls;

namespace AlteTia
{
    /// <summary>
    /// Holds no state of its own: each call to checkPolicy rebuilds the list from scratch, so it
    /// can be run again for the same or another policy.
    /// </summary>
    public class PolicyTest
    {
        /// <summary>
        /// Fills lvPolicyTest with one row per check. Icon index 0 marks a passed check, 1 a failed
        /// one, and 2 a check that does not apply to this policy. Everything runs on the calling
        /// thread, so the network probes block it while they run. The outer catch ends the run
        /// silently, so any unguarded exception, such as a null Direction or Schedule string,
        /// leaves the list holding only the rows added so far. A null policy yields only the empty
        /// columns.
        /// </summary>
        public void checkPolicy(ref ListViewEx lvPolicyTest, ref PolicyHandler policy)
        {
            // Result flag shared by the email, share, FTP and notification checks. Its meaning
            // changes by section: in the email, share and notification checks true means success,
            // while in the FTP section true means that some step failed.
            Boolean ret = false;
            try
            {
                // ListView.Clear removes the columns as well as the items, so the columns are
                // added again on every call. The width left after 50 pixels is split one third to
                // the label and two thirds to the value: a width of 350 gives (350-50)/3 = 100 and
                // (350-50)*2/3 = 200.
                lvPolicyTest.Clear();
                lvPolicyTest.Columns.Add("");
                lvPolicyTest.Columns[0].Width = 25;
                lvPolicyTest.Columns.Add("");
                lvPolicyTest.Columns[1].Width = (lvPolicyTest.Width - 50) / 3;
                lvPolicyTest.Columns.Add("");
                lvPolicyTest.Columns[2].Width = (lvPolicyTest.Width - 50) * 2 / 3;

                lvPolicyTest.Items.Clear();

                if (policy != null)
                {
                    // The first rows only echo settings back, so they carry icon 0 without testing
                    // anything.
                    ListViewItem item = new ListViewItem("");
                    item.SubItems.Add("Policy name");
                    item.SubItems.Add(policy.PolicyName.ToString());
                    item.ImageIndex = 0;
                    lvPolicyTest.Items.Add(item);

                    item = new ListViewItem("");
                    item.SubItems.Add("Policy status");
                    if (policy.Enabled)
                        item.SubItems.Add("Enabled");
                    else
                        item.SubItems.Add("Disabled");
                    item.ImageIndex = 0;
                    lvPolicyTest.Items.Add(item);
                    // DoEvents processes pending window messages, so rows appear while the slow
                    // checks are still running rather than all at the end. It also lets other UI
                    // events run in the middle of this method.
                    Application.DoEvents();

                    item = new ListViewItem("");
                    item.SubItems.Add("Synchronisation mode");
                    item.SubItems.Add(policy.Direction);
                    item.ImageIndex = 0;
                    lvPolicyTest.Items.Add(item);

                    item = new ListViewItem("");
                    item.SubItems.Add("Data transfer mode");
                    item.SubItems.Add(policy.TransferTyp);
                    item.ImageIndex = 0;
                    lvPolicyTest.Items.Add(item);
                    Application.DoEvents();




                    // Transfer target row: its label is the transfer mode itself, and the switch
                    // below fills in its value and icon. A TransferTyp that matches no case leaves
                    // this row unadded and goes straight on to the encryption check.
                    item = new ListViewItem("");
                    item.SubItems.Add(policy.TransferTyp);
                    switch (policy.TransferTyp)
                    {
                        case "manual":
                            item.SubItems.Add(policy.manual);
                            // Starts as failed. A local target passes if it already exists as a
                            // file, or otherwise if a test file can be created there and is then
                            // found on disk.
                            item.ImageIndex = 1;
                            try
                            {
                                // An existing file passes without anything being written, and that
                                // file is never deleted, because the probe branch below does not
                                // run.
                                if (File.Exists(policy.manual))
                                    item.ImageIndex = 0;
                                else
                                {
                                    string exportPath = policy.manual;
                                    // An import policy that reads every file in a folder names a
                                    // folder in manual, so the probe writes a newly named file
                                    // inside that folder instead of at the path itself. StartsWith
                                    // also matches importEO, whose name begins with "import".
                                    if (policy.ImportAllFilesInFolder && policy.Direction.StartsWith(DirectionType.import.ToString()))
                                    {
                                        string file = Path.GetTempFileName();
                                        // GetTempFileName creates an empty file on disk; it is
                                        // deleted at once because only its unique name is wanted,
                                        // turned into "\name.xml" with the leading separator kept
                                        // so it can be appended to a folder path.
                                        File.Delete(file);
                                        file = file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar)).Replace(".tmp", ".xml");

                                        // The generated name already starts with a separator, so a
                                        // trailing one on the folder is removed to avoid a double
                                        // separator.
                                        if (exportPath.EndsWith("\\"))
                                            exportPath = exportPath.Substring(0, exportPath.Length - 1);

                                        exportPath += file;
                                    }
                                    StreamWriter streamWriter = null;
                                    try
                                    {
                                        // Write errors are swallowed here; success is judged
                                        // afterwards only by whether the file exists. The file
                                        // holds a minimal "<test>" element pair written in the
                                        // Windows-1252 code page.
                                        streamWriter = new StreamWriter(exportPath, false, System.Text.Encoding.GetEncoding("windows-1252"));
                                        streamWriter.WriteLine("<test>");
                                        streamWriter.WriteLine("</test>");
                                        streamWriter.Close();
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    if (File.Exists(exportPath))
                                    {
                                        item.ImageIndex = 0;
                                        // The probe file is removed again, so the check leaves
                                        // nothing behind at the target.
                                        File.Delete(exportPath);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            lvPolicyTest.Items.Add(item);
                            Application.DoEvents();
                            break;
                        case "email":
                            try
                            {
                                string response = string.Empty;
                                // A true result passes the mailbox logon row. For export
                                // directions, a second row for sending a test mail takes the same
                                // icon, because this single call decides both rows.
                                ret = policy.EOHelper.testViaEmail(null, null, ref policy, out response);
                                if (ret)
                                {
                                    // item already holds TransferTyp as its label, so this text
                                    // lands in the value column.
                                    item.SubItems.Add("Logon to mailbox");
                                    item.ImageIndex = 0;
                                    lvPolicyTest.Items.Add(item);
                                    if (policy.Direction.StartsWith("export"))
                                    {
                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("Send test mail to recipient");
                                        item.ImageIndex = 0;
                                        lvPolicyTest.Items.Add(item);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add("Logon to mailbox");
                                    item.ImageIndex = 1;
                                    lvPolicyTest.Items.Add(item);
                                    if (policy.Direction.StartsWith("export"))
                                    {
                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("Send test mail to recipient");
                                        item.ImageIndex = 1;
                                        lvPolicyTest.Items.Add(item);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // An exception from the mail test counts as a failure for both
                                // rows. The nested catch stops a second exception from reaching
                                // the outer handler, which would end the whole run.
                                try
                                {
                                    item.SubItems.Add("Logon to mailbox");
                                    item.ImageIndex = 1;
                                    lvPolicyTest.Items.Add(item);
                                    if (policy.Direction.StartsWith("export"))
                                    {
                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("Send test mail to recipient");
                                        item.ImageIndex = 1;
                                        lvPolicyTest.Items.Add(item);
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                            Application.DoEvents();
                            break;
                        case "networkshare":
                            item.SubItems.Add(policy.NetworkSharePath);
                            try
                            {
                                // Only a UNC path passes the address row. Any other value gets a
                                // failed row, and no read or write probe is made.
                                if (policy.NetworkSharePath.ToString().StartsWith(@"\\"))
                                {
                                    item.ImageIndex = 0;
                                    lvPolicyTest.Items.Add(item);
                                    // Reset, so the write probe below starts with a cleared flag.
                                    ret = false;
                                    string exportPath = policy.NetworkSharePath.ToString();
                                    try
                                    {
                                        // The probe file gets a generated name. If building that
                                        // name throws, exportPath stays the share path exactly as
                                        // configured.
                                        string file = Path.GetTempFileName();
                                        File.Delete(file);
                                        file = file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar)).Replace(".tmp", ".xml");

                                        if (policy.ImportAllFilesInFolder && policy.Direction.StartsWith(DirectionType.import.ToString()))
                                        {
                                            if (exportPath.EndsWith("\\"))
                                                exportPath = exportPath.Substring(0, exportPath.Length - 1);
                                            exportPath += file;
                                        }
                                        else
                                        {
                                            // Outside the import-all-files case the policy path
                                            // names a file, so its last segment is swapped for the
                                            // generated name: \\srv\share\data.xml becomes
                                            // \\srv\share\tmp1A2B.xml.
                                            exportPath = exportPath.Substring(0, exportPath.LastIndexOf(Path.DirectorySeparatorChar)) + file;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // writeTestfile supplies a local file, and the whole share
                                    // test runs only if that file was actually created.
                                    string fileTest = policy.writeTestfile();
                                    if (File.Exists(fileTest) && !ret)
                                    {
                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("write access to share");
                                        item.ImageIndex = 1;

                                        // Write check: transferShare gets the local file first and
                                        // the share path second, along with the share domain, user
                                        // name and password. Its result alone decides this row's
                                        // icon.
                                        ret = policy.transferShare(fileTest, exportPath, policy.NetworkShareDomain, policy.NetworkShareUsername, policy.NetworkSharePassword);
                                        if (ret)
                                            item.ImageIndex = 0;
                                        lvPolicyTest.Items.Add(item);
                                        Application.DoEvents();
                                        // The local copy is deleted so that, for the read check
                                        // below, a file at that path can only have come back from
                                        // the share.
                                        if (File.Exists(fileTest))
                                            File.Delete(fileTest);

                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("read access to share");
                                        item.ImageIndex = 1;
                                        // The read check runs only when the local file is gone and
                                        // the write succeeded. It calls transferShare with the two
                                        // paths swapped, so the share copy is brought back to the
                                        // local path. A failed write therefore also shows as a
                                        // failed read.
                                        if (!File.Exists(fileTest))
                                        {
                                            if (ret)
                                            {
                                                ret = policy.transferShare(exportPath, fileTest, policy.NetworkShareDomain, policy.NetworkShareUsername, policy.NetworkSharePassword);
                                                if (ret)
                                                    item.ImageIndex = 0;
                                            }
                                        }
                                        lvPolicyTest.Items.Add(item);
                                        Application.DoEvents();
                                        // ret is worked out again from whether the copied-back
                                        // file exists locally, and that file is then removed.
                                        if (File.Exists(fileTest))
                                        {
                                            File.Delete(fileTest);
                                            ret = true;
                                        }
                                        else
                                            ret = false;

                                        // cleanup
                                        try
                                        {
                                            // Removes the probe file from the share under the
                                            // share credentials. deleteFileOnShare reports its own
                                            // errors in a message box; anything else it throws is
                                            // ignored here.
                                            deleteFileOnShare(exportPath, ref policy);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-UNC path fails the address row, and no read or write
                                    // rows are added.
                                    item.ImageIndex = 1;
                                    lvPolicyTest.Items.Add(item);
                                }
                                Application.DoEvents();
                            }
                            catch (Exception)
                            { }
                            break;
                        case "ftp":
                            // Blocks the calling thread for half a second before the FTP checks
                            // begin.
                            Thread.Sleep(500);

                            item.SubItems.Add(policy.FtpUri);
                            // An empty FTP address fails the address row and skips every transfer
                            // check.
                            if (string.IsNullOrEmpty(policy.FtpUri))
                            {
                                item.ImageIndex = 1;
                                lvPolicyTest.Items.Add(item);
                                Application.DoEvents();
                            }
                            else
                            {
                                item.ImageIndex = 0;
                                lvPolicyTest.Items.Add(item);
                                Application.DoEvents();
                                // From here on, ret works as a failure flag: it stays false while
                                // the upload, download and cleanup succeed, and becomes true on
                                // any error.
                                ret = false;
                                try
                                {
                                    // export
                                    string exportPath = policy.FtpUri.ToString();
                                    try
                                    {
                                        string file = Path.GetTempFileName();
                                        File.Delete(file);
                                        file = file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar)).Replace(".tmp", ".xml").Replace("\\", "/");
                                        exportPath = exportPath.Substring(0, exportPath.LastIndexOf("/")) + file;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    string fileTest = policy.writeTestfile();
                                    // As in the share check, the FTP probes need the local test
                                    // file to exist. ret was just reset, so the second part of
                                    // this condition holds.
                                    if (File.Exists(fileTest) && !ret)
                                    {
                                        try
                                        {
                                            WebClient client = new WebClient();

                                            WebProxy myProxy = null;
                                            // A proxy is used only when an address is set. Its
                                            // port goes through Convert.ToInt32; a value that does
                                            // not convert throws into the catch below and marks
                                            // the upload as failed.
                                            if (!string.IsNullOrEmpty(policy.FtpProxyAddress))
                                            {
                                                myProxy = new WebProxy(policy.FtpProxyAddress, Convert.ToInt32(policy.FtpProxyPort));
                                                myProxy.Credentials = new NetworkCredential(policy.FtpProxyUsername, policy.FtpProxyPassword, policy.FtpProxyDomain);
                                                client.Proxy = myProxy;
                                            }

                                            // Login to the server
                                            if (!string.IsNullOrEmpty(policy.FtpUsername))
                                            {
                                                // Without a user name, the client sends no explicit
                                                // server credentials.
                                                client.Credentials = new NetworkCredential(policy.FtpUsername, policy.FtpPassword);
                                            }

                                            try
                                            {
                                                Uri uri = new Uri(exportPath);
                                                string file = fileTest;
                                                // Uploads the local test file under the generated
                                                // remote name. Any exception, whether a WebException
                                                // or another kind, only marks the upload as failed.
                                                client.UploadFile(uri, file);
                                            }
                                            catch (WebException)
                                            {
                                                ret = true;
                                            }
                                            catch (Exception)
                                            {
                                                ret = true;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            ret = true;
                                        }

                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("upload access");
                                        if (!ret)
                                            item.ImageIndex = 0;
                                        else
                                            item.ImageIndex = 1;
                                        lvPolicyTest.Items.Add(item);
                                        Application.DoEvents();

                                        // Deleting the local file first lets DownloadFile later
                                        // write the server copy to the same path. The download
                                        // condition below also requires the file to be gone.
                                        if (File.Exists(fileTest))
                                            File.Delete(fileTest);

                                        // import
                                        if (!File.Exists(fileTest) && !ret)
                                        {
                                            try
                                            {
                                                WebProxy myProxy = null;
                                                NetworkCredential myCred = null;

                                                // A new WebClient is set up with the same proxy and
                                                // login rules as the upload client, so both
                                                // transfers use matching settings.
                                                WebClient client = new WebClient();

                                                if (!string.IsNullOrEmpty(policy.FtpProxyAddress))
                                                {
                                                    myProxy = new WebProxy(policy.FtpProxyAddress, Convert.ToInt32(policy.FtpProxyPort));
                                                    myProxy.Credentials = new NetworkCredential(policy.FtpProxyUsername, policy.FtpProxyPassword, policy.FtpProxyDomain);
                                                    client.Proxy = myProxy;
                                                }

                                                // Login to the server
                                                if (!string.IsNullOrEmpty(policy.FtpUsername))
                                                {
                                                    myCred = new NetworkCredential(policy.FtpUsername, policy.FtpPassword);
                                                    client.Credentials = myCred;
                                                }

                                                try
                                                {
                                                    Uri uri = new Uri(exportPath);
                                                    string path = fileTest;
                                                    client.DownloadFile(uri, path);
                                                }
                                                catch (WebException)
                                                {
                                                    ret = true;
                                                }
                                                catch (Exception)
                                                {
                                                    ret = true;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                ret = true;
                                            }
                                        }

                                        // Because ret carries over from the upload, this row
                                        // passes only when the upload and the download both
                                        // succeeded.
                                        item = new ListViewItem("");
                                        item.SubItems.Add(policy.TransferTyp);
                                        item.SubItems.Add("download access");
                                        if (!ret)
                                            item.ImageIndex = 0;
                                        else
                                            item.ImageIndex = 1;
                                        lvPolicyTest.Items.Add(item);
                                        Application.DoEvents();

                                        if (File.Exists(fileTest))
                                            File.Delete(fileTest);

                                        // cleanup
                                        try
                                        {
                                            // Cleanup removes the probe file from the server with
                                            // an FTP DELETE request using the same proxy and
                                            // credentials. It runs even after a failed upload; its
                                            // failure sets ret but adds no row.
                                            WebProxy myProxy = null;
                                            NetworkCredential myCred = null;
                                            string path = exportPath;

                                            if (!string.IsNullOrEmpty(policy.FtpProxyAddress))
                                                myProxy = new WebProxy(policy.FtpProxyAddress, Convert.ToInt32(policy.FtpProxyPort))
                                                {
                                                    Credentials = new NetworkCredential(policy.FtpProxyUsername, policy.FtpProxyPassword, policy.FtpProxyDomain)
                                                };

                                            if (!string.IsNullOrEmpty(policy.FtpUsername))
                                                myCred = new NetworkCredential(policy.FtpUsername, policy.FtpPassword);

                                            // Get the object used to communicate with the server.
                                            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(path);
                                            request.Method = WebRequestMethods.Ftp.DeleteFile;
                                            if (myCred != null)
                                                request.Credentials = myCred;
                                            if (myProxy != null)
                                                request.Proxy = myProxy;

                                            // GetResponse is what actually sends the DELETE
                                            // command; an error reply from the server arrives as a
                                            // WebException and is caught below.
                                            request.GetResponse();
                                        }
                                        catch (Exception)
                                        {
                                            ret = true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    ret = true;
                                }
                            }
                            break;
                    }

                    Application.DoEvents();


                    // Only checks that the key string is non-empty; the key itself is not tried. A
                    // policy without encryption gets a not-applicable row instead.
                    if (policy.Encryption)
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Encryption");
                        if (string.IsNullOrEmpty(policy.EncryptionKey))
                        {
                            item.SubItems.Add("No key available");
                            item.ImageIndex = 1;
                        }
                        else
                        {
                            item.SubItems.Add("Key present");
                            item.ImageIndex = 0;
                        }
                        lvPolicyTest.Items.Add(item);
                        Application.DoEvents();
                    }
                    else
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Encryption");
                        item.SubItems.Add("");
                        // Index 2 with an empty value shows encryption as switched off rather than
                        // failed.
                        item.ImageIndex = 2;
                        lvPolicyTest.Items.Add(item);
                        Application.DoEvents();
                    }

                    // EO export reads its object choice from the serialised EOSelectedObjects string;
                    // a parse error counts as nothing selected.
                    if (policy.Direction.Equals(DirectionType.exportEO.ToString()))
                    {
                        try
                        {
                            item = new ListViewItem("");
                            item.SubItems.Add("Directory");

                            EOObjectSettings objectList = new EOObjectSettings();
                            objectList = objectList.FromString(policy.EOSelectedObjects);

                            // Either a recipient type or a specific object counts as a selection;
                            // both lists empty counts as nothing selected.
                            if (objectList.RecipientTypes.Count > 0 || objectList.SpecificEOObjects.Count > 0)
                            {
                                item.SubItems.Add("Objects selected");
                                item.ImageIndex = 0;
                            }
                            else
                            {
                                item.SubItems.Add("No objects selected");
                                item.ImageIndex = 1;
                            }
                            lvPolicyTest.Items.Add(item);
                            Application.DoEvents();
                        }
                        catch (Exception)
                        {
                            item = new ListViewItem("");
                            item.SubItems.Add("Directory");
                            item.SubItems.Add("No objects selected");
                            item.ImageIndex = 1;
                            lvPolicyTest.Items.Add(item);
                            Application.DoEvents();
                        }
                    }

                    // An importEO direction has nothing to verify here, so its directory row is
                    // marked not applicable and has no value text.
                    if (policy.Direction.Equals(DirectionType.importEO.ToString()))
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Directory");
                        item.ImageIndex = 2;
                        lvPolicyTest.Items.Add(item);
                        Application.DoEvents();
                    }

                    if (policy.Direction.Equals(DirectionType.export.ToString()))
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Directory");

                        int objSelected = 0;
                        // Any exception while reading the count, such as a null SelectedObjects
                        // collection, leaves it at 0, which shows as nothing selected.
                        try { objSelected = policy.SelectedObjects.Count; }
                        catch (Exception) { };

                        if (objSelected > 0)
                        {
                            item.SubItems.Add("Objects selected");
                            item.ImageIndex = 0;
                        }
                        else
                        {
                            item.SubItems.Add("No objects selected");
                            item.ImageIndex = 1;
                        }
                        lvPolicyTest.Items.Add(item);
                        Application.DoEvents();
                    }

                    if (policy.Direction.Equals(DirectionType.import.ToString()))
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Directory");

                        // The same SelectedObjects count is tested as for export, but it is
                        // reported under import OU labels.
                        int objSelected = 0;
                        try { objSelected = policy.SelectedObjects.Count; }
                        catch (Exception) { };

                        if (objSelected > 0)
                        {
                            item.SubItems.Add("Import OU selected");
                            item.ImageIndex = 0;
                        }
                        else
                        {
                            item.SubItems.Add("No import OU selected");
                            item.ImageIndex = 1;
                        }
                        lvPolicyTest.Items.Add(item);
                        Application.DoEvents();
                    }

                    // With notification mail enabled, testLogEmail decides two rows at once,
                    // mailbox logon and test mail sending, and both take its result.
                    if (policy.LogsSend)
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Notification");

                        try
                        {
                            string response = string.Empty;
                            // ret is overwritten here, so no outcome left over from the transfer
                            // checks affects these rows.
                            ret = policy.EOHelper.testLogEmail(null, null, ref policy, out response);
                            if (ret)
                            {
                                item.SubItems.Add("Logon to mailbox");
                                item.ImageIndex = 0;
                                lvPolicyTest.Items.Add(item);
                                item = new ListViewItem("");
                                item.SubItems.Add("Notification");
                                item.SubItems.Add("Send test mail to recipient");
                                item.ImageIndex = 0;
                                lvPolicyTest.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add("Logon to mailbox");
                                item.ImageIndex = 1;
                                lvPolicyTest.Items.Add(item);
                                item = new ListViewItem("");
                                item.SubItems.Add("Notification");
                                item.SubItems.Add("Send test mail to recipient");
                                item.ImageIndex = 1;
                                lvPolicyTest.Items.Add(item);
                            }
                        }
                        catch (Exception)
                        {
                            try
                            {
                                // As with the transfer mail test, an exception counts as a failure
                                // for both rows, and the inner catch keeps it from ending the run.
                                item.SubItems.Add("Logon to mailbox");
                                item.ImageIndex = 1;
                                lvPolicyTest.Items.Add(item);
                                item = new ListViewItem("");
                                item.SubItems.Add("Notification");
                                item.SubItems.Add("Send test mail to recipient");
                                item.ImageIndex = 1;
                                lvPolicyTest.Items.Add(item);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    else
                    {
                        try
                        {
                            item = new ListViewItem("");
                            item.SubItems.Add("Notification");
                            item.ImageIndex = 2;
                            lvPolicyTest.Items.Add(item);
                        }
                        catch (Exception)
                        { }
                    }

                    //Scheduler
                    if (policy.Schedule.ToLower().Equals("no"))
                    {
                        item = new ListViewItem("");
                        item.SubItems.Add("Scheduler service");
                        item.SubItems.Add("");
                        item.ImageIndex = 2;
                        lvPolicyTest.Items.Add(item);
                        Application.DoEvents();
                    }
                    else
                    {
                        if (policy.Schedule.ToLower().Equals("weekly"))
                        {
                            item = new ListViewItem("");
                            item.SubItems.Add("Scheduler service");
                            item.SubItems.Add("Weekly");
                            item.ImageIndex = 1;
                            // Weekly scheduling passes only when the weekly detail setting is
                            // non-empty; its content is not parsed.
                            if (!string.IsNullOrEmpty(policy.ScheduleWeekly))
                                item.ImageIndex = 0;

                            lvPolicyTest.Items.Add(item);
                            Application.DoEvents();
                        }

                        if (policy.Schedule.ToLower().Equals("monthly"))
                        {
                            item = new ListViewItem("");
                            item.SubItems.Add("Scheduler service");
                            item.SubItems.Add("Monthly");
                            item.ImageIndex = 1;
                            // As with weekly, only the presence of the monthly setting is tested.
                            if (!string.IsNullOrEmpty(policy.ScheduleMonthly))
                                item.ImageIndex = 0;
                            lvPolicyTest.Items.Add(item);
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes a file on the network share while impersonating the policy's share account. It
        /// returns true only if File.Delete ran without throwing. Every failure shows a message box
        /// and returns false, so the caller never receives an exception.
        /// </summary>
        private bool deleteFileOnShare(string source, ref PolicyHandler policy)
        {
            bool ret = false;
            try
            {
                IntPtr admin_token = new System.IntPtr(0);
                admin_token = System.IntPtr.Zero;
                // Logon type 9 is LOGON32_LOGON_NEW_CREDENTIALS and provider 0 is the default
                // provider. The resulting token keeps the local identity and uses the given
                // credentials only for outgoing network access, which is what a delete on a remote
                // share needs. The arguments go in the order user, domain, password, matching the
                // import.
                if (LogonUser(policy.NetworkShareUsername, policy.NetworkShareDomain, policy.NetworkSharePassword, 9, 0, ref admin_token))
                {
                    WindowsIdentity AdminIdentity = new WindowsIdentity(admin_token);
                    WindowsImpersonationContext context = null;
                    try
                    {
                        // Undo in the finally block restores the thread's own identity even when
                        // the delete throws, so later code does not keep running as the share
                        // account.
                        context = AdminIdentity.Impersonate();
                        File.Delete(source);
                        ret = true;
                    }
                    catch (Exception exec)
                    {
                        ret = false;
                        MessageBox.Show(exec.Message, "Error deleting file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        if (context != null)
                            context.Undo();
                    }
                }
                else
                {
                    ret = false;
                    // GetLastWin32Error can return LogonUser's error code only because the import
                    // declares SetLastError = true.
                    MessageBox.Show("LOGON ERROR - may be invalid credentials: " + Marshal.GetLastWin32Error().ToString(), "Error deleting file.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exec)
            {
                ret = false;
                MessageBox.Show(exec.Message, "Error deleting file.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// P/Invoke declaration of the Win32 LogonUser function. On success, phToken receives the
        /// token handle that WindowsIdentity wraps in deleteFileOnShare.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);
    }
}
