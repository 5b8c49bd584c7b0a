/*
 * Loads, creates and saves XML policy documents whose root element is "xmlpolicy", and gathers
 * license, operating system and Exchange schema information for the rest of the library. Both
 * constructors first make sure the working folders exist, then read the license into static
 * DataFileHandler fields, set up a watch timer and claim a logger thread id. After that, one
 * constructor starts an empty policy and the other loads a file. The current document and its path
 * stay in instance fields that createPolicy, load and save replace in turn. An empty path makes
 * save build a new file name from the policy name. Every change of the Saved flag raises
 * SavedEvent.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Security.Principal;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        #region PolicyHandler

        /// <summary>
        /// WinForms timer, created disabled with a 250 ms interval; its ticks arrive on the UI
        /// thread that pumps messages.
        /// </summary>
        public Timer timerPolicyThreadWatch;
        /// <summary>
        /// Backing flag for Saved; it holds only the last value assigned and is not tied to the
        /// document's real state.
        /// </summary>
        bool bSaved;
        EventHandler savedEventHandler;
        public bool bReady = false;

        #region data

        #region Xml

        /// <summary>
        /// xmlDoc is the policy being edited; createPolicy and load each replace it with a new
        /// instance.
        /// </summary>
        XmlDocument xmlDoc,
                    xmlDataDoc;

        /// <summary>
        /// rootNode points at the "xmlpolicy" element of xmlDoc; load clears it first, so it is
        /// null after a failed load.
        /// </summary>
        XmlNode     rootNode,
                    rootDataNode;

        #endregion

        #region strings

        string xmlFileName;
        EOHelper eoh;
        private string strDataFile = String.Empty;
        /// <summary>
        /// Written into the policyversion attribute of every policy built by createPolicy.
        /// </summary>
        private string version = "5.0";

        #endregion

        #region other

        /// <summary>
        /// Only its WebName is used, to name the encoding in the XML declaration of new policies;
        /// Unicode gives "utf-16".
        /// </summary>
        private Encoding encoding = Encoding.Unicode;
        /// <summary>
        /// Replaced by readLicense during construction, so callers see the instance created there.
        /// </summary>
        public ConfigHandler config = new ConfigHandler();

        public event EventHandler SavedEvent
        {
            // Lock-free subscribe: take the current list, combine the new handler into it and
            // publish it only if the field still holds the list that was read. If another thread
            // changed it meanwhile, CompareExchange returns the newer list and the loop retries,
            // so no handler added at the same time is lost.
            add
            {
                EventHandler previous;
                EventHandler current = savedEventHandler;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref savedEventHandler, combined, previous);
                }
                while (current != previous);
            }

            // Same compare-and-retry loop as add, with Delegate.Remove; removing a handler that
            // was never added leaves the list unchanged.
            remove
            {
                EventHandler previous;
                EventHandler current = savedEventHandler;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref savedEventHandler, combined, previous);
                }
                while (current != previous);
            }
        }

        #endregion

        #region DllImport

        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "LogonUser")]
        static extern bool LogonUser(String lpszUsername, String lpszDomain, String lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        #endregion

        #endregion

        #region construktor

        /// <summary>
        /// Builds a handler for a new, unsaved policy. The steps run in order: folders, license,
        /// timer, thread id, logger, then createPolicy, which leaves the file name null. Any
        /// exception is written to the Windows event log under source "AlteTia" instead of being
        /// thrown, so the object can come back partly set up.
        /// </summary>
        public PolicyHandler()
        {
            try
            {
                checkFolders();
                readLicense();
                timerPolicyThreadWatch = new Timer();
                timerPolicyThreadWatch.Enabled = false;
                timerPolicyThreadWatch.Interval = 250;
                timerPolicyThreadWatch.Tick += new System.EventHandler(timerPolicyThreadWatch_Tick);
                // threadID is static, so only the first instance in the process takes the next
                // Logger.iThreadID; later instances reuse that id.
                if (PolicyHandler.threadID == 0)
                {
                    Logger.iThreadID++;
                    PolicyHandler.threadID = Logger.iThreadID;
                }
                strDataFile = String.Empty;
                Logger.LoggerInit(String.Empty);
                createPolicy();
            }
            catch (Exception ee)
            {
                System.Diagnostics.EventLog.WriteEntry("AlteTia", "PolicyHandler PolicyHandler.PolicyHandler() " +
                                  "\n\n" +
                                  "Exception: " + ee.Message + "\n\n" +
                                  "Stack: " + ee.StackTrace, System.Diagnostics.EventLogEntryType.Error);

            }
        }

        /// <summary>
        /// Same setup as the default constructor, but it loads the given file instead of starting
        /// an empty policy.
        /// </summary>
        public PolicyHandler(string xmlFileName)
        {
            try
            {
                checkFolders();
                readLicense();
                timerPolicyThreadWatch = new Timer();
                timerPolicyThreadWatch.Enabled = false;
                timerPolicyThreadWatch.Interval = 250;
                timerPolicyThreadWatch.Tick += new System.EventHandler(timerPolicyThreadWatch_Tick);
                if (PolicyHandler.threadID == 0)
                {
                    Logger.iThreadID++;
                    PolicyHandler.threadID = Logger.iThreadID;
                }
                strDataFile = String.Empty;
                Logger.LoggerInit(xmlFileName);
                try
                {
                    // The path is stored before load runs, so it stays set even when the file is
                    // missing and load returns false, a result that is ignored here; a later save
                    // then writes to this path.
                    this.xmlFileName = xmlFileName;
                    load(xmlFileName);
                }
                catch (Exception ee)
                {
                    // Load errors and setup errors go to separate event log entries, told apart by
                    // the trailing "1" and "2".
                    System.Diagnostics.EventLog.WriteEntry("AlteTia", "PolicyHandler PolicyHandler.PolicyHandler(string xmlFileName) 1" +
                                  "\n\n" +
                                  "xmlFileName: " + xmlFileName + "  \n\n" +
                                  "Exception: " + ee.Message + "\n\n" +
                                  "Stack: " + ee.StackTrace, System.Diagnostics.EventLogEntryType.Error);

                }
            }
            catch (Exception ee)
            {
                System.Diagnostics.EventLog.WriteEntry("AlteTia", "PolicyHandler PolicyHandler.PolicyHandler(string xmlFileName) 2"+
                                  "\n\n" +
                                  "xmlFileName: "+xmlFileName+"  \n\n"+
                                  "Exception: "+ee.Message+"\n\n"+
                                  "Stack: "+ee.StackTrace, System.Diagnostics.EventLogEntryType.Error);
                
            }
        }

        /// <summary>
        /// Created on first read. Setting null is allowed; the next read then creates a new
        /// instance.
        /// </summary>
        public EOHelper EOHelper
        {
            get
            {
                if (eoh == null)
                {
                    eoh = new EOHelper();
                }
                return eoh;
            }
            set
            {
                eoh = value;
            }
        }

        #endregion

        #region helper constructor

        #region empty Policy Folder

        /// <summary>
        /// check if folder exists
        /// </summary>
        public void checkFolders()
        {
            // Each folder has its own try block, so failing to create one still lets the others be
            // tried; failures show a message box rather than throwing.
            try
            {
                try
                {
                    if (!Directory.Exists(PolicyHandler.policiesfolder))
                    {
                        Directory.CreateDirectory(PolicyHandler.policiesfolder);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error");
                }
                                
                try
                {
                    if (!Directory.Exists(datafolder))
                    {
                        Directory.CreateDirectory(datafolder);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error");
                }
                
                try
                {
                    if (!Directory.Exists(PolicyHandler.keyfolder))
                    {
                        Directory.CreateDirectory(PolicyHandler.keyfolder);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error");
                }
                try
                {
                    if (!Directory.Exists(PolicyHandler.configfolder))
                    {
                        Directory.CreateDirectory(PolicyHandler.configfolder);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error");
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Folders");
            }
        }

        #endregion

        /// <summary>
        /// Passes through to the static Logger.logging flag, so it affects every handler. Turning
        /// it on re-initialises the logger with this handler's current file name.
        /// </summary>
        public bool logging
        {
            get
            {
                return Logger.logging;
            }
            set
            {
                Logger.logging = value;
                if (Logger.logging)
                {
                    Logger.LoggerInit(xmlFileName);
                }
            }
        }

        /// <summary>
        /// Reads the license file named in the configuration and, for a valid version-5 "altetia"
        /// license, copies its details into static DataFileHandler fields. Errors are only logged,
        /// and any other exception is swallowed. If the configuration has no license file or cannot
        /// be read, nothing happens and those fields keep their previous values.
        /// </summary>
        private void readLicense()
        {

            try
            {
                string licFile = String.Empty;
                try
                {
                    config = new ConfigHandler();
                    licFile = config.LicenseFile;
                }
                catch (Exception) { }
                if (!String.IsNullOrEmpty(licFile))
                {
                    nsLicense.nsLicense lic = new nsLicense.nsLicense(licFile);

                    if (!String.IsNullOrEmpty(lic.ProductName) && !String.IsNullOrEmpty(lic.Versionnnumber))
                    {
                        // The product name must start with "altetia", in any letter case.
                        if (lic.ProductName.ToLower().StartsWith("altetia"))
                        {
                            #region valid nsLicense
                            // A license passes when the build's published date is not later than
                            // the support end date, or is later by at most 92 whole days. For
                            // example, a build published 73 days after support ended passes, and
                            // one published 120 days after is rejected.
                            bool ok = false;
                            try
                            {
                                DateTime dt = lic.SupportEndDate;
                                // The comparison uses only the date part of the support end date,
                                // but the subtraction below uses the full value; ts.Days drops any
                                // part of a day.
                                if (Global.Information.published > lic.SupportEndDate.Date)
                                {
                                    TimeSpan ts = Global.Information.published - lic.SupportEndDate;
                                    if (ts.Days <= 92)
                                    {
                                        ok = true;
                                    }
                                }
                                else
                                {
                                    ok = true;
                                }
                            }
                            catch (Exception ex) { Logger.Log(LogEintragTyp.Information, threadID, 15414, "PolicyHandler->readLicense", "Provided license file is invalid " + lic.ProductName + " " + lic.Versionnnumber, ex); }
                            // If reading SupportEndDate throws, ok stays false, so after the
                            // information entry above the license is also reported as expired.
                            if (ok)
                            {
                                // Only a version string starting with "5" is applied. Versions
                                // starting with "4" and "3" log an update request, each with its
                                // own event id, and any other version is logged as invalid.
                                if (lic.Versionnnumber.ToLower().StartsWith("5"))
                                {
                                    // Text fields overwrite the static values only when non-empty,
                                    // while the three flags below are always copied.
                                    if (!String.IsNullOrEmpty(lic.CompanyName))
                                    {
                                        DataFileHandler.licCompanyName = lic.CompanyName;
                                    }
                                    if (!String.IsNullOrEmpty(lic.CompanyAddress))
                                    {
                                        DataFileHandler.licCompanyAddress = lic.CompanyAddress;
                                    }
                                    if (!String.IsNullOrEmpty(lic.ContactName))
                                    {
                                        DataFileHandler.licContactName = lic.ContactName;
                                    }
                                    if (!String.IsNullOrEmpty(lic.ContactEmail))
                                    {
                                        DataFileHandler.licContactEmail = lic.ContactEmail;
                                    }
                                    DataFileHandler.licIsTrial = lic.IsTrial;
                                    DataFileHandler.licIsLimitedDate = lic.IsLimitedDate;
                                    DataFileHandler.licIsLimitedNumber = lic.IsLimitedNumber;
                                    // Each limit getter is wrapped by itself, so one that throws
                                    // leaves only that static value unchanged and the rest are
                                    // still copied.
                                    try
                                    {
                                        DataFileHandler.licLimitNumber = lic.LimitNumber;
                                    }
                                    catch (Exception) { }
                                    try
                                    {
                                        DataFileHandler.licLimitDate = lic.LimitDate;
                                    }
                                    catch (Exception) { }
                                    try
                                    {
                                        DataFileHandler.licSupportEndDate = lic.SupportEndDate;
                                    }
                                    catch (Exception) { }
                                    try
                                    {
                                        DataFileHandler.licForests = lic.forests();
                                    }
                                    catch (Exception) { }
                                }
                                else if (lic.Versionnnumber.ToLower().StartsWith("4"))
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15798, "PolicyHandler->readLicense", "Please update license file " + lic.ProductName + " " + lic.Versionnnumber, null);
                                }
                                else if (lic.Versionnnumber.ToLower().StartsWith("3"))
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15006, "PolicyHandler->readLicense", "Please update license file " + lic.ProductName + " " + lic.Versionnnumber, null);
                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15415, "PolicyHandler->readLicense", "Provided license file is invalid " + lic.ProductName + " " + lic.Versionnnumber, null);
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15413, "PolicyHandler->readLicense", "No maintenance support, License expired. Please update license file " + lic.ProductName + " " + lic.Versionnnumber, null);
                            }
                            #endregion
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15007, "PolicyHandler->readLicense", "Provided license file is invalid " + lic.ProductName + " " + lic.Versionnnumber, null);
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15008, "PolicyHandler->readLicense", "Provided license file is invalid", null);
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region createPolicy()

        #region clear Policy file

        /// <summary>
        /// After this, the next save treats the policy as unnamed and builds a new file name from
        /// PolicyName.
        /// </summary>
        public void clearPolicyFileName()
        {
            this.xmlFileName = String.Empty;
        }

        /// <summary>
        /// Returns the same field as getFilePath; it is null after createPolicy and empty after
        /// clearPolicyFileName.
        /// </summary>
        public string getPolicyFileName()
        {
            return this.xmlFileName;
        }

        #endregion

        /// <summary>
        /// create a new policy
        /// </summary>
        public void createPolicy()
        {
            // Replaces any current document with an empty policy: an "xmlpolicy" root with a
            // policyversion attribute of "5.0", preceded by an XML declaration. Clearing
            // xmlFileName makes the next save pick a new file name instead of overwriting the
            // previous file.
            try
            {
                xmlFileName = null;
                xmlDoc = new XmlDocument();

                rootNode = xmlDoc.CreateElement("xmlpolicy");
                xmlDoc.AppendChild(rootNode);
                
                XmlAttribute policyversion = xmlDoc.CreateAttribute("policyversion");
                policyversion.Value = version;
                rootNode.Attributes.Append(policyversion);
                
                // This local shadows the encoding field, so the field is read through
                // this.encoding.
                string encoding;
                if (this.encoding != null)
                {
                    encoding = this.encoding.WebName;
                }
                else
                {
                    encoding = "unicode";
                }

                XmlDeclaration xmldecl;
                // Declaration version "1.0", standalone "yes". XmlDocument.Save writes the file in
                // the encoding named here.
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", encoding, "yes");
                // The root has already been appended, so the declaration has to be inserted before
                // it to come first in the document.
                xmlDoc.InsertBefore(xmldecl, rootNode);
            }
            catch (Exception ee)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15010, "PolicyHandler->createPolicy", "Error creating policy file.", ee);
                DataFileHandler.iErrors++;
            }
        }

        #endregion

        #region load(string xmlFileName)

        /// <summary>
        /// load a xml file
        /// </summary>
        /// <param name="xmlFileName">xml file name</param>
        /// <returns>ok</returns>
        public bool load(string xmlFileName)
        {
            // Returns true only when the file exists, parses as XML and has an "xmlpolicy" root
            // element.
            bool bRet = false;
            // Cleared before any check, so a failed load never leaves the previous document's root
            // in place.
            rootNode = null;
            try
            {
                if (File.Exists(xmlFileName))
                {
                    // The path is taken before parsing, so after a parse failure this handler
                    // still points at that file.
                    this.xmlFileName = xmlFileName;
                    try
                    {
                        // A new document replaces the old one before Load; if parsing fails,
                        // xmlDoc is left empty.
                        xmlDoc = new XmlDocument();
                        xmlDoc.Load(xmlFileName);

                        string sXpath = "/xmlpolicy";
                        rootNode = xmlDoc.SelectSingleNode(sXpath);
                        if (rootNode != null)
                        {
                            bRet = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ee)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15011, "PolicyHandler->load", "Error to load policy file.", ee);
                DataFileHandler.iErrors++;
            }

            return bRet;

        }

        /// <summary>
        /// Returns the current policy path, or null or empty when the policy has not been saved
        /// yet.
        /// </summary>
        public string getFilePath()
        {
            return this.xmlFileName;
        }


        #endregion

        #region save()

        /// <summary>
        /// save xml file
        /// </summary>
        /// <returns>ok</returns>
        public bool save()
        {
            // Writes xmlDoc to its current path, or first builds a path when there is none.
            // Returns true only if a file was written, and then sets Saved, which raises
            // SavedEvent. Write errors are logged, counted in DataFileHandler.iErrors and reported
            // as false.
            bool bRet = false;
            try
            {
                if (String.IsNullOrEmpty(xmlFileName))
                {
                    #region Create PolicyFilename
                    string pPolicyName = String.Empty;
                    // With no policy name there is no file name to build, so the user is prompted
                    // and the method returns false without saving.
                    if (String.IsNullOrEmpty(PolicyName))
                    {
                        MessageBox.Show("Please insert a policy name.");
                    }
                    else
                    {
                        // The name is reduced to letters, digits and underscores by clearText
                        // before it is used as a file name.
                        pPolicyName = clearText(PolicyName);
                        this.xmlFileName = PolicyHandler.policiesfolder + "\\" + pPolicyName + ".xml";
                        int iTry = 0;
                        // Appends the lowest counter that gives a file name not yet taken. For
                        // example, if "Sales.xml" and "Sales1.xml" exist, the new file is
                        // "Sales2.xml". The chosen path stays in xmlFileName, so later saves
                        // overwrite that file.
                        while (File.Exists(xmlFileName))
                        {
                            iTry++;
                            this.xmlFileName = PolicyHandler.policiesfolder + "\\" + pPolicyName + iTry.ToString() + ".xml";
                        }
                        xmlDoc.Save(xmlFileName);
                        bRet = true;
                        Saved = true;
                    }
                    #endregion
                }
                else
                {
                    #region SaveFile
                    xmlDoc.Save(this.xmlFileName);
                    bRet = true;
                    Saved = true;
                    #endregion
                }
            }
            catch (Exception ee)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15012, "PolicyHandler->save", "Error to save policy file.", ee);
                DataFileHandler.iErrors++;
            }


            return bRet;
        }

        /// <summary>
        /// Every assignment raises the event, even when the value does not change or is set to
        /// false.
        /// </summary>
        public bool Saved
        {
            get
            {
                return bSaved;
            }
            set
            {
                this.bSaved = value;
                try
                {
                    // Handlers are called with no arguments. An exception from a handler stops the
                    // remaining ones, and is logged and counted instead of reaching the caller of
                    // save.
                    if (savedEventHandler != null)
                        savedEventHandler();
                }
                catch (Exception ee)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15013, "PolicyHandler->Saved->set", "Error to fire save event.", ee);
                    DataFileHandler.iErrors++;
                }
            }
        }

        #endregion

        #region clear policyname

        /// <summary>
        /// clear Policyname to save a valid file
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>string</returns>
        private string clearText(string text)
        {
            // Converts German umlauts and ß to two-letter forms, drops parentheses, then removes
            // every character that is not an ASCII letter, digit or underscore. For example,
            // "Größe (A)/B" becomes "GroesseAB".
            try
            {
                text = text.Replace("ä", "ae");
                text = text.Replace("ö", "oe");
                text = text.Replace("ü", "ue");
                text = text.Replace("Ä", "Ae");
                text = text.Replace("Ö", "Oe");
                text = text.Replace("Ü", "Ue");
                text = text.Replace("ß", "ss");
                text = text.Replace("(", "");
                text = text.Replace(")", "");
                string reference = "abcdefghijklmnopqrstuvwxyz0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                for (int i = 0; i < text.Length; i++)
                {
                    if (!reference.Contains(text[i].ToString()))
                    {
                        // Replace removes every occurrence of the rejected character at once. The
                        // index is then stepped back so that the character that moved into this
                        // position is checked as well.
                        text = text.Replace(text[i].ToString(), "");
                        i--;
                    }
                }

            }
            catch (Exception ee)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15014, "PolicyHandler->clearText", "Error to replace text.", ee);
                DataFileHandler.iErrors++;
            }
            return text;
        }

        /// <summary>
        /// Static version of clearText that also keeps spaces. Backslash, slash and "@" are removed
        /// explicitly before the allow-list pass. For example, "Größe (A)/B" becomes "Groesse AB".
        /// </summary>
        public static string clearText2(string text)
        {
            try
            {
                text = text.Replace("ä", "ae");
                text = text.Replace("ö", "oe");
                text = text.Replace("ü", "ue");
                text = text.Replace("Ä", "Ae");
                text = text.Replace("Ö", "Oe");
                text = text.Replace("Ü", "Ue");
                text = text.Replace("ß", "ss");
                text = text.Replace("(", "");
                text = text.Replace(")", "");
                text = text.Replace("\\", "");
                text = text.Replace("/", "");
                text = text.Replace("@", "");
                string reference = "abcdefghijklmnopqrstuvwxyz0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZ ";
                for (int i = 0; i < text.Length; i++)
                {
                    if (!reference.Contains(text[i].ToString()))
                    {
                        text = text.Replace(text[i].ToString(), "");
                        i--;
                    }
                }

            }
            catch (Exception ee)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15014, "PolicyHandler->clearText2", "Error to replace text.", ee);
                DataFileHandler.iErrors++;
            }
            return text;
        }
        #endregion

        /// <summary>
        /// Returns PROCESSOR_ARCHITECTURE, with "AMD64" renamed to "x64" and other values such as
        /// "x86" passed through. If the variable is unset, the lookup gives null, the comparison
        /// throws and null is returned.
        /// </summary>
        public static string getEnvironment()
        {
            string environment = String.Empty;
            try
            {
                environment = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                if (environment.Equals("AMD64"))
                {
                    environment = "x64";
                }
            }
            catch (Exception) { }
            return environment;
        }

        /// <summary>
        /// Maps the platform and version numbers to a short Windows name. Any combination not
        /// listed falls out of the inner switch and returns "Unknown"; for example, major version
        /// 10 has no case.
        /// </summary>
        public string GetOSVersion()
        {
            switch (Environment.OSVersion.Platform)
            {
                // Win32Windows versions are told apart by the minor number alone: 0, 10 and 90.
                case PlatformID.Win32S:
                    return "Win 3.1";
                case PlatformID.Win32Windows:
                    int minor;
                    minor = Environment.OSVersion.Version.Minor;
                    switch (minor)
                    {
                        case 0:
                            return "Win95";
                        case 10:
                            return "Win98";
                        case 90:
                            return "WinME";
                    }
                    break;
                // On NT-based platforms the major number selects the family, and for majors 5 and
                // 6 the minor number picks the release; for example, 6.1 gives "Win7/Win2008Server
                // R2".
                case PlatformID.Win32NT:
                    int major;
                    major = Environment.OSVersion.Version.Major;
                    switch (major)
                    {
                        case 3:
                            return "NT 3.51";
                        case 4:
                            return "NT 4.0";
                        case 5:
                            int minor2;
                            minor2 = Environment.OSVersion.Version.Minor;
                            switch (minor2)
                            {
                                case 0:
                                    return "Win2000";
                                case 1:
                                    return "WinXP";
                                case 2:
                                    return "Win2003";
                            }
                            break;
                        case 6:
                            int minor3;
                            minor3 = Environment.OSVersion.Version.Minor;
                            switch (minor3)
                            {
                                case 0:
                                    return "Vista/Win2008Server";
                                case 1:
                                    return "Win7/Win2008Server R2";
                                case 2:
                                    return "Win8/Win2012Server";
                                case 3:
                                    return "Win8.1/Win2012Server R2";
                            }
                            break;
                    }
                    break;
                case PlatformID.WinCE:
                    return "Win CE";
            }
            return "Unknown";
        }

        /// <summary>
        /// Reads the rangeUpper value of the ms-Exch-Schema-Version-Pt object in the current
        /// forest's Active Directory schema, logs it and maps it to an Exchange release name. It
        /// returns an empty string for a value not in the table, and also when any step throws, for
        /// example when no domain is reachable or the schema object is not found.
        /// </summary>
        public string GetExchangeVersion()
        {
            string retVersion = String.Empty;
            try
            {
                ActiveDirectorySchema schema = ActiveDirectorySchema.GetCurrentSchema();
                DirectoryEntry schemaEntry = schema.GetDirectoryEntry();

                // DirectoryEntries.Find throws when the child does not exist, which sends schemas
                // without this object straight to the empty result.
                schemaEntry = schemaEntry.Children.Find("CN=ms-Exch-Schema-Version-Pt");

                Logger.Log(LogEintragTyp.System, threadID, 15399, "PolicyHandler->GetExchangeVersion", "Exchange version: " + schemaEntry.Properties["rangeUpper"].Value.ToString(), null);
                switch (schemaEntry.Properties["rangeUpper"].Value.ToString())
                {
                    case "4397":
                        retVersion = "Exchange 2000 RTM";
                        break;
                    case "4406":
                        retVersion = "Exchange 2000 SP3";
                        break;
                    case "6870":
                        retVersion = "Exchange 2003 RTM";
                        break;
                    case "6936":
                        retVersion = "Exchange 2003 SP3";
                        break;
                    case "10628":
                        retVersion = "Exchange 2007 RTM";
                        break;
                    case "11116":
                        retVersion = "Exchange 2007 SP1";
                        break;
                    // This one value stands for two products, so the label names both.
                    case "14622":
                        retVersion = "Exchange 2007 SP2 or Exchange 2010 RTM";
                        break;
                    case "14625":
                        retVersion = "Exchange 2007 SP3";
                        break;
                    case "14720":
                        retVersion = "Exchange 2010 SP1 (beta)";
                        break;
                    case "14726":
                        retVersion = "Exchange 2010 SP1";
                        break;
                    case "14732":
                        retVersion = "Exchange 2010 SP2";
                        break;
                    case "14734":
                        retVersion = "Exchange 2010 SP3";
                        break;
                    case "15137":
                        retVersion = "Exchange 2013 RTM";
                        break;
                    case "15254":
                        retVersion = "Exchange 2013 CU1";
                        break;
                    case "15281":
                        retVersion = "Exchange 2013 CU2";
                        break;
                    case "15283":
                        retVersion = "Exchange 2013 CU3";
                        break;
                }
            }
            catch (Exception) { }
            return retVersion;
        }
        #endregion
    }
}
