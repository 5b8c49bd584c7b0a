/*
 * Takes the oldest xml or zip file from the folder in manual, copies it to a temporary file, moves
 * the original into an AlteTiaArchiv subfolder, and deletes old files from that archive; it also
 * reads and writes the network share settings under /xmlpolicy/transfer/networkshare in the policy
 * document and copies a file while impersonating those credentials. The import step is called
 * repeatedly: the allFilesInFolder list holds the files still to be imported between calls, and
 * strDataFile holds the current temporary copy, which the next call deletes. The share setters
 * create missing nodes on demand and clear Saved only when the document really changes. The
 * password is kept as Base64 text of machine-scoped DPAPI data. Failures are never thrown to the
 * caller: each one is logged with its own number and counted in DataFileHandler.iErrors, and the
 * methods fall back to an empty string, null or false.
 */
using System;
using System.Xml;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Handling a policy xml file.
    /// This is the top level structure of all policy classes and children.
    /// </summary>
    public partial class PolicyHandler
    {
        #region Functions

        /// <summary>
        /// Copies the next data file of the import folder to a temporary file and moves the original to the archive folder.
        /// </summary>
        /// <returns>Path of the temporary data file, or an empty string.</returns>
        public string getNextDataFileNameInFolderManual()
        {
            // Stays empty unless the copy to the temporary file succeeds, so an empty result
            // covers every failure as well as "no more files".
            string erg = string.Empty;
            try
            {
                // When ImportAllFilesInFolder is false nothing is touched or logged and the method
                // returns an empty string.
                if (ImportAllFilesInFolder)
                {
                    if (Directory.Exists(manual))
                    {
                        const string strArchiveFolder = "AlteTiaArchiv";
                        string strArchive = string.Empty;
                        try
                        {
                            // The archive is a subfolder of the import folder itself. The folder
                            // is only listed at the top level, so files moved here are not picked
                            // up again.
                            strArchive = Path.Combine(manual, strArchiveFolder);
                            if (!Directory.Exists(strArchive))
                            {
                                try
                                {
                                    Directory.CreateDirectory(strArchive);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15857, "PolicyHandler->getNextDataFileNameInFolderManual", "Error creating AlteTiaArchiv folder.", ex);
                                    DataFileHandler.iErrors++;
                                    // An empty strArchive tells the later archive step that there
                                    // is no archive folder.
                                    strArchive = string.Empty;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Pruning runs only when the archive already existed, and only
                                    // for a positive day count; zero or a negative value keeps
                                    // every archived file.
                                    if (DataFileHandler.iDeleteArchiveMailsAfterXDays>0)
                                    {
                                        DirectoryInfo dir = new DirectoryInfo(strArchive); 
                                        // Both patterns are merged into one list, oldest last
                                        // write first.
                                        List<FileInfo> files = dir.GetFiles("*.xml",SearchOption.TopDirectoryOnly).Union(dir.GetFiles("*.zip", SearchOption.TopDirectoryOnly)).OrderBy(f => f.LastWriteTime).ToList();
                                        int j = 0;
                                        for (int i = 0, l = files.Count(); i < l; i++)
                                        {
                                            try
                                            {
                                                // The file is deleted only when at least one whole
                                                // day has passed beyond the limit. With a limit of
                                                // 30, a file written 32 days ago gives 2 days and is
                                                // deleted; one written 30.5 days ago gives 0 days
                                                // and is kept.
                                                TimeSpan ffDiff = DateTime.Now - files[i].LastWriteTime.AddDays(DataFileHandler.iDeleteArchiveMailsAfterXDays);
                                                if (ffDiff.Days > 0)
                                                {
                                                    File.Delete(files[i].FullName);
                                                    // Counts only files that were really deleted; a file
                                                    // that cannot be deleted is skipped silently, with
                                                    // no log entry and no error count.
                                                    j++;
                                                }

                                            }
                                            catch (Exception)
                                            {

                                            }
                                            DataFileHandler.strTransfer = "Found " + l.ToString() + " data files in AlteTiaArchiv folder. Deleted " + j.ToString() + " files.";
                                            // Pumps pending window messages so the status text in
                                            // strTransfer can be shown during a long pruning pass.
                                            Application.DoEvents();

                                        }
                                    }
                                }
                                catch (Exception exDateCompare)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15858, "PolicyHandler->getNextDataFileNameInFolderManual", "Error deleting old data file in AlteTiaArchiv folder.", exDateCompare);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15859, "PolicyHandler->getNextDataFileNameInFolderManual", "Error detecting AlteTiaArchiv folder.", ex);
                            DataFileHandler.iErrors++;
                            strArchive = string.Empty;
                        }
                        
                        try
                        {
                            // The folder is listed only when the remembered list is null or used
                            // up. Files added after a listing are seen only once every file in
                            // that listing has been handed out.
                            if (allFilesInFolder == null || allFilesInFolder.Count == 0)
                            {
                                DirectoryInfo dir = new DirectoryInfo(manual);
                                // The oldest-first order is the order in which files are imported,
                                // one per call.
                                List<FileInfo> files = dir.GetFiles("*.xml", SearchOption.TopDirectoryOnly).Union(dir.GetFiles("*.zip", SearchOption.TopDirectoryOnly)).OrderBy(f => f.LastWriteTime).ToList();
                                allFilesInFolder = files;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15860, "PolicyHandler->getNextDataFileNameInFolderManual", "Error searching alle data files from seleted folder.", ex);
                            DataFileHandler.iErrors++;

                        }
                        try
                        {

                            if (allFilesInFolder != null && allFilesInFolder.Count > 0)
                            {
                                try
                                {
                                    // The count includes the file about to be taken in this call.
                                    DataFileHandler.strTransfer = "Found " + allFilesInFolder.Count.ToString() + " data files.";
                                    Application.DoEvents();

                                    // The temporary copy handed out by the previous call is
                                    // deleted here, so a returned path is only good until the next
                                    // call.
                                    if (!string.IsNullOrEmpty(strDataFile) && File.Exists(strDataFile))
                                    {
                                        File.Delete(strDataFile);
                                        strDataFile = string.Empty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15861, "PolicyHandler->getNextDataFileNameInFolderManual", "Error deleting old temp data file.", ex);
                                    DataFileHandler.iErrors++;
                                    // Clearing the path even when the delete fails makes the next
                                    // step request a fresh temporary file instead of reusing the
                                    // old one.
                                    strDataFile = string.Empty;
                                }

                                try
                                {
                                    //get an new empty target file
                                    if (string.IsNullOrEmpty(strDataFile))
                                    {
                                        // Path.GetTempFileName creates an empty file and returns
                                        // its path. If it fails, strDataFile stays empty, the copy
                                        // below throws, and the method returns an empty string.
                                        strDataFile = Path.GetTempFileName();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15862, "PolicyHandler->getNextDataFileNameInFolderManual", "Error generating temporary data file path.", ex);
                                    DataFileHandler.iErrors++;

                                }

                                FileInfo importFile = allFilesInFolder[0];
                                // The file is taken off the list before it is processed, so a file
                                // whose copy fails is not offered again by later calls.
                                allFilesInFolder.RemoveAt(0);
                                if (importFile.Exists)
                                {
                                    string strtCopyFile = importFile.FullName;
                                    string strtCopyFileName = strDataFile;
                                    try
                                    {
                                        DataFileHandler.strTransfer = "Copying data file " + strtCopyFile + " to " + strDataFile;
                                        Application.DoEvents();

                                        Logger.Log(LogEintragTyp.Information, threadID, 15863, "PolicyHandler->getNextDataFileNameInFolderManual", "Copy file from " + strtCopyFile + " to " + strtCopyFileName, null);
                                        // Overwrite must be allowed because the temporary file
                                        // already exists after GetTempFileName.
                                        File.Copy(strtCopyFile, strtCopyFileName, true);
                                        Logger.Log(LogEintragTyp.Information, threadID, 15864, "PolicyHandler->getNextDataFileNameInFolderManual", "Copy file finished.", null);
                                        // The result is set as soon as the copy is done, so a
                                        // failed move to the archive still returns the temporary
                                        // copy while the original stays in the import folder.
                                        erg = strtCopyFileName;

                                        try
                                        {
                                            // The substring keeps the leading backslash. Example:
                                            // "C:\in\data.xml" gives "\data.xml", which is
                                            // appended to "C:\in\AlteTiaArchiv" to make the
                                            // archive path.
                                            string strFromFile = strtCopyFile.Substring(strtCopyFile.LastIndexOf(Path.DirectorySeparatorChar));
                                            // When no archive folder is available, strArchive is
                                            // empty and the target is just the bare "\data.xml".
                                            strtCopyFileName = strArchive + strFromFile;
                                            int i = 1;
                                            // Any name already taken in the archive gets a number
                                            // before the extension, counting up until a free name
                                            // is found.
                                            while (File.Exists(strtCopyFileName))
                                            {
                                                try
                                                {
                                                    strFromFile = strtCopyFile.Substring(strtCopyFile.LastIndexOf(Path.DirectorySeparatorChar));
                                                    // Each pass rebuilds the name from the original, so
                                                    // numbers replace one another rather than pile up:
                                                    // "\data.xml" becomes "\data1.xml", then
                                                    // "\data2.xml". Only *.xml and *.zip files are
                                                    // listed, so the name has a dot.
                                                    strFromFile = strFromFile.Substring(0, strFromFile.LastIndexOf('.')) + i.ToString() + strFromFile.Substring(strFromFile.LastIndexOf('.'));
                                                    strtCopyFileName = strArchive + strFromFile;
                                                }
                                                catch (Exception ex1)
                                                {
                                                    Logger.Log(LogEintragTyp.Error, threadID, 15865, "PolicyHandler->getNextDataFileNameInFolderManual", "Error building file path to AlteTiaArchiv folder.", ex1);
                                                    DataFileHandler.iErrors++;
                                                }
                                                i++;
                                                
                                            }

                                            DataFileHandler.strTransfer = "Moving data file " + strtCopyFile + " to " + strtCopyFileName;
                                            Application.DoEvents();

                                            Logger.Log(LogEintragTyp.Information, threadID, 15866, "PolicyHandler->getNextDataFileNameInFolderManual", "Move file from " + strtCopyFile + " to " + strtCopyFileName, null);
                                            // Moving the original out of the import folder keeps a
                                            // later listing from importing it a second time.
                                            File.Move(strtCopyFile, strtCopyFileName);
                                            Logger.Log(LogEintragTyp.Information, threadID, 15867, "PolicyHandler->getNextDataFileNameInFolderManual", "Move file finished.", null);

                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 15868, "PolicyHandler->getNextDataFileNameInFolderManual", "Error deleting data file in selected folder.", ex);
                                            DataFileHandler.iErrors++;
                                        }
                                        
                                    }
                                    catch (Exception ex)
                                    {

                                        Logger.Log(LogEintragTyp.Error, threadID, 15869, "PolicyHandler->getNextDataFileNameInFolderManual", "Error copying data file to temp folder.", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                else
                                {
                                    // The file was listed earlier but no longer exists. It has
                                    // already been taken off the list, so the next call goes on
                                    // with the following file.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15870, "PolicyHandler->getNextDataFileNameInFolderManual", "Data file is not available. Data file is been deleted from a third party. Import is not possible.", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            else
                            {
                                // Logged as a warning rather than an error, and not counted in
                                // iErrors: an empty folder is the normal end of an import run.
                                Logger.Log(LogEintragTyp.Warning, threadID, 15871, "PolicyHandler->getNextDataFileNameInFolderManual", "No more data files in selected folder.", null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15872, "PolicyHandler->getNextDataFileNameInFolderManual", "Error detecting next data file for import. Import is not possible.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15873, "PolicyHandler->getNextDataFileNameInFolderManual", "Directory is not available. Import is not possible.", null);
                        DataFileHandler.iErrors++;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15874, "PolicyHandler->getNextDataFileNameInFolderManual", "Error detecting directory for import. Import is not possible.", ex);
                DataFileHandler.iErrors++;
            }
            // Either the path of a temporary file holding a copy of the next import file, or an
            // empty string.
            return erg;
        }
        
        /// <summary>
        /// Gets the network share node, creating it if missing.
        /// </summary>
        /// <returns></returns>
        public XmlNode getNodeNetworkShare()
        {
            XmlNode node = null;
            string xPath = "/xmlpolicy/transfer/networkshare";

            try
            {
                // Finds the networkshare element or creates it under the node from
                // getNodeTransfer. Creating it does not clear Saved; the setters below do that
                // themselves.
                node = this.xmlDoc.SelectSingleNode(xPath);
                if (node == null)
                {
                    XmlNode nTransfer = this.getNodeTransfer();
                    node = this.xmlDoc.CreateElement("networkshare");
                    nTransfer.AppendChild(node);
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15108, "PolicyHandler->getNodeNetworkShare", "Error getting NetworkShare node.", ex);
                DataFileHandler.iErrors++;
            }
            // Null only if an exception was caught. A setter that then calls AppendChild on it
            // fails inside its own try block and logs its own error.
            return node;
        }

        /// <summary>
        /// Gets/sets the network share path.
        /// </summary>
        public string NetworkSharePath
        {
            get
            {
                // An empty string stands for a missing node as well as for a read error.
                string path = "";
                string strPath = "/xmlpolicy/transfer/networkshare/path";
                try
                {

                    XmlNode node = this.xmlDoc.SelectSingleNode(strPath);
                    if (node != null)
                    {
                        path = node.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15111, "PolicyHandler->NetworkSharePath->get", "Error reading NetworkShare path.", ex);
                    DataFileHandler.iErrors++;
                }
                return path;
            }
            set
            {
                // A null value throws here, before the try block, so the exception reaches the
                // caller and is not logged.
                string v = value.ToString();

                string strContent = "";
                string strPath = "/xmlpolicy/transfer/networkshare/path";
                try
                {

                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strPath);
                    // A missing path element is created and the document marked unsaved, even if
                    // the value being set is empty.
                    if (node == null)
                    {
                        this.Saved = false;
                        XmlNode nActual = this.getNodeNetworkShare();
                        node = this.xmlDoc.CreateElement("path");
                        nActual.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            strContent = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15109, "PolicyHandler->NetworkSharePath->set", "Error reading NetworkShare path.", ex);
                            DataFileHandler.iErrors++;
                        }
                        // The text is written only when it differs, so setting the same value
                        // again leaves Saved unchanged.
                        if (!v.Equals(strContent))
                        {
                            this.Saved = false;
                            node.InnerText = v;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15110, "PolicyHandler->NetworkSharePath->set", "Error setting NetworkShare path.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Gets/sets the network share domain.
        /// </summary>
        public string NetworkShareDomain
        {
            get
            {
                // Returns an empty string when the domain node is missing, the same as for a
                // stored empty domain.
                string part = "";
                string strPath = "/xmlpolicy/transfer/networkshare/domain";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(strPath);
                    if (node != null)
                    {
                        part = node.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15114, "PolicyHandler->NetworkShareDomain->get", "Error getting NetworkShare domain.", ex);
                    DataFileHandler.iErrors++;
                }
                return part;
            }
            set
            {
                string v = value.ToString();

                string strContent = "";
                string strPath = "/xmlpolicy/transfer/networkshare/domain";
                try
                {

                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(strPath);
                    // Adding a missing domain element marks the document unsaved, which it then is
                    // even if the new value is empty.
                    if (node == null)
                    {
                        this.Saved = false;
                        XmlNode nActual = this.getNodeNetworkShare();
                        node = this.xmlDoc.CreateElement("domain");
                        nActual.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            strContent = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15112, "PolicyHandler->NetworkShareDomain->set", "Error reading NetworkShare domain.", ex);
                            DataFileHandler.iErrors++;
                        }
                        // Compared as ordinal, case-sensitive strings, so a change of case alone
                        // counts as a change and is written.
                        if (!v.Equals(strContent))
                        {
                            this.Saved = false;
                            node.InnerText = v;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15113, "PolicyHandler->NetworkShareDomain->set", "Error setting NetworkShare domain.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Gets/sets the network share user name.
        /// </summary>
        public string NetworkShareUsername
        {
            get
            {
                // An empty string stands for a missing node as well as for a read error.
                string username = "";
                string strPath = "/xmlpolicy/transfer/networkshare/username";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(strPath);
                    if (node != null)
                    {
                        username = node.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15117, "PolicyHandler->NetworkShareUsername->get", "Error getting NetworkShare username.", ex);
                    DataFileHandler.iErrors++;
                }
                return username;
            }
            set
            {
                string v = value.ToString();

                string strContent = "";
                string strPath = "/xmlpolicy/transfer/networkshare/username";
                try
                {

                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(strPath);
                    // The username element is created on first use, under the networkshare node,
                    // which is itself created if needed.
                    if (node == null)
                    {
                        this.Saved = false;
                        XmlNode nActual = this.getNodeNetworkShare();
                        node = this.xmlDoc.CreateElement("username");
                        nActual.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            strContent = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15115, "PolicyHandler->NetworkShareUsername->set", "Error getting NetworkShare username.", ex);
                            DataFileHandler.iErrors++;
                        }
                        // Unchanged usernames leave the document and its Saved flag as they were.
                        if (!v.Equals(strContent))
                        {
                            this.Saved = false;
                            node.InnerText = v;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15116, "PolicyHandler->NetworkShareUsername->set", "Error setting NetworkShare username.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Gets/sets the network share password, stored encrypted.
        /// </summary>
        public string NetworkSharePassword
        {
            get
            {
                string pw = "";
                string strPath = "/xmlpolicy/transfer/networkshare/password";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(strPath);
                    if (node != null)
                    {
                        // Reverses the storage format: Base64 text, then DPAPI unprotect in
                        // LocalMachine scope, then UTF-8 text. Data protected on another machine
                        // cannot be unprotected here, so the getter logs the error and returns an
                        // empty string.
                        pw = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(node.InnerText), null, DataProtectionScope.LocalMachine));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15120, "PolicyHandler->NetworkSharePassword->get", "Error getting NetworkShare password.", ex);
                    DataFileHandler.iErrors++;
                }
                return pw;
            }
            set
            {
                string v = value.ToString();

                string strContent = "";
                string strPath = "/xmlpolicy/transfer/networkshare/password";
                try
                {

                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(strPath);
                    if (node == null)
                    {
                        this.Saved = false;
                        XmlNode nActual = this.getNodeNetworkShare();
                        node = this.xmlDoc.CreateElement("password");
                        nActual.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            strContent = node.InnerText;
                            // The old value is decrypted so that the comparison below is made on
                            // plain text rather than on the stored encrypted form.
                            strContent = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(strContent), null, DataProtectionScope.LocalMachine));
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15118, "PolicyHandler->NetworkSharePassword->set", "Error getting NetworkShare password.", ex);
                            // If decoding fails, strContent keeps the raw stored text, which
                            // usually differs from the new plain value, so the password is
                            // encrypted and written again.
                            DataFileHandler.iErrors++;
                        }
                        if (!v.Equals(strContent))
                        {
                            this.Saved = false;
                            // Stored as UTF-8 bytes protected for the local machine, then Base64
                            // encoded so the result fits in XML text.
                            node.InnerText = Convert.ToBase64String(ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(v), null, DataProtectionScope.LocalMachine));
                        }
                        // Drops the reference to the decrypted old password once the comparison is
                        // done.
                        strContent = null;
                    }
                }
                catch (Exception ex) {
                    Logger.Log(LogEintragTyp.Error, threadID, 15119, "PolicyHandler->NetworkSharePassword->set", "Error setting NetworkShare password.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }
        
        /// <summary>
        /// Copies the file named by getDataFileName to the configured share path. The bool from
        /// transferShare is not used, so success can only be seen in the log and in iErrors. Each
        /// property is read from the XML again, and the password is decrypted again on each call.
        /// </summary>
        public void uploadFileShare()
        {
            transferShare(getDataFileName(), this.NetworkSharePath, this.NetworkShareDomain, this.NetworkShareUsername, this.NetworkSharePassword);
        }
        /// <summary>
        /// The same copy in the other direction, from the share path onto the file named by
        /// getDataFileName, overwriting it.
        /// </summary>
        public void downloadFileShare()
        {
            transferShare(this.NetworkSharePath, getDataFileName(),  this.NetworkShareDomain, this.NetworkShareUsername, this.NetworkSharePassword);
        }

        /// <summary>
        /// Copies a file while impersonating the given network share account.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="domain"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool transferShare(string source, string target, string domain, string user, string password)
        {
            // Becomes true only after File.Copy returns under the impersonated account.
            bool erg = false;
            try
            {
                IntPtr tokenHandle = new IntPtr(0);
                tokenHandle = IntPtr.Zero;

                // LogonUser fills tokenHandle through the ref argument, using the fixed logon
                // arguments shown, and returns false when the logon fails.
                bool returnValue = LogonUser(user, domain, password,
                                     9, 0, ref tokenHandle);

                if (returnValue)
                {
                    WindowsIdentity newId = new WindowsIdentity(tokenHandle);
                    WindowsImpersonationContext impersonatedUser = null;
                    try
                    {
                        // From here until Undo, this thread runs file operations as the logged-on
                        // account, so the copy uses that account's rights on both source and
                        // target.
                        impersonatedUser = newId.Impersonate();
                        Logger.Log(LogEintragTyp.Information, threadID, 15875, "transferShare", "Copy file from " + source + " to " + target, null);
                        // Overwrite is allowed, so an existing target is replaced.
                        File.Copy(source, target, true);
                        Logger.Log(LogEintragTyp.Information, threadID, 15876, "transferShare", "Copy file finished.", null);
                        erg = true;
                    }
                    catch(Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15121, "PolicyHandler->transferShare", "Error to transfer file.", ex);
                        DataFileHandler.iErrors++;
                    }
                    finally
                    {
                        if (impersonatedUser != null)
                        {
                            // Undo runs in finally so the thread returns to its own identity even
                            // when the copy throws.
                            impersonatedUser.Undo();
                        }
                    }
                }
                else
                {
                    // A failed logon is not thrown. The Win32 error code goes into the log text
                    // and the method returns false.
                    Logger.Log(LogEintragTyp.Error, threadID, 15122, "PolicyHandler->transferShare", "LOGON ERROR - may be invalid credentials: " + Marshal.GetLastWin32Error().ToString(), null);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                // Catches failures around the logon itself, for example an exception while
                // building the WindowsIdentity from the token.
                Logger.Log(LogEintragTyp.Error, threadID, 15123, "PolicyHandler->transferShare", "Logon error while connecting to network share.", ex);
                DataFileHandler.iErrors++;
            }
            // True only when the logon and the copy both succeeded.
            return erg;
        }

        #endregion
    }
}
