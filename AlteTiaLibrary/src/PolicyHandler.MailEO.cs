/*
 * Moves policy data files to their destination, either by FTP upload or as Exchange Online mail,
 * and keeps the mail and Exchange Online settings as elements of the policy XML document xmlDoc.
 * Each property getter reads one node by XPath and returns an empty string or false when the node
 * is absent. Each setter creates the missing node under the parent from getNodeMail or
 * getNodeExchangeOnline, writes only when the value changed, and clears Saved so the caller knows
 * the document is dirty. sendMailDataFileEO splits the data file into numbered part files and
 * mails each part with a body that carries a shared GUID, the total and the part number.
 * loadMailAttachmentEO reads the inbox, groups mails by that GUID and extracts only once every
 * part has arrived. Failures are logged and counted in DataFileHandler.iErrors rather than thrown.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Security;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Linq;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using Ionic.Zip;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        #region FTP
        /// <summary>
        /// Uploads the file named by getDataFileName to FtpUri with a WebClient, optionally through
        /// a proxy and with FTP credentials. No exception leaves this method: every failure is
        /// logged and adds one to DataFileHandler.iErrors, so callers that need to know the outcome
        /// must inspect that shared counter.
        /// </summary>
        public void uploadFileFTP()
        {
            try
            {
                Logger.Log(LogEintragTyp.Information, threadID, 15159, "PolicyHandler->uploadFileFTP", "Start to conntect to FTP server.");

                System.Net.WebClient webcl = new System.Net.WebClient();
                // This port stays in effect when FtpProxyPort is empty or cannot be parsed. For
                // example, "abc" makes Convert.ToInt32 throw, an error is logged and counted, and
                // a configured proxy still runs on 8080.
                int iProxyPort = 8080;

                // Convert string to int
                try
                {
                    if (!String.IsNullOrEmpty(FtpProxyPort)) iProxyPort = Convert.ToInt32(FtpProxyPort);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15160, "PolicyHandler->uploadFileFTP", "Error to convert proxy port.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1; 
                }


                // Set proxy
                if (!String.IsNullOrEmpty(FtpProxyAddress))
                {
                    // The proxy is assigned only when an address is configured; otherwise the
                    // WebClient keeps its default proxy setting and the port value is ignored.
                    WebProxy px = new WebProxy(FtpProxyAddress, iProxyPort);
                    // Proxy credentials are built from the three proxy fields whenever an address
                    // is set, even when those fields are empty.
                    px.Credentials = new NetworkCredential(FtpProxyUsername, FtpProxyPassword, FtpProxyDomain);
                    webcl.Proxy = px;
                }

                Logger.Log(LogEintragTyp.Information, threadID, 15161, "PolicyHandler->uploadFileFTP", "URI: " + FtpUri + " | Username: " + FtpUsername);
                Logger.Log(LogEintragTyp.Information, threadID, 15162, "PolicyHandler->uploadFileFTP", "Proxy adress: " + FtpProxyAddress + " | Proxy username: " + FtpProxyUsername + " | Proxy userdomain: " + FtpProxyDomain);

                // FTP credentials are attached only when a user name is configured, so an empty
                // FtpUsername uploads without explicit credentials.
                if (!String.IsNullOrEmpty(FtpUsername)) webcl.Credentials = new NetworkCredential(FtpUsername, FtpPassword);

                try
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15163, "PolicyHandler->uploadFileFTP", "Uploading file ...");
                    string fname = getDataFileName();
                    // Any failure here, such as a missing local file, an unreachable host or a
                    // refused login, is caught by the two handlers below and counted as one error.
                    webcl.UploadFile(FtpUri, fname);
                    Logger.Log(LogEintragTyp.Information, threadID, 15164, "PolicyHandler->uploadFileFTP", "File upload successful.");
                }
                catch (System.Net.WebException exftp)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15165, "PolicyHandler->uploadFileFTP", "Got webexception from UploadFile. Error at upload.", exftp);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                }
                catch (Exception exftp)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15166, "PolicyHandler->uploadFileFTP", "Upload error.", exftp);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                // Reached after both successful and failed uploads, because the inner handlers
                // absorb upload errors. An exception during proxy setup skips this line and goes
                // to the outer handler.
                webcl.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15167, "PolicyHandler->uploadFileFTP", "Error to connect FTP and upload the file.", ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            };
            
        }
        #endregion
        #region test
        /// <summary>
        /// Writes a two-line "&lt;test&gt;" / "&lt;/test&gt;" stub as test.txt in
        /// PolicyHandler.configfolder, encoded as windows-1252 and overwriting any existing file.
        /// It returns the path whether or not the write succeeded. Failures show a message box
        /// instead of being logged, so the method assumes an interactive session.
        /// </summary>
        public string writeTestfile()
        {
            string filename = Path.Combine(PolicyHandler.configfolder, "test.txt");
            StreamWriter wsTrans = null;

            try
            {
                wsTrans = new StreamWriter(filename, false, Encoding.GetEncoding("windows-1252"));
                wsTrans.WriteLine("<test>");
                wsTrans.WriteLine("</test>");
                // Close flushes the text to disk. It runs only when both writes succeed; an
                // exception skips it and goes to the message box.
                wsTrans.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error opening the file '" + filename + "': " + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return filename;
        }
        #endregion
        #region mail
        /// <summary>
        /// Returns the /xmlpolicy/transfer/mail element and creates an empty one under
        /// getNodeTransfer's node when it is missing, so the mail setters always have a parent to
        /// append to. It returns null only when an exception is caught. Creating the element does
        /// not clear Saved; the calling setters do that.
        /// </summary>
        public XmlNode getNodeMail()
        {
            XmlNode nodeMail = null;
            string strXpath = "/xmlpolicy/transfer/mail";
            try
            {
                nodeMail = xmlDoc.SelectSingleNode(strXpath);
                if (nodeMail == null)
                {
                    XmlNode nodeTransfer = getNodeTransfer();
                    nodeMail = xmlDoc.CreateElement("mail");
                    nodeTransfer.AppendChild(nodeMail);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15168, "PolicyHandler->getNodeMail", "Error reading mail node.", ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            };
            return nodeMail;
        }
        /// <summary>
        /// Reports whether mail settings are entered manually. When the manualsetting node is
        /// absent, the value is derived from config: it is true if ExchangeServer or UserName is
        /// empty, so a config with ExchangeServer "" yields true. When the node exists, only the
        /// text "true" in any letter case yields true and any other text yields false.
        /// </summary>
        public Boolean MailManualSetting
        {
            get
            {
                Boolean bret = false;
                string strXpath = "/xmlpolicy/transfer/mail/manualsetting";
                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(strXpath);
                    if (node == null)
                    {
                        try
                        {
                            // if empty username or smptserver exists then set manual (just in case if someone used a version before 5.0 
                            if (string.IsNullOrEmpty(config.ExchangeServer) || string.IsNullOrEmpty(config.UserName)) bret = true;
                            else bret = false;
                        }
                        catch (Exception) { }
                    }
                    if (node != null)
                    {
                        // ToLower lets the "True" written by the setter, which comes from
                        // Boolean.ToString, match the lowercase literal.
                        if (node.InnerText.ToLower().Equals("true")) bret = true;
                        else bret = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15624, "PolicyHandler->MailManualSetting->get", "Error getting manual setting.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                return bret;
            }
            set
            {
                // Boolean.ToString always produces "True" or "False", which is the exact text the
                // getter's case-insensitive check reads back.
                string strval = value.ToString();
                string oldval = "";
                string strXpath = "/xmlpolicy/transfer/mail/manualsetting";
                try
                {
                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strXpath);
                    if (node == null)
                    {
                        // Saved is cleared as soon as a node is created. The new node's empty text
                        // never equals "True" or "False", so the value below is always written as
                        // well.
                        Saved = false;
                        XmlNode nodeMail = getNodeMail();
                        node = xmlDoc.CreateElement("manualsetting");
                        nodeMail.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try { oldval = node.InnerText; }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15622, "PolicyHandler->MailManualSetting->set", "Error getting manual setting.", ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        // The comparison is ordinal and case-sensitive. A hand-edited "true"
                        // followed by assigning true is therefore rewritten as "True", and the
                        // document is marked unsaved.
                        if (!strval.Equals(oldval))
                        {
                            Saved = false;
                            node.InnerText = strval;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15623, "PolicyHandler->MailManualSetting->set", "Error setting manual setting.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
            }
        }
        /// <summary>
        /// The subject read from transfer/mail/subject, or empty when the node is missing.
        /// sendMailDataFileEO uses it as the outgoing subject, and loadMailAttachmentEO passes it
        /// to readInbox as the filter for incoming mail.
        /// </summary>
        public string MailSubject
        {
            get
            {
                string strret = "";
                string strXpath = "/xmlpolicy/transfer/mail/subject";
                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(strXpath);
                    if (node != null)
                    {
                        strret = node.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15177, "PolicyHandler->MailSubject->get", "Error getting mail subject.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                return strret;
            }
            set
            {
                // This conversion runs before the try block, so assigning null throws a
                // NullReferenceException that reaches the caller instead of being logged.
                string strval = value.ToString();
                string oldval = "";
                string strXpath = "/xmlpolicy/transfer/mail/subject";
                try
                {
                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strXpath);
                    // The same pattern as the other setters: create the node on demand, mark the
                    // document unsaved, then write only if the text differs.
                    if (node == null)
                    {
                        Saved = false;
                        XmlNode nodeMail = getNodeMail();
                        node = xmlDoc.CreateElement("subject");
                        nodeMail.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try { oldval = node.InnerText; }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15175, "PolicyHandler->MailSubject->set", "Error getting mail subject.", ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        if (!strval.Equals(oldval))
                        {
                            Saved = false;
                            node.InnerText = strval;
                        }
                    }
                }
                catch (Exception ex) { Logger.Log(LogEintragTyp.Error, threadID, 15176, "PolicyHandler->MailSubject->set", "Error setting mail subject.", ex); DataFileHandler.iErrors = DataFileHandler.iErrors + 1; };
            }
        }
        /// <summary>
        /// The recipient text is passed unchanged to EOHelper.sendMail for every data part. It is
        /// empty when the node is missing.
        /// </summary>
        public string MailTo
        {
            get
            {
                string strret = "";
                string strXpath = "/xmlpolicy/transfer/mail/to";
                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(strXpath);
                    if (node != null)
                    {
                        strret = node.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15180, "PolicyHandler->MailTo->get", "Error getting mail to.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                return strret;
            }
            set
            {
                // A null assignment fails here, outside the try, exactly as it does in the
                // MailSubject setter.
                string strval = value.ToString();
                string oldval = "";
                string strXpath = "/xmlpolicy/transfer/mail/to";
                try
                {
                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strXpath);
                    if (node == null)
                    {
                        Saved = false;
                        XmlNode nodeMail = getNodeMail();
                        node = xmlDoc.CreateElement("to");
                        nodeMail.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try { oldval = node.InnerText; }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15178, "PolicyHandler->MailTo->set", "Error getting mail to.", ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        if (!strval.Equals(oldval))
                        {
                            Saved = false;
                            node.InnerText = strval;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15179, "PolicyHandler->MailTo->set", "Error setting mail to.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
            }
        }
        #endregion
        #region Exchange Online
        /// <summary>
        /// Returns /xmlpolicy/exchangeonline. When the element is missing it is appended directly
        /// under rootNode, unlike the mail node, which hangs below the transfer node, so this
        /// requires rootNode to be set.
        /// </summary>
        public XmlNode getNodeExchangeOnline()
        {
            XmlNode nodeExchangeOnline = null;
            string strXpath = "/xmlpolicy/exchangeonline";
            try
            {
                nodeExchangeOnline = xmlDoc.SelectSingleNode(strXpath);
                if (nodeExchangeOnline == null)
                {
                    nodeExchangeOnline = xmlDoc.CreateElement("exchangeonline");
                    rootNode.AppendChild(nodeExchangeOnline);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15759, "PolicyHandler->getNodeExchangeOnline", "Error reading exchange online node.", ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            };
            return nodeExchangeOnline;
        }
        /*Exchange online userid*/
        public string EOUserId
        {
            // The Exchange Online user id, stored as plain text; empty when the node is missing.
            get
            {
                string strret = "";
                string strXpath = "/xmlpolicy/exchangeonline/eouserid";
                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(strXpath);
                    if (node != null)
                    {
                        strret = node.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15762, "PolicyHandler->EOUserId->get", "Error getting user id.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                return strret;
            }
            // Creates eouserid under the exchangeonline element on first use and rewrites it only
            // when the text differs.
            set
            {
                string strval = value.ToString();
                string oldval = "";
                string strXpath = "/xmlpolicy/exchangeonline/eouserid";
                try
                {
                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strXpath);
                    if (node == null)
                    {
                        Saved = false;
                        XmlNode nodeJobs = getNodeExchangeOnline();
                        node = xmlDoc.CreateElement("eouserid");
                        nodeJobs.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try { oldval = node.InnerText; }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15760, "PolicyHandler->EOUserId->set", "Error getting user id.", ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        if (!strval.Equals(oldval))
                        {
                            Saved = false;
                            node.InnerText = strval;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15761, "PolicyHandler->EOUserId->set", "Error setting user id.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
            }
        }
        /*Exchange online password*/
        public string EOPassword
        {
            // The password is stored as Base64 text of DPAPI-protected UTF-8 bytes with
            // LocalMachine scope and no extra entropy. It can therefore be decrypted on the same
            // machine under any account. On another machine, or with damaged Base64, the decoding
            // or Unprotect call throws, an error is logged and counted, and an empty string is
            // returned.
            get
            {
                string strret = "";
                string strXpath = "/xmlpolicy/exchangeonline/eopassword";
                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(strXpath);
                    if (node != null)
                    {
                        // Decoding order matters: Base64 to bytes, Unprotect, then UTF-8 to
                        // string, which mirrors the encoding order in the setter.
                        strret = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(node.InnerText), null, DataProtectionScope.LocalMachine));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15765, "PolicyHandler->EOPassword->get", "Error getting Exchange Online password.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                return strret;
            }
            // The plaintext is never stored. The setter decrypts the current value only to compare
            // it with the new one, and encrypts again only when they differ.
            set
            {
                string strval = value.ToString();
                string oldval = "";
                string strXpath = "/xmlpolicy/exchangeonline/eopassword";
                try
                {
                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strXpath);
                    if (node == null)
                    {
                        Saved = false;
                        XmlNode nodeJobs = getNodeExchangeOnline();
                        node = xmlDoc.CreateElement("eopassword");
                        nodeJobs.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try
                        {
                            oldval = node.InnerText;
                            // If decryption fails, for example on a freshly created empty node or
                            // on data from another machine, oldval keeps the raw stored text. That
                            // text usually differs from the plain new value, so the password is
                            // re-encrypted and written.
                            oldval = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(oldval), null, DataProtectionScope.LocalMachine));
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15763, "PolicyHandler->EOPassword->set", "Error getting Exchange Online password.", ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        if (!strval.Equals(oldval))
                        {
                            Saved = false;
                            // Encryption is the exact reverse of the getter: UTF-8 bytes, Protect
                            // with LocalMachine scope, then Base64 text for the XML node.
                            node.InnerText = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(strval), null, DataProtectionScope.LocalMachine));
                        }
                        // Drops this method's reference to the decrypted old password once the
                        // comparison is done.
                        oldval = null;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15764, "PolicyHandler->EOPassword->set", "Error setting Exchange Online password.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
            }
        }
        /// <summary>
        /// The selected objects are kept as XML markup inside eoselectedobjects, so the getter
        /// returns InnerXml rather than plain text.
        /// </summary>
        public string EOSelectedObjects
        {
            get
            {
                string strret = "";
                string strXpath = "/xmlpolicy/exchangeonline/eoselectedobjects";
                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(strXpath);
                    if (node != null)
                    {
                        strret = node.InnerXml;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15768, "PolicyHandler->EOSelectedObjects->get", "Error getting selected objects.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
                return strret;
            }
            set
            {
                // The assigned string must be a well-formed XML fragment. If parsing fails on the
                // InnerXml assignment, the error is caught, logged and counted, and the node keeps
                // its old content.
                string strval = value.ToString();
                string oldval = "";
                string strXpath = "/xmlpolicy/exchangeonline/eoselectedobjects";
                try
                {
                    XmlNode node = null;
                    node = xmlDoc.SelectSingleNode(strXpath);
                    if (node == null)
                    {
                        Saved = false;
                        XmlNode nodeJobs = getNodeExchangeOnline();
                        node = xmlDoc.CreateElement("eoselectedobjects");
                        nodeJobs.AppendChild(node);
                    }
                    if (node != null)
                    {
                        try { oldval = node.InnerText; }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15766, "PolicyHandler->EOSelectedObjects->set", "Error getting selected objects.", ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        // The change check compares the new markup with the node's text content,
                        // while the write replaces the child markup, so any value containing
                        // element tags is normally rewritten.
                        if (!strval.Equals(oldval))
                        {
                            Saved = false;
                            node.InnerXml = strval;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15767, "PolicyHandler->EOSelectedObjects->set", "Error setting selected objects.", ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                };
            }
        }

        /// <summary>
        /// Receives data files sent by sendMailDataFileEO. It optionally purges old archive mail,
        /// reads the inbox, then repeatedly takes the group of mails that share the first GUID
        /// after sorting. Incomplete groups are dropped from the working list, and moved to the
        /// archive once they are older than the lost-packet limit. The first complete group is
        /// saved to disk, archived and extracted, and the rest of the list is discarded. It returns
        /// entpacken's result only for bodies containing "#count#"; in every other case it returns
        /// false.
        /// </summary>
        private bool loadMailAttachmentEO()
        {
            bool bret = false;

            #region Receive from Inbox
            // When a cancel or limit flag is already set, nothing is read and false is returned.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                // Resets the shared status text that is shown while the work runs.
                DataFileHandler.strTransfer = "";

                List<string> senderFilter = new List<string>();

                // The filter list holds the configured subject, not a sender address, and stays
                // empty when no subject is set. readInbox receives it as is.
                if (!String.IsNullOrEmpty(this.MailSubject)) senderFilter.Add(this.MailSubject);

                // Every inbox operation depends on this credential check. When it fails, nothing
                // is logged here and the method returns false.
                if (this.EOHelper.checkEWSCredentials(this))
                {
                    // Delete old mails in AlteTiaArchiv folder
                    try
                    {
                        // Application.DoEvents pumps the window message queue so the UI stays
                        // responsive and can show DataFileHandler.strTransfer while this long work
                        // runs on the calling thread. The same call is repeated throughout both
                        // mail methods.
                        Application.DoEvents();
                        // A value of zero or less disables the archive clean-up. The same setting
                        // controls the Sent Items clean-up in sendMailDataFileEO.
                        if (DataFileHandler.iDeleteArchiveMailsAfterXDays > 0)
                        {
                            Logger.Log(LogEintragTyp.Information, threadID, 15793, "PolicyHandler->loadMailAttachmentEO",
                                "Looking for mail in AlteTiaArchive folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.");
                            DataFileHandler.strTransfer = "Looking for mail in AlteTiaArchive folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.";
                            this.EOHelper.deleteAlteTiaArchivMails(DataFileHandler.iDeleteArchiveMailsAfterXDays);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15794, "PolicyHandler->loadMailAttachmentEO", "Error deleting mails in AlteTiaArchive folder.", ex);
                        DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                    }

                    Application.DoEvents();

                    // Read inbox
                    List<MailProperties> MailPropertiesList = this.EOHelper.readInbox(senderFilter);

                    Application.DoEvents();

                    #region Daten lesen
                    // Read content and store each mail in AlteTia folder
                    if (MailPropertiesList.Count > 0)
                    {
                        // Every branch of the loop body shrinks the list: incomplete groups are
                        // removed by GUID, a complete group clears the whole list, an empty GUID
                        // removes the first entry, and any exception clears the list. The loop
                        // therefore always ends.
                        while (MailPropertiesList.Count > 0)
                        {
                            string currentguid = String.Empty;

                            try
                            {
                                // Sorting uses MailProperties' own comparison. The completeness
                                // check below relies on this order placing a group's parts by
                                // MailNumber, because FindAll keeps list order and position is
                                // compared with number.
                                MailPropertiesList.Sort();

                                Application.DoEvents();
                     
                                currentguid = MailPropertiesList[0].GUID;

                                Application.DoEvents();

                                List<MailProperties> MailParts = new List<MailProperties>();

                                // Get all parts for same guid
                                if (!String.IsNullOrEmpty(currentguid))
                                {
                                    try
                                    {
                                        // Collects every mail that carries the same GUID, that is,
                                        // all parts of one send from sendMailDataFileEO.
                                        MailParts = MailPropertiesList.FindAll(delegate(MailProperties mp) { return mp.GUID == currentguid; });
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 15769, "PolicyHandler->loadMailAttachmentEO",
                                            "Error finding all list items with current guid.", ex);
                                        DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                                    }
                                }

                                Application.DoEvents();

                                // Read mail(s) only if all the mails arrived
                                if (MailParts.Count > 0)
                                {
                                    List<string> EntryIdAddToAltetiaFolders = new List<string>();
                                    bool bAllArrived = false;

                                    // A group is complete when its size equals the first part's
                                    // MailTotal and its parts are numbered 1 to n in order. For
                                    // example, with MailTotal 3, parts numbered 1,2,3 pass, while
                                    // 1,1,3 fail at position 2 even though the count matches.
                                    if (MailParts[0].MailTotal == MailParts.Count)
                                    {
                                        bAllArrived = true;
                                        try
                                        {
                                            for (int itest = 0; itest < MailParts.Count; itest++)
                                            {
                                                Application.DoEvents();
                                                // Any mismatch clears the flag. An out-of-range
                                                // access or a null part is caught and also treated
                                                // as not arrived.
                                                if (MailParts[itest].MailNumber != (itest + 1)) bAllArrived = false;
                                            }

                                        }
                                        catch (Exception)
                                        {
                                            bAllArrived = false;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // if to just one part add it to one current list
                                            if (MailParts[0].MailTotal == 1) bAllArrived = true;
                                        }
                                        catch (Exception) { }
                                    }

                                    if (!bAllArrived)
                                    {
                                        Boolean bDelMail = false;

                                        Logger.Log(LogEintragTyp.Warning, threadID, 15770, "PolicyHandler->loadMailAttachmentEO",
                                                "Not all mails arrived. " + MailParts[0].GUID + " . " + MailParts[0].Subject);

                                        Application.DoEvents();

                                        /* wenn daten verloren sind ist eine email sinnlos und es sollte versucht werden zu verschieben */
                                        try
                                        {
                                            // The age check is strict. With
                                            // AlteTiaMailLostPacketDays 3, a first part dated 4
                                            // days 2 hours ago gives ts.Days 4, and 3 < 4 marks it
                                            // for archiving, while exactly 3 whole days does not.
                                            // A setting of 0 or less disables the move, and the
                                            // group stays in the inbox for the next run.
                                            if (config.AlteTiaMailLostPacketDays > 0)
                                            {
                                                DateTime deleteDate = DateTime.UtcNow;
                                                // Only the first part's date is used. Both sides of
                                                // the subtraction are taken as UTC, so getMailDate
                                                // is expected to return UTC.
                                                DateTime MailDate = MailParts[0].getMailDate();
                                                TimeSpan ts = new TimeSpan();
                                                ts = deleteDate - MailDate;
                                                int idiff = ts.Days;
                                                if (config.AlteTiaMailLostPacketDays < idiff) bDelMail = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Warning, threadID, 15771, "PolicyHandler->loadMailAttachmentEO", "Cannot check timespan of lost mail packets.", ex);
                                        }

                                        Application.DoEvents();

                                        if (bDelMail)
                                        {
                                            /* add to moving list */
                                            EntryIdAddToAltetiaFolders.Add(MailParts[0].EntryID);
                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 15772, "PolicyHandler->loadMailAttachmentEO", "Add lost mail packet." + MailParts[0].BodyString);
                                        }

                                        Application.DoEvents();

                                        // delete from original list
                                        try
                                        {
                                            // Removes one matching entry per pass and then
                                            // restarts, because Remove shifts the indexes. Setting
                                            // iNr to icount ends the for loop. Three entries with
                                            // this GUID take four passes, and the last pass finds
                                            // none. A null GUID throws here and is logged.
                                            Boolean removed = true;
                                            while (removed)
                                            {
                                                removed = false;
                                                Application.DoEvents();
                                                int icount = MailPropertiesList.Count;
                                                for (int iNr = 0; iNr < icount; iNr++)
                                                {
                                                    Application.DoEvents();
                                                    if (MailPropertiesList[iNr].GUID.Equals(currentguid))
                                                    {
                                                        MailPropertiesList.Remove(MailPropertiesList[iNr]);
                                                        removed = true;
                                                        iNr = icount;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 15773, "PolicyHandler->loadMailAttachmentEO", "Cannot delete all item with current GUID from list.", ex);
                                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                                        }
                                    }

                                    #region alle da >> Moving
                                    // Clearing the whole list ends the outer loop after this
                                    // group, so each call extracts at most one complete group.
                                    // Groups that sort later wait for the next run.
                                    if (bAllArrived)
                                    {
                                        Application.DoEvents();
                                        
                                        //Remove story 
                                        try { MailPropertiesList.Clear(); }
                                        catch (Exception) { }

                                        // Determine version
                                        if (MailParts[0].BodyString.Contains("#count#")) // Version>=4.3
                                        {
                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 15774, "PolicyHandler->loadMailAttachmentEO", "Mail from version 4.3 or higher");
                                            
                                            // The prefix up to "#count#", for example "AlteTia
                                            // data file #date#D#guid#G#total#002", is only used
                                            // for the log entry below.
                                            string searchString = MailParts[0].BodyString.Substring(0, MailParts[0].BodyString.IndexOf("#count#"));

                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 15775, "PolicyHandler->loadMailAttachmentEO", "Search for mail content which contains: " + searchString);

                                            string firstFileName = Path.GetFileName(MailParts[0].FileString);
                                            // The working folder is named after the first part's
                                            // file name without its extension. For example,
                                            // "data.zip" gives base "data", folder
                                            // TempPath+"AlteTiadata" and zip path
                                            // "...AlteTiadata\data.zip". GetTempPath ends with a
                                            // separator. A name without a dot makes LastIndexOf
                                            // return -1, Substring throws, and the outer handler
                                            // clears the list.
                                            string firstBaseName = firstFileName.Substring(0, firstFileName.LastIndexOf('.'));
                                            string extractDir = Path.GetTempPath() + "AlteTia" + firstBaseName;
                                            string zipPath = Path.GetTempPath() + "AlteTia" + firstBaseName + "\\" + firstBaseName + ".zip";

                                            Application.DoEvents();

                                            if (!Directory.Exists(extractDir))
                                            {
                                                Directory.CreateDirectory(extractDir);
                                            }

                                            if (Directory.Exists(extractDir))
                                            {
                                                List<string> EntryIds = new List<string>();
                                                foreach (MailProperties MailPart in MailParts)
                                                {
                                                    string partFileName = Path.GetFileName(MailPart.FileString);
                                                    // Path.GetFileName strips any directory part from
                                                    // the name carried in the mail, so attachments are
                                                    // written only inside extractDir. Empty names, "."
                                                    // and ".." are logged and skipped.
                                                    if (String.IsNullOrEmpty(partFileName) || partFileName == "." || partFileName == "..")
                                                    {
                                                        Logger.Log(LogEintragTyp.Warning, threadID, 15778, "PolicyHandler->loadMailAttachmentEO", "Invalid attachment file name in mail: " + MailPart.FileString);
                                                        continue;
                                                    }
                                                    // Split parts such as data.z01 are saved next to
                                                    // data.zip in the same folder, so the archive can be
                                                    // opened from zipPath with all of its segments
                                                    // present.
                                                    string id = this.EOHelper.saveAttachment(extractDir + "\\" + partFileName, MailPart.FileString, MailPart.EntryID);
                                                    if (!String.IsNullOrEmpty(id)) EntryIds.Add(id);
                                                    // Each processed part is moved to the archive
                                                    // folder, even when saveAttachment returned an empty
                                                    // id.
                                                    this.EOHelper.moveMailToAltetiaArchiveFolder(MailPart.EntryID);
                                                }
                                            }

                                            Application.DoEvents();

                                            // Entpacken
                                            bret = entpacken(bret, zipPath, extractDir);
                                        }
                                        else //Version < 4.3
                                        {
                                            try
                                            {
                                                Application.DoEvents();
                                                // Bodies without "#count#" are handled as a single
                                                // attachment saved to the path from getDataFileName.
                                                // Only MailParts[0] is saved and archived; any
                                                // further parts with the same GUID stay in the
                                                // inbox.
                                                string fn = getDataFileName();
                                                Boolean bfileexists = false;
                                                List<string> fnames = new List<string>();

                                                
                                                MailProperties MailPart = MailParts[0];

                                                Application.DoEvents();

                                                // The literal ".zip" is passed where the other
                                                // branch passes the part's file name.
                                                string strId = this.EOHelper.saveAttachment(fn, ".zip", MailPart.EntryID);

                                                Application.DoEvents();

                                                if (!String.IsNullOrEmpty(strId))
                                                {
                                                    fnames.Add(strId);
                                                    bfileexists = true;
                                                }

                                                Application.DoEvents();

                                                this.EOHelper.moveMailToAltetiaArchiveFolder(MailPart.EntryID);

                                                Application.DoEvents();
                                              
                                                // Entpacken
                                                bfileexists = entpacken(bfileexists, fn);

                                                Application.DoEvents();
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID, 15776, "PolicyHandler->loadMailAttachmentEO", "Error getting current mail.", ex);
                                                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                                            }

                                        }
                                    }
                                    #endregion
                                    Application.DoEvents();
                                    // Move mails with lost data (too late)
                                    try
                                    {
                                        Application.DoEvents();
                                        
                                        int icount = 0;
                                        // Archives the timed-out mails collected above. Since each
                                        // group adds at most one EntryID, the counter in the
                                        // status text is 0 or 1 per pass.
                                        foreach (string s in EntryIdAddToAltetiaFolders)
                                        {
                                            Application.DoEvents();
                                            this.EOHelper.moveMailToAltetiaArchiveFolder(s);
                                            icount = icount + 1;
                                            DataFileHandler.strTransfer = "Looking for mail in inbox for moving to AlteTiaArchiv. Moved " + icount.ToString() + " mails.";
                                            Application.DoEvents();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 15777, "PolicyHandler->loadMailAttachmentEO", "Lost data mail to AlteTiaArchiv folder failed.", ex);
                                        DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                                    }
                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 15778, "PolicyHandler->loadMailAttachmentEO", "No MailProperties with current guid found in list.");
                                    // Reached when the first entry has an empty GUID and FindAll
                                    // was skipped. Dropping it keeps the loop moving.
                                    MailPropertiesList.RemoveAt(0);
                                }
                                Application.DoEvents();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15776, "PolicyHandler->loadMailAttachmentEO", "Error getting current mail.", ex);
                                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                                // Any unexpected error abandons the rest of this run's inbox by
                                // emptying the list, which also ends the while loop.
                                MailPropertiesList.Clear();
                            }
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 15807, "PolicyHandler->loadMailAttachmentEO", "No mails found in inbox for AlteTia.");
                    }
                    #endregion
                }
                Application.DoEvents();
            }
            #endregion
            return bret;
        }

        /// <summary>
        /// Sends the data file and its numbered part files, one mail per file, through EOHelper
        /// once the Exchange Online credentials check passes. All mails from one call share a GUID
        /// and UTC timestamp, and each body carries the total and the part number that
        /// loadMailAttachmentEO uses to reassemble them. After sending, it optionally purges old
        /// Sent Items and deletes the local files. Failures are only logged and counted.
        /// </summary>
        private void sendMailDataFileEO()
        {

            try
            {
                Application.DoEvents();
                
                // The account name is appended to error log messages to help tell runs under
                // different users apart.
                string sHelpInfo = " Run as " + System.Environment.UserName;
                
                List<string> sFiles = new List<string>();
                            
                try
                {
                    /* Read all files */
                    string fname = getDataFileName();
                    // The main file is added only if it exists, but probing for part files
                    // continues either way.
                    if (System.IO.File.Exists(fname))
                    {
                        sFiles.Add(fname);
                    }

                    Boolean morePartFiles = true;
                    int partNumber = 0;

                    while (morePartFiles)
                    {
                        Application.DoEvents();
                        partNumber++;
                        // Part names replace the last two characters of the data file name with a
                        // two-digit number, so "data.zip" leads to "data.z01", "data.z02" and so
                        // on, and part 10 becomes "data.z10". Probing stops at the first gap, so a
                        // missing .z03 hides any .z04. A name shorter than two characters makes
                        // Substring throw, which is logged, and the list keeps what was collected.
                        string splitFileName = fname.Substring(0, fname.Length - 2);
                        if (partNumber < 10)
                        {
                            splitFileName = splitFileName + "0" + partNumber.ToString();
                        }
                        else
                        {
                            splitFileName += partNumber.ToString();
                        }
                        if (System.IO.File.Exists(splitFileName))
                        {
                            sFiles.Add(splitFileName);
                        }
                        else
                        {
                            morePartFiles = false;
                        }

                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15779, "PolicyHandler->sendMailDataFileEO", "Error adding zip file to list. /n/n " + sHelpInfo, ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                }

                Application.DoEvents();

                try
                {
                    Application.DoEvents();
                    if (this.EOHelper.checkEWSCredentials(this))
                    {
                        Application.DoEvents();

                        // One GUID and one timestamp are shared by every part of this send; the
                        // receiver groups the mails by this GUID.
                        string sguid = Guid.NewGuid().ToString();
                        string sdate = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

                        for (int iPart = 0; iPart < sFiles.Count; iPart++)
                        {
                            Application.DoEvents();
                            try
                            {
                                // add current number
                                string scount = "000";
                                string stotal = "000";
                                int iPartz = iPart + 1;
                                int iTotal = sFiles.Count;

                                // Numbers are zero-padded to three digits, and values of 100 or
                                // more are used unpadded. For example, part 7 of 12 gives scount
                                // "007" and stotal "012".
                                if (iPartz < 10) { scount = "00" + iPartz.ToString(); }
                                else if (iPartz < 100) { scount = "0" + iPartz.ToString(); }
                                else { scount = iPartz.ToString(); }

                                if (iTotal < 10) { stotal = "00" + iTotal.ToString(); }
                                else if (iTotal < 100) { stotal = "0" + iTotal.ToString(); }
                                else { stotal = iTotal.ToString(); }

                                // This gives a body like "AlteTia data file
                                // #date#D#guid#G#total#002#count#001#file#data.zip#end#". The
                                // receiver detects "#count#" in it and expects every listed part
                                // to arrive.
                                string sbody = "AlteTia data file #date#" + sdate + "#guid#" + sguid + "#total#" + stotal + "#count#" + scount + "#file#" + Path.GetFileName(sFiles[iPart]) + "#end#";
                                // A file that disappears after listing is skipped but still
                                // counted in the total and still logged as sent. The receiver's
                                // group for this GUID then never completes and falls to the
                                // lost-packet age rule.
                                if (System.IO.File.Exists(sFiles[iPart]))
                                {
                                    this.EOHelper.sendMail(this.MailTo, this.MailSubject, sbody, sFiles[iPart]);
                                }

                                Logger.Log(LogEintragTyp.Information, threadID, 15780, "PolicyHandler->sendMailDataFileEO", "Sending mail: " + sbody);

                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15781, "PolicyHandler->sendMailDataFileEO", "Error sending mail. /n/n " + sHelpInfo, ex);
                                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                            }
                        }

                        GC.Collect();
                        try
                        {
                            Application.DoEvents();
                            // A value of zero or less disables the Sent Items clean-up, as it does
                            // for the archive clean-up on the receiving side.
                            if (DataFileHandler.iDeleteArchiveMailsAfterXDays > 0)
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 15782, "PolicyHandler->sendMailDataFileEO",
                                    "Looking for mail in Sent Items folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.");
                                DataFileHandler.strTransfer = "Looking for mail in Sent Item folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.";
                                this.EOHelper.deleteSendMails(DataFileHandler.iDeleteArchiveMailsAfterXDays);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15783, "PolicyHandler->sendMailDataFileEO", "Error deleting mails in Sent Items folder. /n/n " + sHelpInfo, ex);
                            DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                        }

                        GC.Collect();
                        try
                        {
                            // delete files
                            for (int iNr=0;iNr<sFiles.Count;iNr++)
                            {
                                Application.DoEvents();
                                try
                                {
                                    if (System.IO.File.Exists(sFiles[iNr])) System.IO.File.Delete(sFiles[iNr]);
                                }
                                catch (Exception) { }

                            }
                        }
                        catch (Exception) { }
                    }
                    else
                    {
                        Application.DoEvents();
                        // When the credentials check fails, no mail is sent and the local data
                        // files stay on disk.
                        Logger.Log(LogEintragTyp.Error, threadID, 15784, "PolicyHandler->sendMailDataFileEO", "Error connecting Exchange Online. /n/n " + sHelpInfo);
                        DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15785, "PolicyHandler->sendMailDataFileEO", "Error getting attachments. /n/n " + sHelpInfo, ex);
                    DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
                }


            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15786, "PolicyHandler->sendMailDataFileEO", "Error sending mails with attachment.", ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            }
        }

        #endregion
    }
}
