/*
 * Holds process-wide run state in static fields: configuration lists and flags, license limits,
 * progress counters and the cancel, finish and limit flags that other code reads. init resets the
 * per-run collections and timers, and dispose clears and nulls most lists afterwards. Writing the
 * data file takes three steps: DataFileHandlerInit deletes any existing file and opens a Unicode
 * writer with an opening <xmlobjects> tag, addResult runs once per row, and setFooter writes the
 * closing tag and closes the writers. Errors along the way are logged, counted in iErrors and set
 * bCancel rather than being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Every member is static, so all callers and threads share one copy of each counter, flag and
    /// list for the whole process.
    /// </summary>
    public static class DataFileHandler
    {
        public static volatile bool AlteTiaThreading = false;
        public static volatile List<Thread> listThread = new List<Thread>();
        //Log
        private static long threadID = 0;
        //datafile
        private static string filepath = "";
        /// <summary>
        /// Underlying stream for the data file; twt wraps it so that concurrent addResult calls are
        /// serialized through one synchronized TextWriter.
        /// </summary>
        private static StreamWriter swt = null;
        /// <summary>
        /// Null until DataFileHandlerInit succeeds; all writes go through this wrapper, not through
        /// swt directly.
        /// </summary>
        private static TextWriter twt = null;
        //LDAP3
        public static volatile string filterRegExLegacyExchangeDN = "[#]";
        //License
        public static volatile int licForests = 0;
        /// <summary>
        /// Cap used by two checks: the iAnalysedObjects setter uses it when licIsTrial is set, and
        /// the iAddedRows setter uses it when licIsLimitedNumber is set. The comparison is strictly
        /// greater-than, so with 100 the 101st counted item trips it.
        /// </summary>
        public static volatile int licLimitNumber = 100;
        public static volatile string licContactName = string.Empty;
        public static volatile string licCompanyName = string.Empty;
        public static volatile string licCompanyAddress = string.Empty;
        public static volatile string licContactEmail = string.Empty;
        public static volatile bool licIsTrial = true;
        public static volatile bool licIsLimitedNumber = true;
        public static volatile bool licIsLimitedDate = false;
        /// <summary>
        /// Compared by date only, in the iAnalysedObjects setter and only when licIsLimitedDate is
        /// set; a run on this day passes and the first day after it stops.
        /// </summary>
        public static DateTime licLimitDate;
        public static DateTime licSupportEndDate;
        //config - global catalog
        public static volatile bool bNoExchangeOnlyADPrep = false;
        public static volatile bool bNoExchangeUsingEOforMailing = false;
        public static volatile string strNoExchangeEOUserID = string.Empty;
        public static volatile string strNoExchangeEOPassword = string.Empty;
        public static volatile int iDeleteArchiveMailsAfterXDays = 0;
        public static volatile int iEOMaximumConnectionRedirectionCount = 2;
        public static volatile bool EOExportMasteredOnPremise = false;
        //policy stats - counting
        public static volatile bool bSearchingObj = false;
        public static volatile bool bCountingObj = false;
        public static volatile int iCountingObj = 0;
        public static volatile string strCountingError = string.Empty;
        //policy stats - time
        public static volatile int iThreadCount = 0;
        public static volatile int iAddedRowsValue = 0;
        public static volatile int iAnalysedObjectsValue = 0;
        public static volatile int iAddedObjects = 0;
        public static volatile int iEditObjects = 0;
        public static volatile int iSearchingDeleteObjects = 0;
        public static volatile int iDeleteObjects = 0;
        public static volatile int iManagerAnalysed = 0;
        public static volatile int iManagerObjects = 0;
        public static volatile int iErrorsValue = 0;
        public static volatile int iWarnings = 0;
        public static volatile int iImportAnalysedObjects = 0;
        public static volatile int iImportAddedObjects = 0;
        public static volatile int iImportEditObjects = 0;
        public static volatile int iImportDeleteObjects = 0;
        public static volatile int iImportErrors = 0;
        public static volatile int iImportDataFiles = 0;
        public static volatile EORecipientCountResults EOObjectCount = new EORecipientCountResults();
        public static int iMaxThreads = 1;
        /// <summary>
        /// The file error paths and the license checks in this class only set this flag; reading it
        /// and stopping work is left to callers.
        /// </summary>
        public static volatile bool bCancel = false;
        public static volatile bool bFinish = false;
        /// <summary>
        /// Set by both counter setters when a limit is exceeded; only the date and trial checks
        /// also set bCancel and count an error, while the iAddedRows check just logs.
        /// </summary>
        public static volatile bool bLimitReached = false;
        public static volatile bool bMailImportError = false;
        public static volatile bool bDataFileImportError = false;
        /// <summary>
        /// When true, the counter setters skip all license checks; it is exposed as onlyCount.
        /// </summary>
        public static volatile bool bOnlyCountObjects = false;
        public static volatile bool bSyncManager = false;
        public static volatile PolicyStatus iStatus = PolicyStatus.none;
        ///Config
        public static List<string> proplist = new List<string>();
        public static List<string> maillist = new List<string>();
        public static List<string> sourcedomainlist = new List<string>();
        public static List<string> sourcesuboulist = new List<string>();
        public static List<string> listADConfigGAL = new List<string>(); //config gal - search base
        public static List<string> listADConfigAAL = new List<string>(); //config aal - search base
        public static List<string> listADConfigExchAdminGroup = new List<string>(); //config exch admins - search base
        public static volatile List<string> listImportAddressLists = new List<string>();
        public static bool bImportAddressListsCustom = false;
        //import datafiles
        public static volatile string importou = string.Empty;
        public static volatile string propsourcedomain = string.Empty;
        public static volatile string propmarks = string.Empty;
        public static volatile bool bmarksdelete = false;
        public static volatile bool bmarkschange = false;
        public static volatile bool bmarkscreate = false;
        public static volatile string propExchangeOnline = string.Empty;
        public static volatile bool bGlobalCatalog = false;
        public static volatile string strGlobalCatalogName = string.Empty;
        public static volatile string propCreateTargetAddress = string.Empty;
        public static volatile bool bCreateTargetAddress = false;
        public static volatile string propCreateSMTPAddress = string.Empty;
        public static volatile bool bCreateSMTPAddress = false;
        public static volatile string propCreateMailAddress = string.Empty;
        public static volatile bool bCreateMailAddress = false;
        public static volatile bool bHideFromAddressLists = false;
        public static volatile bool bTransferHiddenObjects = false;
        public static volatile bool bImportX500Adresses = false;
        public static volatile bool bImportSIPAdresses = false;
        public static volatile bool bImportMainSMTPAdressesOnly = false;
        public static volatile bool bImportSyncGroup = false;
        public static volatile bool bImportSyncGroupAsGroup = false;
        public static volatile string propImportSyncGroupType = string.Empty;
        public static volatile bool bImportUseMAPIrichTextFormat = false;
        public static volatile string propImportUseMAPIrichTextFormatValue = string.Empty;
        public static volatile string propImportMsExchPolicyEnabled = string.Empty;
        public static List<ADObjectGroup> listImportSyncGroup = new List<ADObjectGroup>();
        public static Hashtable hashEmail2DN = new Hashtable();
        public static Hashtable hashPrimarySMTPMapping = new Hashtable();
        public static volatile bool bSyncPicture = false;
        public static volatile bool bSupportCrossForestDelegation = false;
        public static volatile bool bImportAddSecondarySmtpAddress = false;
        public static volatile List<PolicyHandler.ADPropertyImport> adImportAddSecondarySmtpAddressRules = new List<PolicyHandler.ADPropertyImport>();
        public static volatile bool bImportRetainTargetAddressOfUsers = false;
        //export data files
        public static List<string> listExportedEmails = new List<string>();
        public static List<string> listExportedGroups = new List<string>();
        public static RuntimeHash EOHash = new RuntimeHash();
        //manager
        public static volatile bool bManager = false;
        public static Hashtable hashManager = new Hashtable();
        public static List<string> listManagerGUID = new List<string>();
        //others
        public static ADSI adsi = null;
        public static volatile string strGCPath = string.Empty;
        public static volatile GlobalCatalog currentGlobalCatalog = null;
        /// <summary>
        /// init resets starttime to the current time; stoptime and tsRunTime are left for callers
        /// to set.
        /// </summary>
        public static DateTime starttime = DateTime.Now;
        public static DateTime stoptime = DateTime.Now;
        public static TimeSpan tsRunTime = new TimeSpan();
        public static volatile string strRunTime = "Policy runtime 00:00:00";
        public static volatile string strTransfer = string.Empty;
        //fullsync variable
        public static void init()
        {
            // Replaces the per-run collections with new instances instead of clearing them, so a
            // caller still holding an old list keeps its contents. proplist, listADConfigAAL,
            // listImportAddressLists and hashPrimarySMTPMapping are not reset here.
            maillist = new List<string>();
            sourcedomainlist = new List<string>();
            sourcesuboulist = new List<string>();
            listImportSyncGroup = new List<ADObjectGroup>();
            hashEmail2DN = new Hashtable();
            listADConfigGAL = new List<string>();
            listADConfigExchAdminGroup = new List<string>();
            listExportedEmails = new List<string>();
            listExportedGroups = new List<string>();
            hashManager = new Hashtable();
            listManagerGUID = new List<string>();
            try
            {
                // A non-empty DNS domain name of the machine is the condition for creating an ADSI
                // object. Any exception is swallowed, which leaves adsi as it was, null on the
                // first run.
                string strDomain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                if (!string.IsNullOrEmpty(strDomain))
                {
                    adsi = new ADSI();
                }
            }
            catch (Exception exx)
            { }
            // Progress and error counters are not reset here; only the runtime text, start time,
            // current global catalog, EOHash and transfer text are.
            strRunTime = "Policy runtime 00:00:00";
            starttime = System.DateTime.Now;
            currentGlobalCatalog = null;
            EOHash = new RuntimeHash();
            strTransfer = string.Empty;
        }
        //disposal
        public static void dispose()
        {
            // Each list is cleared and set to null in its own try block, so a failing or
            // already-null entry does not stop the rest. After this, init must run before these
            // collections are used again, and proplist is only set again by DataFileHandlerInit.
            try { proplist.Clear(); proplist = null; } catch (Exception exx) { }
            try { maillist.Clear(); maillist = null; } catch (Exception exx) { }
            try { sourcesuboulist.Clear(); sourcesuboulist = null; } catch (Exception exx) { }
            try { listImportSyncGroup.Clear(); listImportSyncGroup = null; } catch (Exception exx) { }
            try { hashEmail2DN.Clear(); hashEmail2DN = null; } catch (Exception exx) { }
            try { listADConfigGAL.Clear(); listADConfigGAL = null; } catch (Exception exx) { }
            try { listADConfigExchAdminGroup.Clear(); listADConfigExchAdminGroup = null; } catch (Exception exx) { }
            try { listExportedEmails.Clear(); listExportedEmails = null; } catch (Exception exx) { }
            try { listExportedGroups.Clear(); listExportedGroups = null; } catch (Exception exx) { }
            try { hashManager.Clear(); hashManager = null; } catch (Exception exx) { }
            try { listManagerGUID.Clear(); listManagerGUID = null; } catch (Exception exx) { }
        }
        #region log and datafiles
        public static bool onlyCount
        {
            get { return bOnlyCountObjects; }
            set { bOnlyCountObjects = value; }
        }
        public static int iErrors
        {
            get { return iErrorsValue; }
            set { iErrorsValue = value; }
        }
        /// <summary>
        /// The setter stores the new count and, unless onlyCount is set, runs the license checks on
        /// every assignment, so an increment like iAnalysedObjects++ both counts and enforces.
        /// </summary>
        public static int iAnalysedObjects
        {
            get
            {
                try
                {
                    return iAnalysedObjectsValue;
                }
                catch (Exception exp)
                {
                    return -1;
                }
            }
            set
            {
                try
                {
                    iAnalysedObjectsValue = value;
                    if (!onlyCount)
                    {
                        // If licLimitDate is day D, a run on D passes; on D+1 each assignment logs
                        // 21009, adds an error and sets bCancel.
                        if (DataFileHandler.licIsLimitedDate)
                        {
                            if (System.DateTime.Now.Date > licLimitDate.Date)
                            {
                                bLimitReached = true;
                                Logger.Log(LogEintragTyp.Error, threadID, 21009, "iAnalysedObjects -> licLimitDate", "License expired.", null);
                                iErrors++;
                                bCancel = true;
                            }
                        }
                        // With the default limit of 100, the assignment that makes the count 101
                        // logs 21010 and cancels. Every later assignment repeats the log and the
                        // error count.
                        if (DataFileHandler.licIsTrial)
                        {
                            if (iAnalysedObjectsValue > DataFileHandler.licLimitNumber)
                            {
                                bLimitReached = true;
                                Logger.Log(LogEintragTyp.Error, threadID, 21010, "iAnalysedObjects -> licLimitNumber", "Trial license limit reached: " + DataFileHandler.licLimitNumber.ToString(), null);
                                iErrors++;
                                bCancel = true;
                            }
                        }
                    }
                }
                catch (Exception exp)
                { }
            }
        }
        /// <summary>
        /// Mirrors iAnalysedObjects but checks licIsLimitedNumber against the rows written.
        /// Exceeding the limit sets bLimitReached and logs, without touching bCancel or iErrors.
        /// </summary>
        public static int iAddedRows
        {
            get
            {
                try
                {
                    return iAddedRowsValue;
                }
                catch (Exception exp)
                {
                    return -1;
                }
            }
            set
            {
                try
                {
                    iAddedRowsValue = value;
                    if (!onlyCount)
                    {
                        if (DataFileHandler.licIsLimitedNumber && iAddedRowsValue > licLimitNumber)
                        {
                            bLimitReached = true;
                            Logger.Log(LogEintragTyp.Error, threadID, 21010, "iAddedRows -> licLimitNumber", "License limit reached: " + DataFileHandler.licLimitNumber.ToString(), null);
                        }
                    }
                }
                catch (Exception exp)
                { }
            }
        }
        //initialisierung des output data files
        public static void DataFileHandlerInit(string strFilePath, List<string> strproplist)
        {
            //init threadID
            if (threadID == 0)
            {
                // The log thread id is taken once from Logger's shared counter and then reused for
                // every later run and log entry of this class.
                Logger.iThreadID++;
                threadID = Logger.iThreadID;
            }
            // Keeps a reference to the caller's list, not a copy.
            filepath = strFilePath;
            proplist = strproplist;
            //delete existing one
            try
            {
                // Removes any previous data file first. If the delete fails, the run is flagged
                // for cancel, but the method still goes on to open the writer.
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            catch (Exception exp)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 21001, "DataFileHandler->DataFileHandlerInit", "Error to delete datafile." + filepath, exp);
                iErrors++;
                bCancel = true;
            }
            //create data file
            try
            {
                // The writers are reset before opening, so if the StreamWriter constructor throws,
                // twt stays null and later writes end up in their own catch blocks.
                swt = null;
                twt = null;
                try
                {
                    // Opens the file in append mode as UTF-16 (Encoding.Unicode) and writes the
                    // root opening tag; each addResult row goes between this tag and the one
                    // setFooter writes.
                    swt = new StreamWriter(strFilePath, true, System.Text.Encoding.Unicode);
                    twt = TextWriter.Synchronized(swt);
                    twt.WriteLine("<xmlobjects>");
                }
                catch (Exception exp)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 21003, "DataFileHandler->DataFileHandlerInit", "Error creating data file.", exp);
                    iErrors++;
                    bCancel = true;
                }
            }
            catch (Exception exp)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 21004, "DataFileHandler->DataFileHandlerInit", "Fatal Error creating textwriter for writing data file.", exp);
                iErrors++;
                bCancel = true;
            }
        }
        /// <summary>
        /// Closes the document started by DataFileHandlerInit by writing &lt;/xmlobjects&gt; and
        /// then closing the wrapper and the stream. A write failure is logged as 21005 but closing
        /// is still attempted, and a close failure is logged as 21006. It must follow the last
        /// addResult, because writes after closing fail.
        /// </summary>
        public static void setFooter()
        {
            try
            {
                try
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 21011, "DataFileHandler->setFooter", "Setting footer...", null);
                    twt.WriteLine("</xmlobjects>");
                }
                catch (Exception exp)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 21005, "DataFileHandler->setFooter", "Error to write xmlobjects tag to data file.", exp);
                    iErrors++;
                    bCancel = true;
                }
                twt.Close();
                swt.Close();
            }
            catch (Exception exp)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 21006, "DataFileHandler->setFooter", "Error to write xmlobjects tag to data file.", exp);
                iErrors++;
                bCancel = true;
            }
        }
        /// <summary>
        /// Writes one preformatted row as a line, exactly as given, and flushes at once, so the
        /// file holds every row written so far even if the run stops before setFooter. iAddedRows
        /// is raised before the write, so a row that fails still counts toward the license limit,
        /// while iAddedObjects counts only rows actually written.
        /// </summary>
        public static void addResult(string row)
        {
            iAddedRows++;
            try
            {
                try
                {
                    twt.WriteLine(row);
                    iAddedObjects++;
                }
                catch (Exception exp)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 21007, "DataFileHandler->setFooter", "Error to write object to data file.", exp);
                    iErrors++;
                    bCancel = true;
                }
                twt.Flush();
            }
            catch (Exception exp)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 21008, "DataFileHandler->addResult", "Error to write object to data file.", exp);
                iErrors++;
                bCancel = true;
            }
        }
        #endregion
    }
}
