/*
 * Finishes a policy run and manages the policy's log and transfer settings: it mails a run
 * summary, purges old archive mails through the Exchange Online helper, and packs or unpacks the
 * data file. Log settings live as attributes or child elements of /xmlpolicy/logs in xmlDoc.
 * getNodeLogs creates that element on demand, and each setter clears Saved only when the stored
 * text really changes. packen zips the data file, may encrypt it and, for email transfer, can wrap
 * it in a segmented zip sized to the attachment limit. The entpacken overloads reverse this on
 * import by checking entry names and counts, and they put the resulting path in strDataFile.
 * Failures are logged and counted in the shared DataFileHandler.iErrors instead of being thrown,
 * so callers read that counter and flags such as bCancel afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Threading;
using System.Security.Cryptography;
using Microsoft.Exchange.WebServices.Data;
using Ionic.Zip;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        #region Mail functions Exchange Online

        /// <summary>
        /// Removes mails older than the configured age from the AlteTia archive folder over EWS. It
        /// is skipped when the run was cancelled or a limit was reached. The policy status is saved
        /// first and put back at the end, so nothing called here can leave the run in a different
        /// status.
        /// </summary>
        private void deleteAlteTiaArchivMailsEO()
        {
            PolicyStatus actStatus = DataFileHandler.iStatus;
            try
            {
                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                {
                    try
                    {
                        // DoEvents pumps the Windows Forms message loop between the EWS calls,
                        // here and throughout the file.
                        Application.DoEvents();
                        // The bool result of the credential check is not used here: the purge
                        // below is attempted either way, and any exception it raises lands in the
                        // catch and counts one error.
                        EOHelper.checkEWSCredentials(this);

                        Application.DoEvents();
                        // A day count of zero or less switches the purge off entirely; only a
                        // positive value logs the search and calls EOHelper.deleteSendMails with
                        // that day count.
                        if (DataFileHandler.iDeleteArchiveMailsAfterXDays > 0)
                        {
                            Logger.Log(LogEintragTyp.Information, threadID, 15787, "PolicyHandler->deleteAlteTiaArchivMails", "Looking for mail in AlteTiaArchiv which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.", null);
                            // strTransfer is a shared DataFileHandler field, so the message stays
                            // visible to other code after this method returns.
                            DataFileHandler.strTransfer = "Looking for mail in AlteTiaArchiv which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.";
                            EOHelper.deleteSendMails(DataFileHandler.iDeleteArchiveMailsAfterXDays);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15788, "PolicyHandler->sendMailDataFileEO", "Error deleting mails in AlteTiaArchiv folder.", ex);
                        // An error counted here also raises iErrors for sendLogsSummaryEO, so a
                        // failed purge makes the summary report errors and forces the mail out
                        // even in send-only-on-error mode.
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception)
            {
            }
            DataFileHandler.iStatus = actStatus;
        }

        /// <summary>
        /// Builds a plain-text summary from the DataFileHandler counters and mails it to LogsTo
        /// under LogsSubject through EWS. When there were no errors and LogsSendOnlyOnError is set,
        /// nothing is sent. A failed credential check or any exception counts one more error
        /// instead. Example: status finish, direction import, 10 analysed, 2 added, 1 edited, 0
        /// deleted and no errors gives the title, "Operation finished", the four count lines, "No
        /// Errors." and then the run time.
        /// </summary>
        private void sendLogsSummaryEO()
        {
            try
            {
                bool bSend = true;
                // Because iErrors is read here, this must run after the other steps have counted
                // their errors; a single error is enough to send the mail in send-only-on-error
                // mode.
                if (DataFileHandler.iErrors == 0 && LogsSendOnlyOnError)
                {
                    bSend = false;
                    Logger.Log(LogEintragTyp.Information, threadID, 15908, "PolicyHandler->sendLogsSummaryEO", "AlteTia does not send a status notification mail, because no error occured during the running policy.", null);
                }

                if (bSend)
                {
                    Application.DoEvents();
                    // The account name is used only in the failure log entry further down, to show
                    // which user could not reach Exchange Online.
                    string strAs = " Run as " + System.Environment.UserName;

                    Application.DoEvents();
                    // The summary is built and sent only when the EWS credentials check returns
                    // true; otherwise one error is counted and no mail goes out.
                    if (EOHelper.checkEWSCredentials(this))
                    {
                        Application.DoEvents();
                        string strSummary = "AlteTia Summary of " + this.PolicyName + "\n\n";

                        // Any status other than finish or cancel adds no status line, and the
                        // counts follow the title directly.
                        switch (DataFileHandler.iStatus)
                        {
                            case PolicyStatus.finish:
                                strSummary += "Operation finished " + "\n\n";
                                break;
                            case PolicyStatus.cancel:
                                strSummary += "Operation cancelled \n\n";
                                break;
                        }

                        // In count-only mode iAddedObjects is reported as the number of
                        // synchronizable objects, and the error line is left out entirely.
                        if (DataFileHandler.onlyCount)
                        {
                            strSummary += "Analysed " + DataFileHandler.iAnalysedObjects + " Objects.\n" +
                               "Synchronizable " + DataFileHandler.iAddedObjects + " Objects.\n";
                        }
                        else
                        {
                            strSummary += "Analysed " + DataFileHandler.iAnalysedObjects + " Objects.\n" +
                                "Add " + DataFileHandler.iAddedObjects + " Objects.\n";

                            // Edit and delete counts are added only when Direction's text equals
                            // the name of import or importEO; these two tests exclude each other,
                            // so the lines appear at most once. Any other direction reports just
                            // the analysed and added counts.
                            if (this.Direction.Equals(DirectionType.import.ToString()))
                            {
                                strSummary += "Edit " + DataFileHandler.iEditObjects + " Objects.\n" +
                                    "Delete " + DataFileHandler.iDeleteObjects + " Objects.\n";
                            }

                            if (this.Direction.Equals(DirectionType.importEO.ToString()))
                            {
                                strSummary += "Edit " + DataFileHandler.iEditObjects + " Objects.\n" +
                                    "Delete " + DataFileHandler.iDeleteObjects + " Objects.\n";
                            }

                            // Example: iErrors of 3 adds a blank line and then "3 Errors.".
                            if (DataFileHandler.iErrors == 0)
                            {
                                strSummary += "\nNo Errors.\n";
                            }
                            else
                            {
                                strSummary += "\n" + DataFileHandler.iErrors + " Errors.\n";
                            }
                        }

                        try
                        {
                            // The run-time text always comes last; if reading it throws, the
                            // exception is ignored and the mail still goes out without it.
                            strSummary += "\n" + DataFileHandler.strRunTime;
                        }
                        catch (Exception)
                        {
                        }

                        // The summary is logged only after sendMail returns, so a sending
                        // exception skips the log entry and is counted by the outer catch instead.
                        EOHelper.sendMail(LogsTo, LogsSubject, strSummary);
                        Logger.Log(LogEintragTyp.Information, threadID, 15789, "PolicyHandler->sendLogsSummaryEO", "Sending mail: " + strSummary, null);
                    }
                    else
                    {
                        Application.DoEvents();
                        Logger.Log(LogEintragTyp.Error, threadID, 15790, "PolicyHandler->sendLogsSummaryEO", "Error connecting Exchange Online. /n/n " + strAs, null);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15791, "PolicyHandler->sendLogsSummaryEO", "Error sending status notification mail.", ex);
                DataFileHandler.iErrors++;
            }
        }

        #endregion Mail functions Exchange Online

        // Log settings
        public XmlNode getNodeLogs()
        {
            // Returns the /xmlpolicy/logs element and appends an empty one under rootNode when the
            // query finds none, so the log settings have a parent to live in. Creating it does not
            // clear Saved. On an exception it logs, counts an error and returns what was found so
            // far, which may be null.
            XmlNode xmlNode = null;
            // xmlNode holen
            string xpLogs = "/xmlpolicy/logs";

            try
            {
                // The absolute XPath only matches a logs element directly under a root element
                // named xmlpolicy.
                xmlNode = xmlDoc.SelectSingleNode(xpLogs);
                if (xmlNode == null)
                {
                    // create node
                    xmlNode = xmlDoc.CreateElement("logs");
                    rootNode.AppendChild(xmlNode);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15268, "PolicyHandler->getNodeLogs", "Error reading log node.", ex);
                DataFileHandler.iErrors++;
            }
            return xmlNode;
        }
        public bool LogsSend
        {
            get
            {
                // Defaults to false. A missing "send" attribute throws inside the inner try, which
                // swallows the exception quietly, and any text other than "true" in any casing
                // also reads as false.
                bool blRueckgabe = false;
                string strWert = "";
                try
                {
                    XmlNode xmlNode = this.getNodeLogs();
                    if (xmlNode != null)
                    {
                        try
                        {
                            strWert = xmlNode.Attributes["send"].Value;
                            
                            if (strWert.ToLower().Equals("true"))
                            {
                                blRueckgabe = true;
                            }
                            else
                            {
                                blRueckgabe = false;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only a failure in getNodeLogs itself reaches this handler and counts an
                    // error; attribute problems are absorbed by the inner catch.
                    Logger.Log(LogEintragTyp.Error, threadID, 15283, "PolicyHandler->LogsSend->get", "Error reading send logs.", ex);
                    DataFileHandler.iErrors++;
                }
                return blRueckgabe;
            }
            set
            {
                // bool.ToString gives "True" or "False". A stored lower-case "true" therefore
                // compares unequal and is rewritten as "True", while the getter lower-cases the
                // text, so both read the same.
                String sWert = value.ToString();
                String sOldValue = "";
                try
                {
                    XmlNode xmlNode = this.getNodeLogs();

                    if (xmlNode != null)
                    {
                        try
                        {
                            // When the attribute does not exist yet, this read throws, logs and
                            // counts an error, and leaves sOldValue empty, so the first write of a
                            // setting always adds to iErrors before the attribute is created.
                            sOldValue = xmlNode.Attributes["send"].Value;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15281, "PolicyHandler->LogsSend->set", "Error reading send logs.", ex);
                            DataFileHandler.iErrors++;
                        }

                        if (!sWert.Equals(sOldValue))
                        {
                            // Saved is cleared only on a real change, so setting the same value
                            // again does not mark the policy as modified.
                            this.Saved = false;
                            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("send");
                            xmlAttr.Value = sWert.ToString();
                            // XmlAttributeCollection.Append replaces an attribute of the same
                            // name, so the element keeps exactly one "send" attribute.
                            xmlNode.Attributes.Append(xmlAttr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15282, "PolicyHandler->LogsSend->set", "Error setting send logs.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }
        /// <summary>
        /// Subject of the status mail, stored in /xmlpolicy/logs/subject. Missing or empty text
        /// reads as "AlteTia Summary".
        /// </summary>
        public string LogsSubject
        {
            get
            {
                string strRueckgabe = "";
                // Wert holen
                string xpLogs = "/xmlpolicy/logs/subject";

                try
                {
                    // This getter queries by absolute path instead of calling getNodeLogs, so
                    // reading the subject never creates the logs element.
                    XmlNode xmlNode = xmlDoc.SelectSingleNode(xpLogs);
                    if (xmlNode != null)
                    {
                        strRueckgabe = xmlNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15277, "PolicyHandler->LogsSubject->get", "Error getting mail subject.", ex);
                    DataFileHandler.iErrors++;
                }
                // Empty text and a missing node both come out as the default subject.
                if (string.IsNullOrEmpty(strRueckgabe))
                {
                    strRueckgabe = "AlteTia Summary";
                }
                return strRueckgabe;
            }
            set
            {
                String strWert = value.ToString();
                String strOldValue = "";
                // Wert setzen
                string xpLogs = "/xmlpolicy/logs/subject";

                try
                {
                    XmlNode xmlNode = null;
                    // The subject element is created only when absent, and creating it clears
                    // Saved on its own. Example: setting the default subject on a policy without
                    // the node leaves an empty subject element and Saved false, because the
                    // comparison below finds no change.
                    xmlNode = xmlDoc.SelectSingleNode(xpLogs);

                    if (xmlNode == null)
                    {
                        this.Saved = false;

                        // getNodeLogs supplies or creates the parent; if it returned null,
                        // AppendChild would throw and the outer catch would log and count the
                        // error.
                        XmlNode xmlNodeLogs = this.getNodeLogs();
                        xmlNode = xmlDoc.CreateElement("subject");
                        xmlNodeLogs.AppendChild(xmlNode);
                    }

                    if (xmlNode != null)
                    {
                        try
                        {
                            strOldValue = xmlNode.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15275, "PolicyHandler->LogsSubject->set", "Error getting mail subject.", ex);
                            DataFileHandler.iErrors++;
                        }
                        // Applies the same default as the getter. Setting "AlteTia Summary" on an
                        // empty node therefore counts as unchanged, and the node text stays empty.
                        if (string.IsNullOrEmpty(strOldValue))
                        {
                            strOldValue = "AlteTia Summary";
                        }
                        if (!strWert.Equals(strOldValue))
                        {
                            this.Saved = false;
                            // InnerText replaces any child content of the subject element with the
                            // new text.
                            xmlNode.InnerText = strWert;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15276, "PolicyHandler->LogsSubject->set", "Error setting mail subject.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }
        /// <summary>
        /// The recipient text for the summary mail, stored in /xmlpolicy/logs/to. Unlike the
        /// subject it has no default, so a missing or empty node reads as an empty string and is
        /// passed unchanged to EOHelper.sendMail.
        /// </summary>
        public string LogsTo
        {
            get
            {
                string strRueckgabe = "";
                // Wert holen
                string xpLogs = "/xmlpolicy/logs/to";

                try
                {
                    XmlNode xmlNode = xmlDoc.SelectSingleNode(xpLogs);
                    if (xmlNode != null)
                    {
                        strRueckgabe = xmlNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15280, "PolicyHandler->LogsTo->get", "Error getting mail to.", ex);
                    DataFileHandler.iErrors++;
                }
                return strRueckgabe;
            }
            set
            {
                // A null value throws at ToString before the try block is entered, so that
                // exception reaches the caller instead of being logged.
                String strWert = value.ToString();
                String strOldValue = "";
                // Wert setzen
                string xpLogs = "/xmlpolicy/logs/to";

                try
                {
                    XmlNode xmlNode = null;
                    xmlNode = xmlDoc.SelectSingleNode(xpLogs);

                    // The same create-on-demand pattern as the subject: a missing "to" element is
                    // added under the logs element and Saved is cleared. An empty value then
                    // matches the new empty element, and no text is written.
                    if (xmlNode == null)
                    {
                        this.Saved = false;

                        XmlNode xmlNodeLogs = this.getNodeLogs();
                        xmlNode = xmlDoc.CreateElement("to");
                        xmlNodeLogs.AppendChild(xmlNode);
                    }

                    if (xmlNode != null)
                    {
                        try
                        {
                            strOldValue = xmlNode.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15278, "PolicyHandler->LogsTo->set", "Error getting mail to.", ex);
                            DataFileHandler.iErrors++;
                        }
                        // There is no default substitution here, so the comparison is made against
                        // the raw stored text.
                        if (!strWert.Equals(strOldValue))
                        {
                            this.Saved = false;
                            xmlNode.InnerText = strWert;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15279, "PolicyHandler->LogsTo->set", "Error setting mail to.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }
        /// <summary>
        /// Stored as the "sendonlyonerror" attribute of the logs element and read as true only for
        /// "true" in any casing. When it is true, sendLogsSummaryEO mails only if iErrors is
        /// nonzero.
        /// </summary>
        public bool LogsSendOnlyOnError
        {
            get
            {
                bool blRueckgabe = false;
                string strWert = "";
                try
                {
                    XmlNode xmlNode = this.getNodeLogs();
                    if (xmlNode != null)
                    {
                        try
                        {
                            // A missing attribute throws, and the inner catch swallows that,
                            // leaving the result false without counting an error.
                            strWert = xmlNode.Attributes["sendonlyonerror"].Value;

                            if (strWert.ToLower().Equals("true"))
                            {
                                blRueckgabe = true;
                            }
                            else
                            {
                                blRueckgabe = false;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15911, "PolicyHandler->LogsSendOnlyOnError->get", "Error reading send logs only on error.", ex);
                    DataFileHandler.iErrors++;
                }
                return blRueckgabe;
            }
            set
            {
                String sWert = value.ToString();
                String sOldValue = "";
                try
                {
                    XmlNode xmlNode = this.getNodeLogs();

                    if (xmlNode != null)
                    {
                        try
                        {
                            // As with LogsSend, the first write finds no attribute, logs and
                            // counts one error, and then creates the attribute with "True" or
                            // "False".
                            sOldValue = xmlNode.Attributes["sendonlyonerror"].Value;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15909, "PolicyHandler->LogsSendOnlyOnError->set", "Error reading send logs only on error.", ex);
                            DataFileHandler.iErrors++;
                        }

                        if (!sWert.Equals(sOldValue))
                        {
                            this.Saved = false;
                            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("sendonlyonerror");
                            xmlAttr.Value = sWert.ToString();
                            xmlNode.Attributes.Append(xmlAttr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15910, "PolicyHandler->LogsSendOnlyOnError->set", "Error setting send logs only on error.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Decides whether the summary goes out through Exchange Online. With LogsSend on, it mails
        /// unless the no-Exchange AD-preparation option is active without EO mailing, and in that
        /// case it only logs why nothing is sent. With LogsSend off, neither branch fires.
        /// </summary>
        private void sendLogsSummary()
        {
            try
            {
                // The test reduces to LogsSend && (!bNoExchangeOnlyADPrep ||
                // bNoExchangeUsingEOforMailing), and the test below is exactly the remaining case
                // with LogsSend on. Each evaluation of LogsSend reads the XML again.
                if ((this.LogsSend && !DataFileHandler.bNoExchangeOnlyADPrep) || ((this.LogsSend && DataFileHandler.bNoExchangeOnlyADPrep && DataFileHandler.bNoExchangeUsingEOforMailing)))
                {
                    this.sendLogsSummaryEO();
                }

                if ((this.LogsSend && DataFileHandler.bNoExchangeOnlyADPrep && !DataFileHandler.bNoExchangeUsingEOforMailing))
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15848, "PolicyHandler->sendLogsSummary", "Option: No Exchange available only AD preparation. No mail sending possible.", null);
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15792, "PolicyHandler->sendLogsSummary", "Error sending status notification mail.", ex);
                DataFileHandler.iErrors++;
            }
        }

        // Data file settings
        public bool Compress
        {
            // Reads the "compress" attribute of the element returned by getNodeTransfer. An
            // element with no attributes, no compress attribute or any value other than "true" in
            // any casing reads as false. Unlike the log flags, a missing attribute is tested for
            // instead of being left to throw.
            get
            {
                bool blRueckgabe = false;
                string strWert = "";
                try
                {
                    XmlNode xmlNode = this.getNodeTransfer();
                    if (xmlNode != null)
                    {
                        if (xmlNode.Attributes.Count == 0) 
                        {
                            blRueckgabe = false;
                        }
                        else if (xmlNode.Attributes["compress"] != null)
                        {
                            strWert = xmlNode.Attributes["compress"].Value;

                            if (strWert.ToLower().Equals("true"))
                            {
                                blRueckgabe = true;
                            }
                            else
                            {
                                blRueckgabe = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15474, "PolicyHandler->Compress->get", "Error reading compress data file option.", ex);
                    DataFileHandler.iErrors++;
                }
                return blRueckgabe;
            }
            set
            {
                // The same change-only write as LogsSend: "True" or "False" from bool.ToString,
                // Saved cleared only when the text differs, and a first write that logs and counts
                // an error before it creates the attribute.
                String sWert = value.ToString();
                String sOldValue = "";
                try
                {
                    XmlNode xmlNode = this.getNodeTransfer();

                    if (xmlNode != null)
                    {
                        try
                        {
                            sOldValue = xmlNode.Attributes["compress"].Value;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15472, "PolicyHandler->Compress->set", "Error reading compress data file option.", ex);
                            DataFileHandler.iErrors++;
                        }

                        if (!sWert.Equals(sOldValue))
                        {
                            this.Saved = false;
                            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("compress");
                            xmlAttr.Value = sWert.ToString();
                            xmlNode.Attributes.Append(xmlAttr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15473, "PolicyHandler->Compress->set", "Error setting compress data file option.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// Zips the data file, can encrypt the zip, and for email transfer over the attachment
        /// limit wraps it in a segmented, uncompressed zip. It returns the path of the file to hand
        /// on. Failures are logged and counted, and the method then returns the path chosen last.
        /// </summary>
        private string packen()
        {
            string strZipFileSource = string.Empty;
            string strZIPFile = string.Empty;
            string strZipFileSplit = string.Empty;

            Logger.Log(LogEintragTyp.Information, threadID, 15552, "PolicyHandler->entpacken", "Compress starting.", null);

            strZipFileSource = this.getDataFileName();

            // Manual transfer writes the zip to the path held in this.manual and leaves the split
            // name empty; that name is used only in the email branch, which excludes manual.
            // Otherwise the last four characters of the data file name are replaced, so
            // C:\t\abc.tmp gives C:\t\abc.zip and C:\t\abcSplit.zip.
            if (this.TransferTyp.Equals(TransferType.manual.ToString()))
            {
                strZIPFile = this.manual;
            }
            else
            {
                // A data file name shorter than four characters makes Substring throw here,
                // outside any try, so the exception reaches the caller.
                strZIPFile = strZipFileSource.Substring(0, strZipFileSource.Length - 4) + ".zip";
                strZipFileSplit = strZipFileSource.Substring(0, strZipFileSource.Length - 4) + "Split.zip";
            }

            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    // An empty directory path stores the file at the zip root. Renaming .tmp to
                    // .xml makes abc.tmp appear as abc.xml, which is the entry name the unpacking
                    // methods look for.
                    ZipEntry ze = zip.AddFile(strZipFileSource, "");
                    ze.FileName = ze.FileName.Replace(".tmp", ".xml");
                    zip.Save(strZIPFile);
                }
            }
            catch(Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15475, "PolicyHandler->packen", "Error zipping the file.", ex);
                DataFileHandler.iErrors++;
            }

            // encryption
            try
            {
                // EncryptFile is given the same path as source and target, and an exception from
                // it is swallowed without a log entry or an error count.
                if (this.Encryption)
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15557, "PolicyHandler->packen", this.EncryptionKey.ToString() + " encryption starting.", null);
                    this.EncryptFile(strZIPFile, strZIPFile);
                }
            }
            catch (Exception)
            {
            }

            // Zipfile
            try
            {
                if (this.TransferTyp.Equals(TransferType.email.ToString()))
                {
                    // A limit of zero or less switches splitting off. The limit is in megabytes:
                    // 2.5 gives Convert.ToInt32(2.5 * 1024 * 1024) = 2621440 bytes, used both as
                    // the size threshold and as the segment size.
                    if (config.AlteTiaMailAttachmentSize > 0.0)
                    {
                        int numChunks = Convert.ToInt32((config.AlteTiaMailAttachmentSize) * 1024 * 1024);

                        FileInfo fInfo = new FileInfo(strZIPFile);
                        // Only a zip strictly larger than the limit is split; a zip exactly at the
                        // limit is sent whole.
                        if (fInfo.Length > numChunks)
                        {
                            // use chunks
                            Logger.Log(LogEintragTyp.Information, threadID, 15721, "PolicyHandler->entpacken", "Splitting data file.", null);

                            try
                            {
                                // The outer archive stores the zip without compression.
                                // MaxOutputSegmentSize makes DotNetZip write it as a spanned
                                // archive whose segment files are at most numChunks bytes each.
                                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(strZipFileSplit))
                                {
                                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
                                    zip.MaxOutputSegmentSize = numChunks;
                                    ZipEntry ze = zip.AddFile(strZIPFile, "");

                                    // The inner entry name records its content: abc.zip becomes
                                    // abc.dat.zip when encrypted and abc.xml.zip otherwise. The
                                    // three-argument entpacken matches on exactly these suffixes.
                                    if (this.Encryption)
                                    {
                                        ze.FileName = ze.FileName.Replace(".zip", ".dat.zip");
                                    }
                                    else
                                    {
                                        ze.FileName = ze.FileName.Replace(".zip", ".xml.zip");
                                    }

                                    zip.Save();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure here is only a warning and does not count as an error;
                                // the existence check below then decides which file is returned.
                                Logger.Log(LogEintragTyp.Warning, threadID, 15729, "PolicyHandler->packen", "Error renaming content of zip file.", ex);
                            }

                            // The split archive replaces the original only if its file exists. In
                            // that case the original zip is deleted, delete failures are ignored,
                            // and the returned path switches to the Split.zip file.
                            if (File.Exists(strZipFileSplit))
                            {
                                // remove original zip
                                try
                                {
                                    File.Delete(strZIPFile);
                                }
                                catch (Exception)
                                {
                                }

                                strZIPFile = strZipFileSplit;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15719, "PolicyHandler->packen", "Error zipping the zip file.", ex);
                DataFileHandler.iErrors++;
            }
            return strZIPFile;
        }

        /// <summary>
        /// Unpacks the policy's own data file, located through getDataFileName. Any exception
        /// becomes a false result that is logged as a warning without counting an error.
        /// </summary>
        private bool entpacken()
        {
            bool BLL = false;

            try
            {
                string strZIPFile = this.getDataFileName();

                BLL = entpacken(strZIPFile);
            }
            catch(Exception ex)
            {
                BLL = false;
                Logger.Log(LogEintragTyp.Warning, threadID, 15640, "PolicyHandler->entpacken", "Decompress failed.", ex);
            }
            return BLL;
        }

        /// <summary>
        /// Turns a received data file into readable XML, puts its path in strDataFile and reports
        /// success. A file that ckeckFileType does not recognise as XML is handled as a zip and
        /// extracted to a fresh temp file, with the .dat and .key entries decrypted when Encryption
        /// is on. A bare XML file is either decrypted in memory or used as it is.
        /// </summary>
        private bool entpacken(string sourceFilename)
        {
            bool blStatus = false;

            try
            {
                string strZipFileSource = this.ckeckFileType(sourceFilename);

                // Null means the first bytes showed neither XML marker. The file is therefore
                // treated as compressed, although no zip signature is checked.
                if (string.IsNullOrEmpty(strZipFileSource))
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15567, "PolicyHandler->entpacken", "Data file is compressed.", null);

                    if (File.Exists(sourceFilename))
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 15547, "PolicyHandler->entpacken", "Decompress starting.", null);

                        try
                        {
                            string strExtractDir = string.Empty;
                            string strXMLExtractDir = string.Empty;
                            string strXMLFile = string.Empty;

                            // GetTempFileName creates an empty .tmp file and returns its path.
                            // Example: C:\Temp\tmp1A2B.tmp gives the directory C:\Temp and the
                            // short names tmp1A2B.tmp, tmp1A2B.dat and tmp1A2B.key used below.
                            strXMLExtractDir = System.IO.Path.GetTempFileName();
                            // strDataFile is set before any extraction, so if nothing is extracted
                            // it still points at the empty temp file.
                            this.strDataFile = strXMLExtractDir;

                            int posLast = strXMLExtractDir.LastIndexOf(Path.DirectorySeparatorChar);
                            strExtractDir = strXMLExtractDir.Substring(0, posLast);

                            posLast = strXMLExtractDir.LastIndexOf(Path.DirectorySeparatorChar);
                            strXMLFile = strXMLExtractDir.Substring(posLast + 1);
                            string strXMLFileShort = strXMLFile;
                            string strDATFileShort = strXMLFile.Replace(".tmp", ".dat");
                            string strKeyFileShort = strXMLFile.Replace(".tmp", ".key");

                            bool blFileExtracted = false;

                            if (!this.Encryption)
                            {
                                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(sourceFilename))
                                {
                                    foreach (ZipEntry ze in zip)
                                    {
                                        // Only the first entry ending in .xml is used. It is
                                        // renamed to the temp file's short name so that extracting
                                        // into the temp directory overwrites the empty temp file
                                        // with the data.
                                        if (ze.FileName.EndsWith(".xml"))
                                        {
                                            ze.FileName = strXMLFileShort;
                                            ze.Extract(strExtractDir, ExtractExistingFileAction.OverwriteSilently);

                                            this.strDataFile = strXMLExtractDir;
                                            blStatus = true;
                                            break;
                                        }
                                    }
                                }
                                // The search is case-sensitive, so an archive without an entry
                                // ending exactly in ".xml" leaves blStatus false and only logs a
                                // warning.
                                if (!blStatus)
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 15563, "PolicyHandler->entpacken->normal", "The file contains no data for this policy.", null);
                                }
                            }

                            // Both blocks test the same Encryption flag, so exactly one of them
                            // runs.
                            if (this.Encryption)
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 15546, "PolicyHandler->entpacken->encryption", this.EncryptionKey.ToString() + " decryption starting.", null);

                                // The archive is read twice, once for the first .dat entry and
                                // once for the first .key entry. Each is renamed to the temp name
                                // with that extension and extracted next to the temp file.
                                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(sourceFilename))
                                {
                                    foreach (ZipEntry ze in zip)
                                    {
                                        if (ze.FileName.EndsWith(".dat"))
                                        {
                                            ze.FileName = strDATFileShort;
                                            ze.Extract(strExtractDir, ExtractExistingFileAction.OverwriteSilently);
                                            blFileExtracted = true;
                                            break;
                                        }
                                    }
                                }
                                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(sourceFilename))
                                {
                                    foreach (ZipEntry ze in zip)
                                    {
                                        if (ze.FileName.EndsWith(".key"))
                                        {
                                            ze.FileName = strKeyFileShort;
                                            ze.Extract(strExtractDir, ExtractExistingFileAction.OverwriteSilently);
                                            break;
                                        }
                                    }
                                }

                                if (blFileExtracted)
                                {
                                    // The key path is passed whether or not a .key entry was
                                    // found. The decrypted output is written over the temp file,
                                    // which then becomes strDataFile.
                                    this.DecryptFile(Path.Combine(strExtractDir, strDATFileShort), strXMLExtractDir, Path.Combine(strExtractDir, strKeyFileShort));
                                    this.strDataFile = strXMLExtractDir;
                                    blStatus = true;
                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 15564, "PolicyHandler->entpacken->encryption", "The file contains no data for this policy.", null);
                                    blStatus = false;
                                }
                                // Once DecryptFile returns, the extracted .dat and .key copies are
                                // removed, and failures to delete them are ignored.
                                try
                                {
                                    if (File.Exists(Path.Combine(strExtractDir, strDATFileShort)))
                                    {
                                        File.Delete(Path.Combine(strExtractDir, strDATFileShort));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    if (File.Exists(Path.Combine(strExtractDir, strKeyFileShort)))
                                    {
                                        File.Delete(Path.Combine(strExtractDir, strKeyFileShort));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            blStatus = false;
                            Logger.Log(LogEintragTyp.Warning, threadID, 15548, "PolicyHandler->entpacken", "Decompress failed.", ex);
                        }
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15565, "PolicyHandler->entpacken", "Data file is not compressed.", null);

                    // Unzipped input with Encryption on is loaded as XML and decrypted in memory.
                    // On success it is saved to a new temp file that becomes strDataFile. On
                    // failure bCancel stops the whole run and one error is counted.
                    if (this.Encryption)
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 15566, "PolicyHandler->entpacken", this.EncryptionKey.ToString() + " decryption starting.", null);

                        // deCryption
                        XmlDocument docSource = new XmlDocument();
                        // XmlDocument.Load throws for input that is not well-formed XML, and the
                        // outer catch turns that into a false result with a warning.
                        docSource.Load(sourceFilename);

                        blStatus = this.DecryptData(docSource);
                        if (blStatus)
                        {
                            string strTempFile = System.IO.Path.GetTempFileName();
                            docSource.Save(strTempFile);
                            this.strDataFile = strTempFile;
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15739, "PolicyHandler->entpacken", "Decryption failed.", null);
                            DataFileHandler.bCancel = true;
                            DataFileHandler.iErrors++;
                        }
                    }
                    else
                    {
                        // A plain, unencrypted XML file is used directly from its own path,
                        // without copying.
                        this.strDataFile = sourceFilename;
                        blStatus = true;
                    }
                }
            }
            catch (Exception ex)
            {
                blStatus = false;
                Logger.Log(LogEintragTyp.Warning, threadID, 15549, "PolicyHandler->entpacken", "Decompress failed.", ex);
            }
            return blStatus;
        }

        /// <summary>
        /// Tests whether a zip attachment carries this policy's data file and returns true only
        /// then. A false bAttachment skips the test and is returned unchanged. A match is a single
        /// .xml entry without encryption, or a .dat entry in an archive of at most two entries with
        /// encryption, such as a .dat plus .key pair. An existing file that does not match is
        /// deleted.
        /// </summary>
        private bool entpacken(bool bAttachment, string zipFile)
        {
            if (bAttachment)
            {
                // The flag is reset before the checks, so a missing file or a failed read also
                // returns false.
                bAttachment = false;

                try
                {
                    if (File.Exists(zipFile))
                    {
                        bool blFilesChecked = false;

                        Application.DoEvents();

                        using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipFile))
                        {
                            int iCount = zip.Count;
                            Application.DoEvents();
                            foreach (ZipEntry ze in zip)
                            {
                                if (!this.Encryption && ze.FileName.EndsWith(".xml") && iCount == 1)
                                {
                                    bAttachment = true;
                                    blFilesChecked = true;
                                    break;
                                }

                                // With encryption, a .dat entry counts wherever it sits among one
                                // or two entries. Three or more entries never match.
                                if (this.Encryption && ze.FileName.EndsWith(".dat") && iCount < 3)
                                {
                                    bAttachment = true;
                                    blFilesChecked = true;
                                    break;
                                }
                            }
                        }

                        Application.DoEvents();
                        try
                        {
                            if (!blFilesChecked)
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 15562, "PolicyHandler->entpacken", "This Attachment does not contains any data for this policy.", null);
                                // A file that does not match is deleted at once; a failed delete
                                // is logged only as a warning.
                                File.Delete(zipFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Warning, threadID, 15561, "PolicyHandler->entpacken", "Cannot delete temp file: " + zipFile.ToString() + ".", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15476, "PolicyHandler->entpacken", "Analyzing attachment failed.", ex);
                    DataFileHandler.iErrors++;
                    // A read failure marks both the mail import and the data file import as
                    // failed, in addition to counting one error.
                    DataFileHandler.bMailImportError = true;
                    DataFileHandler.bDataFileImportError = true;
                }
            }
            return bAttachment;
        }

        /// <summary>
        /// Moves a received attachment into place as the policy's data file and then deletes
        /// tempDir. A plain .xml or .dat archive is moved whole to the path from getDataFileName. A
        /// split archive whose single inner zip is named after it has that inner zip extracted next
        /// to the attachment under the data file's name and then moved. Entries of the wrong kind
        /// for the Encryption setting are logged as errors.
        /// </summary>
        private bool entpacken(bool bLoaded, string tempFile, string tempDir)
        {
            try
            {
                if (File.Exists(tempFile))
                {
                    bool blFileExtracted = false;

                    string strSplitFile = string.Empty;
                    // For a Split.zip attachment, the expected inner name comes from the
                    // attachment name: ...\abcSplit.zip gives abc.zip, and the checks below
                    // compare lower-cased entry names with abc.xml.zip or abc.dat.zip.
                    if (tempFile.ToLower().EndsWith("split.zip"))
                    {
                        strSplitFile = tempFile.Substring(tempFile.LastIndexOf('\\') + 1);
                        strSplitFile = strSplitFile.ToLower().Replace("split.zip", ".zip");
                    }

                    string strExtractDir = string.Empty;
                    string strDir = string.Empty;
                    using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(tempFile))
                    {
                        int iCount = zip.Count;
                        foreach (ZipEntry ze in zip)
                        {
                            if (!this.Encryption)
                            {
                                // A single-entry archive holding an .xml entry is already the data
                                // file. The old data file is deleted and the attachment path is
                                // remembered for the move below, with no extraction.
                                if (ze.FileName.EndsWith(".xml") && iCount == 1)
                                {
                                    strExtractDir = tempFile;
                                    strDir = this.getDataFileName();
                                    System.IO.File.Delete(strDir);

                                    blFileExtracted = true;
                                    break;
                                }

                                if (ze.FileName.EndsWith(".xml.zip") && iCount == 1 && ze.FileName.ToLower().Equals(strSplitFile.Replace(".zip", ".xml.zip")))
                                {
                                    try
                                    {
                                        strDir = this.getDataFileName();
                                        System.IO.File.Delete(strDir);

                                        // The inner zip is extracted into the attachment's
                                        // directory under the data file's short name. Example:
                                        // attachment C:\in\abcSplit.zip and data file D:\p\f1 give
                                        // C:\in\f1, which is later moved to D:\p\f1.
                                        strExtractDir = tempFile.Substring(0, tempFile.LastIndexOf('\\') + 1) + strDir.Substring(strDir.LastIndexOf('\\') + 1);

                                        ze.FileName = strExtractDir.Substring(strExtractDir.LastIndexOf('\\') + 1);

                                        ze.Extract(strExtractDir.Substring(0, strExtractDir.LastIndexOf('\\') + 1), ExtractExistingFileAction.OverwriteSilently);

                                        blFileExtracted = true;
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Warning, threadID, 15726, "PolicyHandler->entpacken", "Error extracting splitted zip file.", ex);
                                        // An extraction failure leaves blFileExtracted false, so
                                        // nothing is moved and bLoaded keeps its incoming value.
                                        break;
                                    }
                                }

                                // With Encryption off, .dat or .dat.zip entries mean the file was
                                // encrypted by the sender. They are logged and counted as errors,
                                // and the loop goes on to later entries.
                                if (ze.FileName.EndsWith(".dat") && iCount < 3)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15730, "PolicyHandler->entpacken", "Error extracting splitted zip file. Data file is encrypted.", null);
                                    DataFileHandler.iErrors++;
                                }
                                if (ze.FileName.EndsWith(".dat.zip") && iCount == 1)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15731, "PolicyHandler->entpacken", "Error extracting splitted zip file. Data file is encrypted.", null);
                                    DataFileHandler.iErrors++;
                                }

                            }

                            // The encrypted branch mirrors the plain one with .dat and .dat.zip,
                            // and it flags single .xml or .xml.zip entries as unencrypted data.
                            if (this.Encryption)
                            {
                                if (ze.FileName.EndsWith(".dat") && iCount < 3)
                                {
                                    strExtractDir = tempFile;
                                    strDir = this.getDataFileName();
                                    System.IO.File.Delete(strDir);

                                    blFileExtracted = true;
                                    break;
                                }

                                if (ze.FileName.EndsWith(".dat.zip") && iCount == 1 && ze.FileName.ToLower().Equals(strSplitFile.Replace(".zip", ".dat.zip")))
                                {
                                    try
                                    {
                                        strDir = this.getDataFileName();
                                        System.IO.File.Delete(strDir);

                                        strExtractDir = tempFile.Substring(0, tempFile.LastIndexOf('\\') + 1) + strDir.Substring(strDir.LastIndexOf('\\') + 1);

                                        ze.FileName = strExtractDir.Substring(strExtractDir.LastIndexOf('\\') + 1);

                                        ze.Extract(strExtractDir.Substring(0, strExtractDir.LastIndexOf('\\') + 1), ExtractExistingFileAction.OverwriteSilently);

                                        blFileExtracted = true;
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Warning, threadID, 15727, "PolicyHandler->entpacken", "Error extracting splitted zip file.", ex);
                                        break;
                                    }
                                }

                                if (ze.FileName.EndsWith(".xml") && iCount == 1)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15732, "PolicyHandler->entpacken", "Error extracting splitted zip file. Data file is not encrypted.", null);
                                    DataFileHandler.iErrors++;
                                }
                                if (ze.FileName.EndsWith(".xml.zip") && iCount == 1)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15733, "PolicyHandler->entpacken", "Error extracting splitted zip file. Data file is not encrypted.", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                        }
                    }

                    try
                    {
                        if (blFileExtracted)
                        {
                            Application.DoEvents();

                            // File.Move throws when the target already exists, which is why the
                            // old data file was deleted at the moment an entry was picked.
                            if (!string.IsNullOrEmpty(strExtractDir) && !string.IsNullOrEmpty(strDir))
                            {
                                try
                                {
                                    File.Move(strExtractDir, strDir);
                                    bLoaded = true;
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 15728, "PolicyHandler->entpacken", "Error moving zip file.", ex);
                                }
                            }

                            // bLoaded is set to true whenever a file was picked, even after a move
                            // failure that was logged above.
                            bLoaded = true;
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 15672, "PolicyHandler->entpacken", "Uncompress attachment failed.", ex);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15655, "PolicyHandler->entpacken", "Analyzing attachment failed.", ex);
                DataFileHandler.iErrors++;
                DataFileHandler.bMailImportError = true;
                DataFileHandler.bDataFileImportError = true;
            }

            #region cleaning up

            Application.DoEvents();

            try
            {
                // Cleanup runs on every path, including after errors. It pauses one second with
                // message pumping before and after, then deletes tempDir recursively; a failure is
                // only a warning.
                if (Directory.Exists(tempDir))
                {
                    Application.DoEvents();
                    Thread.Sleep(1000);
                    Application.DoEvents();
                    Directory.Delete(tempDir, true);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Warning, threadID, 15628, "PolicyHandler->entpacken", "Cannot delete AlteTia temp directory. " + ex.Message, ex);
            }

            #endregion cleaning up

            return bLoaded;
        }

        /// <summary>
        /// Sniffs the first 100 bytes as ASCII with NUL characters removed. "&lt;xmlobjects&gt;"
        /// gives "xml", and "&lt;EncryptedData" gives "cryptedxml", which wins when both appear.
        /// Anything else, including an open or read failure, gives null, which entpacken treats as
        /// a zip. A marker that starts beyond the first 100 bytes is not seen.
        /// </summary>
        private string ckeckFileType(string ppstrFilename)
        {
            string ret = null;
            try
            {
                System.IO.FileStream oStream = null;
                int iSize = 100;
                try
                {
                    // FileMode.Open fails when the file is missing; that exception is swallowed,
                    // and the method returns null.
                    oStream = new System.IO.FileStream(ppstrFilename, System.IO.FileMode.Open);
                    byte[] buffer = new byte[iSize];

                    oStream.Position = 0;
                    oStream.Seek(0, System.IO.SeekOrigin.Current);

                    // A single Read may return fewer than 100 bytes. The unread buffer slots stay
                    // zero and are removed by the NUL stripping below.
                    oStream.Read(buffer, 0, iSize);

                    System.Text.ASCIIEncoding myEncoding = new System.Text.ASCIIEncoding();

                    string input = "";

                    // Removing NULs also lets the markers match UTF-16 text made of ASCII
                    // characters, because each of those characters carries a zero byte.
                    input = myEncoding.GetString(buffer).ToString().Replace("\0", "");

                    if (input.Contains("<xmlobjects>"))
                    {
                        ret = "xml";
                    }
                    if (input.Contains("<EncryptedData"))
                    {
                        ret = "cryptedxml";
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The close is wrapped in its own try, so a stream that never opened and is
                    // still null cannot raise out of the finally block.
                    try
                    {
                        oStream.Close();
                        oStream.Dispose();
                        oStream = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }
    }
}
