/*
 * Checks a synchronisation policy and reports each result either as a row in a three-column list
 * view or in a message box. checkPolicy works through the policy's settings in a fixed order:
 * identity, transfer target, encryption, directory selection, free/busy, notification mail and
 * schedule. For the mailbox and public folder probes it calls CheckViaEmail, CheckLogEmail and
 * CheckPublicFolder, which return status codes instead of showing dialogs. TestViaEmail,
 * TestLogEmail and TestPublicFolder run the same probes interactively and show what they find in a
 * message box. All mailbox work uses the session from
 * AlteTiaLibrary.RDO.getInstance().getSession(), and each method loads credentials only when that
 * session is not yet logged on. Share cleanup logs on with the share credentials through LogonUser
 * and impersonates that token only for the delete.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Security.Principal;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;
using System.Security.Cryptography;


namespace AlteTia
{
    /// <summary>
    /// Keeps no state of its own. Every method takes the policy it checks as a parameter, so one
    /// instance can test any number of policies one after another.
    /// </summary>
    public class MapiTest
    {
        /// <summary>
        /// Win32 logon used only by deleteFileOnShare to get a token for the network share's
        /// domain, user name and password. It returns false when the logon fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll")]
        static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        /// <summary>
        /// Rebuilds lvPolicyTest from scratch and adds one row per check. Image index 0 marks a
        /// passed check, 1 a failed one, and 2 a feature that is switched off in the policy. An
        /// exception that escapes the individual checks is swallowed by the outer catch, so the
        /// list then keeps only the rows added before the failure. Neither ref parameter is ever
        /// reassigned; they are only read and handed on.
        /// </summary>
        public void checkPolicy(ref DevComponents.DotNetBar.Controls.ListViewEx lvPolicyTest, ref AlteTiaLibrary.PolicyHandler policy)
        {
            try
            {
                // checking the policy
                lvPolicyTest.Clear();
                // Column 0 is a fixed 25-pixel status icon column. All three headers are empty, so
                // the images and row texts carry the meaning.
                lvPolicyTest.Columns.Add("");
                lvPolicyTest.Columns[0].Width = 25;
                lvPolicyTest.Columns.Add("");
                // The remaining width after a 50-pixel allowance is split one third for the label
                // and two thirds for the value. For a 650-pixel list: (650-50)/3 = 200 and
                // (650-50)*2/3 = 400.
                lvPolicyTest.Columns[1].Width = ((lvPolicyTest.Width - 50) / 3);
                lvPolicyTest.Columns.Add("");
                lvPolicyTest.Columns[2].Width = ((lvPolicyTest.Width - 50) * 2 / 3);
                lvPolicyTest.Items.Clear();

                // With a null policy the list stays cleared, showing the empty headers and no
                // rows.
                if (policy != null)
                {
                        // The row text is empty so column 0 shows only the status image. The first
                        // sub-item is the label and the second the value.
                        ListViewItem lvItem = new ListViewItem("");
                        lvItem.SubItems.Add("Policy name");
                        // If PolicyName is null this call throws, and the outer catch then leaves
                        // the list with no rows at all.
                        lvItem.SubItems.Add(policy.PolicyName.ToString());
                        lvItem.ImageIndex = 0;
                        lvPolicyTest.Items.Add(lvItem);

                        lvItem = new ListViewItem("");
                        lvItem.SubItems.Add("Policy status");
                        // The status row always gets image 0. A disabled policy is reported as a
                        // value, not as a failed check.
                        if (policy.Enabled == true) { lvItem.SubItems.Add("Enabled"); } else { lvItem.SubItems.Add("Disabled"); }
                        lvItem.ImageIndex = 0;
                        lvPolicyTest.Items.Add(lvItem);
                        // Lets the window handle pending paint and input messages, so rows appear
                        // one by one before the slower network checks below block the thread.
                        Application.DoEvents();

                        lvItem = new ListViewItem("");
                        lvItem.SubItems.Add("Synchronisation mode");
                        // Direction and TransferTyp are shown as plain text. Their values also
                        // choose the branches further down.
                        lvItem.SubItems.Add(policy.Direction);
                        lvItem.ImageIndex = 0;
                        lvPolicyTest.Items.Add(lvItem);

                        lvItem = new ListViewItem("");
                        lvItem.SubItems.Add("Data transfer mode");
                        lvItem.SubItems.Add(policy.TransferTyp);
                        lvItem.ImageIndex = 0;
                        lvPolicyTest.Items.Add(lvItem);
                        Application.DoEvents();

                        lvItem = new ListViewItem("");
                        // From here on, transfer rows put the transfer type in the label column
                        // and the specific target or check in the value column.
                        lvItem.SubItems.Add(policy.TransferTyp);

                        // Only these four literal values are handled. Any other TransferTyp adds
                        // no transfer row, and the prepared lvItem is dropped when the encryption
                        // row reuses the variable.
                        switch (policy.TransferTyp)
                        {
                            // Passes when the configured file already exists. Otherwise it probes
                            // write access by creating a small file at that path and removing it
                            // again.
                            case "manual":
                                lvItem.SubItems.Add(policy.manual);
                                lvItem.ImageIndex = 1;
                                try
                                {
                                    if (System.IO.File.Exists(policy.manual)) { lvItem.ImageIndex = 0; }
                                    else
                                    {
                                        // new file it will be tested
                                        StreamWriter outStream = null;
                                        try
                                        {
                                            // This runs only when the file is absent, so no
                                            // existing data is overwritten. If the directory is
                                            // missing or not writable, the constructor throws, the
                                            // exception is ignored and the row stays at image 1.
                                            outStream = new StreamWriter(policy.manual, false, System.Text.Encoding.GetEncoding("windows-1252"));
                                            outStream.WriteLine("<test>");
                                            outStream.WriteLine("</test>");
                                            outStream.Close();
                                        }
                                        catch (Exception) { }

                                        // Success is judged by the file being present afterwards,
                                        // not by the absence of an exception. The probe file is
                                        // deleted so the path is left as it was found.
                                        if (File.Exists(policy.manual))
                                        {
                                            lvItem.ImageIndex = 0;
                                            File.Delete(policy.manual);
                                        }

                                    }
                                }
                                catch (Exception) { }
                                // The row is added after the probe, so its image already shows the
                                // final result.
                                lvPolicyTest.Items.Add(lvItem);
                                Application.DoEvents();
                                break;
                            //**********                    
                            case "email":
                                try
                                {
                                    // CheckViaEmail returns one status for import and two for
                                    // export (logon, then test mail), each 0 for success and 1 for
                                    // failure. The array length decides how many rows are added
                                    // here.
                                    int[] check = CheckViaEmail(policy);
                                    if (check.Length > 0)
                                    {
                                        // This fills the value column of the row prepared above,
                                        // so the row reads transfer type, then "Logon to mailbox".
                                        lvItem.SubItems.Add("Logon to mailbox");
                                        lvItem.ImageIndex = check[0];
                                        lvPolicyTest.Items.Add(lvItem);
                                    }
                                    // A second code exists only for export policies, so import
                                    // policies never show a send row.
                                    if (check.Length > 1)
                                    {
                                        lvItem = new ListViewItem("");
                                        lvItem.SubItems.Add(policy.TransferTyp);
                                        lvItem.SubItems.Add("Send test mail to recipient");
                                        lvItem.ImageIndex = check[1];
                                        lvPolicyTest.Items.Add(lvItem);
                                    }
                                }
                                catch (Exception)
                                {
                                    // Fallback when CheckViaEmail or the list update throws. Logon
                                    // is reported as failed and, for export policies, so is the
                                    // test mail, matching the row count of a normal run.
                                    try
                                    {
                                        lvItem.SubItems.Add("Logon to mailbox");
                                        lvItem.ImageIndex = 1;
                                        lvPolicyTest.Items.Add(lvItem);

                                        if (policy.Direction.Equals("export"))
                                        {
                                            lvItem = new ListViewItem("");
                                            lvItem.SubItems.Add(policy.TransferTyp);
                                            lvItem.SubItems.Add("Send test mail to recipient");
                                            lvItem.ImageIndex = 1;
                                            lvPolicyTest.Items.Add(lvItem);
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                // Runs once after either path, so both rows become visible before
                                // the share or FTP cases start.
                                Application.DoEvents();
                                break;
                            //**********                    
                            case "networkshare":
                                // Shows the configured share path. The row passes only if the path
                                // starts with two backslashes (a UNC path), and only then are
                                // write and read access probed.
                                lvItem.SubItems.Add(policy.NetworkSharePath);
                                try
                                {
                                    if (policy.NetworkSharePath.ToString().StartsWith("\\\\"))
                                    {
                                        lvItem.ImageIndex = 0;
                                        lvPolicyTest.Items.Add(lvItem);

                                        // done is false until the first transfer, so the !done
                                        // condition below never blocks the probe.
                                        bool done = false;
                                        string temp;
                                        /////////////////////////
                                        // create and delete testfile to get test.xml
                                        temp = policy.NetworkSharePath.ToString();
                                        try
                                        {
                                            // Builds a unique file name next to the configured
                                            // share file. GetTempFileName creates an empty local
                                            // temp file, which is deleted at once; only its name
                                            // is kept, with .tmp changed to .xml. Example:
                                            // tmp4A2B.tmp and \\srv\share\out.xml give
                                            // \\srv\share\tmp4A2B.xml. If this fails, temp keeps
                                            // the configured path, and the probes then write, read
                                            // and delete that file itself.
                                            string newFileName = System.IO.Path.GetTempFileName();
                                            System.IO.File.Delete(newFileName);
                                            newFileName = newFileName.Substring(newFileName.LastIndexOf("\\")).Replace(".tmp", ".xml");
                                            temp = temp.Substring(0, temp.LastIndexOf("\\")) + newFileName;
                                        }
                                        catch (Exception) { }
                                        // ende

                                        string localFile = policy.writeTestfile();
                                        // If writeTestfile left no local file, neither the write
                                        // row nor the read row is added and nothing is sent to the
                                        // share.
                                        if (File.Exists(localFile) && !done)
                                        {
                                            lvItem = new ListViewItem("");
                                            lvItem.SubItems.Add(policy.TransferTyp);
                                            lvItem.SubItems.Add("write access to share");
                                            lvItem.ImageIndex = 1;

                                            // Copies the local file to the share using the share's
                                            // domain, user name and password. The boolean result
                                            // alone decides the write row's image.
                                            done = policy.transferShare(localFile, temp, policy.NetworkShareDomain, policy.NetworkShareUsername, policy.NetworkSharePassword);
                                            if (done) { lvItem.ImageIndex = 0; } else { lvItem.ImageIndex = 1; }
                                            lvPolicyTest.Items.Add(lvItem);
                                            Application.DoEvents();

                                            // The local copy is deleted first, so a file found at
                                            // this path later can only come from the read-back.
                                            if (File.Exists(localFile)) { File.Delete(localFile); }

                                            lvItem = new ListViewItem("");
                                            lvItem.SubItems.Add(policy.TransferTyp);
                                            lvItem.SubItems.Add("read access to share");
                                            lvItem.ImageIndex = 1;

                                            // The read is attempted only if the local file really
                                            // is gone. Otherwise its presence afterwards would
                                            // prove nothing.
                                            if (!File.Exists(localFile))
                                            {
                                                // Read access is tried only after a successful
                                                // write, because otherwise there is no file on the
                                                // share to fetch. A failed write therefore also
                                                // shows the read row as failed.
                                                if (done)
                                                {
                                                    done = policy.transferShare(temp, localFile, policy.NetworkShareDomain, policy.NetworkShareUsername, policy.NetworkSharePassword);
                                                    if (done) { lvItem.ImageIndex = 0; }
                                                }
                                            }
                                            lvPolicyTest.Items.Add(lvItem);
                                            Application.DoEvents();

                                            // done is recomputed from whether the downloaded file
                                            // exists, and the file is removed so no test data
                                            // stays behind locally.
                                            if (File.Exists(localFile))
                                            {
                                                File.Delete(localFile);
                                                done = true;
                                            }
                                            else { done = false; }

                                            try
                                            {
                                                // Removes the probe file from the share under the
                                                // share credentials. Errors inside deleteFileOnShare
                                                // appear as message boxes and do not change the rows
                                                // already added.
                                                deleteFileOnShare(temp, ref policy);
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else
                                    {
                                        // A path that is not UNC is reported as failed without any
                                        // file transfer.
                                        lvItem.ImageIndex = 1;
                                        lvPolicyTest.Items.Add(lvItem);
                                    }
                                    Application.DoEvents();
                                }
                                catch (Exception) { }
                                break;
                            //**********                    
                            case "ftp":
                                {System.Threading.Thread.Sleep(500);}
                                // The half-second pause at the start of this case comes before any
                                // FTP work. The row shows the configured URI; upload, download and
                                // delete follow only when a URI is set.
                                lvItem.SubItems.Add(policy.FtpUri);
                                //
                                if (!String.IsNullOrEmpty(policy.FtpUri))
                                {
                                    // This first row only confirms that a URI is configured.
                                    // Actual access is shown by the upload and download rows.
                                    lvItem.ImageIndex = 0;
                                    lvPolicyTest.Items.Add(lvItem);
                                    Application.DoEvents();

                                    // error collects failures across the whole round trip. Once
                                    // the upload fails, the download is skipped and its row is
                                    // also marked failed.
                                    bool error = false;
                                    string destinationUri;
                                    try
                                    {
                                        /////////////////////////
                                        // create and delete testfile to get test.xml
                                        destinationUri = policy.FtpUri.ToString();
                                        try
                                        {
                                            string newFileName = System.IO.Path.GetTempFileName();
                                            System.IO.File.Delete(newFileName);
                                            newFileName = newFileName.Substring(newFileName.LastIndexOf("\\")).Replace(".tmp", ".xml");
                                            newFileName = newFileName.Replace("\\", "/");
                                            destinationUri = destinationUri.Substring(0, destinationUri.LastIndexOf("/")) + newFileName;
                                        }
                                        catch (Exception) { }
                                        // ende

                                        string localFile = policy.writeTestfile();
                                        if (File.Exists(localFile) && !error)
                                        {
                                            try
                                            {
                                                // Proxy and credentials are set up again for each
                                                // step because each step uses its own client or
                                                // request object.
                                                WebClient client = new WebClient();
                                                WebProxy wProxy = null;
                                                if (!String.IsNullOrEmpty(policy.FtpProxyAddress))
                                                {
                                                    // The port text goes through Convert.ToInt32, so a
                                                    // non-numeric port throws and is counted as an
                                                    // upload failure by the surrounding catch.
                                                    wProxy = new WebProxy(policy.FtpProxyAddress, Convert.ToInt32(policy.FtpProxyPort));
                                                    wProxy.Credentials =
                                                         new System.Net.NetworkCredential(policy.FtpProxyUsername,
                                                                                          policy.FtpProxyPassword,
                                                                                          policy.FtpProxyDomain);
                                                    client.Proxy = wProxy;
                                                }

                                                // Without a user name no credentials are assigned,
                                                // and the transfer is made without explicit
                                                // credentials.
                                                if (!String.IsNullOrEmpty(policy.FtpUsername))
                                                {
                                                    client.Credentials =
                                                    new System.Net.NetworkCredential(policy.FtpUsername,
                                                                                     policy.FtpPassword);
                                                } 
                                                try
                                                {
                                                    Uri uri = new Uri(destinationUri);
                                                    String file = localFile;
                                                    // new Uri throws on a malformed destination. That is
                                                    // counted as an upload failure, just like a rejected
                                                    // transfer.
                                                    client.UploadFile(uri, file);
                                                }
                                                catch (System.Net.WebException)
                                                {
                                                    error = true;
                                                }
                                                catch (Exception)
                                                {
                                                    error = true;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                error = true;
                                            }

                                            // The upload row is added only after the attempt has
                                            // finished, so its image reflects the final error
                                            // state.
                                            lvItem = new ListViewItem("");
                                            lvItem.SubItems.Add(policy.TransferTyp);
                                            lvItem.SubItems.Add("upload access");
                                            if (!error)
                                                lvItem.ImageIndex = 0;
                                            else
                                                lvItem.ImageIndex = 1;
                                            lvPolicyTest.Items.Add(lvItem);
                                            Application.DoEvents();

                                            // deletefile
                                            if (File.Exists(localFile)) { File.Delete(localFile); }

                                            // The download runs only after a successful upload and
                                            // only once the local copy is gone, so a local file
                                            // afterwards can only have come from the server.
                                            if (!File.Exists(localFile) && !error)
                                            {
                                                //download
                                                try
                                                {
                                                    WebProxy myProxy = null;
                                                    NetworkCredential credential = null;
                                                    WebClient client = new WebClient();
                                                    if (!String.IsNullOrEmpty(policy.FtpProxyAddress))
                                                    {
                                                        myProxy = new WebProxy(policy.FtpProxyAddress, Convert.ToInt32(policy.FtpProxyPort));
                                                        myProxy.Credentials =
                                                             new System.Net.NetworkCredential(policy.FtpProxyUsername,
                                                                                              policy.FtpProxyPassword,
                                                                                              policy.FtpProxyDomain);
                                                        client.Proxy = myProxy;
                                                    }

                                                    if (!String.IsNullOrEmpty(policy.FtpUsername))
                                                    {
                                                        credential =
                                                        new System.Net.NetworkCredential(policy.FtpUsername,
                                                                                         policy.FtpPassword);
                                                        client.Credentials = credential;
                                                    }

                                                    try
                                                    {
                                                        Uri uri = new Uri(destinationUri);
                                                        String file = localFile;
                                                        // Downloads back to the same local path the upload
                                                        // came from. The file content is not compared, only
                                                        // the transfer's success.
                                                        client.DownloadFile(uri, file);
                                                    }
                                                    catch (System.Net.WebException)
                                                    {
                                                        error = true;
                                                    }
                                                    catch (Exception)
                                                    {
                                                        error = true;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    error = true;
                                                }
                                            }

                                            lvItem = new ListViewItem("");
                                            lvItem.SubItems.Add(policy.TransferTyp);
                                            lvItem.SubItems.Add("download access");
                                            // This row uses the combined error flag, so a failed
                                            // upload marks the download as failed too.
                                            if (!error)
                                                lvItem.ImageIndex = 0;
                                            else
                                                lvItem.ImageIndex = 1;
                                            lvPolicyTest.Items.Add(lvItem);
                                            Application.DoEvents();

                                            // deletefile
                                            if (File.Exists(localFile)) { File.Delete(localFile); }

                                            // Delete File
                                            try
                                            {
                                                // Removes the uploaded probe file with an FTP DELE
                                                // command, using the same proxy and credential
                                                // settings. A failure sets error, but no row is
                                                // added for this step.
                                                IWebProxy myProxy = null;
                                                ICredentials credential = null;

                                                String file = destinationUri;

                                                if (!String.IsNullOrEmpty(policy.FtpProxyAddress))
                                                {
                                                    WebProxy wProxy = new WebProxy(policy.FtpProxyAddress, Convert.ToInt32(policy.FtpProxyPort));
                                                    wProxy.Credentials =
                                                         new System.Net.NetworkCredential(policy.FtpProxyUsername,
                                                                                          policy.FtpProxyPassword,
                                                                                          policy.FtpProxyDomain);
                                                    myProxy = wProxy;
                                                }

                                                if (!String.IsNullOrEmpty(policy.FtpUsername))
                                                {
                                                    credential = new NetworkCredential(policy.FtpUsername, policy.FtpPassword);
                                                } 

                                                // WebRequest.Create returns an FtpWebRequest only
                                                // for ftp URIs. Any other scheme makes the cast
                                                // throw, which ends up in the catch below.
                                                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(file);
                                                request.Method = "DELE";
                                                if (credential != null)
                                                    request.Credentials = credential;
                                                if (myProxy != null)
                                                    request.Proxy = myProxy;
                                                // The command runs when the response is requested.
                                                // An error reply from the server comes back as a
                                                // WebException here.
                                                request.GetResponse();
                                            }
                                            catch (Exception)
                                            {
                                                error = true;
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Failures outside the inner handlers, such as from
                                        // writeTestfile, end the FTP case silently, leaving only
                                        // the URI row.
                                        error = true;
                                    }
                                }
                                else
                                {
                                    // An empty URI fails without any network attempt.
                                    lvItem.ImageIndex = 1;
                                    lvPolicyTest.Items.Add(lvItem);
                                    Application.DoEvents();
                                }
                                break;
                        }

                        Application.DoEvents();

                        #region Encryption
                        // ENCRYPTION
                        if (policy.Encryption)
                        {
                            //*********
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Encryption");
                            // Only the presence of a key string is checked, not whether the key is
                            // usable.
                            if (String.IsNullOrEmpty(policy.EncryptionKey))
                            { lvItem.SubItems.Add("No key available"); lvItem.ImageIndex = 1; }
                            else
                            { lvItem.SubItems.Add("Key present"); lvItem.ImageIndex = 0; }
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }
                        else
                        {
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Encryption");
                            lvItem.SubItems.Add("");
                            // With encryption off, the row gets image 2 and an empty value instead
                            // of a failure.
                            lvItem.ImageIndex = 2;
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }
                        #endregion

                        #region selection
                        // IMPORT
                        if (policy.Direction.Equals(AlteTiaLibrary.DirectionType.import.ToString()))
                        {
                            // Import branch, entered when Direction matches the name of
                            // DirectionType.import exactly (case-sensitive). Every other value
                            // takes the export branch below.
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Directory");
                            int count = 0;
                            // If reading Count throws, for example because SelectedObjects is
                            // null, the policy is treated as having zero selections. It is
                            // reported as a failure instead of ending the whole check.
                            try
                            { count = policy.SelectedObjects.Count; }
                            catch (Exception) 
                            {
                            };

                            // Any positive count passes. The selected objects themselves are not
                            // validated.
                            if (count > 0)
                            { lvItem.SubItems.Add("Objects selected"); lvItem.ImageIndex = 0; }
                            else
                            { lvItem.SubItems.Add("No objects selected"); lvItem.ImageIndex = 1; }
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }

                        //EXPORT
                        else
                        {
                            // Export uses the same count but a message about the import OU. Any
                            // Direction other than the import name ends up here.
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Directory");
                            int count = 0;
                            try
                            { count = policy.SelectedObjects.Count; }
                            catch (Exception) 
                            {
                            };

                            if (count > 0)
                            { lvItem.SubItems.Add("Import OU selected"); lvItem.ImageIndex = 0; }
                            else
                            { lvItem.SubItems.Add("No import OU selected"); lvItem.ImageIndex = 1; }
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }
                        #endregion selection

                        #region Free Busy
                        // FREE BUSY
                        if (policy.FreeBusy)
                        {
                            // For import, an Exchange server and a user are required before
                            // CheckPublicFolder is tried. Export also needs an administrative
                            // group. Missing settings fail the row without contacting the server.
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Free Busy");

                            // import
                            if (policy.Direction.Equals(AlteTiaLibrary.DirectionType.import.ToString()))
                            {
                                if (!String.IsNullOrEmpty(policy.FBExchangeServer) && !String.IsNullOrEmpty(policy.FBUser))
                                {
                                    // CheckPublicFolder passes only when SCHEDULE+ FREE BUSY is
                                    // found below NON_IPM_SUBTREE in a public folder store.
                                    if (CheckPublicFolder(policy) == true)
                                    { lvItem.SubItems.Add("PublicFolder: SCHEDULE+ FREE BUSY found."); lvItem.ImageIndex = 0; }
                                    else
                                    { lvItem.SubItems.Add("PublicFolder not available."); lvItem.ImageIndex = 1; }
                                }
                                else
                                {
                                    lvItem.SubItems.Add("No Exchange Server and/or User committed.");
                                    lvItem.ImageIndex = 1;
                                }
                            }

                            // export
                            else
                            {
                                // The admin group is only checked for presence. CheckPublicFolder
                                // itself does not use it.
                                if (!String.IsNullOrEmpty(policy.FBExchangeServer) && !String.IsNullOrEmpty(policy.FBUser) && !String.IsNullOrEmpty(policy.FBAdminGroup))
                                {
                                    if (CheckPublicFolder(policy) == true)
                                    { lvItem.SubItems.Add("PublicFolder: SCHEDULE+ FREE BUSY found."); lvItem.ImageIndex = 0; }
                                    else
                                    { lvItem.SubItems.Add("PublicFolder not available."); lvItem.ImageIndex = 1; }
                                }
                                else
                                {
                                    lvItem.SubItems.Add("No Exchange Server and/or User committed and/or no Exchange administrative group is choosen.");
                                    lvItem.ImageIndex = 1;
                                }
                            }
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }
                        else
                        {
                            // Free/busy switched off gives image 2 and an empty value.
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Free Busy");
                            lvItem.SubItems.Add("");
                            lvItem.ImageIndex = 2;
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }
                        #endregion Free Busy

                        #region Logs
                        // Logs SEND
                        if (policy.LogsSend == true)
                        {
                            // Unlike the other features, notification adds no row at all when
                            // LogsSend is false.
                            lvItem = new ListViewItem("");
                            lvItem.SubItems.Add("Notification");
                            try
                            {
                                // CheckLogEmail always returns two codes, so a normal run adds a
                                // logon row and a test mail row.
                                int[] check = CheckLogEmail(policy);
                                if (check.Length > 0)
                                {
                                    lvItem.SubItems.Add("Logon to mailbox");
                                    lvItem.ImageIndex = check[0];
                                    lvPolicyTest.Items.Add(lvItem);
                                }
                                if (check.Length > 1)
                                {
                                    lvItem = new ListViewItem("");
                                    lvItem.SubItems.Add("Notification");
                                    lvItem.SubItems.Add("Send test mail to recipient");
                                    lvItem.ImageIndex = check[1];
                                    lvPolicyTest.Items.Add(lvItem);
                                }
                            }
                            catch(Exception)
                            {
                                // If CheckLogEmail or the list update throws, both rows are added
                                // as failed.
                                try
                                {
                                    lvItem.SubItems.Add("Logon to mailbox");
                                    lvItem.ImageIndex = 1;
                                    lvPolicyTest.Items.Add(lvItem);

                                    lvItem = new ListViewItem("");
                                    lvItem.SubItems.Add("Notification");
                                    lvItem.SubItems.Add("Send test mail to recipient");
                                    lvItem.ImageIndex = 1;
                                    lvPolicyTest.Items.Add(lvItem);
                                }
                                catch (Exception) { }
                            }
                        }
                        #endregion

                        #region Scheduler
                        // SCHEDULER
                        if (policy.Schedule.ToLower().Equals("no"))
                        {
                            // ****Scheduler service
                            lvItem = new ListViewItem("");
                            // A schedule of "no" in any letter case is shown as switched off. A
                            // null Schedule throws on ToLower, and the outer catch ends the check
                            // at this point.
                            lvItem.SubItems.Add("Scheduler service");
                            lvItem.SubItems.Add("");
                            lvItem.ImageIndex = 2;
                            lvPolicyTest.Items.Add(lvItem);
                            Application.DoEvents();
                        }
                        else
                        {
                            // Weekly and monthly pass only when their detail string is set; its
                            // content is not checked. Any schedule value other than no, weekly or
                            // monthly adds no scheduler row.
                            if (policy.Schedule.ToLower().Equals("weekly"))
                            {
                                // ****Scheduler service
                                lvItem = new ListViewItem("");
                                lvItem.SubItems.Add("Scheduler service");
                                lvItem.SubItems.Add("Weekly");
                                lvItem.ImageIndex = 1;
                                if (!String.IsNullOrEmpty(policy.ScheduleWeekly))
                                { lvItem.ImageIndex = 0; }
                                lvPolicyTest.Items.Add(lvItem);
                                Application.DoEvents();
                            }

                            if (policy.Schedule.ToLower().Equals("monthly"))
                            {
                                // ****Scheduler service
                                lvItem = new ListViewItem("");
                                lvItem.SubItems.Add("Scheduler service");
                                lvItem.SubItems.Add("Monthly");
                                lvItem.ImageIndex = 1;
                                if (!String.IsNullOrEmpty(policy.ScheduleMonthly))
                                { lvItem.ImageIndex = 0; }
                                lvPolicyTest.Items.Add(lvItem);
                                Application.DoEvents();
                            }
                        }
                        #endregion Scheduler
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Interactive version of CheckViaEmail with an event handler signature; sender and e are
        /// not used. It logs on with the policy's mail user and server if needed, reads from the
        /// inbox, sends a test mail when a recipient is set, and reports success with the session's
        /// account name. Results go to message boxes instead of return codes, and any exception
        /// that escapes the inner handlers shows the collected info tagged T06b.
        /// </summary>
        public void TestViaEmail(Object sender, EventArgs e, AlteTiaLibrary.PolicyHandler policy)
        {
            Application.DoEvents();
            // info collects the Windows user, the configured mailbox and server, and any logon
            // error text, so the error dialogs show the context of the failure.
            String info = " Run as " + Environment.UserName;

            try
            {
                info = info + "\n\n User:" + policy.MailUser + " , Exchange Server: " + policy.MailExchangeServer;
                Redemption.RDOSession sess = AlteTiaLibrary.RDO.getInstance().getSession();
                // Credentials are loaded only when the session is not logged on, so an existing
                // logon is reused as it is.
                if (!sess.LoggedOn)
                    {
                        AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer);
                        info = info + AlteTiaLibrary.RDO.errorMessage;
                    }

                // test zugriff (email senden + posteingang abrufen)
                Redemption.RDOFolder rdoFold = null;
                // Opening the inbox proves the logon. On the first failure the session is logged
                // off, credentials are loaded again and the call is retried once; a second failure
                // goes to the outer catch.
                try
                { rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox); }
                catch (Exception) { sess.Logoff(); AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer); rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox); }

                String msg = "";
                // For export this note stays in the final message unless the test mail succeeds.
                // For import, msg stays empty unless a mail is sent.
                if (policy.Direction.Equals("export")) { msg = "\n\nSend to: not verified"; }

                // Inbox
                Redemption.RDOItems rdoItems = rdoFold.Items;
                // Reads a few inbox items to force real access to the mailbox and discards the
                // values. With Count = 10 it reads items 1 to 5, then at i = 6 jumps to item 10
                // and stops. With Count = 3 it reads items 1 and 2, and with 0 or 1 items it reads
                // none.
                for (int i = 1; i < rdoItems.Count; i++)
                {
                    if (i > 5)
                        i = rdoItems.Count;
                    Object eMailItem = rdoItems.Item(i);
                }

                // Checks the session again before sending and reloads credentials if it is no
                // longer logged on.
                if (!sess.LoggedOn)
                    AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer);

                // email senden
                if (!String.IsNullOrEmpty(policy.MailTo))
                {
                    try
                    {
                        Redemption.RDOFolder outbox = null;
                        try
                        { outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); }
                        catch (Exception) { sess.Logoff(); AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer); info = info + "\n\nConnect Outbox:\n\n" + AlteTiaLibrary.RDO.errorMessage; outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); }

                        // The mail is created in the Outbox and sent from there. Success means
                        // Send returned without throwing, not that the recipient received it.
                        Redemption.RDOMail eMail = (Redemption.RDOMail)outbox.Items.Add(@"IPM.Mail");
                        eMail.To = policy.MailTo;  
                        eMail.Subject = "AlteTia Test Mail";
                        eMail.Body = "This is only a test. Please confirm by simply sending back a blank email to the sender. Thank you for your assistance. You may delete both emails subsequently.";
                        // The body asks the recipient to reply, so the round trip can be confirmed
                        // by hand later.
                        eMail.Send();

                        msg = "\n\nSending mail to " + policy.MailTo + " successful.";
                    }
                    catch (Exception excep)
                    { MessageBox.Show("Error sending mail. \n\n" + info + "\n\n T06a:" + excep.Message, "Error"); }
                }

                // get info about current user
                string s = String.Empty;
                try
                {
                    s = sess.CurrentUser.NTAccountName;
                }
                catch (Exception) { }

                // Lets pending UI messages run before the modal success box opens.
                Application.DoEvents();
                // This success box also appears after a send error dialog, because that error is
                // caught inside; only the msg text then differs.
                MessageBox.Show("Logon Exchange Mailbox " + s + " successful." + msg + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            { MessageBox.Show(info + "\n\n T06b:" + exc.Message); }
        }

        /// <summary>
        /// Same sequence as TestViaEmail but with the notification settings LogsUser,
        /// LogsExchangeServer and LogsTo. Unlike TestViaEmail, it does not check the logon again
        /// between reading the inbox and sending.
        /// </summary>
        public void TestLogEmail(Object sender, EventArgs e, AlteTiaLibrary.PolicyHandler policy)
        {
            Application.DoEvents();
            String info = " Run as " + Environment.UserName;

            try
            {
                info = info + "\n\n User:" + policy.LogsUser + " , Exchange Server: " + policy.LogsExchangeServer;
                Redemption.RDOSession sess = AlteTiaLibrary.RDO.getInstance().getSession();
                if (!sess.LoggedOn)
                {
                    AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.LogsUser, policy.LogsExchangeServer);
                    info = info + AlteTiaLibrary.RDO.errorMessage;
                }

                // test zugriff (email senden + posteingang abrufen)
                Redemption.RDOFolder rdoFold = null;
                try
                { rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox); }
                catch (Exception) { sess.Logoff(); AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.LogsUser, policy.LogsExchangeServer); rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox); }

                String msg = "";
                // The export note depends on the policy direction here as well, even though the
                // recipient is the notification address.
                if (policy.Direction.Equals("export")) { msg = "\n\nSend to: not verified"; }

                // Inbox
                Redemption.RDOItems rdoItems = rdoFold.Items;
                // Same sampling loop as in TestViaEmail: at most six items are read, items 1 to 5
                // and then the last one.
                for (int i = 1; i < rdoItems.Count; i++)
                {
                    if (i > 5)
                        i = rdoItems.Count;
                    Object eMailItem = rdoItems.Item(i);
                }

                // email senden
                if (!String.IsNullOrEmpty(policy.LogsTo))
                {
                    try
                    {
                        Redemption.RDOFolder outbox = null;
                        try
                        { outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); }
                        catch (Exception) { sess.Logoff(); AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.LogsUser, policy.LogsExchangeServer); info = info + "\n\nConnect Outbox:\n\n" + AlteTiaLibrary.RDO.errorMessage; outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); }

                        // Subject and body are the same as the transfer mailbox test, so the two
                        // test mails cannot be told apart by content.
                        Redemption.RDOMail eMail = (Redemption.RDOMail)outbox.Items.Add(@"IPM.Mail");
                        eMail.To = policy.LogsTo;
                        eMail.Subject = "AlteTia Test Mail";
                        eMail.Body = "This is only a test. Please confirm by simply sending back a blank email to the sender. Thank you for your assistance. You may delete both emails subsequently.";
                        eMail.Send();

                        msg = "\n\nSending mail to " + policy.LogsTo + " successful.";
                    }
                    catch (Exception excep)
                    { MessageBox.Show("Error sending mail. \n\n" + info + "\n\n T06a:" + excep.Message, "Error"); }
                }

                // get info about current user
                string s = String.Empty;
                try
                {
                    s = sess.CurrentUser.NTAccountName;
                }
                catch (Exception) { }

                Application.DoEvents();
                MessageBox.Show("Logon Exchange Mailbox " + s + " successful." + msg + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            { MessageBox.Show(info + "\n\n T06b:" + exc.Message); }
        }

        /// <summary>
        /// Silent counterpart of TestViaEmail, used by checkPolicy. It returns one status for
        /// import and two for export, 0 meaning passed and 1 failed: [0] is the mailbox logon and
        /// [1] the test mail. Every exception is swallowed, so a failure anywhere leaves the
        /// affected status at its preset 1. Example: an export policy whose inbox opens but whose
        /// send throws returns {0, 1}.
        /// </summary>
        public int[] CheckViaEmail(AlteTiaLibrary.PolicyHandler policy)
        {
            int[] ret;

            bool logged = false;
            bool mailed = false;

            if (policy.Direction.Equals("export"))
            {
                // Both codes start as failed and are switched to 0 only at the end, based on
                // logged and mailed.
                ret = new int[2] { 1, 1 };
            }
            else
            {
                ret = new int[1] { 1 };
            }

            Application.DoEvents();
            String info = " Run as " + Environment.UserName;

            try
            {
                info = info + "\n\n User:" + policy.MailUser + " , Exchange Server: " + policy.MailExchangeServer;
                Redemption.RDOSession sess = AlteTiaLibrary.RDO.getInstance().getSession();
                if (!sess.LoggedOn)
                    {
                        AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer);
                        info = info + AlteTiaLibrary.RDO.errorMessage;
                    }

                // test zugriff (email senden + posteingang abrufen)
                Redemption.RDOFolder rdoFold = null;
                try
                {
                    rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
                    // logged is set as soon as the inbox opens. Later failures in reading items or
                    // sending do not undo it.
                    logged = true;
                }
                catch (Exception) 
                { 
                    sess.Logoff(); 
                    AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer); 
                    rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox); 
                    // This is reached only if the retry succeeded. If the retry throws, control
                    // goes to the outer catch with logged still false.
                    logged = true;
                }

                String msg = "";
                // The informational texts built in this method never reach the caller; only logged
                // and mailed affect the result.
                if (policy.Direction.Equals("export")) { msg = "\n\nSend to: not verified"; }

                // Inbox
                Redemption.RDOItems rdoItems = rdoFold.Items;
                for (int i = 1; i < rdoItems.Count; i++)
                {
                    if (i > 5)
                        i = rdoItems.Count;
                    Object eMailItem = rdoItems.Item(i);
                }

                // email senden
                if (!String.IsNullOrEmpty(policy.MailTo))
                {
                    // Without a configured recipient no mail is attempted, so an export policy
                    // then reports the send check as failed.
                    try
                    {
                        Redemption.RDOFolder outbox = null;
                        try
                        { outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); }
                        catch (Exception)
                        {
                            sess.Logoff(); 
                            AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.MailUser, policy.MailExchangeServer); 
                            info = info + "\n\nConnect Outbox:\n\n" + AlteTiaLibrary.RDO.errorMessage; 
                            outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); 
                        }

                        Redemption.RDOMail eMail = (Redemption.RDOMail)outbox.Items.Add(@"IPM.Mail");
                        eMail.To = policy.MailTo;
                        eMail.Subject = "AlteTia Test Mail";
                        eMail.Body = "This is only a test. Please confirm by simply sending back a blank email to the sender. Thank you for your assistance. You may delete both emails subsequently.";
                        eMail.Send();

                        msg = "\n\nSending mail to " + policy.MailTo + " successful.";
                        // Set only after Send returned, so an exception while creating or
                        // addressing the mail leaves it false.
                        mailed = true;
                    }
                    catch (Exception)
                    { mailed = false; }
                }

                // get info about current user
                string s = String.Empty;
                try
                {
                    s = sess.CurrentUser.NTAccountName;
                }
                catch (Exception) { }

                Application.DoEvents();
            }
            catch (Exception)
            { }

            // For import only the logon status exists; writing ret[1] there would go past the end
            // of the one-element array.
            if (!policy.Direction.Equals("export"))
            {
                if (logged)
                { ret[0] = 0; }
                else { ret[0] = 1; }
            }
            else
            {
                // Export fills both slots: logon first, then the test mail, matching the row order
                // in checkPolicy.
                if (logged)
                { ret[0] = 0; }
                else { ret[0] = 1; }
                if (mailed)
                { ret[1] = 0; }
                else { ret[1] = 1; }
            }
            return ret;
        }

        /// <summary>
        /// Like CheckViaEmail, but for the notification mailbox and recipient. It always returns
        /// two codes regardless of Direction: [0] for logon and [1] for the test mail, each 0 on
        /// success. An empty LogsTo leaves [1] at 1.
        /// </summary>
        public int[] CheckLogEmail(AlteTiaLibrary.PolicyHandler policy)
        {
            int[] ret;

            bool logged = false;
            bool mailed = false;

            // Two slots from the start, because checkPolicy shows both notification rows for
            // import and export alike.
            ret = new int[2] { 1, 1 };

            Application.DoEvents();
            String info = " Run as " + Environment.UserName;

            try
            {
                info = info + "\n\n User:" + policy.LogsUser + " , Exchange Server: " + policy.LogsExchangeServer;
                Redemption.RDOSession sess = AlteTiaLibrary.RDO.getInstance().getSession();
                if (!sess.LoggedOn)
                {
                    AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.LogsUser, policy.LogsExchangeServer);
                    info = info + AlteTiaLibrary.RDO.errorMessage;
                }

                // test zugriff (email senden + posteingang abrufen)
                Redemption.RDOFolder rdoFold = null;
                try
                {
                    // Setting logged here, before any item is read, means the logon code reflects
                    // only whether the inbox could be opened.
                    rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
                    logged = true;
                }
                catch (Exception)
                {
                    sess.Logoff();
                    AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.LogsUser, policy.LogsExchangeServer);
                    rdoFold = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
                    logged = true;
                }

                // Inbox
                Redemption.RDOItems rdoItems = rdoFold.Items;
                // Same sampling loop as in the other mailbox checks: at most six items, 1 to 5 and
                // the last.
                for (int i = 1; i < rdoItems.Count; i++)
                {
                    if (i > 5)
                        i = rdoItems.Count;
                    Object eMailItem = rdoItems.Item(i);
                }

                // email senden
                if (!String.IsNullOrEmpty(policy.LogsTo))
                {
                    try
                    {
                        Redemption.RDOFolder outbox = null;
                        try
                        { outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox); }
                        catch (Exception)
                        {
                            sess.Logoff();
                            AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.LogsUser, policy.LogsExchangeServer);
                            info = info + "\n\nConnect Outbox:\n\n" + AlteTiaLibrary.RDO.errorMessage;
                            outbox = (Redemption.RDOFolder)sess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox);
                        }

                        Redemption.RDOMail eMail = (Redemption.RDOMail)outbox.Items.Add(@"IPM.Mail");
                        eMail.To = policy.LogsTo;
                        eMail.Subject = "AlteTia Test Mail";
                        eMail.Body = "This is only a test. Please confirm by simply sending back a blank email to the sender. Thank you for your assistance. You may delete both emails subsequently.";
                        eMail.Send();

                        String msg = "\n\nSending mail to " + policy.LogsTo + " successful.";
                        mailed = true;
                    }
                    catch (Exception)
                    { mailed = false; }
                }

                // get info about current user
                string s = String.Empty;
                try
                {
                    s = sess.CurrentUser.NTAccountName;
                }
                catch (Exception) { }

                Application.DoEvents();
            }
            catch (Exception)
            { }

            // The outer catch sits before this step, so both codes are set even when the probe
            // aborted halfway.
            if (logged)
            { ret[0] = 0; }
            else { ret[0] = 1; }

            if (mailed)
            { ret[1] = 0; }
            else { ret[1] = 1; }

            return ret;
        }

        /// <summary>
        /// Interactive free/busy check. It logs on with FBUser and FBExchangeServer if needed, then
        /// searches every public folder store for NON_IPM_SUBTREE and the SCHEDULE+ FREE BUSY
        /// folder inside it. Two texts are built side by side: info gathers every step and error
        /// with T tags, infoDone only the successful steps. The summary is shown when the free/busy
        /// folder was found, otherwise the detailed text with its error messages.
        /// </summary>
        public void TestPublicFolder(Object sender, EventArgs e, AlteTiaLibrary.PolicyHandler policy)
        {
            String info = " Run as " + Environment.UserName;
            String infoDone = " Run as " + Environment.UserName;
            bool ok = false;
            Application.DoEvents();
            try
            {
                info = info + "\n\n User:" + policy.FBUser + " , Exchange Server: " + policy.FBExchangeServer;
                Redemption.RDOSession sess = AlteTiaLibrary.RDO.getInstance().getSession();
                // The logon error text from RDO is appended only when a new logon was attempted.
                if (!sess.LoggedOn) { AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.FBUser, policy.FBExchangeServer); info = info + AlteTiaLibrary.RDO.errorMessage; }

                // If loading credentials did not log the session on, no store is searched and the
                // dialog shows only the logon details.
                if (sess.LoggedOn)
                {
                    try
                    { info = info + "\n\n MAPI user: " + sess.CurrentUser.NTAccountName; infoDone = infoDone + "\n\n MAPI user: " + sess.CurrentUser.NTAccountName; }
                    catch (Exception excep)
                    { info = info + "\n\n T12:" + excep.Message; }

                    bool retrieved; retrieved = false;
                    // Each store is checked separately; an error in one only adds a T12c line and
                    // the loop goes on to the next.
                    foreach (Redemption.RDOStore store in sess.Stores)
                    {
                        try
                        {
                            // StoreKind is compared by its enum name, so only stores reported as
                            // public folder stores are searched.
                            if (store.StoreKind.ToString().Equals("skPublicFolders"))
                            {
                                try
                                {
                                    // The folders are looked up by their fixed display names,
                                    // first NON_IPM_SUBTREE under the store's root.
                                    Redemption.RDOFolder nonIpmFolder = (Redemption.RDOFolder)store.RootFolder.Folders.Item("NON_IPM_SUBTREE");
                                    // retrieved only records that NON_IPM_SUBTREE was found. ok
                                    // also needs the free/busy folder below it, so a store with
                                    // the subtree but without that folder still fails.
                                    info = info + "\n\n PublicFolder: NON_IPM_SUBTREE found."; infoDone = infoDone + "\n\n PublicFolder: NON_IPM_SUBTREE found."; retrieved = true;
                                    try
                                    {
                                        // The folder object is not used further; finding it
                                        // without an exception is the whole test.
                                        Redemption.RDOFolder fbFolder = (Redemption.RDOFolder)nonIpmFolder.Folders.Item("SCHEDULE+ FREE BUSY");
                                        info = info + "\n\n PublicFolder: SCHEDULE+ FREE BUSY found.";
                                        infoDone = infoDone + "\n\n PublicFolder: SCHEDULE+ FREE BUSY found.";
                                        ok = true;
                                    }
                                    catch (Exception excep) { info = info + "\n\n T12a:" + excep.Message; }
                                }
                                catch (Exception excep) { info = info + "\n\n T12b:" + excep.Message; }
                            }
                        }
                        catch (Exception excep) { info = info + "\n\n T12c:" + excep.Message; }
                    }

                    // "PublicFolder not available" is added only when no store yielded
                    // NON_IPM_SUBTREE.
                    if (!retrieved) { info = info + "\n\n PublicFolder not available."; infoDone = infoDone + "\n\n PublicFolder not available."; }
                }
            }
            catch (Exception exc) { info = info + "\n\n T10:" + exc.Message; }
            // Success shows the short summary; failure shows the full trail with error tags, so
            // the cause can be seen.
            if (ok)
                MessageBox.Show(infoDone);
            else
                MessageBox.Show(info);
        }

        /// <summary>
        /// Same store search as TestPublicFolder, but silent, for checkPolicy. It returns true when
        /// at least one public folder store has SCHEDULE+ FREE BUSY under NON_IPM_SUBTREE, and
        /// false on a failed logon, a missing folder or any error.
        /// </summary>
        public bool CheckPublicFolder(AlteTiaLibrary.PolicyHandler policy)
        {
            bool ret = false;
            String info = " Run as " + Environment.UserName;
            String infoDone = " Run as " + Environment.UserName;

            Application.DoEvents();
            try
            {
                info = info + "\n\n User:" + policy.FBUser + " , Exchange Server: " + policy.FBExchangeServer;
                Redemption.RDOSession sess = AlteTiaLibrary.RDO.getInstance().getSession();
                if (!sess.LoggedOn) { AlteTiaLibrary.RDO.getInstance().loadCredentials(policy.FBUser, policy.FBExchangeServer); info = info + AlteTiaLibrary.RDO.errorMessage; }

                // With no logged-on session after the credential attempt, the search is skipped
                // and false is returned.
                if (sess.LoggedOn)
                {
                    try
                    { info = info + "\n\n MAPI user: " + sess.CurrentUser.NTAccountName; infoDone = infoDone + "\n\n MAPI user: " + sess.CurrentUser.NTAccountName; }
                    catch (Exception excep)
                    { info = info + "\n\n T12:" + excep.Message; }

                    bool retrieved; retrieved = false;
                    // Searching continues after a match, so every store is visited even once ret
                    // is true.
                    foreach (Redemption.RDOStore store in sess.Stores)
                    {
                        try
                        {
                            if (store.StoreKind.ToString().Equals("skPublicFolders"))
                            {
                                try
                                {
                                    // Looks up the same fixed folder names as the interactive
                                    // check.
                                    Redemption.RDOFolder nonIpmFolder = (Redemption.RDOFolder)store.RootFolder.Folders.Item("NON_IPM_SUBTREE");
                                    info = info + "\n\n PublicFolder: NON_IPM_SUBTREE found."; infoDone = infoDone + "\n\n PublicFolder: NON_IPM_SUBTREE found."; retrieved = true;
                                    try
                                    {
                                        Redemption.RDOFolder fbFolder = (Redemption.RDOFolder)nonIpmFolder.Folders.Item("SCHEDULE+ FREE BUSY");
                                        info = info + "\n\n PublicFolder: SCHEDULE+ FREE BUSY found.";
                                        infoDone = infoDone + "\n\n PublicFolder: SCHEDULE+ FREE BUSY found.";
                                        // Once set to true, ret stays true even if a later store
                                        // fails.
                                        ret = true;
                                    }
                                    catch (Exception excep) { info = info + "\n\n T12a:" + excep.Message; }
                                }
                                catch (Exception excep) { info = info + "\n\n T12b:" + excep.Message; }
                            }
                        }
                        catch (Exception excep) { info = info + "\n\n T12c:" + excep.Message; }
                    }

                    if (!retrieved) { info = info + "\n\n PublicFolder not available."; infoDone = infoDone + "\n\n PublicFolder not available."; }
                }
            }
            catch (Exception exc) { info = info + "\n\n T10:" + exc.Message; }
            // ret is false unless a free/busy folder was actually found.
            return ret;
        }

        /// <summary>
        /// Deletes a file on a network share as the share's configured account. It logs on with
        /// LogonUser, impersonates the resulting token only for File.Delete, and undoes the
        /// impersonation in finally, so later code runs as the original user even if the delete
        /// throws. It returns true only when File.Delete completed, and reports every failure in an
        /// error message box.
        /// </summary>
        private bool deleteFileOnShare(String source, ref AlteTiaLibrary.PolicyHandler policy)
        {
            bool ret = false;
            try
            {
                IntPtr tokenHandle = new IntPtr(0);
                tokenHandle = IntPtr.Zero;

                // logon with user
                bool returnValue = LogonUser(policy.NetworkShareUsername, policy.NetworkShareDomain, policy.NetworkSharePassword, 9, 0, ref tokenHandle);

                // The logon above uses type 9 (LOGON32_LOGON_NEW_CREDENTIALS) and provider 0 (the
                // default provider). The token keeps the local identity and presents the supplied
                // credentials only for outbound network access, which is what reaching the share
                // needs.
                if (returnValue)
                {
                    // Wraps the logon token so it can be impersonated on the current thread.
                    WindowsIdentity newId = new WindowsIdentity(tokenHandle);
                    WindowsImpersonationContext impersonatedUser = null;

                    try
                    {
                        // Impersonation starts inside the try, so the finally block can always
                        // undo it, including when Impersonate itself throws.
                        impersonatedUser = newId.Impersonate();
                        // File.Delete does not throw when the file is absent, so a missing probe
                        // file still counts as deleted.
                        File.Delete(source);
                        ret = true;
                    }
                    catch (Exception e)
                    {
                        ret = false;
                        // Delete errors are shown to the user right away, which can interrupt
                        // checkPolicy with a modal dialog.
                        MessageBox.Show(e.Message, "Error deleting file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Undo restores the thread's original identity; the null check covers an
                        // Impersonate call that failed.
                        if (impersonatedUser != null)
                            impersonatedUser.Undo();
                    }
                }
                else
                {
                    ret = false;
                    MessageBox.Show("LOGON ERROR - may be invalid credentials: " + Marshal.GetLastWin32Error().ToString(), "Error deleting file.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                ret = false;
                // Catches failures outside the impersonation block, such as creating the
                // WindowsIdentity from the token.
                MessageBox.Show(e.Message, "Error deleting file.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // checkPolicy ignores this result; it only tells whether the delete step completed.
            return ret;
        }
    }
}
