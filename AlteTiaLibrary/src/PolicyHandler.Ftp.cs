/*
 * Supplies input data files for import and keeps the FTP and FTP proxy settings of the policy XML
 * in the shared xmlDoc. getNextDataFileNameInFolderShare logs on with the share account and serves
 * files from the allFilesInFolder queue. Each file is copied to the reused temp path in
 * strDataFile and then moved into an archive subfolder. The Ftp* properties read and write child
 * elements under /xmlpolicy/transfer/ftp and /xmlpolicy/transfer/ftpproxy, clearing Saved only on
 * a real change, and downloadFileFTP turns those values into a WebClient download. Failures in
 * every member are logged and counted in DataFileHandler.iErrors instead of being passed to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.DirectoryServices;
using System.IO;
using System.Xml;
using System.Text;
using nsLicense;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;
using System.Linq;
using Ionic.Zip;
using System.ServiceProcess;
using Microsoft.Exchange.WebServices.Data;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Management.Automation;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        /// <summary>
        /// Takes the oldest data file (.xml or .zip) from NetworkSharePath while impersonating the
        /// share account. It copies the file to a temp path, moves the original into the
        /// AlteTiaArchiv subfolder and first removes expired archive files. Returns the temp path,
        /// or an empty string if ImportAllFilesInFolder is off, the logon fails, the folder is
        /// missing, no files are left or the copy fails. Errors are logged and counted in
        /// DataFileHandler.iErrors and never thrown.
        /// </summary>
        public string getNextDataFileNameInFolderShare()
        {
            // Stays empty unless the copy to the temp path succeeds, so an empty return covers
            // every failure and the "nothing to do" cases alike.
            string retVal = string.Empty;
            try
            {
                // With the switch off, nothing is touched and the empty string goes straight back,
                // without a logon or any file access.
                if (ImportAllFilesInFolder)
                {
                    string domain = this.NetworkShareDomain;
                    string user = this.NetworkShareUsername;
                    string pass = this.NetworkSharePassword;

                    try
                    {
                        #region * logon *

                        IntPtr admin_token = new IntPtr(0);
                        admin_token = IntPtr.Zero;

                        // The share credentials come from the policy properties read just above.
                        // When the logon fails, the else branch logs the Win32 error and nothing
                        // under the share is read.
                        if (LogonUser(user, domain, pass, 9, 0, ref admin_token))
                        {
                            #region * check directory availability *

                            // Building the identity sits outside the inner try, so if it throws,
                            // the catch further down for logon errors handles it rather than the
                            // transfer catch.
                            WindowsIdentity wid = new WindowsIdentity(admin_token);
                            WindowsImpersonationContext wic = null;
                            try
                            {
                                // Every file operation from here to the finally block, including
                                // the Exists check, the archive cleanup, the scan, copy and move,
                                // runs with the share account's rights, not the process account's.
                                wic = wid.Impersonate();
                                // The check is made under impersonation, so a path the share
                                // account cannot reach counts as missing and goes to the
                                // "Directory is not available" branch.
                                if (System.IO.Directory.Exists(this.NetworkSharePath))
                                {
                                    // The archive is a subfolder of the scanned folder itself.
                                    // Because scans use TopDirectoryOnly, files moved into it are
                                    // never queued again.
                                    string archiveFolderName = "AlteTiaArchiv";
                                    string archivePath = string.Empty;

                                    try
                                    {
                                        // Inside the try so that a malformed NetworkSharePath
                                        // makes archiving fail alone and not the whole import.
                                        archivePath = System.IO.Path.Combine(this.NetworkSharePath, archiveFolderName);
                                        if (!System.IO.Directory.Exists(archivePath))
                                        {
                                            try
                                            {
                                                // A freshly created archive folder is empty, so the
                                                // age-based cleanup in the else branch is only
                                                // reached on later calls.
                                                System.IO.Directory.CreateDirectory(archivePath);
                                            }
                                            catch (Exception exCreate)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E05, "PolicyHandler->getNextDataFileNameInFolderShare", "Error creating AlteTiaArchiv folder.", exCreate);
                                                DataFileHandler.iErrors++;
                                                // Clearing the path is the signal used further down
                                                // to skip archiving. The copied file is still
                                                // returned.
                                                archivePath = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Zero or a negative setting turns the cleanup off
                                                // entirely.
                                                if (DataFileHandler.iDeleteArchiveMailsAfterXDays > 0)
                                                {
                                                    DirectoryInfo archiveDI = new DirectoryInfo(archivePath);
                                                    // Oldest first by last write time. Union joins the
                                                    // two pattern results, and the ordering only affects
                                                    // the order of deletion and of the progress
                                                    // messages.
                                                    List<FileInfo> archiveFiles = archiveDI.GetFiles("*.xml", System.IO.SearchOption.TopDirectoryOnly)
                                                        .Union(archiveDI.GetFiles("*.zip", System.IO.SearchOption.TopDirectoryOnly))
                                                        .OrderBy(f => f.LastWriteTime)
                                                        .ToList();
                                                    int deletedFiles = 0;
                                                    int fileCount = archiveFiles.Count;
                                                    for (int i = 0; i < fileCount; i++)
                                                    {
                                                        // A failure on one archive file, for example a
                                                        // locked one, is swallowed silently and not counted,
                                                        // so the remaining files are still checked.
                                                        try
                                                        {
                                                            // The age is measured past the retention limit. With
                                                            // a limit of 30 days, a file last written 32 days
                                                            // ago gives 2 days and is deleted. One written 30.5
                                                            // days ago gives 0.5, whose Days part is 0, so it is
                                                            // kept. A file is therefore removed only after at
                                                            // least limit + 1 full days.
                                                            TimeSpan age = DateTime.Now - archiveFiles[i].LastWriteTime.AddDays(DataFileHandler.iDeleteArchiveMailsAfterXDays);
                                                            if (age.Days > 0)
                                                            {
                                                                System.IO.File.Delete(archiveFiles[i].FullName);
                                                                deletedFiles++;
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                        // Updated once per file, so the deleted count shown
                                                        // climbs while the loop runs. DoEvents lets the
                                                        // Windows Forms UI repaint the status between
                                                        // deletions.
                                                        DataFileHandler.strTransfer = "Found " + fileCount.ToString() + " data files in AlteTiaArchiv folder. Deleted " + deletedFiles.ToString() + " files.";
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                }
                                            }
                                            catch (Exception exDelete)
                                            {
                                                // Only errors outside the per-file loop, such as a
                                                // failing GetFiles on the archive, get here. The
                                                // archive path stays set, so archiving still
                                                // happens.
                                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E06, "PolicyHandler->getNextDataFileNameInFolderShare", "Error deleting old data file in AlteTiaArchiv folder.", exDelete);
                                                DataFileHandler.iErrors++;
                                            }
                                        }
                                    }
                                    catch (Exception exArchive)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 0x3E07, "PolicyHandler->getNextDataFileNameInFolderManual", "Error detecting AlteTiaArchiv folder.", exArchive);
                                        DataFileHandler.iErrors++;
                                        archivePath = string.Empty;
                                    }

                                    try
                                    {
                                        // allFilesInFolder is kept between calls and used as a
                                        // queue. The folder is rescanned only once it is null or
                                        // drained, so files that arrive later wait until the
                                        // current batch has been handed out.
                                        if (allFilesInFolder == null || allFilesInFolder.Count == 0)
                                        {
                                            DirectoryInfo networkDI = new DirectoryInfo(this.NetworkSharePath);
                                            // Same oldest-first ordering as the archive cleanup,
                                            // so files are imported in the order they were last
                                            // written.
                                            List<FileInfo> foundFiles = networkDI.GetFiles("*.xml", System.IO.SearchOption.TopDirectoryOnly)
                                                .Union(networkDI.GetFiles("*.zip", System.IO.SearchOption.TopDirectoryOnly))
                                                .OrderBy(f => f.LastWriteTime)
                                                .ToList();
                                            // Replaces the drained list with the fresh scan. Each
                                            // later call takes one entry from its front.
                                            allFilesInFolder = foundFiles;
                                        }
                                    }
                                    catch (Exception exSearch)
                                    {
                                        // If the scan fails, the queue stays null or empty, and
                                        // the next block logs "No more data files" instead of
                                        // failing again.
                                        Logger.Log(LogEintragTyp.Error, threadID, 0x3E08, "PolicyHandler->getNextDataFileNameInFolderShare", "Error searching alle data files from seleted folder.", exSearch);
                                        DataFileHandler.iErrors++;
                                    }

                                    try
                                    {
                                        if (allFilesInFolder != null && allFilesInFolder.Count > 0)
                                        {
                                            try
                                            {
                                                DataFileHandler.strTransfer = "Found " + allFilesInFolder.Count.ToString() + " data files.";
                                                System.Windows.Forms.Application.DoEvents();
                                                // The temp file from the previous call is deleted
                                                // before the next one is copied. strDataFile then
                                                // goes back to empty, so a fresh temp path is made
                                                // just below.
                                                if (!string.IsNullOrEmpty(strDataFile) && System.IO.File.Exists(strDataFile))
                                                {
                                                    System.IO.File.Delete(strDataFile);
                                                    strDataFile = string.Empty;
                                                }
                                            }
                                            catch (Exception exTemp)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E09, "PolicyHandler->getNextDataFileNameInFolderShare", "Error deleting old temp data file.", exTemp);
                                                DataFileHandler.iErrors++;
                                                // Resetting the path here also forces a new temp
                                                // name, so a temp file that could not be deleted is
                                                // not reused as the copy target.
                                                strDataFile = string.Empty;
                                            }

                                            try
                                            {
                                                if (string.IsNullOrEmpty(strDataFile))
                                                {
                                                    // GetTempFileName creates a zero-length file with a
                                                    // unique name. Deleting it right away keeps only the
                                                    // name, which the overwrite copy below fills.
                                                    strDataFile = System.IO.Path.GetTempFileName();
                                                    System.IO.File.Delete(strDataFile);
                                                }
                                            }
                                            catch (Exception exTempPath)
                                            {
                                                // If no temp path could be made, strDataFile stays
                                                // empty. The copy below then fails, its catch logs
                                                // it, and the call returns empty.
                                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E0A, "PolicyHandler->getNextDataFileNameInFolderShare", "Error generating temporary data file path.", exTempPath);
                                                DataFileHandler.iErrors++;
                                            }

                                            // The entry leaves the queue before its existence is
                                            // checked. A file that cannot be served is dropped
                                            // from this batch and not retried until the next
                                            // rescan.
                                            FileInfo nextFile = allFilesInFolder[0];
                                            allFilesInFolder.RemoveAt(0);
                                            if (nextFile.Exists)
                                            {
                                                string sourceFile = nextFile.FullName;
                                                // targetFile is reused below as the archive
                                                // destination once the copy is done.
                                                string targetFile = strDataFile;
                                                try
                                                {
                                                    DataFileHandler.strTransfer = "Copying data file " + sourceFile + " to " + strDataFile;
                                                    System.Windows.Forms.Application.DoEvents();
                                                    Logger.Log(LogEintragTyp.Information, threadID, 0x3E0B, "PolicyHandler->getNextDataFileNameInFolderShare", "Copy file from " + sourceFile + " to " + targetFile, null);
                                                    // Overwrite is on, so a stale file at the reused
                                                    // temp path never blocks the copy.
                                                    System.IO.File.Copy(sourceFile, targetFile, true);
                                                    Logger.Log(LogEintragTyp.Information, threadID, 0x3E0C, "PolicyHandler->getNextDataFileNameInFolderShare", "Copy file finished.", null);
                                                    // The result is set before archiving. A failed move
                                                    // below still returns the copied data, while the
                                                    // original stays in the share and shows up again on
                                                    // the next rescan.
                                                    retVal = targetFile;

                                                    // Archiving is skipped when the archive folder is not available.
                                                    if (!string.IsNullOrEmpty(archivePath))
                                                    try
                                                    {
                                                        // The name keeps its leading backslash, so plain
                                                        // concatenation gives a valid path. Example:
                                                        // \\server\in\data.xml gives \data.xml and the
                                                        // target archivePath\data.xml.
                                                        string fileName = sourceFile.Substring(sourceFile.LastIndexOf('\\'));
                                                        targetFile = archivePath + fileName;
                                                        int counter = 1;
                                                        // When the name is taken, a counter goes before the
                                                        // extension: data1.xml, then data2.xml, and so on.
                                                        // The name is rebuilt from the source each time, so
                                                        // suffixes never stack, like data12.xml. The *.xml
                                                        // and *.zip patterns mean a dot is always present.
                                                        while (System.IO.File.Exists(targetFile))
                                                        {
                                                            try
                                                            {
                                                                fileName = sourceFile.Substring(sourceFile.LastIndexOf('\\'));
                                                                fileName = fileName.Substring(0, fileName.LastIndexOf('.')) + counter.ToString() + fileName.Substring(fileName.LastIndexOf('.'));
                                                                targetFile = archivePath + fileName;
                                                            }
                                                            catch (Exception exPath)
                                                            {
                                                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E0D, "PolicyHandler->getNextDataFileNameInFolderShare", "Error building file path to AlteTiaArchiv folder.", exPath);
                                                                DataFileHandler.iErrors++;
                                                            }
                                                            counter++;
                                                        }
                                                        DataFileHandler.strTransfer = "Moving data file " + sourceFile + " to " + targetFile;
                                                        System.Windows.Forms.Application.DoEvents();
                                                        Logger.Log(LogEintragTyp.Information, threadID, 0x3E0E, "PolicyHandler->getNextDataFileNameInFolderShare", "Move file from " + sourceFile + " to " + targetFile, null);
                                                        // Moving the original out of the scanned folder is
                                                        // what stops the same file from being imported again
                                                        // after a rescan.
                                                        System.IO.File.Move(sourceFile, targetFile);
                                                        Logger.Log(LogEintragTyp.Information, threadID, 0x3E0F, "PolicyHandler->getNextDataFileNameInFolderShare", "Move file finished.", null);
                                                    }
                                                    catch (Exception exMove)
                                                    {
                                                        // A failed move does not undo the copy. The temp
                                                        // file is still returned to the caller.
                                                        Logger.Log(LogEintragTyp.Error, threadID, 0x3E10, "PolicyHandler->getNextDataFileNameInFolderShare", "Error deleting data file in selected folder.", exMove);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                }
                                                catch (Exception exCopy)
                                                {
                                                    Logger.Log(LogEintragTyp.Error, threadID, 0x3E11, "PolicyHandler->getNextDataFileNameInFolderShare", "Error copying data file to temp folder.", exCopy);
                                                    DataFileHandler.iErrors++;
                                                }
                                            }
                                            else
                                            {
                                                // Reached when the dequeued FileInfo reports that
                                                // the file does not exist. The call returns empty,
                                                // but the queue has already moved on, so the next
                                                // call serves the next file.
                                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E1C, "PolicyHandler->getNextDataFileNameInFolderShare", "Data file is not available. Data file is been deleted from a third party. Import is not possible.", null);
                                                DataFileHandler.iErrors++;
                                            }
                                        }
                                        else
                                        {
                                            // An empty queue after a rescan is normal, not an
                                            // error, so iErrors is left alone. The caller gets the
                                            // empty string.
                                            Logger.Log(LogEintragTyp.Information, threadID, 0x3E1D, "PolicyHandler->getNextDataFileNameInFolderShare", "No more data files in selected folder.", null);
                                        }
                                    }
                                    catch (Exception exNext)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 0x3E1E, "PolicyHandler->getNextDataFileNameInFolderShare", "Error detecting next data file for import. Import is not possible.", exNext);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                else
                                {
                                    // The queue is not touched when the directory cannot be
                                    // reached, so queued entries stay for a later call.
                                    Logger.Log(LogEintragTyp.Error, threadID, 0x3E1F, "PolicyHandler->getNextDataFileNameInFolderShare", "Directory is not available. Import is not possible.", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            catch (Exception excec)
                            {
                                // A catch-all for anything thrown under impersonation that the
                                // inner handlers did not catch.
                                Logger.Log(LogEintragTyp.Error, threadID, 0x3E20, "PolicyHandler->getNextDataFileNameInFolderShare", "Error to transfer file.", excec);
                                DataFileHandler.iErrors++;
                            }
                            finally
                            {
                                // Undo sits in finally, so the thread goes back to its own
                                // identity on every path, including exceptions. wic is null only
                                // when Impersonate itself failed.
                                if (wic != null)
                                {
                                    wic.Undo();
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // The Win32 error code is appended to tell bad credentials apart from
                            // other logon failures.
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3E21, "PolicyHandler->getNextDataFileNameInFolderShare", "LOGON ERROR - may be invalid credentials: " + Marshal.GetLastWin32Error(), null);
                            DataFileHandler.iErrors++;
                        }

                        #endregion
                    }
                    catch (Exception e)
                    {
                        // Also catches failures while building the WindowsIdentity from the token,
                        // since that runs outside the inner try.
                        Logger.Log(LogEintragTyp.Error, threadID, 15906, "PolicyHandler->getNextDataFileNameInFolderShare", "Logon error while connecting to network share.", e);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception e2)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15907, "PolicyHandler->getNextDataFileNameInFolderShare", "Error detecting directory for import. Import is not possible.", e2);
                DataFileHandler.iErrors++;
            }
            // Either the temp copy of the next data file, which the next call deletes, or empty.
            return retVal;
        }

        /// <summary>
        /// Returns the ftp element under transfer, appending an empty one to the node from
        /// getNodeTransfer when it is missing. Creating it does not clear Saved; the property
        /// setters that call this do that themselves. If appending fails, the error is logged and
        /// the new, detached element is still returned.
        /// </summary>
        public XmlNode getNodeFtp()
        {
            XmlNode retValue = null;
            string sXPath = "/xmlpolicy/transfer/ftp";
            try
            {
                // The lookup is by an absolute path, so only the first transfer/ftp element under
                // the xmlpolicy root is ever used.
                retValue = this.xmlDoc.SelectSingleNode(sXPath);
                if (retValue == null)
                {
                    XmlNode parentNode = getNodeTransfer();
                    retValue = this.xmlDoc.CreateElement("ftp");
                    parentNode.AppendChild(retValue);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 0x3B14, "PolicyHandler->getNodeFtp", "Error reading ftp node.", e);
                DataFileHandler.iErrors++;
            }
            return retValue;
        }

        /// <summary>
        /// Same create-on-demand lookup as getNodeFtp, for the ftpproxy sibling under transfer. The
        /// setters of the proxy properties use it as their parent.
        /// </summary>
        public XmlNode getNodeFtpProxy()
        {
            XmlNode retValue = null;
            string sXPath = "/xmlpolicy/transfer/ftpproxy";
            try
            {
                retValue = this.xmlDoc.SelectSingleNode(sXPath);
                if (retValue == null)
                {
                    XmlNode parentNode = getNodeTransfer();
                    retValue = this.xmlDoc.CreateElement("ftpproxy");
                    parentNode.AppendChild(retValue);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 0x3B15, "PolicyHandler->getNodeFtpProxy", "Error reading ftp proxy node.", e);
                DataFileHandler.iErrors++;
            }
            return retValue;
        }

        /// <summary>
        /// Getting the URI never changes the document. A missing element reads as an empty string,
        /// and downloadFileFTP then fails while parsing the URI.
        /// </summary>
        public String FtpUri
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftp/uri";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B18, "PolicyHandler->FtpUri->get", "Error getting ftp uri.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                // value.ToString() runs before the try, so a null value is not caught and logged
                // like the other errors here.
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftp/uri";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        // Adding the element alone marks the policy as changed. Setting an empty
                        // string on a policy without the element still clears Saved, even though
                        // the text stays empty.
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtp();
                        node = this.xmlDoc.CreateElement("uri");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B16, "PolicyHandler->FtpUri->set", "Error getting ftp uri.", e);
                            DataFileHandler.iErrors++;
                        }

                        // The comparison is ordinal and case-sensitive. Writing the same text
                        // again leaves the node and the Saved flag unchanged, so only real edits
                        // mark the policy as unsaved.
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            node.InnerText = val;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B17, "PolicyHandler->FtpUri->set", "Error setting ftp uri.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Same read and write pattern as FtpUri, stored in the ftp username element.
        /// downloadFileFTP sets FTP credentials only when this value is non-empty.
        /// </summary>
        public String FtpUsername
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftp/username";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B1B, "PolicyHandler->FtpUsername->get", "Error getting ftp username.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftp/username";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    // A missing username element is created under the ftp node, which getNodeFtp
                    // in turn creates if needed, so one set can build the whole branch.
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtp();
                        node = this.xmlDoc.CreateElement("username");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B19, "PolicyHandler->FtpUsername->set", "Error getting ftp username.", e);
                            DataFileHandler.iErrors++;
                        }
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            node.InnerText = val;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B1A, "PolicyHandler->FtpUsername->set", "Error setting ftp username.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// The stored text is Base64 of DPAPI output under LocalMachine scope. It decrypts only on
        /// the machine that encrypted it, and any process there can decrypt it. A missing element,
        /// or text that fails to decode or decrypt, reads as an empty string, and the failure is
        /// logged.
        /// </summary>
        public String FtpPassword
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftp/password";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(System.Convert.FromBase64String(node.InnerText), null, System.Security.Cryptography.DataProtectionScope.LocalMachine));
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B1E, "PolicyHandler->FtpPassword->get", "Error getting ftp password.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftp/password";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtp();
                        node = this.xmlDoc.CreateElement("password");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            // The stored password is decrypted first, so the check below compares
                            // plain text with plain text. An unchanged password therefore leaves
                            // the node and Saved untouched.
                            curValue = node.InnerText;
                            curValue = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(System.Convert.FromBase64String(curValue), null, System.Security.Cryptography.DataProtectionScope.LocalMachine));
                        }
                        catch (Exception e)
                        {
                            // When decoding fails, curValue keeps the raw Base64 text read just
                            // before. That text almost never equals the new plain value, so the
                            // password is encrypted and written again.
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B1C, "PolicyHandler->FtpPassword->set", "Error getting ftp password.", e);
                            DataFileHandler.iErrors++;
                        }
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            // UTF-8 bytes are encrypted with DPAPI LocalMachine scope and stored
                            // as Base64, the exact reverse of the getter's decoding.
                            node.InnerText = Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(Encoding.UTF8.GetBytes(val), null, System.Security.Cryptography.DataProtectionScope.LocalMachine));
                        }
                        // Drops the reference to the decrypted current password once the
                        // comparison is done.
                        curValue = null;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B1D, "PolicyHandler->FtpPassword->set", "Error setting ftp password.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Proxy host for downloadFileFTP. A non-empty value there is what switches on the proxy,
        /// together with the port and credentials.
        /// </summary>
        public String FtpProxyAddress
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/address";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B21, "PolicyHandler->FtpProxyAddress->get", "Error getting ftp proxy address.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/address";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        // Proxy elements hang under ftpproxy, so getNodeFtpProxy, not getNodeFtp,
                        // supplies the parent.
                        XmlNode parentNode = getNodeFtpProxy();
                        node = this.xmlDoc.CreateElement("address");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B1F, "PolicyHandler->FtpProxyAddress->set", "Error getting ftp proxy address.", e);
                            DataFileHandler.iErrors++;
                        }
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            node.InnerText = val;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B20, "PolicyHandler->FtpProxyAddress->set", "Error setting ftp proxy address.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// The port is kept as text. It is parsed only in downloadFileFTP, so a non-numeric value
        /// is stored without complaint and only fails, and falls back, at download time.
        /// </summary>
        public String FtpProxyPort
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/port";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B24, "PolicyHandler->FtpProxyPort->get", "Error getting ftp proxy port.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/port";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtpProxy();
                        node = this.xmlDoc.CreateElement("port");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B22, "PolicyHandler->FtpProxyPort->set", "Error getting ftp proxy port.", e);
                            DataFileHandler.iErrors++;
                        }
                        // Like the other setters, an equal string counts as no change. "08080" and
                        // "8080" differ here, though both parse to the same port.
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            node.InnerText = val;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B23, "PolicyHandler->FtpProxyPort->set", "Error setting ftp proxy port.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// The domain goes into the proxy NetworkCredential together with the proxy username and
        /// password.
        /// </summary>
        public String FtpProxyDomain
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/domain";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B27, "PolicyHandler->FtpProxyDomain->get", "Error getting ftp proxy domain.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/domain";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtpProxy();
                        node = this.xmlDoc.CreateElement("domain");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B25, "PolicyHandler->FtpProxyDomain->set", "Error getting ftp proxy domain.", e);
                            DataFileHandler.iErrors++;
                        }
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            node.InnerText = val;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B26, "PolicyHandler->FtpProxyDomain->set", "Error setting ftp proxy domain.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Proxy account name. It is written to the log by downloadFileFTP, unlike the two
        /// passwords.
        /// </summary>
        public String FtpProxyUsername
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/username";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = node.InnerText;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B2A, "PolicyHandler->FtpProxyUsername->get", "Error getting ftp proxy username.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/username";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtpProxy();
                        node = this.xmlDoc.CreateElement("username");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B28, "PolicyHandler->FtpProxyUsername->set", "Error getting ftp proxy username.", e);
                            DataFileHandler.iErrors++;
                        }
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            node.InnerText = val;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B29, "PolicyHandler->FtpProxyUsername->set", "Error setting ftp proxy username.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Stored with the same DPAPI LocalMachine scheme as FtpPassword, under the ftpproxy
        /// branch.
        /// </summary>
        public String FtpProxyPassword
        {
            get
            {
                String retValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/password";
                try
                {
                    XmlNode node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node != null)
                    {
                        retValue = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(System.Convert.FromBase64String(node.InnerText), null, System.Security.Cryptography.DataProtectionScope.LocalMachine));
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B2D, "PolicyHandler->FtpProxyPassword->get", "Error getting ftp proxy password.", e);
                    DataFileHandler.iErrors++;
                }
                return retValue;
            }
            set
            {
                String val = value.ToString();
                String curValue = "";
                string sXPath = "/xmlpolicy/transfer/ftpproxy/password";
                try
                {
                    XmlNode node = null;
                    node = this.xmlDoc.SelectSingleNode(sXPath);
                    if (node == null) // create node
                    {
                        this.Saved = false;
                        XmlNode parentNode = getNodeFtpProxy();
                        node = this.xmlDoc.CreateElement("password");
                        parentNode.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            curValue = node.InnerText;
                            // As in FtpPassword, decrypting before the compare keeps an unchanged
                            // proxy password from clearing Saved.
                            curValue = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(System.Convert.FromBase64String(curValue), null, System.Security.Cryptography.DataProtectionScope.LocalMachine));
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 0x3B2B, "PolicyHandler->FtpProxyPassword->set", "Error getting ftp proxy password.", e);
                            DataFileHandler.iErrors++;
                        }
                        if (!val.Equals(curValue))
                        {
                            this.Saved = false;
                            // Each set with a new value writes fresh Base64, which the getter
                            // turns back into the plain password.
                            node.InnerText = Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(Encoding.UTF8.GetBytes(val), null, System.Security.Cryptography.DataProtectionScope.LocalMachine));
                        }
                        curValue = null;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B2C, "PolicyHandler->FtpProxyPassword->set", "Error setting ftp proxy password.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        #region "FTP"

        /// <summary>
        /// Downloads the file at FtpUri to the path from getDataFileName, using the ftp and
        /// ftpproxy settings from the policy. Each property read queries xmlDoc again, and password
        /// reads decrypt again. Errors are logged and counted, not thrown, so callers must check
        /// iErrors or the target file to see whether it worked.
        /// </summary>
        public void downloadFileFTP()
        {
            try
            {
                WebProxy proxyObjekt = null;
                NetworkCredential myNetworkCredential = null;

                Logger.Log(LogEintragTyp.Information, threadID, 0x3B2E, "PolicyHandler->downloadFileFTP", "Start to conntect to FTP server.", null);

                WebClient myWebClient = new WebClient();

                #region FTP credentials

                // Default proxy port is 8080.
                int proxyPort = 8080;
                try
                {
                    if (!String.IsNullOrEmpty(this.FtpProxyPort))
                    {
                        // A value that cannot be parsed, or one too large for an int, is logged,
                        // and the 8080 default stays in use.
                        proxyPort = Convert.ToInt32(this.FtpProxyPort);
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B2F, "PolicyHandler->downloadFileFTP", "Error to convert proxy port.", e);
                    DataFileHandler.iErrors++;
                }
                // Without a proxy address, the WebClient keeps its default proxy settings, and the
                // proxy port and credentials are ignored.
                if (!String.IsNullOrEmpty(this.FtpProxyAddress))
                {
                    proxyObjekt = new WebProxy(this.FtpProxyAddress, proxyPort);

                    // Specify the credentials to be passed to the proxy.
                    proxyObjekt.Credentials = new NetworkCredential(this.FtpProxyUsername, this.FtpProxyPassword, this.FtpProxyDomain);

                    myWebClient.Proxy = proxyObjekt;
                }

                // Only names and addresses are logged. Both passwords are left out of the log
                // lines.
                Logger.Log(LogEintragTyp.Information, threadID, 0x3B30, "PolicyHandler->downloadFileFTP", "URI: " + this.FtpUri + " | Username: " + this.FtpUsername, null);
                Logger.Log(LogEintragTyp.Information, threadID, 0x3B31, "PolicyHandler->downloadFileFTP", "Proxy address: " + this.FtpProxyAddress + " | Proxy username: " + this.FtpProxyUsername + " | Proxy userdomain: " + this.FtpProxyDomain, null);

                // pass the network credentials to ftpDownload
                if (!String.IsNullOrEmpty(this.FtpUsername))
                {
                    // FTP credentials are attached only when a username is set. Otherwise the
                    // WebClient goes ahead with no explicit credentials.
                    myNetworkCredential = new NetworkCredential(this.FtpUsername, this.FtpPassword);

                    myWebClient.Credentials = myNetworkCredential;
                }

                #endregion

                try
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 0x3B32, "PolicyHandler->downloadFileFTP", "Downloading file ...", null);

                    // An empty or malformed FtpUri throws here, before any connection is made. The
                    // general catch below handles it, not the WebException catch.
                    Uri uriTarget = new Uri(this.FtpUri);

                    // The target path comes from getDataFileName, and DownloadFile replaces any
                    // file already at that path.
                    string targetFile = getDataFileName();

                    // attempt the ftp download
                    myWebClient.DownloadFile(uriTarget, targetFile);

                    Logger.Log(LogEintragTyp.Information, threadID, 0x3B33, "PolicyHandler->downloadFileFTP", "File download successful", null);
                }
                catch (WebException e)
                {
                    // Network, login and FTP server failures surface as WebException and are
                    // logged apart from other errors.
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B34, "PolicyHandler->downloadFileFTP", "Got webexception. Error at download.", e);
                    DataFileHandler.iErrors++;
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 0x3B35, "PolicyHandler->downloadFileFTP", "Download error.", e);
                    DataFileHandler.iErrors++;
                }

            }
            catch (Exception e)
            {
                // Only exceptions thrown outside the inner download try get here, such as a
                // failure while building the WebClient or the proxy.
                Logger.Log(LogEintragTyp.Error, threadID, 0x3B36, "PolicyHandler->downloadFileFTP", "Error to connect FTP and download the file.", e);
                DataFileHandler.iErrors++;
            }
        }

        #endregion

    }
}
