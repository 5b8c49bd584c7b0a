using System;
using System.IO;
using System.Management.Automation;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using System.Management;

using Microsoft.Exchange.WebServices.Data;
using Microsoft.Exchange.WebServices.Autodiscover;
using System.ServiceProcess;
using System.Security.Principal;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Xml.Serialization;
using System.Security;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Owns one PSFunctions helper and one ExchangeService connection; disposing an instance
    /// releases only the PSFunctions helper.
    /// </summary>
    public class EOHelper: IDisposable
    {
        /// <summary>
        /// Thread id passed to every Logger.Log call in this class; nothing in the class assigns
        /// it, so every entry written from here carries its default of 0.
        /// </summary>
        private static long threadID;
        /// <summary>
        /// Shared EWS connection, replaced by checkEWSCredentials and testEWSCredentials (and so by
        /// testViaEmail and testLogEmail). readInbox, sendMail, the delete methods,
        /// moveMailToAltetiaArchiveFolder and getAttachments use it as found, so one of the former
        /// must have run first.
        /// </summary>
        private ExchangeService exchangeService;
        #region psFunctions
        /// <summary>
        /// Policy stored by the last checkEWSCredentials call; readInbox passes it back into
        /// checkEWSCredentials, so readInbox depends on an earlier call having set it.
        /// </summary>
        private PolicyHandler policy;
        /// <summary>
        /// Set once Dispose(bool) has run, so later calls do nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Backing field for PSFunctions; null until first use and null again after a threaded job
        /// has disposed and cleared the helper.
        /// </summary>
        private PSFunctions psFunctions = null;

        /// <summary>
        /// Creates the PowerShell helper on first read. Setting the property to null, as the job
        /// methods do after disposing it, makes the next read build a new instance instead of
        /// handing out a disposed one.
        /// </summary>
        public PSFunctions PSFunctions
        {
            get
            {
                if (psFunctions == null)
                {
                    psFunctions = new PSFunctions();
                }
                return psFunctions;
            }
            set
            {
                psFunctions = value;
            }
        }

        /// <summary>
        /// Fixed subject and body of the test mail sent by testViaEmail and testLogEmail. The body
        /// lacks the "AlteTia data file" marker that deleteOldMessages requires, so the copies
        /// SendAndSaveCopy leaves in Sent Items are not removed by deleteSendMails.
        /// </summary>
        private string strSubject = "AlteTia Test Mail";
        private string strBody = "This is only a test. Please confirm by simply sending back a blank email to the sender. Thank you for your assistance. You may delete both emails subsequently.";

        public EOHelper()
        {

        }

        /// <summary>
        /// Logs the disposal, releases the PowerShell helper through Dispose(true), then suppresses
        /// finalization, since the finalizer would only repeat that work.
        /// </summary>
        public void Dispose()
        {
            Logger.Log(LogEintragTyp.Information, threadID, 30034, "EOHelper->Dispose", "PSFunction disposed", null);
            Dispose(true);
            GC.SuppressFinalize(this); 
        }
        /// <summary>
        /// Disposes the PowerShell helper whatever the value of disposing. An exception from that
        /// call is discarded, and the flag is set either way, so a second call is a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    // Uses the field, not the property, so disposal never creates a helper only to
                    // dispose it; a null field throws NullReferenceException, which the empty
                    // catch absorbs.
                    this.psFunctions.Dispose();
                }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                {
                }
                this.disposed = true;
            }
        }

        ~EOHelper()
        {
            //  Call the Dispose function with false for the disposing parameter because this
            //  method is being called from the destructor (i.e. the garbage collector).
            //  You don't want to call the Dispose methods of any managed objects because there
            //  is no guarantee in which order the garbage collector will destroy the objects.
            this.Dispose(false);
        } 
        #endregion


        #region EWS
        /// <summary>
        /// Reports whether PowerShell 2 and WinRM 2.0 are available for the current process. It
        /// returns true only when EOPowerShellTester reports PowerShell 1 or 2 installed, the
        /// correct PowerShell version and the correct WinRM. The message names the process bitness
        /// and, on success, the active execution policy; an exception from the tester yields false
        /// with the exception text.
        /// </summary>
        public bool checkPowershellVersion2(out String message)
        {
            bool returnValue = false;
            message = string.Empty;
            string platform = string.Empty;
            try
            {
                // IntPtr.Size is the pointer size of the running process, so 4 means a 32-bit
                // process and 8 a 64-bit one, even when a 32-bit process runs on 64-bit Windows.
                if (IntPtr.Size == 4)
                {
                    platform = "32-bit";
                }
                else if (IntPtr.Size == 8)
                {
                    platform = "64-bit";
                }
                else
                {
                    platform = "unknown";
                }
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
            try
            {
                EOPowerShellTester eoPowerShellTester = new EOPowerShellTester();
                // Both PowerShell checks must pass before WinRM is looked at; if either one fails
                // the message says PowerShell v2 is not installed, whatever the WinRM state.
                if (eoPowerShellTester.PowerShell1or2Installed && eoPowerShellTester.CorrectPowerShellVersion)
                {
                        if (eoPowerShellTester.CorrectWinRM)
                        {
                            message = "PowerShell v2 and Windows Remote Management (WinRM) 2.0 is installed for " + platform + ".\n PowerShell ExecutionPolicy is " + eoPowerShellTester.ActiveExecutionPolicy;
                            returnValue = true;
                        }
                        else
                        {
                            message = "Windows Remote Management (WinRM) 2.0 is missing for " + platform + ". PowerShell v2 is installed.";
                            returnValue = false;
                        }
                }
                else
                {
                    message = "PowerShell v2 is not installed for " + platform + ".";
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                message = "Error checking correct versions of Windows PowerShell and Windows Remote Management (WinRM). " + ex.Message;
            }
            return returnValue;
        }

        /// <summary>
        /// Makes sure this.exchangeService points at a usable mailbox for the given policy, and
        /// proves it by binding the Inbox. Returns true only when that bind succeeds. Every
        /// failure, including a null policy, is logged and added to DataFileHandler.iErrors. The
        /// policy is stored for later use by readInbox.
        /// </summary>
        public bool checkEWSCredentials(PolicyHandler policy)
        {
            bool returnValue = false;
            try
            {
                this.policy = policy;
                // Export and import jobs against Exchange Online use the credentials stored in the
                // policy; every other direction takes its connection from global settings in
                // DataFileHandler or from the config file.
                if (policy.getDirection().Equals(DirectionType.exportEO) || policy.getDirection().Equals(DirectionType.importEO))
                {
                    // An existing connection is reused when its user name equals the requested
                    // one, compared case-insensitively after trimming, so " ADMIN " and "admin"
                    // match. With no service yet, getEWSCredentials returns an empty name, so a
                    // connection is built unless the requested user is empty as well.
                    if (!getEWSCredentials().ToLower().Trim().Equals(policy.EOUserId.ToLower().Trim()))
                    {
                        this.exchangeService = this.getExchangeService(policy.EOUserId, policy.EOPassword);
                    }
                }
                else
                {
                    // The Exchange Online account from DataFileHandler is used only when the
                    // option "no Exchange, AD preparation only" is active together with mailing
                    // through Exchange Online. In every other case getExchangeService() decides
                    // from the config file.
                    if (DataFileHandler.bNoExchangeOnlyADPrep && DataFileHandler.bNoExchangeUsingEOforMailing)
                    {
                        if (!getEWSCredentials().ToLower().Trim().Equals(DataFileHandler.strNoExchangeEOUserID.ToLower().Trim()))
                        {
                            this.exchangeService = this.getExchangeService(DataFileHandler.strNoExchangeEOUserID, DataFileHandler.strNoExchangeEOPassword);
                        }
                    }
                    else
                    {
                        // getExchangeService() reads its options from the config file rather than
                        // from DataFileHandler. It returns null when the config selects "no
                        // Exchange" without Exchange Online mailing; the Inbox bind below then
                        // fails and this method returns false.
                        this.exchangeService = this.getExchangeService();
                    }
                }
                try
                {
                    // Binding the Inbox is the connectivity test: it needs a reachable endpoint,
                    // valid credentials and an existing mailbox. The folder object itself is not
                    // used afterwards.
                    Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox);
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    returnValue = false;
                    Logger.Log(LogEintragTyp.Error, threadID, 30003, "EOHelper->checkEWSCredentials", "Error getting inbox.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                Logger.Log(LogEintragTyp.Error, threadID, 30004, "EOHelper->checkEWSCredentials", "Error checking Exchange Webservice connection.", ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }

        /// <summary>
        /// Checks the PowerShell execution policy. When bSet is true and the check fails, it tries
        /// to set the policy and checks again. The result is that of the last check. After a failed
        /// recheck the message holds the output of the set call followed by the recheck output;
        /// otherwise it holds only the output of the last check.
        /// </summary>
        public bool checkPSExecutionPolicy(object sender, EventArgs e, out String message, bool bSet)
        {
            bool bRetValue = false;
            message = string.Empty;
            try
            {
                // Lets the form process pending messages before the PowerShell calls, which run
                // synchronously on this thread.
                Application.DoEvents();
                string strMessage = string.Empty;
                bRetValue = this.checkPSExecutionPolicy(sender, e, out strMessage);
                if (!bRetValue)
                {
                    if (bSet)
                    {
                        string strMessageSet = string.Empty;
                        // The boolean returned by the set call is not kept; the second check
                        // decides the outcome.
                        this.setPSExecutionPolicy(sender, e, out strMessageSet);
                        strMessage = string.Empty;
                        bRetValue = this.checkPSExecutionPolicy(sender, e, out strMessage);
                        if (!bRetValue)
                        {
                            strMessage = strMessageSet + strMessage;
                        }
                    }
                }
                message = message + strMessage;
            }
            catch (Exception ex)
            {
                message = message + "Error checking PSExecutionPolicy"+ex.Message+"\n\n";
                Logger.Log(LogEintragTyp.Error, threadID, 30005, "EOHelper->checkPSExecutionPolicy", "Error checking PSExecutionPolicy.", ex);
                DataFileHandler.iErrors++;
            }
            return bRetValue;
        }

        /// <summary>
        /// Runs three connection tests in order: execution policy, then PowerShell credentials,
        /// then EWS, each stage only after the previous one passed. Returns true only when both the
        /// PowerShell credentials and EWS succeed, and collects their messages for display.
        /// </summary>
        public bool testCredentials(object sender, EventArgs e, ref PolicyHandler policy, out String strErrorMessage)
        {
            bool returnValue = false;
            strErrorMessage = string.Empty;
            Application.DoEvents();
            bool bCheckedPS = false;
            bool bCheckedEO = false;
            bool bCheckedEWS = false;
            Application.DoEvents();
            string strErrorMessagePS = string.Empty;
            bCheckedPS = this.checkPSExecutionPolicy(sender, e, out strErrorMessagePS);
            Application.DoEvents();
            if (bCheckedPS)
            {
                Application.DoEvents();
                string strErrorMessageEO = string.Empty;
                bCheckedEO = this.testPSCredentials(sender, e, ref policy, out strErrorMessageEO);
                Application.DoEvents();
                string strErrorMessageEWS = string.Empty;
                if (bCheckedEO)
                {
                    bCheckedEWS = this.testEWSCredentials(sender, e, ref policy, out strErrorMessageEWS);
                    Application.DoEvents();
                }
                // The EO and EWS messages are joined by a blank line even when the EWS test was
                // skipped, which leaves the EWS part empty. When the execution-policy stage
                // passes, its message is not included.
                strErrorMessage = strErrorMessage + strErrorMessageEO + "\n\n" + strErrorMessageEWS;
                if (bCheckedEO)
                {
                    if (bCheckedEWS)
                    {
                        returnValue = true;
                    }
                }
            }
            else
            {
                // Only this stage's failure is logged and counted; the later stages report through
                // the returned message alone.
                strErrorMessage = strErrorMessage + "Wrong powershell execution policy.\n" + strErrorMessagePS + "\n\n";
                Logger.Log(LogEintragTyp.Error, threadID, 30006, "EOHelper->testCredentials", "Wrong powershell execution policy.", null);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }

        /// <summary>
        /// Wrapper over PSFunctions.checkExecutionPolicy that starts the message with the Windows
        /// account the process runs as, then appends the helper's own text.
        /// </summary>
        public bool checkPSExecutionPolicy(object sender, EventArgs e, out String strErrorMessage)
        {
            bool returnValue = false;
            Application.DoEvents();
            strErrorMessage = " Run as " + Environment.UserName + "\n\n";
            string strErrorMessageEO = "";
            returnValue = this.PSFunctions.checkExecutionPolicy(out strErrorMessageEO);
            strErrorMessage = strErrorMessage + strErrorMessageEO;
            Application.DoEvents();
            return returnValue;
        }

        /// <summary>
        /// Same wrapper pattern for the WinRM authentication check. Both out flags are reset to
        /// false first and then overwritten with the values PSFunctions reports about the WinRM
        /// service.
        /// </summary>
        public bool checkPSWinRMAuthSettings(object sender, EventArgs e, out String strErrorMessage, out bool stopServiceAfterCheck, out bool startServiceFailure)
        {
            stopServiceAfterCheck = false;
            startServiceFailure = false;
            bool returnValue = false;
            Application.DoEvents();
            strErrorMessage = " Run as " + Environment.UserName + "\n\n";
            string strErrorMessageEO = "";
            returnValue = this.PSFunctions.checkWinRMAuthSettings(out strErrorMessageEO, out stopServiceAfterCheck, out startServiceFailure);
            strErrorMessage = strErrorMessage + strErrorMessageEO;
            Application.DoEvents();
            return returnValue;
        }
        /// <summary>
        /// Setter counterpart of checkPSWinRMAuthSettings, with the same message prefix and the
        /// same out flags.
        /// </summary>
        public bool setPSWinRMAuthSettings(object sender, EventArgs e, out String strErrorMessage, out bool stopServiceAfterCheck, out bool startServiceFailure)
        {
            stopServiceAfterCheck = false;
            startServiceFailure = false;
            bool returnValue = false;
            Application.DoEvents();
            strErrorMessage = " Run as " + Environment.UserName + "\n\n";
            string strErrorMessageEO = "";
            returnValue = this.PSFunctions.setWinRMAuthSettings(out strErrorMessageEO, out stopServiceAfterCheck, out startServiceFailure);
            strErrorMessage = strErrorMessage + strErrorMessageEO;
            Application.DoEvents();
            return returnValue;
        }

        /// <summary>
        /// Wrapper over PSFunctions.setExecutionPolicy; the bSet path of checkPSExecutionPolicy
        /// calls it before checking again.
        /// </summary>
        public bool setPSExecutionPolicy(object sender, EventArgs e, out String strErrorMessage)
        {
            bool returnValue = false;
            Application.DoEvents();
            strErrorMessage = " Run as " + Environment.UserName + "\n\n";
            string strErrorMessageEO = "";
            returnValue = this.PSFunctions.setExecutionPolicy(out strErrorMessageEO);
            strErrorMessage = strErrorMessage + strErrorMessageEO;
            Application.DoEvents();
            return returnValue;
        }

        /// <summary>
        /// Wrapper over PSFunctions.testPSCredentials. The message starts with the process account
        /// and the policy's Exchange Online user. policy is passed by ref, so PSFunctions may
        /// replace the caller's instance.
        /// </summary>
        public bool testPSCredentials(object sender, EventArgs e, ref PolicyHandler policy, out String strErrorMessage)
        {
            bool returnValue = false;
            Application.DoEvents();
            strErrorMessage = " Run as " + Environment.UserName;
            strErrorMessage = strErrorMessage + "\n\nUser:" + policy.EOUserId + "\n\n";
            string strErrorMessageEO = "";
            returnValue = this.PSFunctions.testPSCredentials(ref policy, out strErrorMessageEO);
            strErrorMessage = strErrorMessage + strErrorMessageEO;
            Application.DoEvents();
            return returnValue;
        }

        /// <summary>
        /// Runs an Exchange Online export on a worker thread and waits for it on the calling
        /// thread, polling every 250 ms while pumping UI messages. Nothing runs if the cancel or
        /// limit flag is already set. When the worker ends, the PowerShell helper is disposed and
        /// cleared, and the duration and throughput are logged.
        /// </summary>
        public void exportPolicyEO(PolicyHandler policy)
        {
            if ((!DataFileHandler.bCancel) && (!DataFileHandler.bLimitReached))
            {
                try
                {
                    Boolean bFinished = false;
                    DateTime startTime = DateTime.Now;
                    // The delegate captures the policy parameter, and the worker receives that
                    // captured variable by ref, so a reassignment made inside PSFunctions stays
                    // local to this call and does not reach the caller.
                    Thread exportThread = new Thread(delegate() { this.threadedExportPolicyEO(ref policy); });
                    // The worker is added to DataFileHandler.listThread before it starts and is
                    // not removed from it here.
                    DataFileHandler.listThread.Add(exportThread);
                    exportThread.Start();
                    while (!bFinished)
                    {
                        Thread.Sleep(250);
                        Application.DoEvents();
                        if (!exportThread.IsAlive)
                        {
                            bFinished = true;
                            try
                            {
                                exportThread = null;
                                // Disposing the helper and then setting the property to null makes
                                // the next PSFunctions read create a new helper, so each job
                                // starts with a fresh instance.
                                this.PSFunctions.Dispose();
                                this.PSFunctions = null;
                                try
                                {
                                    TimeSpan ts = DateTime.Now - startTime;
                                    string strSpan = string.Empty;
                                    // Durations of one day or more are printed as total days; for
                                    // example, 36 hours gives "1.5 days".
                                    if (ts.Days > 0)
                                    {
                                        strSpan = ts.TotalDays.ToString()+" days";
                                    }
                                    else
                                    {
                                        // Below one day the text is built as zero-padded hh:mm:ss
                                        // with leading zero parts left out: 1 h 5 min 7 s gives
                                        // "01:05:07", 5 min 7 s gives "05:07", 7 s gives "07", and
                                        // under one second the text stays empty.
                                        if (ts.Hours > 0)
                                        {
                                            if (ts.Hours < 10)
                                            {
                                                strSpan = "0";
                                            }
                                            strSpan = strSpan + ts.Hours.ToString() + ":";
                                        }
                                        if (ts.Minutes > 0 || !string.IsNullOrEmpty(strSpan))
                                        {
                                            if (ts.Minutes < 10)
                                            {
                                                strSpan = strSpan + "0";
                                            }
                                            strSpan = strSpan + ts.Minutes.ToString() + ":";
                                        }
                                        if (ts.Seconds > 0 || !string.IsNullOrEmpty(strSpan))
                                        {
                                            if (ts.Seconds < 10)
                                            {
                                                strSpan = strSpan + "0";
                                            }
                                            strSpan = strSpan + ts.Seconds.ToString();
                                        }
                                    }
                                    string strObjectsPerSecond = "?";
                                    // Throughput is DataFileHandler.iAddedObjects divided by the
                                    // elapsed seconds, rounded to three decimals: 100 objects in 8
                                    // s gives 12.5. A zero elapsed time leaves "?" instead of
                                    // dividing by zero.
                                    if (ts.TotalSeconds > 0)
                                    {
                                        strObjectsPerSecond = Math.Round((Convert.ToDouble(DataFileHandler.iAddedObjects) / ts.TotalSeconds), 3).ToString();
                                    }
                                    Logger.Log(LogEintragTyp.Information, threadID, 30007, "EOHelper->exportPolicyEO", "Export successfully endet after " + strSpan + ". (" + strObjectsPerSecond + " objects per second)", null);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 30008, "EOHelper->exportPolicyEO", "Logging export stats failure.", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 30009, "EOHelper->exportPolicyEO", "Stopping Thread failed.", ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                        else
                        {
                            // While the worker is alive, a set cancel or finish flag calls Abort.
                            // The loop keeps polling until IsAlive turns false, so the abort, its
                            // log entry and the error count can repeat on several 250 ms rounds.
                            if (DataFileHandler.bCancel)
                            {
                                exportThread.Abort();
                                Logger.Log(LogEintragTyp.Error, threadID, 30035, "EOHelper->exportPolicyEO", "Export canceled but exportthread didn't stopped.", null);
                                DataFileHandler.iErrors++;
                            }
                            else
                            {
                                if (DataFileHandler.bFinish)
                                    {
                                    exportThread.Abort();
                                    Logger.Log(LogEintragTyp.Error, threadID, 30036, "EOHelper->exportPolicyEO", "Export finished but exportthread didn't stopped.", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 30010, "EOHelper->exportPolicyEO", "Error running export EO Policy.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 30011, "EOHelper->exportPolicyEO", "Flag for canceling is set.", null);
            }
        }

        /// <summary>
        /// Worker body for exportPolicyEO. It clears the progress text and the analysed-object
        /// counter in DataFileHandler, then runs the export in PSFunctions. Exceptions are logged
        /// and counted here, because an unhandled exception on a worker thread would end the
        /// process.
        /// </summary>
        private void threadedExportPolicyEO(ref PolicyHandler policy)
        {
            try
            {
                try
                {
                    DataFileHandler.strTransfer = string.Empty;
                    DataFileHandler.iAnalysedObjects = 0;
                }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                {
                }
                this.PSFunctions.exportPolicyEO(ref policy);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30012, "EOHelper->threadedExportPolicyEO", "Run PS-Function failed..", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Import counterpart of exportPolicyEO. It polls every 3 s and forces a garbage collection
        /// on each round. Only DataFileHandler.bFinish ends the wait early; unlike in
        /// exportPolicyEO, the cancel flag is not polled here. When the wait ends through the
        /// finish flag or an unexpected stop, the worker is aborted from a separate thread.
        /// </summary>
        public void importPolicyEO(PolicyHandler policy, RuntimeHash adObjectnodeList)
        {
            if ((!DataFileHandler.bCancel) && (!DataFileHandler.bLimitReached))
            {
                try
                {
                    Boolean bFinished = false;
                    DateTime startTime = DateTime.Now;
                    // adObjectnodeList is captured the same way as policy: the worker sees the
                    // caller's RuntimeHash object, but reassigning the variable stays local to
                    // this call.
                    Thread importThread = new Thread(delegate() { this.threadedImportPolicyEO(ref policy, ref adObjectnodeList); });
                    DataFileHandler.listThread.Add(importThread);
                    importThread.Start();
                    while (!bFinished)
                    {
                        Thread.Sleep(3000);
                        Application.DoEvents();
                        try
                        {
                            // WaitForPendingFinalizers blocks this thread until queued finalizers
                            // have run. If the collection throws, only a warning is logged and the
                            // wait goes on.
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Warning, threadID, 30057, "EOHelper->importPolicyEO", "Collecting garbage failed.", ex); 
                        }
                        try
                        {
                            if (!importThread.IsAlive)
                            {
                                bFinished = true;
                                try
                                {
                                    importThread = null;
                                    this.PSFunctions.Dispose();
                                    this.PSFunctions = null;
                                    try
                                    {
                                        TimeSpan ts = DateTime.Now - startTime;
                                        string strSpan = string.Empty;
                                        // Same duration text as in exportPolicyEO, except that a
                                        // zero minute part is always written as "00:". So 7 s
                                        // gives "00:07", and under one second gives "00:00"
                                        // instead of an empty string.
                                        if (ts.Days > 0)
                                        {
                                            strSpan = ts.TotalDays.ToString() + " days";
                                        }
                                        else
                                        {
                                            if (ts.Hours > 0)
                                            {
                                                if (ts.Hours < 10)
                                                {
                                                    strSpan = "0";
                                                }
                                                strSpan = strSpan + ts.Hours.ToString() + ":";
                                            }
                                            if (ts.Minutes > 0 || !string.IsNullOrEmpty(strSpan))
                                            {
                                                if (ts.Minutes < 10)
                                                {
                                                    strSpan = strSpan + "0";
                                                }
                                                strSpan = strSpan + ts.Minutes.ToString() + ":";
                                            }
                                            else
                                            {
                                                strSpan = strSpan + "00:";
                                            }
                                            if (ts.Seconds > 0 || !string.IsNullOrEmpty(strSpan))
                                            {
                                                if (ts.Seconds < 10)
                                                {
                                                    strSpan = strSpan + "0";
                                                }
                                                strSpan = strSpan + ts.Seconds.ToString();
                                            }
                                        }
                                        string strObjectsPerSecond = "?";
                                        if (ts.TotalSeconds > 0)
                                        {
                                            strObjectsPerSecond = Math.Round((Convert.ToDouble(DataFileHandler.iAddedObjects) / ts.TotalSeconds), 3).ToString();
                                        }
                                        Logger.Log(LogEintragTyp.Information, threadID, 30013, "EOHelper->importPolicyEO", "Import successfully endet after " + strSpan + ". (" + strObjectsPerSecond + " objects per second)", null);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 30014, "EOHelper->importPolicyEO", "Logging import stats failure.", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 30015, "EOHelper->importPolicyEO", "Stopping thread failed.", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            else
                            {
                                // The finish flag ends the loop at once. The abort is started on
                                // its own thread, so this method logs "Import thread closed" and
                                // returns without waiting on Abort, which can block.
                                if (DataFileHandler.bFinish)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 30058, "EOHelper->importPolicyEO", "Import finished but importthread didn't stopped.", null);
                                    DataFileHandler.iErrors++;
                                    bFinished = true;
                                    try
                                    {
                                        Thread abortThread = new Thread(delegate() { importThread.Abort(); });
                                        abortThread.Start();
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 30059, "EOHelper->importPolicyEO", "Starting abortthread failed.", ex);
                                    }
                                }
                                else
                                {
                                    // IsAlive was true a moment earlier, so this branch only
                                    // catches the worker reaching Stopped in between. That case is
                                    // logged as an unexpected stop and skips the normal completion
                                    // path, so the helper is not disposed and no statistics are
                                    // logged.
                                    if (importThread.ThreadState == ThreadState.Stopped)
                                    {
                                        bFinished = true;
                                        Logger.Log(LogEintragTyp.Error, threadID, 30060, "EOHelper->importPolicyEO", "Import thread stopped unexpected.", null);
                                        DataFileHandler.iErrors++;
                                        try
                                        {
                                            Thread abortThread = new Thread(delegate() { importThread.Abort(); });
                                            abortThread.Start();
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 30061, "EOHelper->importPolicyEO", "Starting abortthread failed.", ex);
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Any exception while inspecting the worker ends the wait, so the loop
                            // does not keep polling a thread it can no longer query.
                            Logger.Log(LogEintragTyp.Error, threadID, 30062, "EOHelper->importPolicyEO", "Communitation with import thread failed.", ex);
                            bFinished = true;
                            DataFileHandler.iErrors++;
                        }
                    }
                    Logger.Log(LogEintragTyp.Information, threadID, 30063, "EOHelper->importPolicyEO", "Import thread closed.", null);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 30016, "EOHelper->importPolicyEO", "Error running import EO Policy.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 30017, "EOHelper->importPolicyEO", "Flag for canceling is set.", null);
            }
        }

        /// <summary>
        /// Worker body for importPolicyEO, with the same reset of the shared progress fields and
        /// the same catch-all as threadedExportPolicyEO.
        /// </summary>
        private void threadedImportPolicyEO(ref PolicyHandler policy, ref RuntimeHash adObjectnodeList)
        {
            try
            {
                try
                {
                    DataFileHandler.strTransfer = string.Empty;
                    DataFileHandler.iAnalysedObjects = 0;
                }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                {
                }
                this.PSFunctions.importPolicyEO(ref policy, ref adObjectnodeList);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30018, "EOHelper->threadedImportPolicyEO", "Run PS-Function failed..", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Tests EWS access and leaves the resulting connection in this.exchangeService. With a
        /// null policy, the Exchange Online user from the config file is used. An export or import
        /// to Exchange Online uses the policy's user. Any other direction follows the config file:
        /// Exchange Online for mailing, no mail at all, or on-premises Exchange. Success means a
        /// one-item Inbox query worked. The message collects the user, the server version and any
        /// error with its T-code.
        /// </summary>
        public bool testEWSCredentials(object sender, EventArgs e, ref PolicyHandler policy, out String strErrorMessage)
        {
            bool returnValue = false;
            Application.DoEvents();
            bool bTestFailed = false;
            strErrorMessage = "Run as " + Environment.UserName;
            Application.DoEvents();
            try
            {
                // Without a policy, the config file supplies the Exchange Online account. If
                // reading it fails, the user name stays empty and is still used for autodiscover
                // below.
                if (policy == null)
                {
                    string username = string.Empty;
                    string password = string.Empty;
                    Application.DoEvents();
                    try
                    {
                        ConfigHandler configHandler = new ConfigHandler();
                        bool bNoExchangeOnlyADPrep = configHandler.NoExchangeOnlyADPrep;
                        bool bUsingEOforMailing = configHandler.UsingEOforMailing;
                        username = configHandler.EOUserId;
                        password = configHandler.EOPassword;
                    }
                    catch (Exception ex)
                    {
                        strErrorMessage = strErrorMessage + "\n\nError reading config file.\n\nT07:" + ex.Message;
                    }
                    strErrorMessage = strErrorMessage + "\n\nUser:" + username;
                    try
                    {
                        this.exchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                        try
                        {
                            this.exchangeService.Credentials = new WebCredentials(username, password);
                            // Autodiscover finds the EWS endpoint for the mailbox, and
                            // RedirectionUrlValidationCallback lets it follow only redirects to
                            // absolute HTTPS URLs. Binding the root folder then proves that
                            // endpoint and credentials work, and fills ServerInfo.
                            this.exchangeService.AutodiscoverUrl(username, RedirectionUrlValidationCallback);
                            Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                            strErrorMessage = strErrorMessage + "\n\nExchange Online Version: " + this.exchangeService.ServerInfo.VersionString;
                            try
                            {
                                // The discovered endpoint is stored per user in
                                // EOAutodiscoverUrlTable, so getExchangeService(username,
                                // password) can try it before running autodiscover again. A
                                // failure to store it does not affect the test result.
                                EOAutodiscoverUrlTable eoDiscoverUrl = new EOAutodiscoverUrlTable();
                                eoDiscoverUrl.addAutodiscoverUrl(username, this.exchangeService.Url.AbsoluteUri);
                            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                            strErrorMessage = strErrorMessage + "\n\nError getting Exchange Online connection.\n\nT06:" + ex.Message;
                            bTestFailed = true;
                        }
                    }
                    catch (Exception ex1)
                    {
                    }
                }
                else
                {
                    if (policy.getDirection().Equals(DirectionType.exportEO) || policy.getDirection().Equals(DirectionType.importEO))
                    {
                        strErrorMessage = strErrorMessage + "\n\nUser:" + policy.EOUserId;
                        this.exchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                        try
                        {
                            this.exchangeService.Credentials = new WebCredentials(policy.EOUserId, policy.EOPassword);
                            this.exchangeService.AutodiscoverUrl(policy.EOUserId, RedirectionUrlValidationCallback);
                            Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                            strErrorMessage = strErrorMessage + "\n\nExchange Online Version: " + this.exchangeService.ServerInfo.VersionString;
                            try
                            {
                                EOAutodiscoverUrlTable eoDiscoverUrl = new EOAutodiscoverUrlTable();
                                eoDiscoverUrl.addAutodiscoverUrl(policy.EOUserId, this.exchangeService.Url.AbsoluteUri);
                            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                            strErrorMessage = strErrorMessage + "\n\nError getting Exchange Online connection.\n\nT06:" + ex.Message;
                            bTestFailed = true;
                        }
                    }
                    else
                    {
                        bool bNoExchangeOnlyADPrep = false;
                        bool bUsingEOforMailing = false;
                        string username = string.Empty;
                        string password = string.Empty;

                        // ServicePointManager holds one callback for the whole AppDomain. From
                        // here on, every HTTPS connection made through it, not only EWS, rejects
                        // certificates that show any SSL policy error.
                        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);

                        try
                        {
                            string strURL = string.Empty;
                            try
                            {
                                ConfigHandler configHandler = new ConfigHandler();
                                // A manual EWS URL from the config takes precedence; otherwise
                                // strURL stays empty and the on-premises branch looks the URL up
                                // in Active Directory.
                                if (configHandler.EWSAutodiscoverManual)
                                {
                                    strURL = configHandler.EWSAutodiscoverURL;
                                }
                                bNoExchangeOnlyADPrep = configHandler.NoExchangeOnlyADPrep;
                                bUsingEOforMailing = configHandler.UsingEOforMailing;
                                username = configHandler.EOUserId;
                                password = configHandler.EOPassword;

                            }
                            catch (Exception ex)
                            {
                                strErrorMessage = strErrorMessage + "\n\nError reading config file.\n\nT07:" + ex.Message;
                            }
                            // NoExchangeOnlyADPrep together with UsingEOforMailing tests the
                            // config's Exchange Online account. NoExchangeOnlyADPrep alone builds
                            // no connection and only explains why. With neither flag, on-premises
                            // Exchange is tested.
                            if (bNoExchangeOnlyADPrep)
                            {
                                if (bUsingEOforMailing)
                                {
                                    try
                                    {
                                        strErrorMessage = strErrorMessage + "\n\nUser:" + username;
                                        this.exchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                                        try
                                        {
                                            this.exchangeService.Credentials = new WebCredentials(username, password);
                                            this.exchangeService.AutodiscoverUrl(username, RedirectionUrlValidationCallback);
                                            Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                                            strErrorMessage = strErrorMessage + "\n\nExchange Online Version: " + this.exchangeService.ServerInfo.VersionString;
                                            try
                                            {
                                                EOAutodiscoverUrlTable eoDiscoverUrl = new EOAutodiscoverUrlTable();
                                                eoDiscoverUrl.addAutodiscoverUrl(username, this.exchangeService.Url.AbsoluteUri);
                                            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                                            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                                            {
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            strErrorMessage = strErrorMessage + "\n\nError getting Exchange Online connection.\n\nT06:" + ex.Message;
                                            bTestFailed = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                else
                                {
                                    // No service is created in this case, so the Inbox query below
                                    // runs against whatever this.exchangeService already holds,
                                    // and it ends with T09 when that field is null.
                                    strErrorMessage = strErrorMessage + "\n\nYou have choosen the option 'No Exchange available only AD preparation.' on the Exchange tab, so sending and receiving of emails is not possible.";
                                }
                            }
                            else
                            {
                                strErrorMessage = strErrorMessage + "\n\nUser:" + policy.EOUserId;
                                // On-premises access starts with the Exchange2007_SP1 schema and
                                // sets no explicit credentials on the service. The endpoint comes
                                // from the config or from getEWSURL. An empty URL makes the Uri
                                // constructor throw, which lands in the T08 handler together with
                                // the note on setting the URL manually.
                                this.exchangeService = new ExchangeService(ExchangeVersion.Exchange2007_SP1);
                                if (string.IsNullOrEmpty(strURL))
                                {
                                    strURL = getEWSURL();
                                }
                                strErrorMessage = strErrorMessage + "\n\nExchange WebService URL: " + strURL;
                                Uri ewsUrl = new Uri(strURL);
                                this.exchangeService.Url = ewsUrl;
                                Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                                strErrorMessage = strErrorMessage + "\n\nExchange On-Premise Version: " + this.exchangeService.ServerInfo.VersionString;
                                // ServerInfo.VersionString from the first bind is compared with
                                // the enum name "Exchange2007_SP1". Any other value rebuilds the
                                // service with the Exchange2010 schema and binds again, so the
                                // stored service then uses that schema.
                                if (this.exchangeService.ServerInfo.VersionString != ExchangeVersion.Exchange2007_SP1.ToString())
                                {
                                    this.exchangeService = new ExchangeService(ExchangeVersion.Exchange2010);
                                    this.exchangeService.Url = ewsUrl;
                                    folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                                    strErrorMessage = strErrorMessage + "\nExchange On-Premise Version: " + this.exchangeService.ServerInfo.VersionString;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            strErrorMessage = strErrorMessage + "\n\nError getting Exchange On-Premises connection.\n\nT08:" + ex.Message;
                            strErrorMessage = strErrorMessage + "\n\nNote:\nIn some Exchange configuration the AlteTia Autodiscover method may return the wrong URL.\nTo function properly, AlteTia needs the Exchange Webservice URL from the CAS server.\nIn this case, please close the message, select “AlteTia” in the left hand side menu, and then select the “Exchange”-tab. Using “Manual setting” and clicking the search button will retrieve the URL shown in the message box. \nAfter that, please alter the URL to match the example below: \nhttps://casserver.domain.local/EWS/Exchange.asmx\nand click save.";
                        }
                    }
                }
                try
                {
                    Application.DoEvents();
                    // The final success test for every branch is fetching at most one Inbox item.
                    // returnValue depends on this query alone.
                    FindItemsResults<Item> results = this.exchangeService.FindItems(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox, new ItemView(1));
                    Application.DoEvents();
                    foreach (Item result in results)
                    {
                        Application.DoEvents();
                        if (result is Microsoft.Exchange.WebServices.Data.EmailMessage)
                        {
                            string x = (result as Microsoft.Exchange.WebServices.Data.EmailMessage).Subject;
                        }
                    }
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    strErrorMessage = strErrorMessage + "\n\nError getting inbox.\n\nT09:" + ex.Message;
                    bTestFailed = true;
                }
                Application.DoEvents();
                // The success line is added only when neither a connection step nor the Inbox
                // query set bTestFailed; T08 and config-file errors do not set it.
                if (!bTestFailed)
                {
                    strErrorMessage = strErrorMessage + "\n\nConnecting via Exchange webservice successful.";
                }
            }
            catch (Exception ex)
            {
                strErrorMessage = strErrorMessage + "\n\nError getting Exchange connection.\n\nT10:" + ex.Message;
            }
            Application.DoEvents();
            return returnValue;
        }

        /// <summary>
        /// Sends a test mail through the connection just tested. For an import direction nothing is
        /// sent, and the result is true with a "not verified" note. Otherwise the fixed test
        /// subject and body go to the valid addresses in policy.MailTo, and a copy is saved in Sent
        /// Items. The message holds the EWS test output followed by the send result.
        /// </summary>
        public bool testViaEmail(object sender, EventArgs e, ref PolicyHandler policy, out String strErrorMessage)
        {
            bool returnValue = false;
            strErrorMessage = string.Empty;
            string strMessage = string.Empty;
            try
            {
                if (testEWSCredentials(sender, e, ref policy, out strErrorMessage))
                {
                    Microsoft.Exchange.WebServices.Data.EmailMessage msg = new Microsoft.Exchange.WebServices.Data.EmailMessage(exchangeService);
                    try
                    {
                        // Here policy.Direction is a string matched by its "import" prefix, while
                        // other methods compare getDirection() with DirectionType values.
                        if (policy.Direction.StartsWith("import"))
                        {
                            strMessage = "\n\nSend to: not verified";
                            returnValue = true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(this.strSubject))
                            {
                                msg.Subject = this.strSubject;
                            }
                            if (!string.IsNullOrEmpty(this.strBody))
                            {
                                msg.Body = this.strBody;
                            }
                            // splitRecipients silently drops entries that fail the e-mail pattern,
                            // so the success text lists only the addresses actually used.
                            List<string> recipientArray = splitRecipients(policy.MailTo);
                            string strSendTo = string.Empty;
                            foreach (String recipient in recipientArray)
                            {
                                msg.ToRecipients.Add(recipient);
                                if (string.IsNullOrEmpty(strSendTo))
                                {
                                    strSendTo = recipient;
                                }
                                else
                                {
                                    strSendTo = strSendTo + "; " + recipient;
                                }
                            }
                            msg.SendAndSaveCopy();
                            strMessage = "\n\nSending mail to " + strSendTo + " successful.";
                            returnValue = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        strErrorMessage = strErrorMessage + "\n\nError sending mail. \n\n" + ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                strErrorMessage = strErrorMessage + "\n\nError testing via email. \n\n" + ex.Message;
            }
            strErrorMessage = strErrorMessage + strMessage;
            return returnValue;
        }

        /// <summary>
        /// Same as testViaEmail, except that it sends for every direction and addresses
        /// policy.LogsTo.
        /// </summary>
        public bool testLogEmail(object sender, EventArgs e, ref PolicyHandler policy, out String strErrorMessage)
        {
            bool returnValue = false;
            strErrorMessage = string.Empty;
            string strMessage = string.Empty;
            try
            {
                if (testEWSCredentials(sender, e, ref policy, out strErrorMessage))
                {
                    Microsoft.Exchange.WebServices.Data.EmailMessage msg = new Microsoft.Exchange.WebServices.Data.EmailMessage(exchangeService);
                    try
                    {
                        if (!string.IsNullOrEmpty(this.strSubject))
                        {
                            msg.Subject = this.strSubject;
                        }
                        if (!string.IsNullOrEmpty(this.strBody))
                        {
                            msg.Body = this.strBody;
                        }
                        List<string> recipientArray = splitRecipients(policy.LogsTo);
                        string strSendTo = string.Empty;
                        foreach (String recipient in recipientArray)
                        {
                            msg.ToRecipients.Add(recipient);
                            if (string.IsNullOrEmpty(strSendTo))
                            {
                                strSendTo = recipient;
                            }
                            else
                            {
                                strSendTo = strSendTo + "; " + recipient;
                            }
                        }
                        msg.SendAndSaveCopy();
                        strMessage = "\n\nSending mail to " + strSendTo + " successful.";
                        returnValue = true;
                    }
                    catch (Exception ex)
                    {
                        strErrorMessage = strErrorMessage + "\n\nError sending mail. \n\n" + ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                strErrorMessage = strErrorMessage + "\n\nError testing status notification mail. \n\n" + ex.Message;
            }
            strErrorMessage = strErrorMessage + strMessage;
            return returnValue;
        }

        /// <summary>
        /// Passes straight through to PSFunctions on the caller's thread. Unlike the count, export
        /// and import methods, it neither uses a worker nor disposes the helper afterwards.
        /// searchName and searchProperties are forwarded unchanged.
        /// </summary>
        public List<EODisplayObject> getEODisplayObjectList(ref PolicyHandler policy, List<string> ObjectTypes, int resultSize, string searchName = "", List<string> searchProperties = null)
        {
            return this.PSFunctions.getEODisplayObjectsByIdentity(ref policy, ObjectTypes, resultSize, searchName, searchProperties);
        }

        /// <summary>
        /// Runs the recipient count on a worker thread, polling every 250 ms, and returns what the
        /// worker produced. The cancel flag is cleared first, so a cancel left over from an earlier
        /// run does not abort this count at once. If the worker is aborted before it assigns a
        /// result, the empty EORecipientCountResults created here is returned.
        /// </summary>
        public EORecipientCountResults countSynchronizeableEOObjects(PolicyHandler policy)
        {
            EORecipientCountResults result = new EORecipientCountResults();
            try
            {
                DataFileHandler.bCancel = false;
                Boolean bFinished = false;
                // The delegate writes the worker's return value into the local result; this thread
                // reads it only after IsAlive has turned false.
                Thread functionThread = new Thread(delegate() { result = this.threadedCountSynchronizeableEOObjects(ref policy); });
                DataFileHandler.listThread.Add(functionThread);
                functionThread.Start();
                while (!bFinished)
                {
                    Thread.Sleep(250);
                    Application.DoEvents();
                    if (!functionThread.IsAlive)
                    {
                        bFinished = true;
                        try
                        {
                            functionThread = null;
                            this.PSFunctions.Dispose();
                            this.PSFunctions = null;
                        }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                        catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                        {
                        }
                    }
                    else
                    {
                        // Cancel or finish aborts the worker on every poll until it stops. Unlike
                        // exportPolicyEO, this logs nothing and adds no error count.
                        if (DataFileHandler.bCancel)
                        {
                            functionThread.Abort();
                        }
                        else
                        {
                            if (DataFileHandler.bFinish)
                            {
                                functionThread.Abort();
                            }
                        }
                    }
                }
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
            return result;
        }

        /// <summary>
        /// Worker body for the count. It creates the helper through the field rather than the
        /// property, with the same effect as the lazy getter. It resets the shared progress fields
        /// and logs PowerShell failures; on failure it returns an empty results object.
        /// </summary>
        public EORecipientCountResults threadedCountSynchronizeableEOObjects(ref PolicyHandler policy)
        {
            EORecipientCountResults result = new EORecipientCountResults();
            try
            {
                if (this.psFunctions == null)
                {
                    this.psFunctions = new PSFunctions();
                }
                try
                {
                    DataFileHandler.strTransfer = string.Empty;
                    DataFileHandler.iAnalysedObjects = 0;
                }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                {
                }
                try
                {
                    result = this.psFunctions.countSynchronizeableEOObjects(ref policy);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 30064, "EOHelper->threadedCountSynchronizeableEOObjects", "Run PS-Function failed..", ex);
                    DataFileHandler.iErrors++;
                }
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
            return result;
        }
        #endregion

        #region Exchange On-Premise
        /// <summary>
        /// Certificate check that ServicePointManager uses for HTTPS connections. A server
        /// certificate is accepted only when SSL validation reported no error at all, so name
        /// mismatches, chain errors and a missing certificate are all rejected.
        /// </summary>
        private bool CertificateValidationCallBack(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // If the certificate is a valid, signed certificate, return true.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Autodiscover may redirect. The target must parse as an absolute URI with the https
        /// scheme, so relative strings, http redirects and unparsable text are refused.
        /// </summary>
        private static bool RedirectionUrlValidationCallback(string redirectionUrl)
        {
            // Only follow Autodiscover redirections to HTTPS endpoints.
            Uri redirectionUri;
            return Uri.TryCreate(redirectionUrl, UriKind.Absolute, out redirectionUri)
                && redirectionUri.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// Builds the EWS connection from the config file alone. Without the option "no Exchange,
        /// AD preparation only", it connects to on-premises Exchange using the manual URL or the
        /// one from Active Directory. With that option and Exchange Online mailing, it delegates to
        /// getExchangeService(username, password). With the option but no mailing, it returns null.
        /// Errors are logged and counted, and the value built so far is returned.
        /// </summary>
        public ExchangeService getExchangeService()
        {
            
            ExchangeService returnValue = null;
            // Sets the process-wide certificate callback before any on-premises request, as
            // testEWSCredentials also does.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);

            try
            {
                string strURL = string.Empty;
                bool bNoExchangeOnlyADPrep = false;
                bool bUsingEOforMailing = false;
                string username = string.Empty;
                string password = string.Empty;

                // If reading the config throws, any flag not yet set stays false, so the method
                // continues down the on-premises path with a URL taken from Active Directory.
                try
                {
                    ConfigHandler configHandler = new ConfigHandler();
                    if (configHandler.EWSAutodiscoverManual)
                    {
                        strURL = configHandler.EWSAutodiscoverURL;
                    }
                    if (configHandler.NoExchangeOnlyADPrep)
                    {
                        bNoExchangeOnlyADPrep = true;
                        if (configHandler.UsingEOforMailing)
                        {
                            bUsingEOforMailing = true;
                            username = configHandler.EOUserId;
                            password = configHandler.EOPassword;
                        }
                        else
                        {
                            bUsingEOforMailing = false;
                            username = string.Empty;
                            password = string.Empty;
                            Logger.Log(LogEintragTyp.Information, threadID, 30076, "EOHelper->getExchangeService", "Option: No Exchange available only AD preparation. No Exchange On-Premises connection possible.", null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 30037, "EOHelper->getExchangeService", "Error reading config file.", ex);
                    DataFileHandler.iErrors++;
                }
                if (!bNoExchangeOnlyADPrep)
                {
                    if (string.IsNullOrEmpty(strURL))
                    {
                        strURL = getEWSURL();
                    }
                    Logger.Log(LogEintragTyp.Information, threadID, 30038, "EOHelper->getExchangeService", "Exchange WebService URL: " + strURL, null);

                    // Same two-step version check as the on-premises branch of testEWSCredentials;
                    // here the server version is logged after each bind instead of being written
                    // to a message.
                    returnValue = new ExchangeService(ExchangeVersion.Exchange2007_SP1);
                    Uri ewsUrl = new Uri(strURL);
                    returnValue.Url = ewsUrl;
                    Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(returnValue, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                    Logger.Log(LogEintragTyp.Information, threadID, 30069, "EOHelper->getExchangeService", "Exchange On-Premises Version: " + returnValue.ServerInfo.VersionString, null);
                    if (returnValue.ServerInfo.VersionString != ExchangeVersion.Exchange2007_SP1.ToString())
                    {
                        returnValue = new ExchangeService(ExchangeVersion.Exchange2010);
                        returnValue.Url = ewsUrl;
                        folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(returnValue, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                        Logger.Log(LogEintragTyp.Information, threadID, 30071, "EOHelper->getExchangeService", "Exchange On-Premises Version: " + returnValue.ServerInfo.VersionString, null);
                    }
                }
                else
                {
                    // When the option is on but Exchange Online mailing is off, returnValue stays
                    // null, and callers get a null service.
                    if (bUsingEOforMailing)
                    {
                        returnValue = getExchangeService(username, password);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30039, "EOHelper->getExchangeService", "Error getting Exchange On-Premises connection.", ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }

        /// <summary>
        /// Builds an Exchange Online connection for the given account. A URL cached in
        /// EOAutodiscoverUrlTable is tried first by binding the root folder. If no URL is cached or
        /// that bind fails, autodiscover runs, the bind is repeated, and the discovered URL is
        /// cached for the next call. The service object is returned even when connecting failed;
        /// the error is logged and counted.
        /// </summary>
        private ExchangeService getExchangeService(string username, string password)
        {
            ExchangeService returnValue = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
            try
            {
                bool bConnect = false;
                returnValue.Credentials = new WebCredentials(username, password);

                EOAutodiscoverUrlTable eoDiscoverUrl = new EOAutodiscoverUrlTable();
                // A null or empty value skips straight to autodiscover.
                string eoUrl = eoDiscoverUrl.getAutodiscoverUrl(username);
                if (!string.IsNullOrEmpty(eoUrl))
                {
                    try
                    {
                        returnValue.Url = new Uri(eoUrl);
                        Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(returnValue, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                        bConnect = true;
                    }
                    catch (Exception)
                    {
                        bConnect = false;
                    }
                }
                // Autodiscover is the fallback, taken on first use of an account or when its
                // cached URL no longer binds.
                if (!bConnect)
                {
                    returnValue.AutodiscoverUrl(username, RedirectionUrlValidationCallback);
                    Microsoft.Exchange.WebServices.Data.Folder folderInbox = Microsoft.Exchange.WebServices.Data.Folder.Bind(returnValue, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Root);
                    // The cache is updated only after the bind on the discovered URL has
                    // succeeded.
                    eoDiscoverUrl.addAutodiscoverUrl(username, returnValue.Url.AbsoluteUri);
                }
                Logger.Log(LogEintragTyp.Information, threadID, 30070, "EOHelper->getExchangeService", "Exchange Online Version: " + returnValue.ServerInfo.VersionString, null);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30024, "EOHelper->getExchangeService", "Error getting Exchange Online connection.", ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }
        /// <summary>
        /// Reads the user name from the current service's WebCredentials, or returns an empty
        /// string when there is no service. checkEWSCredentials uses it to decide whether the
        /// existing connection already belongs to the requested user. A failed cast is logged and
        /// also yields an empty name.
        /// </summary>
        private String getEWSCredentials()
        {
            String username = string.Empty;
            try
            {
                if (this.exchangeService != null)
                {
                    WebCredentials credentials = (WebCredentials)this.exchangeService.Credentials;
                    NetworkCredential user = (NetworkCredential)credentials.Credentials;
                    username = user.UserName;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30025, "EOHelper->getEWSCredentials", "Error getting EWS username.", ex);
                DataFileHandler.iErrors++;
            }
            return username;
        }
        /// <summary>
        /// Finds the on-premises EWS endpoint in Active Directory. It searches the Exchange
        /// configuration container of the current domain for the Autodiscover service connection
        /// point, then turns its URL into the EWS URL. Any failure, including no matching entry,
        /// returns an empty string, which both callers pass on to the Uri constructor.
        /// </summary>
        public static String getEWSURL()
        {
            string URL = String.Empty;
            try
            {
                //Get the domain configuration
                string Dom = Domain.GetCurrentDomain().GetDirectoryEntry().Properties["DistinguishedName"].Value.ToString();
                // The search base joins the fixed Exchange services location in the configuration
                // partition with the domain's distinguished name; for DC=corp,DC=local it becomes
                // "CN=Microsoft Exchange, CN=Services,CN=Configuration,DC=corp,DC=local".
                string DomString = "CN=Microsoft Exchange, CN=Services,CN=Configuration," + Dom;

                DirectoryEntry ADEntry = new DirectoryEntry("LDAP://" + DomString);
                DirectorySearcher Searcher = new DirectorySearcher(ADEntry);

                //Get the AutoDiscover URI under this OU
                Searcher.PropertiesToLoad.Clear();
                Searcher.PropertiesToLoad.Add("serviceBindingInformation");
                // Matches service connection points whose service class is the Exchange
                // Autodiscover service. FindOne takes whichever match the directory returns first,
                // so with several matches the choice is not controlled here.
                Searcher.Filter = "(&(objectclass=serviceConnectionPoint)(objectclass=connectionPoint)(serviceClassName=ms-Exchange-AutoDiscover-Service))";
                WindowsIdentity CI = WindowsIdentity.GetCurrent();
                DirectoryEntry User = new DirectoryEntry("LDAP://<sid=" + CI.User.ToString() + ">");
                // Uses the first value of the first result. When nothing matches, FindOne returns
                // null, and the resulting exception yields an empty URL.
                String strAutodiscover = Searcher.FindOne().Properties["serviceBindingInformation"][0].ToString();
                // Only the path is swapped: a binding ending in "Autodiscover/Autodiscover.xml"
                // keeps its scheme and host and ends in "EWS/Exchange.asmx" instead. A binding
                // without that text is returned unchanged.
                URL = strAutodiscover.Replace("Autodiscover/Autodiscover.xml", "EWS/Exchange.asmx");
            }
            catch (Exception)
            {
                URL = string.Empty;
            }
            return URL;
        }
        /// <summary>
        /// Looks for a folder directly below the Inbox whose display name contains the given text,
        /// and returns the first of at most ten hits. A search for "AlteTiaArchiv" therefore also
        /// matches any folder whose name merely contains it. Returns null when nothing matches or
        /// the search fails.
        /// </summary>
        private Folder getFolderByDisplayName(string displayName)
        {
            Folder returnValue = null;
            try
            {
                FolderView fldView = new FolderView(10);
                fldView.PropertySet = new PropertySet(BasePropertySet.IdOnly);
                fldView.PropertySet.Add(FolderSchema.DisplayName);

                SearchFilter sfSearchFilter = new SearchFilter.ContainsSubstring(FolderSchema.DisplayName, displayName);
                FindFoldersResults findResults = this.exchangeService.FindFolders(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox, sfSearchFilter, fldView);

                if (findResults.TotalCount == 0)
                {
                    return returnValue;
                }
                returnValue = findResults.Folders[0];
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30026, "EOHelper->getFolderByDisplayName", "Error getting Outlook folder " + displayName, ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }

        /// <summary>
        /// Removes old data mails from Sent Items, where the sendMail methods leave a copy of each
        /// sent mail. Progress text goes to DataFileHandler.strTransfer, and its final value, with
        /// the found and deleted counts, is logged. All exceptions are discarded, so a failure here
        /// does not reach the caller.
        /// </summary>
        public void deleteSendMails(int daysOld)
        {
            try
            {
                Logger.Log(LogEintragTyp.Information, threadID, 30065, "EOHelper->deleteSendMails", "Looking for mail in Sent Items which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.", null);
                DataFileHandler.strTransfer = "Looking for mail in Sent Item folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.";
                Application.DoEvents();
                // WellKnownFolderName identifies Sent Items independently of the folder's display
                // name in the mailbox language.
                this.deleteOldMessages(daysOld, Microsoft.Exchange.WebServices.Data.Folder.Bind(exchangeService, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.SentItems));
                Logger.Log(LogEintragTyp.Information, threadID, 30066, "EOHelper->deleteSendMails", DataFileHandler.strTransfer, null);
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
        }
        /// <summary>
        /// Same cleanup for the AlteTiaArchiv folder below the Inbox. When the folder does not
        /// exist yet, it is created and nothing is deleted, since a new folder holds no mails.
        /// </summary>
        public void deleteAlteTiaArchivMails(int daysOld)
        {
            try
            {
                Logger.Log(LogEintragTyp.Information, threadID, 30067, "EOHelper->deleteAlteTiaArchivMails", "Looking for mail in AlteTiaArchiv folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.", null);
                DataFileHandler.strTransfer = "Looking for mail in AlteTiaArchiv folder which are older than " + DataFileHandler.iDeleteArchiveMailsAfterXDays + " days.";
                Application.DoEvents();
                string Archiv = "AlteTiaArchiv";
                Folder archivFolder = this.getFolderByDisplayName(Archiv);
                if (archivFolder == null)
                {
                    archivFolder = new Folder(exchangeService);
                    archivFolder.DisplayName = Archiv;
                    archivFolder.Save(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox);
                }
                else
                {
                    this.deleteOldMessages(daysOld, archivFolder);
                }
                Logger.Log(LogEintragTyp.Information, threadID, 30068, "EOHelper->deleteAlteTiaArchivMails", DataFileHandler.strTransfer, null);
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
        }
        /// <summary>
        /// Deletes, page by page, the mails in the folder whose body contains "AlteTia data file"
        /// and whose age passes the daysOld test below. The whole pass is skipped when
        /// DataFileHandler.iDeleteArchiveMailsAfterXDays is zero or less, whatever daysOld is.
        /// DataFileHandler.iStatus is set to transfer during the pass and restored afterwards, also
        /// after an error.
        /// </summary>
        private void deleteOldMessages( int daysOld, Folder folder)
        {
            PolicyStatus status = DataFileHandler.iStatus;
            try
            {
                // This global setting, not the daysOld argument, switches the cleanup on; daysOld
                // only sets the age limit.
                if (DataFileHandler.iDeleteArchiveMailsAfterXDays > 0)
                {
                    DataFileHandler.iStatus = PolicyStatus.transfer;
                    string strDataFileHandlerTransfer = DataFileHandler.strTransfer;
                    Int32 iFound = 0;
                    Int32 iDeleted = 0;
                    Int32 iOffSet = 0;
                    // Pages of 50 item ids are fetched first; their subject, body and receive time
                    // are then loaded in one batch call per page.
                    Int32 iPageSize = 50;
                    FindItemsResults<Item> results;
                    do
                    {
                        ItemView iview = new ItemView(iPageSize, iOffSet, OffsetBasePoint.Beginning);
                        iview.Traversal = ItemTraversal.Shallow;
                        iview.PropertySet = new PropertySet(BasePropertySet.IdOnly);
                        results = this.exchangeService.FindItems(folder.Id, iview);
                        PropertySet itempropertyset = new PropertySet(BasePropertySet.FirstClassProperties);
                        itempropertyset.Add(ItemSchema.Subject);
                        itempropertyset.Add(ItemSchema.Body);
                        itempropertyset.Add(EmailMessageSchema.DateTimeReceived);
                        // LoadPropertiesForItems fills every item of the page in one request
                        // instead of one Bind per item.
                        this.exchangeService.LoadPropertiesForItems(results, itempropertyset);
                        Int32 iDeletedBefore = iDeleted;
                        foreach (Item item in results)
                        {
                            if (item is Microsoft.Exchange.WebServices.Data.EmailMessage)
                            {
                                iFound++;
                                Microsoft.Exchange.WebServices.Data.EmailMessage mail = item as Microsoft.Exchange.WebServices.Data.EmailMessage;
                                string strItemId = item.Id.ToString();
                                string strSubject = item.Subject;
                                string strBody = item.Body.ToString();
                                DateTime receiveTime = item.DateTimeReceived;
                                // Only data mails are candidates; any other mail is counted as
                                // found but kept.
                                if (!string.IsNullOrEmpty(strBody) && strBody.Contains("AlteTia data file"))
                                {
                                    DateTime now = DateTime.Now;
                                    DateTime logTime = item.DateTimeReceived;
                                    // Age test: now minus (received + daysOld) must be at least
                                    // one whole day. With daysOld 30, a mail received 32 days ago
                                    // gives 2 days and is deleted; one received 30.5 days ago
                                    // gives 0.5 days, Days is 0, and it is kept.
                                    TimeSpan ts = now - logTime.AddDays(daysOld);
                                    if (ts.Days > 0)
                                    {
                                        // HardDelete removes the item without moving it to Deleted
                                        // Items.
                                        item.Delete(DeleteMode.HardDelete);
                                        iDeleted++;
                                    }
                                }
                                DataFileHandler.strTransfer = strDataFileHandlerTransfer + " Found " + iFound + " Mails. Deleted " + iDeleted.ToString() + " mails.";
                                Application.DoEvents();
                            }
                            // Cancel or a reached limit stops the current page at once, and the
                            // do-while condition then ends the pass.
                            if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                            {
                                break;
                            }
                        }
                        if (results.NextPageOffset.HasValue)
                        {
                            iview.Offset += results.NextPageOffset.Value;
                            // Hard-deleted items no longer take up positions in the folder, so the
                            // next page starts earlier by the number deleted on this page. With 50
                            // items read from offset 0 and 3 deleted, NextPageOffset is 50 and the
                            // next request starts at 47, so no remaining mail is skipped.
                            iOffSet = results.NextPageOffset.Value - (iDeleted - iDeletedBefore);
                        }
                    } while ((!DataFileHandler.bCancel) && (!DataFileHandler.bLimitReached) && (results.MoreAvailable == true));
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Warning, threadID, 30027, "EOHelper->deleteOldMessages", "Cannot delete old messages.", ex);
            }
            // Restores the status that was active before, also after the catch above has run.
            DataFileHandler.iStatus = status;
        }
        /// <summary>
        /// Moves a processed mail into AlteTiaArchiv under the Inbox, creating the folder if
        /// needed. Failures are swallowed without logging, so the mail then stays in the Inbox and
        /// readInbox returns it again.
        /// </summary>
        public void moveMailToAltetiaArchiveFolder(string mailitemid)
        {
            try
            {
                string Archiv = "AlteTiaArchiv";
                Folder archive = this.getFolderByDisplayName(Archiv);
                if (archive == null)
                {
                    archive = new Folder(exchangeService);
                    archive.DisplayName = Archiv;
                    archive.Save(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox);
                }
                // The mail is bound by its EWS item id with a minimal property set; Move needs
                // only the item and the target folder id.
                Microsoft.Exchange.WebServices.Data.EmailMessage msg = Microsoft.Exchange.WebServices.Data.EmailMessage.Bind(exchangeService, new ItemId(mailitemid), new PropertySet(BasePropertySet.IdOnly, new PropertyDefinitionBase[] { EmailMessageSchema.Attachments }));
                msg.Move(archive.Id);
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
        }

        /// <summary>
        /// Sends a mail without attachment over the current connection. Construction errors are
        /// logged here; send errors are logged in the private overload.
        /// </summary>
        public void sendMail(string recipients, string subject, string body)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage msg = new Microsoft.Exchange.WebServices.Data.EmailMessage(exchangeService);
                this.sendMail(msg, recipients, subject, body);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30028, "EOHelper->sendMail", "Error sending mail without attachment.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Attaches the file at fileNamePath before sending. If attaching throws, the catch here
        /// logs it and no mail is sent.
        /// </summary>
        public void sendMail(string recipients, string subject, string body, string fileNamePath)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage msg = new Microsoft.Exchange.WebServices.Data.EmailMessage(exchangeService);
                msg.Attachments.AddFileAttachment(fileNamePath);
                this.sendMail(msg, recipients, subject, body);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30029, "EOHelper->sendMail", "Error sending mail with attachment as file.", ex);
                DataFileHandler.iErrors++;
            }
        }
        /// <summary>
        /// Attaches the byte array under attachmentName before sending; errors before the send are
        /// logged here.
        /// </summary>
        public void sendMail(string recipients, string subject, string body, string attachmentName,byte[] data)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage msg = new Microsoft.Exchange.WebServices.Data.EmailMessage(exchangeService);
                msg.Attachments.AddFileAttachment(attachmentName, data);
                this.sendMail(msg, recipients, subject, body);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30030, "EOHelper->sendMail", "Error sending mail with attachment as byte array.", ex);
                DataFileHandler.iErrors++;
            }
        }
        /// <summary>
        /// Attaches the stream content under attachmentName before sending; errors before the send
        /// are logged here.
        /// </summary>
        public void sendMail(string recipients, string subject, string body, string attachmentName, Stream data)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage msg = new Microsoft.Exchange.WebServices.Data.EmailMessage(exchangeService);
                msg.Attachments.AddFileAttachment(attachmentName, data);
                this.sendMail(msg, recipients, subject, body);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30031, "EOHelper->sendMail", "Error sending mail with attachment as stream.", ex);
                DataFileHandler.iErrors++;
            }
        }
        /// <summary>
        /// Common send path: it sets subject and body only when they are non-empty, adds each valid
        /// recipient, then sends. Errors are logged and counted here, so the public overloads only
        /// see failures that happen before this point.
        /// </summary>
        private void sendMail(Microsoft.Exchange.WebServices.Data.EmailMessage msg, string recipients, string subject, string body)
        {
            try
            {
                if (!string.IsNullOrEmpty(subject))
                {
                    msg.Subject = subject;
                }
                if (!string.IsNullOrEmpty(body))
                {
                    msg.Body = body;
                }
                // Recipients arrive as one ';'-separated string; invalid entries are filtered out
                // before being added.
                List<string> recipientArray = splitRecipients(recipients);
                string strSendTo = string.Empty;
                foreach(String recipient in recipientArray)
                {
                    msg.ToRecipients.Add(recipient);
                    if (string.IsNullOrEmpty(strSendTo))
                    {
                        strSendTo = recipient;
                    }
                    else
                    {
                        strSendTo = strSendTo + "; " + recipient;
                    }
                }
                // SendAndSaveCopy also stores the mail in Sent Items, which deleteSendMails later
                // prunes if the mail is a data mail.
                msg.SendAndSaveCopy();
                Logger.Log(LogEintragTyp.Information, threadID, 30032, "EOHelper->sendMail", "Sending mail to " + strSendTo + " successful.", null);
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30033, "EOHelper->sendMail", "Error sending mail.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Splits a ';'-separated list, trims each part, and keeps only parts matching
        /// EmailAddressValidation.filterRegExEMailAddress, in their original order and with
        /// duplicates kept. Empty segments, such as those from ";;" or a trailing ';', are dropped
        /// by the split. Whitespace-only parts are trimmed to empty and then tested against the
        /// pattern. A null input throws inside the try and yields an empty list.
        /// </summary>
        private List<string> splitRecipients(string recipients)
        {
            List<string> returnValue = new List<string>();
            try
            {
                string[] recipientArray = recipients.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < recipientArray.Length; i++)
                {
                    try
                    {
                        string strRecipient = recipientArray[i].Trim();
                        if (System.Text.RegularExpressions.Regex.IsMatch(strRecipient, EmailAddressValidation.filterRegExEMailAddress))
                        {
                            returnValue.Add(strRecipient);
                        }
                    }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                    catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                    {
                    }
                }
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
            return returnValue;
        }
        /// <summary>
        /// Returns the data mails in the Inbox, reading it in pages of 50. A mail is returned when
        /// its body contains "AlteTia data file" and, if subjectList has entries, its subject
        /// starts with subjectList[0]; later entries in subjectList are not consulted. The
        /// connection is refreshed first through checkEWSCredentials with the stored policy.
        /// Reading stops early when the cancel or limit flag is set, and the mails collected so far
        /// are kept.
        /// </summary>
        public List<MailProperties> readInbox(List<string> subjectList)
        {
            int iOffSet = 0;
            int iPageSize = 50;
            List<MailProperties> returnValue = new List<MailProperties>();
            try
            {
                Logger.Log(LogEintragTyp.ProcessData, threadID, 30040, "EOHelper->readInbox", "Try reading inbox.", null);
                FindItemsResults<Item> results;
                ItemView iview = new ItemView(iPageSize, iOffSet);
                iview.Traversal = ItemTraversal.Shallow;
                iview.PropertySet = new PropertySet(BasePropertySet.IdOnly);

                // Rechecks or rebuilds the connection for the policy stored by an earlier
                // checkEWSCredentials call. Its result is not tested, so a failed check surfaces
                // as an exception from the next EWS call and is logged as "Error reading inbox".
                checkEWSCredentials(this.policy);
                string serverVersion = this.exchangeService.ServerInfo.VersionString;

                results = this.exchangeService.FindItems(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox, iview);
                // TotalCount covers the whole Inbox, not just this page, so zero means the Inbox
                // is empty and nothing is loaded.
                if (results.TotalCount == 0)
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 30052, "EOHelper->readInbox", "No email found in the inbox.", null);
                }
                else
                {
                    try
                    {
                        PropertySet itempropertyset = new PropertySet(BasePropertySet.FirstClassProperties);
                        itempropertyset.Add(ItemSchema.Subject);
                        itempropertyset.Add(ItemSchema.Body);
                        itempropertyset.Add(EmailMessageSchema.DateTimeReceived);
                        this.exchangeService.LoadPropertiesForItems(results, itempropertyset);

                        Boolean moreAvailable = true;
                        do
                        {
                            // MoreAvailable is read before the page is processed, because results
                            // is replaced at the end of the loop body and the loop condition needs
                            // the value for the page just handled.
                            moreAvailable = results.MoreAvailable;
                            foreach (Item item in results)
                            {
                                if (item is Microsoft.Exchange.WebServices.Data.EmailMessage)
                                {
                                    Microsoft.Exchange.WebServices.Data.EmailMessage mail = item as Microsoft.Exchange.WebServices.Data.EmailMessage;
                                    string strItemId = item.Id.ToString();
                                    string strSubject = item.Subject;
                                    string strBody = item.Body.ToString();
                                    DateTime receiveTime = item.DateTimeReceived;

                                    if (!string.IsNullOrEmpty(strBody) && strBody.Contains("AlteTia data file"))
                                    {
                                        if ((subjectList != null) && (subjectList.Count > 0))
                                        {
                                            if (!string.IsNullOrEmpty(strSubject))
                                            {
                                                // Case-sensitive prefix match: with subjectList[0]
                                                // "AlteTia", a subject "AlteTia export 5" is taken,
                                                // while "Re: AlteTia export 5" is not.
                                                if (strSubject.StartsWith(subjectList[0]))
                                                {
                                                    returnValue.Add(new MailProperties(strItemId, strSubject, strBody, receiveTime));
                                                    Logger.Log(LogEintragTyp.ProcessData, threadID, 30074, "EOHelper->readInbox", "Analyse email (" + strItemId + "): " + strSubject, null);
                                                }
                                            }
                                            else
                                            {
                                                Logger.Log(LogEintragTyp.ProcessData, threadID, 30075, "EOHelper->readInbox", "Email (" + strItemId + ") has no subject.", null);
                                            }
                                        }
                                        else
                                        {
                                            returnValue.Add(new MailProperties(strItemId, strSubject, strBody, receiveTime));
                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 30043, "EOHelper->readInbox", "Analyse email (" + strItemId + "): " + strSubject, null);
                                        }
                                    }
                                }
                                if((DataFileHandler.bCancel)||(DataFileHandler.bLimitReached))
                                {
                                    break;
                                }
                            }
                            if (moreAvailable)
                            {
                                // No items are removed while paging here, so unlike
                                // deleteOldMessages, NextPageOffset can be used unchanged.
                                iview.Offset = (int)results.NextPageOffset;
                                results = this.exchangeService.FindItems(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox, iview);
                                this.exchangeService.LoadPropertiesForItems(results, itempropertyset);
                            }
                        } while ((!DataFileHandler.bCancel)&&(!DataFileHandler.bLimitReached)&&((moreAvailable != false)));
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 30053, "EOHelper->readInbox", "Error reading results.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30044, "EOHelper->readInbox", "Error reading inbox.", ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }

        /// <summary>
        /// Saves one named attachment of the given mail to filename and returns filename, or an
        /// empty string on error. The file is written only when exactly one attachment matched;
        /// zero or several matches are logged and nothing is written. The return value depends only
        /// on whether the file exists afterwards, so a file already present at that path is
        /// reported too.
        /// </summary>
        public String saveAttachment(string filename, string attachmentName, string ItemId)
        {
            string returnValue = string.Empty;
            try
            {
                Logger.Log(LogEintragTyp.ProcessData, threadID, 30045, "EOHelper->saveAttachment", "Try saving attachment.", null);
                List<FileAttachment> attachments = getAttachments(new List<string> { attachmentName }, ItemId);
                // getAttachments also accepts any attachment whose name contains "Data file.zip".
                // A mail holding both an attachment with the requested name and a separate
                // data-file zip therefore gives two matches, and nothing is saved.
                if (attachments.Count == 1)
                {
                    FileAttachment attachment = attachments[0];
                    // A matching attachment that is not a file attachment comes back as null from
                    // the cast in getAttachments, so it is skipped here.
                    if (attachment != null)
                    {
                        // FileMode.Create overwrites an existing file at that path.
                        FileStream fStream = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                        attachment.Load(fStream);
                        fStream.Close();
                        Logger.Log(LogEintragTyp.ProcessData, threadID, 30046, "EOHelper->saveAttachment", "Attachment " + attachmentName + " saved as " + filename + ".", null);
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.ProcessData, threadID, 30047, "EOHelper->saveAttachment", "No attachment or more than one attachment found.", null);
                }
                // A file that already existed at filename, for example from an earlier run, also
                // counts as success here.
                if (File.Exists(filename))
                {
                    returnValue = filename;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30048, "EOHelper->saveAttachment", "Error saving attachment " + attachmentName + ".", ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }

        /// <summary>
        /// Binds the mail with its attachment collection and returns the attachments whose name
        /// contains one of the requested names or "Data file.zip". Each attachment is tested once
        /// per requested name, so with several names it can be added more than once. Non-file
        /// attachments are added as null. An empty list is returned on any error.
        /// </summary>
        private List<FileAttachment> getAttachments(List<string> attachmentNameList, string ItemId)
        {
            List<FileAttachment> returnValue = new List<FileAttachment>();
            try
            {
                Logger.Log(LogEintragTyp.ProcessData, threadID, 30049, "EOHelper->getAttachments", "Try getting attachment of email (" + ItemId + ").", null);
                Microsoft.Exchange.WebServices.Data.EmailMessage message = Microsoft.Exchange.WebServices.Data.EmailMessage.Bind(this.exchangeService, new ItemId(ItemId), new PropertySet(BasePropertySet.IdOnly, new PropertyDefinitionBase[] { ItemSchema.Attachments, ItemSchema.HasAttachments, ItemSchema.Body, ItemSchema.Subject }));
                string strItemId = message.Id.ToString();
                string strSubject = message.Subject;
                if (message.HasAttachments)
                {
                    Logger.Log(LogEintragTyp.ProcessData, threadID, 30050, "EOHelper->getAttachments", "Analyse attachments of email (" + strItemId + "): " + strSubject, null);
                    foreach (Attachment attach in message.Attachments)
                    {
                        Logger.Log(LogEintragTyp.ProcessData, threadID, 30054, "EOHelper->getAttachments", "Attachment name: " + attach.Name, null);
                        foreach(string attachmentName in attachmentNameList)
                        {
                            // string.Contains compares ordinally and case-sensitively, so "data
                            // file.zip" would not match the fixed "Data file.zip".
                            if ((attach.Name.Contains(attachmentName))|| (attach.Name.Contains("Data file.zip")))
                            {
                                returnValue.Add(attach as FileAttachment);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 30051, "EOHelper->getAttachments", "Error getting attachment.", ex);
                DataFileHandler.iErrors++;
            }
            return returnValue;
        }
        #endregion
    }
}
