/*
 * Drives an Exchange Online export and import through a remote PowerShell session held by a
 * PSSessionManager that is created on first use. Export parses the policy's selection, looks up
 * chosen objects by identity or pages through whole recipient types, expands managers and group
 * members recursively, and writes each resulting EOObject to XML. Import reads the objects already
 * synchronized for the source domains and matches them by mail against an AD runtime hash. It then
 * deletes, creates and modifies objects before applying managers and group memberships. All steps
 * share static DataFileHandler state: cancel and limit flags, progress counters, the error counter
 * and the EOHash of handled objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Security;
using System.DirectoryServices.ActiveDirectory;


namespace AlteTiaLibrary
{
    /// <summary>
    /// Class to connect to Office 365 by using powershell and perform some functions also in Exchange Online
    /// </summary>
    public class PSFunctions : IDisposable
    {
        /// <summary>
        /// Passed as the thread id argument to every Logger.Log call in this class.
        /// </summary>
        private long threadID;
        /// <summary>
        /// Created by initSessionManager the first time a method needs PowerShell and released with
        /// this object. Every remote script in this class, export or import, runs through this one
        /// instance, so helper functions defined earlier in its session are visible to later
        /// scripts.
        /// </summary>
        private PSSessionManager psSessionManager;

        /// <summary>
        /// Set once Dispose(bool) has run, so repeated Dispose calls try to release the session
        /// manager only once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public PSFunctions()
        {

        }

        /// <summary>
        /// to implement IDisposable
        /// </summary>
        public void Dispose()
        {
            // The log entry is written on every Dispose call, before the disposed check, so a
            // second Dispose still logs but releases nothing.
            Logger.Log(LogEintragTyp.Information, threadID, 31002, "PSFunctions->Dispose", "PSFunction disposed", null);
            Dispose(true);
            // Finalization is suppressed because the session manager has already been released on
            // this path.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Method to dispose managed objects if obj isn't disposed
        /// </summary>
        /// <param name="disposing">true|indentify the disposable objects</param>
        protected virtual void Dispose(bool disposing)
        {
            // Runs the release at most once per instance; the flag is set after the attempt
            // whether the release succeeded or threw.
            if (!this.disposed)
            {
                try
                {
                    // If no session manager was ever created, the null reference throws here and
                    // is swallowed like any other release error, so disposal never raises an
                    // exception to the caller.
                    this.psSessionManager.Dispose();
                }
                catch (Exception e)
                {

                }
                this.disposed = true;
            }
        }


        /// <summary>
        /// Method to implement destructor for this class
        /// </summary>
        ~PSFunctions()
        {
            // Reached only when Dispose() was never called, since Dispose() suppresses
            // finalization.
            Dispose(false);
        }

        #region Start Connection
        /// <summary>
        /// Function to test credentials for connection to Exchange Online
        /// </summary>
        /// <param name="policy">policy with the connection settings</param>
        /// <param name="message">out:returncode for testresult or traceback</param>
        /// <returns>true|test pass; false|test failed</returns>
        public bool testPSCredentials(ref PolicyHandler policy, out string message)
        {
            // Stays false unless the session manager's own credential test returns true; a null
            // policy or any exception leaves it false.
            bool retVal = false;

            // The manager call below assigns message outright, so only the null-policy and
            // exception paths append to this empty start.
            message = "";
            // test if policy is available
            try
            {
                // Without a policy there are no connection settings, so no session is created or
                // touched and the caller gets false with an explanatory message.
                if (policy == null)
                {
                    message += "Error: no policy loaded! " + "\n" + "\n";
                }
                else
                {
                    // check if session manager is active 
                    // if so go on or 
                    if (this.psSessionManager != null)
                    {
                        // An existing manager is kept, but its remote session is closed first
                        // through reInitializeSessionManager; the manager object itself is not
                        // replaced.
                        this.reInitializeSessionManager();
                    }
                    else
                    {
                        // First use: create the manager. If construction throws,
                        // initSessionManager logs it and leaves the field null, so the call below
                        // throws and lands in the catch as a validation error.
                        this.initSessionManager();
                        // Pumps the pending Windows Forms messages so the UI stays responsive
                        // between the setup and the remote call.
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // The manager decides the result and writes the whole message text for the
                    // normal path.
                    retVal = psSessionManager.testPSCredentials(ref policy, out message);
                }
            }
            catch (Exception e)
            {
                // The exception text is appended after any earlier text with a blank line as
                // separator, and the shared DataFileHandler error counter is raised.
                message += "Error during credentialvalidation. " + e.Message + "\n" + "\n";
                Logger.Log(LogEintragTyp.Error, threadID, 31003, "PSFunctions->testPSCredentials", "Error during credentialvalidation.", e);

                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Function to check current PowerShell execution policy.
        /// </summary>
        /// <param name="message">out:returncode for testresult or traceback</param>
        /// <returns>true|test pass; false|test failed</returns>
        public bool checkExecutionPolicy(out string message)
        {
            bool retVal = false;

            // The message starts empty; the manager overwrites it on the normal path and the catch
            // below appends to it on failure.
            message = "";
            try
            {
                
                // Same lazy creation as in the other connection checks: the manager is built on
                // first use only. This wrapper adds nothing but null handling, logging and error
                // counting around the manager's own check.
                if (this.psSessionManager == null)
                {
                    this.initSessionManager();
                    System.Windows.Forms.Application.DoEvents();
                }

                // On an exception false is returned and the error text is appended; the log entry
                // and the error counter record the failure as well.
                retVal = psSessionManager.checkExecutionPolicy(out message);
            }
            catch (Exception e)
            {
                message += "Error during credentialvalidation. " + e.Message + "\n" + "\n";
                Logger.Log(LogEintragTyp.Error, threadID, 31004, "PSFunctions->checkExecutionPolicy", "Error during credentialvalidation.", e);

                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Function to set PowerShell execution policy.
        /// </summary>
        /// <param name="message">out:returncode for testresult or traceback</param>
        /// <returns>true|test pass; false|test failed</returns>
        public bool setExecutionPolicy(out string message)
        {
            bool retVal = false;

            message = "";
            try
            {

                // Creates the manager on first use; setting the policy itself is left entirely to
                // the manager.
                if (this.psSessionManager == null)
                {
                    this.initSessionManager();
                    System.Windows.Forms.Application.DoEvents();
                }

                // The return value and the message come from the manager; failures are turned into
                // false plus an appended error text.
                retVal = psSessionManager.setExecutionPolicy(out message);
            }
            catch (Exception e)
            {
                message += "Error during credentialvalidation. " + e.Message + "\n" + "\n";
                Logger.Log(LogEintragTyp.Error, threadID, 31005, "PSFunctions->setExecutionPolicy", "Error during credentialvalidation.", e);

                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Function to check current local WinRM authentication settings. (Basic Authentication needed on port 5985)
        /// </summary>
        /// <param name="message">out:returncode for testresult or traceback</param>
        /// <returns>true|test pass; false|test failed</returns>
        public bool checkWinRMAuthSettings(out string message, out bool stopServiceAfterCheck, out bool startServiceFailure)
        {
            bool retVal = false;
            // Out parameters must be assigned on every path; clearing both first means the caller
            // sees false for them when the manager is not reached or throws before assigning.
            stopServiceAfterCheck = false;
            startServiceFailure = false;

            message = "";
            try
            {

                // Lazy creation of the manager, as in the other checks of this region.
                if (this.psSessionManager == null)
                {
                    this.initSessionManager();
                    System.Windows.Forms.Application.DoEvents();
                }

                // Both service flags come straight from the manager; this wrapper only passes them
                // through to the caller.
                retVal = psSessionManager.checkWinRMAuthSettings(out message, out stopServiceAfterCheck, out startServiceFailure);
            }
            catch (Exception e)
            {
                message += "Error during credentialvalidation. " + e.Message + "\n" + "\n";
                Logger.Log(LogEintragTyp.Error, threadID, 31218, "PSFunctions->checkWinRMAuthSettings", "Error during credentialvalidation.", e);

                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Function to set current local WinRM authentication settings. (Basic Authentication needed on port 5985)
        /// </summary>
        /// <param name="message">out:returncode for testresult or traceback</param>
        /// <returns>true|test pass; false|test failed</returns>
        public bool setWinRMAuthSettings(out string message, out bool stopServiceAfterCheck, out bool startServiceFailure)
        {
            bool retVal = false;
            // Both flags start false so they hold defined values when the manager call fails.
            stopServiceAfterCheck = false;
            startServiceFailure = false;

            message = "";
            try
            {

                // The manager is created on first use; if creation failed the call below throws
                // and is caught as an error.
                if (this.psSessionManager == null)
                {
                    this.initSessionManager();
                    System.Windows.Forms.Application.DoEvents();
                }

                // Result, message and both service flags are taken over from the manager
                // unchanged.
                retVal = psSessionManager.setWinRMAuthSettings(out message, out stopServiceAfterCheck, out startServiceFailure);
            }
            catch (Exception e)
            {
                message += "Error during credentialvalidation. " + e.Message + "\n" + "\n";
                Logger.Log(LogEintragTyp.Error, threadID, 31219, "PSFunctions->setWinRMAuthSettings", "Error during credentialvalidation.", e);

                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Method to initialize the psSessionManager
        /// </summary>
        private void initSessionManager()
        {
            // A constructor failure is logged and counted but not rethrown, so callers see a field
            // that is still null rather than an exception; their next use of the field then fails
            // inside their own try blocks.
            try
            {
                this.psSessionManager = new PSSessionManager();
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31006, "PSFunctions->initSessionManager", "Error initializing EO-sessionmanager.", e);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Method to re-initialize the psSesionManager if there could not be closed an opened Session correctly
        /// </summary>
        private void reInitializeSessionManager()
        {
            try
            {
                // Only the remote session is closed; the manager instance is kept. A failure is
                // logged and counted, and the caller continues with the same manager.
                this.psSessionManager.closeRemotePSSession();
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31006, "PSFunctions->initSessionManager", "Error initializing EO-sessionmanager.", e);
                DataFileHandler.iErrors++;
            }
        }
        #endregion


        #region export
        /// <summary>
        /// Function to export objects from Exchange Online.
        /// </summary>
        /// <param name="policy">policy for export</param>
        public void exportPolicyEO(ref PolicyHandler policy)
        {
            // Holds the parsed selection after FromString below; this first empty instance only
            // serves to call FromString.
            EOObjectSettings eoSettings = new EOObjectSettings();
            EOObject eoObject;
            List<EOObject> returnObject;
            List<EOObject> analysedObjects;
            // One list per supported recipient type. Objects of any other type in the selection
            // match no case below and are dropped.
            List<EODisplayObject> eoUserList = new List<EODisplayObject>();
            List<EODisplayObject> eoContactList = new List<EODisplayObject>();
            List<EODisplayObject> eoGroupList = new List<EODisplayObject>();
            List<EODisplayObject> eoDynamicGroupList = new List<EODisplayObject>();

            // The policy's serialized selection provides both the explicitly chosen objects, which
            // fill the four lists, and the selected recipient types, which decide which whole-type
            // exports run.
            eoSettings = eoSettings.FromString(policy.EOSelectedObjects);

            // sort the specific objects by recipienttype to the different propertys and delete duplicates

            foreach (EODisplayObject actualObject in eoSettings.SpecificEOObjects)
            {
                // Sorting stops once the cancel or limit flag is set. The same check guards every
                // later phase, so a cancel here skips all of them and leads to the final log
                // entry.
                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // Duplicates are found by the trimmed distinguished name; two selections of
                    // the same mailbox, one with trailing spaces, keep only the first, together
                    // with its GroupOption.
                    string distinguishedName = actualObject.DistinguishedName.Trim();

                    // The match is an exact, case-sensitive comparison of the recipient type name.
                    switch (actualObject.RecipientType.Type)
                    {
                        case ("UserMailbox"):
                            if (!eoUserList.Exists((EODisplayObject listObject) => { return listObject.DistinguishedName.Trim() == distinguishedName; }))
                            {
                                eoUserList.Add(actualObject);
                            }
                            break;
                        case ("MailContact"):
                            if (!eoContactList.Exists((EODisplayObject listObject) => { return listObject.DistinguishedName.Trim() == distinguishedName; }))
                            {
                                eoContactList.Add(actualObject);
                            }
                            break;
                        case ("MailUniversalDistributionGroup"):
                            if (!eoGroupList.Exists((EODisplayObject listObject) => { return listObject.DistinguishedName.Trim() == distinguishedName; }))
                            {
                                eoGroupList.Add(actualObject);
                            }
                            break;
                        case ("DynamicDistributionGroup"):
                            if (!eoDynamicGroupList.Exists((EODisplayObject listObject) => { return listObject.DistinguishedName.Trim() == distinguishedName; }))
                            {
                                eoDynamicGroupList.Add(actualObject);
                            }
                            break;

                    }
                }
                else
                {
                    // Leaving the loop here leaves the lists partly filled; the check below then
                    // skips all export phases.
                    Logger.Log(LogEintragTyp.Information, threadID, 31007, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    break;
                }
            }


            // look for objects by distinguishedname and export it to xml and create until all are worked
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                // Collects the expanded results of one specific-object phase; it is written and
                // cleared at the end of each phase so the next phase starts empty.
                returnObject = new List<EOObject>();

                try
                {
                    // The helper functions are defined in the remote session once per export,
                    // before any lookup. A failure here is logged but not counted, and the export
                    // continues.
                    this.definePSExportScriptFunctions(ref policy);
                }
                catch(Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31119, "PSFunctions->exportPolicyEO", "Failed to define script functions.", e);
                }
            

                try
                {

                    // First phase: the explicitly selected mailboxes.
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        foreach (EODisplayObject actualObject in eoUserList)
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                // Each selected object is looked up again by its distinguished
                                // name to get all properties. The lookup also records it in
                                // EOHash, which the recipient-type export checks before adding an
                                // object.
                                eoObject = this.getEOObjectByDN(ref policy, actualObject.DistinguishedName.Trim());
                                if (eoObject == null)
                                {
                                    // A selected object that no longer resolves is still counted
                                    // as analysed, because analyseEOObjectExport, which normally
                                    // raises the counter, is skipped for it.
                                    ++DataFileHandler.iAnalysedObjects;
                                    continue;
                                }
                                // The selection's group option travels with the object, so
                                // analyseEOObjectExport can decide whether to expand members and
                                // whether to keep the group itself.
                                eoObject.GroupOption = actualObject.GroupOption;
                                // The result may hold more than the object itself: managers and
                                // group members come first. It may also be empty, for example for
                                // an object flagged with isNoAlteTia.
                                analysedObjects = this.analyseEOObjectExport(ref policy, eoObject);
                                foreach (EOObject actualObjectReturn in analysedObjects)
                                {
                                    // A cancel during collection stops adding objects; the write
                                    // step below checks the flags again and writes nothing in that
                                    // case.
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        returnObject.Add(actualObjectReturn);
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31008, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Stops the remaining selected mailboxes; objects collected so far
                                // are not written because the write step repeats the flag check.
                                Logger.Log(LogEintragTyp.Information, threadID, 31009, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                break;
                            }
                        }


                        try
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                // Objects are written only after the whole phase is collected and
                                // in collection order, so managers and members reach the data file
                                // before the objects that refer to them.
                                foreach (EOObject actualObjectReturn in returnObject)
                                {
                                    try
                                    {
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            actualObjectReturn.writeToXML();
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 31010, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A write failure for one object is counted, and the loop
                                        // continues with the next object.
                                        Logger.Log(LogEintragTyp.Error, threadID, 31011, "PSFunctions->exportPolicyEO", "Error writing objectdata to datafile", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31012, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                            }
                            // Cleared even after a cancel, so none of these objects is written
                            // again by a later phase.
                            returnObject.Clear();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31013, "PSFunctions->exportPolicyEO", "Error writing objectsdata to datafile", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31014, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }
                }
                catch (Exception ex)
                {
                    // A failure anywhere in the mailbox phase ends only that phase; the
                    // recipient-type phase below still runs.
                    Logger.Log(LogEintragTyp.Error, threadID, 31015, "PSFunctions->exportPolicyEO", "Error reading specified users for export", ex);
                    DataFileHandler.iErrors++;

                }


                // look for recipienttype by userMailbox and export it to xml and create until all are worked
                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // The whole-type export for mailboxes runs only if UserMailbox is among
                        // the selected recipient types. It writes its own objects page by page and
                        // does not use returnObject.
                        if (this.recipientExportNeeded(eoSettings.RecipientTypes, "UserMailbox"))
                        {
                            this.exportEOObjectsByRecipientType(ref policy, "UserMailbox");
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31016, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }

                }
                catch (Exception ex)
                {
                    // Errors from the whole-type export that escape its own handlers are logged
                    // and counted here, and the contact phase still runs.
                    Logger.Log(LogEintragTyp.Error, threadID, 31017, "PSFunctions->exportPolicyEO", "Error reading recipient users for export", ex);
                    DataFileHandler.iErrors++;

                }



                // look for objects by distinguishedname and export it to xml and create until all are worked
                try
                {

                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // Contact phase: the same collect-then-write sequence as for mailboxes,
                        // applied to the selected contacts.
                        foreach (EODisplayObject actualObject in eoContactList)
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                eoObject = this.getEOObjectByDN(ref policy, actualObject.DistinguishedName.Trim());
                                if (eoObject == null)
                                {
                                    // As for mailboxes, an unresolved contact is counted as
                                    // analysed so the progress numbers still cover every selected
                                    // object.
                                    ++DataFileHandler.iAnalysedObjects;
                                    continue;
                                }
                                eoObject.GroupOption = actualObject.GroupOption;
                                // Contacts may bring their manager along when manager
                                // synchronization is on.
                                analysedObjects = this.analyseEOObjectExport(ref policy, eoObject);
                                foreach (EOObject actualObjectReturn in analysedObjects)
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        returnObject.Add(actualObjectReturn);
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31018, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31019, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                break;
                            }
                        }
                    

                    try
                    {
                        // Writes the collected contacts and their managers in collection order.
                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                        {
                            foreach (EOObject actualObjectReturn in returnObject)
                            {
                                try
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        actualObjectReturn.writeToXML();
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31020, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 31021, "PSFunctions->exportPolicyEO", "Error writing contactdata to datafile for export", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Information, threadID, 31022, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                        }
                        // Clearing keeps these contacts out of any later write step.
                        returnObject.Clear();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31023, "PSFunctions->exportPolicyEO", "Error writing contactsdata to datafile for export", ex);
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 31024, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31025, "PSFunctions->exportPolicyEO", "Error reading contactsdata for export", ex);
                    DataFileHandler.iErrors++;
                }


                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        if (this.recipientExportNeeded(eoSettings.RecipientTypes, "MailContact"))
                        {
                            // Whole-type export for contacts, only when MailContact is among the
                            // selected recipient types.
                            this.exportEOObjectsByRecipientType(ref policy, "MailContact");
                        }

                        try
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                foreach (EOObject actualObjectReturn in returnObject)
                                {
                                    try
                                    {
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            actualObjectReturn.writeToXML();
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 31026, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31027, "PSFunctions->exportPolicyEO", "Error writing recipienttype contactdata for export", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31028, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                            }
                            returnObject.Clear();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31029, "PSFunctions->exportPolicyEO", "Error writing recipienttype contactsdata for export", ex);
                            DataFileHandler.iErrors++;
                        }

                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31030, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31031, "PSFunctions->exportPolicyEO", "Error reading recipienttype contactsdata for export", ex);
                    DataFileHandler.iErrors++;

                }


                // look for objects by distinguishedname and export it to xml and create until all are worked
                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // Group phase: the GroupOption copied from the selection decides in
                        // analyseEOObjectExport whether members are expanded and whether the group
                        // itself is returned.
                        foreach (EODisplayObject actualObject in eoGroupList)
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                eoObject = this.getEOObjectByDN(ref policy, actualObject.DistinguishedName.Trim());
                                if (eoObject == null)
                                {
                                    // A selected group that no longer resolves is counted as
                                    // analysed and skipped.
                                    ++DataFileHandler.iAnalysedObjects;
                                    continue;
                                }
                                eoObject.GroupOption = actualObject.GroupOption;
                                // The result may contain many member objects before the group, or
                                // only members when the option asks for memberships alone.
                                analysedObjects = this.analyseEOObjectExport(ref policy, eoObject);
                                foreach (EOObject actualObjectReturn in analysedObjects)
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        returnObject.Add(actualObjectReturn);
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31032, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31033, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                break;
                            }
                        }


                        try
                        {
                            // Writes members and groups in collection order.
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                foreach (EOObject actualObjectReturn in returnObject)
                                {
                                    try
                                    {
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            actualObjectReturn.writeToXML();
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 31034, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31035, "PSFunctions->exportPolicyEO", "Error writing specific distributiongroup-data for export", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31036, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                            }
                            // Cleared so the group phase leaves nothing behind for the
                            // dynamic-group phase.
                            returnObject.Clear();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31037, "PSFunctions->exportPolicyEO", "Error writing specific distributiongroups-data for export", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31038, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31039, "PSFunctions->exportPolicyEO", "Error reading specific distributiongroup-data for export", ex);
                    DataFileHandler.iErrors++;
                }


                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // Whole-type export for distribution groups;
                        // exportEOObjectsByRecipientType reads the group option for this type from
                        // the policy itself.
                        if (this.recipientExportNeeded(eoSettings.RecipientTypes, "MailUniversalDistributionGroup"))
                        {
                            this.exportEOObjectsByRecipientType(ref policy, "MailUniversalDistributionGroup");
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31040, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31041, "PSFunctions->exportPolicyEO", "Error reading recipient distributiongroup-data for export", ex);
                    DataFileHandler.iErrors++;

                }


                // look for objects by distinguishedname and export it to xml and create until all are worked
                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // Dynamic groups follow the same sequence, but analyseEOObjectExport
                        // returns no objects for this type, so nothing from this list reaches the
                        // data file.
                        foreach (EODisplayObject actualObject in eoDynamicGroupList)
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                eoObject = this.getEOObjectByDN(ref policy, actualObject.DistinguishedName.Trim());
                                if (eoObject == null)
                                {
                                    ++DataFileHandler.iAnalysedObjects;
                                    continue;
                                }
                                eoObject.GroupOption = actualObject.GroupOption;
                                analysedObjects = this.analyseEOObjectExport(ref policy, eoObject);
                                foreach (EOObject actualObjectReturn in analysedObjects)
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        returnObject.Add(actualObjectReturn);
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31042, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31043, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                break;
                            }
                        }


                        try
                        {
                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                foreach (EOObject actualObjectReturn in returnObject)
                                {
                                    try
                                    {
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            actualObjectReturn.writeToXML();
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 31044, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31045, "PSFunctions->exportPolicyEO", "Error writing specific dynamicgroup-data for export", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Information, threadID, 31046, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                            }
                            returnObject.Clear();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31047, "PSFunctions->exportPolicyEO", "Error writing specific dynamicgroups-data for export", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31048, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31049, "PSFunctions->exportPolicyEO", "Error reading specific dynamicgroup-data for export", ex);
                    DataFileHandler.iErrors++;
                }


                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        if (this.recipientExportNeeded(eoSettings.RecipientTypes, "DynamicDistributionGroup"))
                        {
                            // Whole-type export for dynamic groups, run when that type is
                            // selected.
                            this.exportEOObjectsByRecipientType(ref policy, "DynamicDistributionGroup");
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 31050, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31051, "PSFunctions->exportPolicyEO", "Error reading recipient dynamicgroup-data for export", ex);
                    DataFileHandler.iErrors++;

                }
          }
            else
            {
                // Reached when a flag was set during sorting; no phase runs and no helper
                // functions are defined.
                Logger.Log(LogEintragTyp.Information, threadID, 31052, "PSFunctions->exportPolicyEO", "Flag for canceling is set.", null);
            }
        }


        /// <summary>
        /// Method to check if export by recipienttype is needed
        /// </summary>
        /// <param name="refList">selected recipienttypes</param>
        /// <param name="recType">recipienttype to check</param>
        /// <returns>true if the recipienttype is selected</returns>
        private bool recipientExportNeeded(List<EOObjectSettingsRecipientType> refList, string recType)
        {
            // True when any selected recipient type has exactly this name: a selection of
            // UserMailbox and MailContact gives true for MailContact and false for
            // DynamicDistributionGroup. A null list throws inside the try and yields false after
            // logging.
            bool retVal = false;

            try
            {
                if (refList.Exists((EOObjectSettingsRecipientType refType) => { if (refType.Type.Equals(recType)) { return true; } return false; }))
                {
                    retVal = true;
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31053, "PSFunctions->recipientExportNeeded", "Programm wasn't able to check RecipientType.", e);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }


        /// <summary>
        /// Method to export Eo Objects by Recipienttype
        /// </summary>
        public void exportEOObjectsByRecipientType(ref PolicyHandler policy, string recType)
        {
            // Buffer for one page's expanded results; it is written and cleared after every page,
            // so it holds at most one page with its managers and members.
            List<EOObject> exportObjects = new List<EOObject>();
            try
            {
                bool nextObject = true;
                Guid pagingGuid = new Guid();
                // One GUID identifies this paging run and is sent with every page request; each
                // call of this method starts a new run with a new GUID.
                pagingGuid = Guid.NewGuid();
                // Status text for display while the prefetch runs; it is reset to empty right
                // after.
                DataFileHandler.strTransfer = "Prefetching data for recipient export (" + recType + ") ...";
                // The prepare script runs once per type before paging. When it reports no results
                // the whole export of this type is skipped, including the clean-up call.
                bool prepared = this.prepareEOObjectRecipientTypeExport(ref policy, recType);
                DataFileHandler.strTransfer = string.Empty;
                if (prepared)
                {

                    // Default options for every type but distribution groups; only
                    // MailUniversalDistributionGroup reads its options from the policy.
                    EOGroupOption addGroupOption = new EOGroupOption();

                    if (recType == "MailUniversalDistributionGroup")
                    {
                        EOObjectSettings eoSettings = new EOObjectSettings();
                        eoSettings = eoSettings.FromString(policy.EOSelectedObjects);
                        // The settings are parsed again from the policy to find the entry for this
                        // type; an index of -1 keeps the default options.
                        int index = eoSettings.RecipientTypes.FindIndex((EOObjectSettingsRecipientType delRecType) => { return recType.Equals(delRecType.Type); });
                        if (index > -1)
                        {
                            addGroupOption = eoSettings.RecipientTypes[index].GroupOption;
                            // A selected type stored without options still gets a non-null
                            // GroupOption, since analyseEOObjectExport reads its flags directly.
                            if (addGroupOption == null)
                            {
                                addGroupOption = new EOGroupOption();
                            }
                        }
                    }

                    // Pages until a request returns no new objects, a request or analysis throws,
                    // or the cancel or limit flag is set.
                    while (nextObject)
                    {
                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                        {
                            try
                            {
                                // propExchangeOnline is passed as the paging attribute name
                                // together with this run's GUID; the result holds only objects not
                                // yet in EOHash.
                                var eoGetObjects = this.getEOObjectsByRecipientType(ref policy, recType, DataFileHandler.propExchangeOnline, pagingGuid);
                                if (eoGetObjects.Count > 0)
                                {
                                    nextObject = true;

                                    try
                                    {
                                        foreach (EOObject getingObject in eoGetObjects)
                                        {
                                            // All objects of the page share this one option
                                            // instance, taken from the policy or created above.
                                            getingObject.GroupOption = addGroupOption;
                                            var toAddEntries = this.analyseEOObjectExport(ref policy, getingObject);
                                            foreach (EOObject insertObject in toAddEntries)
                                            {
                                                // A cancel while adding stops the current object's
                                                // results; the write step below checks the flags
                                                // again.
                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                {
                                                    try
                                                    {
                                                        exportObjects.Add(insertObject);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 31054, "PSFunctions->exportEOObjectsByRecipientType", "Filling exportObjects failed", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                }
                                                else
                                                {
                                                    Logger.Log(LogEintragTyp.Information, threadID, 31055, "PSFunctions->exportEOObjectsByRecipientType", "Flag for canceling is set.", null);
                                                    break;
                                                }

                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure while analysing ends paging after this page;
                                        // what was already collected is still written below.
                                        nextObject = false;
                                        Logger.Log(LogEintragTyp.Error, threadID, 31056, "PSFunctions->exportEOObjectsByRecipientType", "Analysing exportObject", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                else
                                {
                                    // An empty page is the normal end of the run.
                                    nextObject = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed fetch also ends paging, but the write step below still
                                // runs for anything already collected.
                                nextObject = false;
                                Logger.Log(LogEintragTyp.Error, threadID, 31057, "PSFunctions->exportEOObjectsByRecipientType", "Get exportObjects by recipientType failed.", ex);
                                DataFileHandler.iErrors++;
                            }



                            try
                            {
                                // Written after each page, including after a failed fetch, so
                                // partial results are kept; the buffer is then cleared for the
                                // next page.
                                foreach (EOObject writeObject in exportObjects)
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        try
                                        {
                                            writeObject.writeToXML();
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 31058, "PSFunctions->exportEOObjectsByRecipientType", "Writing recipientType eoObject to DataFile failed.", ex);
                                            DataFileHandler.iErrors++;
                                        }
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31059, "PSFunctions->exportEOObjectsByRecipientType", "Flag for canceling is set.", null);
                                        break;
                                    }
                                }
                                // Cleared even when the write loop stopped on cancel, so a page is
                                // never written twice.
                                exportObjects.Clear();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31060, "PSFunctions->exportEOObjectsByRecipientType", "Writing recipientType eoObjects to DataFile failed.", ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Information, threadID, 31061, "PSFunctions->exportEOObjectsByRecipientType", "Flag for canceling is set.", null);
                            // The loop also ends when the flags are set before a page is fetched.
                            nextObject = false;
                        }
                    }

                    try
                    {
                        // Releases the data prepared on the remote side for this type; a failure
                        // is only a warning and is not counted as an error.
                        this.clearEOObjectRecipientTypeExportPreperation(ref policy);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 31207, "PSFunctions->exportEOObjectsByRecipientType", "clean up memory failed.", ex);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any other failure ends this type's export and is logged and counted; the
                // caller's next phase still runs.
                Logger.Log(LogEintragTyp.Error, threadID, 31062, "PSFunctions->exportEOObjectsByRecipientType", "exportEOObjectsByRecipientType function stopped.", ex);
                DataFileHandler.iErrors++;
            }
        }


        /// <summary>
        /// prepare ExportByRecipientType with powershell script - to speed up the process
        /// </summary>
        /// <param name="policy">current policy</param>
        /// <param name="recType">Recipienttype to export</param>
        /// <returns>false if the prepare command found no results</returns>
        private bool prepareEOObjectRecipientTypeExport(ref PolicyHandler policy, string recType)
        {
            // Starts true, so only a null first result turns it false; a cancel, a missing manager
            // or an exception lets the caller go on to its paging loop, which then checks the
            // flags itself.
            bool retVal = true;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    // The type name is translated to its settings object, from which the
                    // preparation script is built.
                    EOObjectSettingsRecipientType objectSearchType = EOObjectSettingsRecipientTypes.getTypeByName(recType);

                    string psScript = PSRemoteScripts.getPSObjectsRecipientPreperation(objectSearchType);

                    Collection<PSObject> psResults;
                    PSCommand psCommand = new PSCommand();
                    // A fresh command holding only the preparation script.
                    psCommand.AddScript(psScript);

                    // if Powershell isn't open -> open it
                    if (this.psSessionManager == null)
                    {
                        // online session
                        try
                        {
                            this.initSessionManager();
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31120, "PSFunctions->prepareEOObjectREcipientTypeExport", "Wasn't able to initialize sessionManager.", e);
                            DataFileHandler.iErrors++;
                            // Setting the shared cancel flag stops not only this step but every
                            // later step of the run that checks it.
                            DataFileHandler.bCancel = true;
                        }
                    }


                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {

                        // try to run the script
                        try
                        {

                            System.Windows.Forms.Application.DoEvents();
                            // The two -1 values are passed to invokeFunction in the positions
                            // where performPSScript passes its retry count and wait time, matching
                            // that method's defaults.
                            psResults = this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                            System.Windows.Forms.Application.DoEvents();

                            try
                            {
                                // The first result is logged as the number the preparation found;
                                // a first result of 250 is reported as 250 results.
                                if (psResults[0] != null)
                                {
                                    Logger.Log(LogEintragTyp.Information, threadID, 31121, "PSFunctions->prepareEOObjectREcipientTypeExport", "Powershell prepare command for recipientType: " + objectSearchType.Type + " found " + psResults[0].ToString() + " results.", null);
                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Information, threadID, 31208, "PSFunctions->prepareEOObjectREcipientTypeExport", "Powershell prepare command for recipientType: " + objectSearchType.Type + " found no results.", null);
                                    // A null first result means nothing to export for this type,
                                    // which tells the caller to skip paging.
                                    retVal = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while reading the result is logged and counted, and
                                // the method still returns true.
                                Logger.Log(LogEintragTyp.Error, threadID, 31122, "PSFunctions->prepareEOObjectREcipientTypeExport", "Powershell prepare command for recipientType failed.", ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31123, "PSFunctions->prepareEOObjectREcipientTypeExport", "Powershell prepare command for recipientType failed.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31124, "PSFunctions->prepareEOObjectREcipientTypeExport", "Error defining function variables.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31125, "PSFunctions->prepareEOObjectREcipientTypeExport", "Flag for canceling is set.", null);
            }
            return retVal;
        }

        /// <summary>
        /// clear prepared data by recipienttype to speed up the process
        /// </summary>
        /// <param name="policy">current policy</param>
        private void clearEOObjectRecipientTypeExportPreperation(ref PolicyHandler policy)
        {

            // The clean-up is skipped entirely after a cancel, so the prepared remote data stays
            // in the session in that case.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    PSCommand psCommand = new PSCommand();
                    // The clear script is the counterpart of the preparation script for recipient
                    // types.
                    psCommand.AddScript(PSRemoteScripts.clearPSObjectsRecipientTypes());

                    // if Powershell isn't open -> open it
                    if (this.psSessionManager == null)
                    {
                        // online session
                        try
                        {
                            this.initSessionManager();
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31120, "PSFunctions->clearEOObjectRecipientTypeExportPreperation", "Wasn't able to initialize sessionManager.", e);
                            DataFileHandler.iErrors++;
                            DataFileHandler.bCancel = true;
                        }
                    }


                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // try to run the script
                        try
                        {

                            System.Windows.Forms.Application.DoEvents();
                            // The result is discarded; only failures matter here and they are
                            // logged and counted.
                            this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31209, "PSFunctions->clearEOObjectRecipientTypeExportPreperation", "Powershell clear prepared command for recipientType failed.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31210, "PSFunctions->clearEOObjectRecipientTypeExportPreperation", "Error defining function variables.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31211, "PSFunctions->clearEOObjectRecipientTypeExportPreperation", "Flag for canceling is set.", null);
            }
        }

        /// <summary>
        /// By search string return a list of eoObjects by recipientType within paging
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="recType"></param>
        /// <param name="pagingAttributeName"></param>
        /// <param name="pagingAttribute"></param>
        /// <returns></returns>
        public List<EOObject> getEOObjectsByRecipientType(ref PolicyHandler policy, string recType, string pagingAttributeName, Guid pagingAttribute)
        {
            // Never null: a cancel and every failure return the list as filled so far, usually
            // empty, which the paging loop treats as the last page.
            List<EOObject> returnObjects = new List<EOObject>();

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                PSCommand psCommand = new PSCommand();
                Collection<PSObject> psResults;
                // The type name is resolved once and used to build the page script below.
                EOObjectSettingsRecipientType objectSearchType = EOObjectSettingsRecipientTypes.getTypeByName(recType);


                try
                {
                    // if Powershell isn't open -> open it
                    if (this.psSessionManager == null)
                    {
                        // online session

                        try
                        {
                            this.initSessionManager();
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31063, "PSFunctions->getEOObjectsByRecipientType", "Wasn't able to initialize sessionManager.", e);
                            DataFileHandler.iErrors++;
                            // Setting the cancel flag here also stops the caller's paging loop on
                            // its next check.
                            DataFileHandler.bCancel = true;
                        }
                    }

                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // The page script is rebuilt for each request from the type, the paging
                        // attribute name and the GUID as text.
                        string psScript = PSRemoteScripts.getPSObjectsRecipientTypes(objectSearchType, pagingAttributeName, pagingAttribute.ToString());

                        // Clearing first makes sure only this page's script is sent.
                        psCommand.Clear();
                        psCommand.AddScript(psScript);

                        // try to run the script
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // Runs with the same -1 arguments as the other lookups of this region.
                            psResults = this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                            System.Windows.Forms.Application.DoEvents();

                            try
                            {
                                // An empty collection or a null first element means no page, and
                                // both return an empty list.
                                if (psResults.Count > 0 && psResults[0] != null)
                                {
                                    EOObject insertObject;
                                    RuntimeHashEntry insertHashEntry;
                                    foreach (PSObject actualObject in psResults)
                                    {
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            try
                                            {
                                                // Each PSObject is converted to an EOObject; a
                                                // conversion failure skips only that object.
                                                insertObject = new EOObject(actualObject);

                                                if (insertObject != null)
                                                {
                                                    // Deduplication: an object whose canonical name is
                                                    // already in EOHash was handled earlier in this run,
                                                    // as a selected object or as someone's manager or
                                                    // member, and is only logged.
                                                    insertHashEntry = DataFileHandler.EOHash.FindByCN(insertObject.getCanonicalName());
                                                    if (insertHashEntry == null)
                                                    {
                                                        returnObjects.Add(insertObject);
                                                        // Recording it now, before analysis, keeps a later
                                                        // manager or member lookup from fetching the same
                                                        // object again.
                                                        DataFileHandler.EOHash.Add(insertObject.SMTPAddress, insertObject.getCanonicalName());

                                                    }
                                                    else
                                                    {
                                                        Logger.Log(LogEintragTyp.Information, threadID, 31183, "PSFunctions->getEOObjectsByRecipientType", "Object " + insertObject.SMTPAddress + " already written to datafile.", null);
                                                    }

                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID, 31064, "PSFunctions->getEOObjectsByRecipientType", "recipienttype result convertion failed.", ex);
                                                DataFileHandler.iErrors++;
                                            }

                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 31065, "PSFunctions->getEOObjectsByRecipientType", "Flag for canceling is set.", null);
                                            // A cancel stops the conversion; objects converted so
                                            // far are still returned.
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures while reading the result collection end the conversion
                                // but return the objects already converted.
                                Logger.Log(LogEintragTyp.Error, threadID, 31066, "PSFunctions->getEOObjectsByRecipientType", "handling recipienttype results from powershell failed.", ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31067, "PSFunctions->getEOObjectsByRecipientType", "powershell invoke failed.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31068, "PSFunctions->getEOObjectsByRecipientType", "getEOObjectsByRecipientType function stopped.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31069, "PSFunctions->getEOObjectsByRecipientType", "Flag for canceling is set.", null);
            }
            return returnObjects;
        }

        /// <summary>
        /// By ExchangeOnline Powershell Object returns the EOObject with all properties
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectID"></param>
        /// <returns></returns>
        public EOObject getEOObjectByDN(ref PolicyHandler policy, string objectID)
        {
            EOObject returnObject = null;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    // A cancel-guarded wrapper around getEOObjectByIdentity; the DN is used as the
                    // identity as given and failures give null.
                    returnObject = this.getEOObjectByIdentity(ref policy, objectID);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31070, "PSFunctions->getEOObjectByDN", "No valid eoObject returned during Search for DN.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31071, "PSFunctions->getEOObjectByDN", "Flag for canceling is set.", null);
            }
            return returnObject;
        }

        /// <summary>
        /// By ExchangeOnline Powershell Object returns the EOObject with all properties
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectID"></param>
        /// <returns></returns>
        public EOObject getEOObjectByCN(ref PolicyHandler policy, string objectID)
        {
            EOObject returnObject = null;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    // Same lookup as by DN, but an unresolved identity is recorded in EOHash with
                    // an empty mail address below.
                    returnObject = this.getEOObjectByIdentity(ref policy, objectID);
                    if (returnObject == null)
                    {
                        // Covers in particular the case where no recipient type could be
                        // determined, in which getEOObjectByIdentity records nothing itself.
                        DataFileHandler.EOHash.Add(string.Empty, objectID);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31072, "PSFunctions->getEOObjectByCN", "No valid eoObject returned during Search for CN.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31073, "PSFunctions->getEOObjectByCN", "Flag for canceling is set.", null);
            }
            return returnObject;
        }

        /// <summary>
        /// By ExchangeOnline Powershell Object returns the EOObject with all properties
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectID"></param>
        /// <returns></returns>
        private EOObject getEOObjectByIdentity(ref PolicyHandler policy, string objectID)
        {
            EOObject returnObject = null;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                PSObject psObject;
                // Two remote calls per object: the first finds its recipient type, the second
                // fetches the full object with the script for that type.
                EOObjectSettingsRecipientType recType = this.getRecipientTypeByIdentity(ref policy, objectID);

                // An unsupported or undeterminable type returns null without touching EOHash.
                if (recType != null)
                {
                    psObject = this.getSinglePSObjectSingleByIDForExport(ref policy, objectID, recType);
                    if (psObject != null)
                    {
                        // The PSObject is converted with all its properties; the EOObject
                        // constructor decides how they are read.
                        returnObject = new EOObject(psObject);
                        // Objects without a primary SMTP address are recorded under the identity
                        // that was searched, objects with one under their address and canonical
                        // name.
                        if (string.IsNullOrEmpty(returnObject.SMTPAddress))
                        {
                            try
                            {
                                DataFileHandler.EOHash.Add(string.Empty, objectID);
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31074, "PSFunctions->getEOObjectByIdentity", "Empty object wasn't added to hashtable.", ex);
                                DataFileHandler.iErrors++;
                            }

                        }
                        else
                        {
                            try
                            {
                                // This entry is what the hash lookups in analyseEOObjectExport and
                                // getEOObjectsByRecipientType find later in the run.
                                DataFileHandler.EOHash.Add(returnObject.SMTPAddress, returnObject.getCanonicalName());
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31075, "PSFunctions->getEOObjectByIdentity", "Object wasn't added to hashtable.", ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                    }
                    else
                    {
                        // A type was found, but the full fetch returned no single object; the
                        // identity is recorded with an empty mail and a warning is logged.
                        DataFileHandler.EOHash.Add(string.Empty, objectID);
                        Logger.Log(LogEintragTyp.Warning, threadID, 31076, "PSFunctions->getEOObjectByIdentity", "object wasn't found. " + objectID.ToString() + "RecipientType: " + recType.Type.ToString(), null);
                    }
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31077, "PSFunctions->getEOObjectByIdentity", "Flag for canceling is set.", null);
            }
            return returnObject;
        }

        /// <summary>
        /// By ExchangeOnline Powershell Object returns the EOObjectRecipientType from an ExOnline eoObject (on-prem not supported)
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectID"></param>
        /// <returns></returns>
        private EOObjectSettingsRecipientType getRecipientTypeByIdentity(ref PolicyHandler policy, string objectID)
        {
            EOObjectSettingsRecipientType returnType = null;

            // A cancel returns null, which getEOObjectByIdentity treats like an unknown type.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                Collection<PSObject> psResults;

                PSCommand psCommand = new PSCommand();

                try
                {
                    // The script to read the recipient type is built for this one identity.
                    psCommand.AddScript(PSRemoteScripts.getObjectsRecipientType(objectID));

                    // if Powershell isn't open -> open it
                    if (this.psSessionManager == null)
                    {
                        // online session
                        try
                        {
                            this.initSessionManager();
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31078, "PSFunctions->getRecipientTypeByIdentity", "Wasn't able to initialize sessionManager.", e);
                            DataFileHandler.iErrors++;
                            DataFileHandler.bCancel = true;
                        }
                    }


                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // try to run the script
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // Runs in the same session as all other lookups, with the default -1
                            // arguments.
                            psResults = this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                            System.Windows.Forms.Application.DoEvents();

                            if (psResults != null)
                            {
                                // Exactly one result is required; zero or several matches for the
                                // identity are logged as errors and give null.
                                if (psResults.Count == 1)
                                {
                                    // The recipienttype property text, such as MailContact, is
                                    // mapped through getTypeByName; a name it does not know gives
                                    // null and a warning that the object will be skipped.
                                    returnType = EOObjectSettingsRecipientTypes.getTypeByName(psResults[0].Properties["recipienttype"].Value.ToString());
                                    if (returnType == null)
                                    {
                                         Logger.Log(LogEintragTyp.Warning, threadID, 31184, "PSFunctions->getRecipientTypeByIdentity", "Unsupported Recpienttype : " + psResults[0].Properties["recipienttype"].Value.ToString() + ". Object \"" + objectID + "\" will not be ex- or imported", null);
                                    }
                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 31079, "PSFunctions->getRecipientTypeByIdentity", "Wasn't able to get valid recipientType.", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31080, "PSFunctions->getRecipientTypeByIdentity", "powershell get-command for recipientType failed.", null);
                                DataFileHandler.iErrors++;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31081, "PSFunctions->getRecipientTypeByIdentity", "Powershell get-command for recipientType failed.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31082, "PSFunctions->getRecipientTypeByIdentity", "Setting up get-command failed.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31083, "PSFunctions->getRecipientTypeByIdentity", "Flag for canceling is set.", null);
            }
            return returnType;
        }

        /// <summary>
        /// By a search value returns the PSObject of exactly one Recipient
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="searchValue"></param>
        /// <param name="recType"></param>
        /// <returns>PSObject of exactly one Recipient</returns>
        public PSObject getSinglePSObjectSingleByIDForExport(ref PolicyHandler policy, string searchValue, EOObjectSettingsRecipientType recType)
        {
            PSObject tempObject = null;

            // A cancel returns null without a lookup.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    List<PSObject> tempResults = null;
                    // The single value is wrapped in a list to reuse the list-based fetch.
                    List<string> searchValues = new List<string>();
                    searchValues.Add(searchValue);
                    tempResults = this.getPSObjectsByIDForExport(ref policy, searchValues, recType);

                    if (tempResults != null)
                    {
                        // One match is returned; none is only a warning, since the object may
                        // exist only on-premise; several are an error. Both of the latter give
                        // null.
                        if (tempResults.Count == 1)
                        {
                            tempObject = tempResults[0];
                        }
                        else
                            if (tempResults.Count == 0)
                        {
                            Logger.Log(LogEintragTyp.Warning, threadID, 31185, "PSFunctions->getSinglePSObjectSingleByEmailIDForExport", "No valid object found (maybe On-Premise object?): " + (!string.IsNullOrEmpty(searchValue) ? searchValue.ToString() : ""), null);
                        }
                        else
                                    if (tempResults.Count > 1)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31084, "PSFunctions->getSinglePSObjectSingleByEmailIDForExport", "No result or too many objects. " + (!string.IsNullOrEmpty(searchValue) ? searchValue.ToString() : ""), null);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31085, "PSFunctions->getSinglePSObjectSingleByEmailIDForExport", "Getting requested object failed.", ex);
                    DataFileHandler.iErrors++;

                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31086, "PSFunctions->getSinglePSObjectSingleByEmailIDForExport", "Flag for canceling is set.", null);
            }

            return tempObject;
        }

        /// <summary>
        /// By a list of search values returns a list of PSObjects with all Properties
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="searchValues"></param>
        /// <param name="recType"></param>
        /// <returns></returns>
        public List<PSObject> getPSObjectsByIDForExport(ref PolicyHandler policy, List<string> searchValues, EOObjectSettingsRecipientType recType)
        {

            // Results for all search values are appended in order to one list; a value with no
            // match adds nothing.
            List<PSObject> tempPSObjects = new List<PSObject>();

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    Collection<PSObject> tempResults;
                    PSCommand psCommand = new PSCommand();

                    // Each search value gets its own remote call; a failure for one value is
                    // counted and the loop goes on with the next.
                    foreach (string searchValue in searchValues)
                    {
                        try
                        {
                            // generate the scripts to find searchValue in the displayname or emailaddress

                            string script = PSRemoteScripts.getSinglePSObject(recType, searchValue);

                            psCommand.AddScript(script);

                            // if Powershell isn't open -> open it
                            if (this.psSessionManager == null)
                            {
                                // online session
                                try
                                {
                                    this.initSessionManager();
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                catch (Exception e)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 31087, "PSFunctions->getPSObjectsByIDForExport", "Wasn't able to initialize sessionManager.", e);
                                    DataFileHandler.iErrors++;
                                    // Setting the cancel flag skips the invoke for this and every
                                    // following value.
                                    DataFileHandler.bCancel = true;
                                }
                            }

                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {


                                // try to run the script
                                try
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    // Runs with the default -1 arguments, like the other export
                                    // lookups.
                                    tempResults = this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                                    System.Windows.Forms.Application.DoEvents();

                                    // return the found objects if found else an empty List
                                    if (tempResults != null)
                                    {
                                        // A null collection is an error, but processing continues
                                        // with the next search value.
                                        tempPSObjects.AddRange(tempResults);
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31088, "PSFunctions->getPSObjectsByIDForExport", "No valid results were found.", null);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 31089, "PSFunctions->getPSObjectsByIDForExport", "running get-script failed.", e);
                                    DataFileHandler.iErrors++;
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31090, "PSFunctions->getPSObjectsByIDForExport", "Setting up get-command failed.", e);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31091, "PSFunctions->getPSObjectsByIDForExport", "Function stopped.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31092, "PSFunctions->getPSObjectsByIDForExport", "Flag for canceling is set.", null);
            }

            return tempPSObjects;
        }


        /// <summary>
        /// Defines the powershell helper functions used by the export scripts in the remote session
        /// </summary>
        /// <param name="policy"></param>
        /// <returns></returns>
        public List<PSObject> definePSExportScriptFunctions(ref PolicyHandler policy)
        {

            // Returns whatever output the definition script produced; exportPolicyEO does not use
            // it.
            List<PSObject> tempPSObjects = new List<PSObject>();

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    Collection<PSObject> tempResults;
                    PSCommand psCommand = new PSCommand();
                   

                    // Defines three functions in the remote session. Copy-Property walks the
                    // session variables $objects and $members by index rather than its parameters,
                    // takes the member with the same Guid, and adds its missing properties as note
                    // properties; the property list from the first match is reused for later
                    // objects. Copy-PropertySingleObject does the same for $singleObject and
                    // $singleMember. The filtercaps filter passes objects on unless their
                    // Capabilities are like MasteredOnPremise.
                    psCommand.AddScript(@"
                function Copy-Property ($Target, $Source)
                {
                $i = 0
                $PropList = $null

                   while($objects[$i] -ne $null)
	                {
		                    $From = $members | Where {$_.Guid -eq $objects[$i].Guid}
		                    if($From.Length -ne $null)
		                    {
			                    $From = $members | Where {$_.Guid -eq $objects[$i].Guid} | get-unique
		                    }
		
		                    if($From -eq $null)
		                    {
			                    $i++
			                    continue
		                    }
			
		                    if($PropList -eq $null)
		                    {
		                    $PropList = new-object PSObject
			                    foreach ($p in Get-Member -InputObject $From -MemberType Property,noteproperty )
			                    {
				                    if( ((Get-Member -InputObject $objects[$i] | Select-Object -ExpandProperty Name) -contains $p.Name ) -eq $false)
				                    {
					                    Add-Member -InputObject $objects[$i] -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
					                    Add-Member -InputObject $PropList -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
				                    }
			                    }  
		                    }
		                    else
		                    {
		                    foreach ($p in Get-Member -InputObject $PropList -MemberType Property,noteproperty )
			                    {
				                    Add-Member -InputObject $objects[$i] -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
			                    } 
		                    }


		                    $From = $null
		                    $i++
	                    }
                   
                }

                function Copy-PropertySingleObject ($Target, $Source)
                {
                    
                    if($singleMember.Length -gt 1) 
                    {
	                    $From = $singleMember | Where {$_.Guid -eq $singleObject.Guid} | get-unique
                    }
                    else
                    {
	                    $From = $singleMember
                    }

		                foreach ($p in Get-Member -InputObject $From -MemberType Property,noteproperty )
			            {
		                    if( ((Get-Member -InputObject $singleObject | Select-Object -ExpandProperty Name) -contains $p.Name ) -eq $false)
				            {
					            Add-Member -InputObject $singleObject -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
				            }
			            }

                    $singleObject = $singleObject 
                }



                filter filtercaps()
                {
	                if($_.Capabilities -ne $null)
	                {
		                if($_.Capabilities -like ""MasteredOnPremise"")
		                {
			
		                }
		                else
		                {
		                $_
		                }
	                }
	                else
	                {
		                $_
	                }
	
                }
              ");
                    

                    // if Powershell isn't open -> open it
                    if (this.psSessionManager == null)
                    {
                        // online session
                        try
                        {
                            this.initSessionManager();
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31126, "PSFunctions->definePSExportScriptFunctions", "Wasn't able to initialize sessionManager.", e);
                            DataFileHandler.iErrors++;
                            // A cancel set here also stops the export phases that follow in
                            // exportPolicyEO.
                            DataFileHandler.bCancel = true;
                        }
                    }


                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {

                        
                       // try to run the script
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // The functions exist only in the remote session held by this manager,
                            // so they are defined before any export lookup runs there.
                            tempResults = this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                            System.Windows.Forms.Application.DoEvents();
                            // return the found objects if found else an empty List
                            if (tempResults != null)
                            {
                                tempPSObjects.AddRange(tempResults);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31128, "PSFunctions->definePSExportScriptFunctions", "Running get-script failed.", ex);
                            DataFileHandler.iErrors++;
                        }
                        Logger.Log(LogEintragTyp.Information, threadID, 31129, "PSFunctions->definePSExportScriptFunctions", "Functions for export Policy successfully defined.", null);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31130, "PSFunctions->definePSExportScriptFunctions", "Setting up script-command failed.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31131, "PSFunctions->definePSExportScriptFunctions", "Flag for canceling is set.", null);
            }

            return tempPSObjects;
        }




        /// <summary>
        /// By a given eoObject analyse all references and create an return object list to export
        /// </summary>
        /// <param name="eoObject"></param>
        /// <returns></returns>
        public List<EOObject> analyseEOObjectExport(ref PolicyHandler policy, EOObject eoObject)
        {
            // Recursion through managers and members fills this list depth-first, so a deep chain
            // ends up with its innermost objects first.
            List<EOObject> returnObjects = new List<EOObject>();


            // A cancel returns an empty list, which the callers treat as nothing to export.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                

                try
                {
                    // Logging is guarded on its own so a failure to read the canonical name does
                    // not stop the analysis.
                    Logger.Log(LogEintragTyp.Information, threadID, 31220, "PSFunctions->analyseEOObjectExport", "Analyzing EOObject: " + eoObject.getCanonicalName(), null);
                } catch(Exception ex)
                {
                }

                try
                {
                    // Counted once per call, including recursive calls for managers and members
                    // and objects that end up filtered out.
                    ++DataFileHandler.iAnalysedObjects;


                    // The switch is on the object's own recipient type; a type outside these four
                    // returns an empty list.
                    switch (eoObject.EOObjectRecipientType.Type)
                    {
                        case ("UserMailbox"):
                            // no noSync for user Recipients
                            if (eoObject.isNoAlteTia())
                            {
                                // An object flagged with isNoAlteTia returns nothing, and its
                                // manager or members are not followed either.
                                break;
                            }

                            // Managers are followed only when manager synchronization is on;
                            // otherwise ManagerMail is not set here and the object is returned
                            // alone.
                            if (DataFileHandler.bSyncManager)
                            {
                                string managerCN = eoObject.getManagerCN();
                                // An object without a manager CN goes straight to being returned.
                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached && !string.IsNullOrEmpty(managerCN))
                                {
                                    RuntimeHashEntry foundHash = null;
                                    // A manager already seen in this run is neither fetched nor
                                    // exported again; only its recorded mail is copied onto the
                                    // object.
                                    foundHash = DataFileHandler.EOHash.FindByCN(managerCN);
                                    if (foundHash != null)
                                    {
                                        eoObject.ManagerMail = foundHash.Mail;
                                    }
                                    else
                                    {
                                        // Fetching by CN also records the manager in EOHash, so
                                        // when two users name each other as manager, the second
                                        // lookup finds the first in the hash and the recursion
                                        // stops.
                                        EOObject managerObject = getEOObjectByCN(ref policy, managerCN);

                                        // When the manager cannot be resolved, ManagerMail stays
                                        // unchanged and only the object itself is returned.
                                        if (managerObject != null)
                                        {
                                            // add manager eMail
                                            eoObject.ManagerMail = managerObject.SMTPAddress;

                                            switch (eoObject.EOObjectRecipientType.Type)
                                            {
                                                case ("UserMailbox"):
                                                    try
                                                    {
                                                        // A failure while analysing the manager is logged
                                                        // and counted but does not keep the object itself
                                                        // from being returned.
                                                        var managerObjectReturn = this.analyseEOObjectExport(ref policy, managerObject);
                                                        if (managerObjectReturn.Count > 0)
                                                        {
                                                            returnObjects.AddRange(managerObjectReturn);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 31179, "PSFunctions->analyseEOObjectExport", "Analysing managerObjects type user failed.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;

                                                case ("MailContact"):
                                                    try
                                                    {
                                                        var managerObjectReturn = this.analyseEOObjectExport(ref policy, managerObject);
                                                        if (managerObjectReturn.Count > 0)
                                                        {
                                                            returnObjects.AddRange(managerObjectReturn);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 31180, "PSFunctions->analyseEOObjectExport", "Analysing managerObjects type user failed.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;
                                            }

                                        }
                                    }
                                }
                            }

                            // The object is returned whether or not its manager could be resolved.
                            returnObjects.Add(eoObject);

                            break;
                        // Contacts are handled exactly like mailboxes: the isNoAlteTia flag drops
                        // them, and their manager is followed under the same flag and hash check.
                        case ("MailContact"):
                            // no noSync for user Recipients
                            if (eoObject.isNoAlteTia())
                            {
                                break;
                            }

                            if (DataFileHandler.bSyncManager)
                            {
                                string managerCN = eoObject.getManagerCN();
                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached && !string.IsNullOrEmpty(managerCN))
                                {
                                    RuntimeHashEntry foundHash = null;
                                    foundHash = DataFileHandler.EOHash.FindByCN(managerCN);
                                    if (foundHash != null)
                                    {
                                        eoObject.ManagerMail = foundHash.Mail;
                                    }
                                    else
                                    {
                                        // The manager is fetched by CN, which records it in EOHash
                                        // before the recursion below.
                                        EOObject managerObject = getEOObjectByCN(ref policy, managerCN);

                                        if (managerObject != null)
                                        {
                                            // add manager eMail
                                            eoObject.ManagerMail = managerObject.SMTPAddress;

                                            switch (eoObject.EOObjectRecipientType.Type)
                                            {
                                                case ("UserMailbox"):
                                                    try
                                                    {
                                                        var managerObjectReturn = this.analyseEOObjectExport(ref policy, managerObject);
                                                        if (managerObjectReturn.Count > 0)
                                                        {
                                                            returnObjects.AddRange(managerObjectReturn);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 31181, "PSFunctions->analyseEOObjectExport", "Analysing managerObjects type user failed.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;

                                                case ("MailContact"):
                                                    try
                                                    {
                                                        var managerObjectReturn = this.analyseEOObjectExport(ref policy, managerObject);
                                                        if (managerObjectReturn.Count > 0)
                                                        {
                                                            returnObjects.AddRange(managerObjectReturn);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 31182, "PSFunctions->analyseEOObjectExport", "Analysing managerObjects type user failed.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;
                                            }

                                        }
                                    }
                                }
                            }

                            // Added after any manager results, with ManagerMail set when the
                            // manager was found.
                            returnObjects.Add(eoObject);
                            break;
                        case ("MailUniversalDistributionGroup"):
                            // no noSync for user Recipients
                            if (eoObject.isNoAlteTia())
                            {
                                break;
                            }

                            // Failures in member handling and in adding the group are caught
                            // separately, so one does not prevent the other.
                            try
                            {
                                // resolve all members
                                try
                                {
                                    // Members are resolved when memberships or nested groups are
                                    // wanted; with only OnlyGroups set, the group is returned
                                    // without member mails.
                                    if (eoObject.GroupOption.GroupAndMemberships || eoObject.GroupOption.OnlyMemberships || eoObject.GroupOption.IncludeNestedGroups)
                                    {  
                                        // Member canonical names come from the group object
                                        // itself, and each resolved member adds one mail to the
                                        // group.
                                        List<string> memberDN = eoObject.getMembersCN();
                                        foreach (string actualDN in memberDN)
                                        {
                                            // check if Member is already in Hashtable if so take the smtpaddress to member info else query powershell
                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                            {
                                                // A member seen before contributes only its mail and
                                                // is not exported again from here.
                                                RuntimeHashEntry existEO = DataFileHandler.EOHash.FindByCN(actualDN);
                                                if (existEO != null)
                                                {
                                                    eoObject.AddMemberMail(existEO.Mail);
                                                }
                                                else
                                                {
                                                    // A new member is fetched, which records it in
                                                    // EOHash; its primary address is added to the group
                                                    // before it is analysed recursively.
                                                    EOObject member = getEOObjectByCN(ref policy, actualDN);

                                                    if (member != null)
                                                    {
                                                        eoObject.AddMemberMail(member.SMTPAddress);
                                                        // do not add objects with Dynamic Distribution List Recipients
                                                        switch (eoObject.EOObjectRecipientType.Type)
                                                        {
                                                            case ("DynamicDistributionGroup"):
                                                                // not support by export/import
                                                                break;
                                                            case ("UserMailbox"):
                                                                try
                                                                {
                                                                    var memberObjectReturn = this.analyseEOObjectExport(ref policy, member);
                                                                    if (memberObjectReturn.Count > 0)
                                                                    {
                                                                        returnObjects.AddRange(memberObjectReturn);
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Logger.Log(LogEintragTyp.Error, threadID, 31093, "PSFunctions->analyseEOObjectExport", "Analysing memberObjects type user failed.", ex);
                                                                    DataFileHandler.iErrors++;
                                                                }
                                                                break;

                                                            case ("MailContact"):
                                                                try
                                                                {
                                                                    var memberObjectReturn = this.analyseEOObjectExport(ref policy, member);
                                                                    if (memberObjectReturn.Count > 0)
                                                                    {
                                                                        returnObjects.AddRange(memberObjectReturn);
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Logger.Log(LogEintragTyp.Error, threadID, 31094, "PSFunctions->analyseEOObjectExport", "Analysing memberObjects type contact failed.", ex);
                                                                    DataFileHandler.iErrors++;
                                                                }
                                                                break;

                                                            case ("MailUniversalDistributionGroup"):
                                                                try
                                                                {
                                                                    // With nested groups, the subgroup inherits all four
                                                                    // options from this group, so its own members are
                                                                    // expanded the same way at every depth.
                                                                    if (eoObject.GroupOption.IncludeNestedGroups)
                                                                    {

                                                                        try
                                                                        {
                                                                            // take nested membership from superior group
                                                                            member.GroupOption.IncludeNestedGroups = eoObject.GroupOption.IncludeNestedGroups;
                                                                            member.GroupOption.GroupAndMemberships = eoObject.GroupOption.GroupAndMemberships;
                                                                            member.GroupOption.OnlyGroups = eoObject.GroupOption.OnlyGroups;
                                                                            member.GroupOption.OnlyMemberships = eoObject.GroupOption.OnlyMemberships;

                                                                            // The subgroup's results, members and possibly the
                                                                            // subgroup itself, come before this group in the
                                                                            // returned list.
                                                                            var memberObjectReturn = this.analyseEOObjectExport(ref policy, member);
                                                                            if (memberObjectReturn.Count > 0)
                                                                            {
                                                                                returnObjects.AddRange(memberObjectReturn);
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            Logger.Log(LogEintragTyp.Error, threadID, 31095, "PSFunctions->analyseEOObjectExport", "Analysing memberObjects type group (nested) failed.", ex);
                                                                            DataFileHandler.iErrors++;
                                                                        }
                                                                        break;
                                                                    }
                                                                    else
                                                                    {
                                                                        try
                                                                        {
                                                                            // Without nested groups, the subgroup is marked
                                                                            // OnlyGroups before analysis; its other options are
                                                                            // left as they were.
                                                                            member.GroupOption.OnlyGroups = true;
                                                                            var memberObjectReturn = this.analyseEOObjectExport(ref policy, member);
                                                                            if (memberObjectReturn.Count > 0)
                                                                            {
                                                                                returnObjects.AddRange(memberObjectReturn);
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            Logger.Log(LogEintragTyp.Error, threadID, 31096, "PSFunctions->analyseEOObjectExport", "Analysing memberObjects type group (not nested) failed.", ex);
                                                                            DataFileHandler.iErrors++;
                                                                        }
                                                                    }
                                                                
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Logger.Log(LogEintragTyp.Error, threadID, 31097, "PSFunctions->analyseEOObjectExport", "handling memberObjects type group failed.", ex);
                                                                    DataFileHandler.iErrors++;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An unresolvable member is still counted as
                                                        // analysed, matching the counting of unresolvable
                                                        // selected objects.
                                                        ++DataFileHandler.iAnalysedObjects;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                Logger.Log(LogEintragTyp.Information, threadID, 31098, "PSFunctions->analyseEOObjectExport", "Flag for canceling is set.", null);
                                                // A cancel stops member resolution; the group may
                                                // still be added below with the member mails
                                                // gathered so far.
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 31099, "PSFunctions->analyseEOObjectExport", "handling memberObjects failed.", ex);
                                    DataFileHandler.iErrors++;
                                }

                                try
                                {
                                    // With OnlyMemberships only the members are returned; with
                                    // GroupAndMemberships the members come first, followed by the
                                    // group.
                                    if (!eoObject.GroupOption.OnlyMemberships)
                                    {
                                        returnObjects.Add(eoObject);
                                    }

                                }
                                catch(Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 31100, "PSFunctions->analyseEOObjectExport", "writing returnObjects failed.", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31101, "PSFunctions->analyseEOObjectExport", "Handling group failed.", ex);
                                DataFileHandler.iErrors++;
                            }

                            break;
                        // Dynamic groups are never returned: with or without the isNoAlteTia flag,
                        // the case ends without adding the object.
                        case ("DynamicDistributionGroup"):
                            // No noAlteTia for Groups
                            if (eoObject.isNoAlteTia())
                            {
                                break;
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the switch returns whatever was collected before it, together
                    // with a logged and counted error.
                    Logger.Log(LogEintragTyp.Error, threadID, 31102, "PSFunctions->analyseEOObjectExport", "Analyse function stopped.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31103, "PSFunctions->analyseEOObjectExport", "Flag for canceling is set.", null);
            }
            return returnObjects;
        }
        #endregion

        #region GUI
        /// <summary>
        /// By a given search value show possible Exchange Online objects to select in GUI
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectRecipientTypes"></param>
        /// <param name="resultSize"></param>
        /// <param name="searchValue"></param>
        /// <param name="searchProperties"></param>
        /// <returns></returns>
        public List<PSObject> getPSObjectsForGui(ref PolicyHandler policy, List<string> objectRecipientTypes, int resultSize = 500, string searchValue = "", List<string> searchProperties = null)
        {
            // Stays null when the script cannot be built, the result size is negative, the session
            // cannot be used or the invoke returns null; callers have to handle null.
            List<PSObject> tempPSObjects = null;
            try
            {
            Collection<PSObject> tempResults;
            PSCommand psCommand = new PSCommand();

            string script =  string.Empty;
            string filterCondition = "";
            string filterSearch = "";
            string searchPattern = "";

                // An empty search value matches everything; otherwise the value is wrapped in
                // wildcards and single quotes are doubled, so it's becomes *it''s* inside a
                // single-quoted PowerShell string.
                if (string.IsNullOrEmpty(searchValue))
                {
                    searchPattern = "*";
                }
                else
                {
                    searchPattern = "*" + searchValue.Replace("'", "''") + "*";
                }

                // to correct process the Preemble for scripting because an equal objecttype in the list it will produce an format issue
                script += "filter filtercaps()\n"; 
                // The filtercaps filter is defined at the start of the generated script, with the
                // same body as in the export helper definitions.
                script += "                {\n";
                script += "\t                if($_.Capabilities -ne $null)\n";
                script += "\t                {\n";
                script += "\t\t                if($_.Capabilities -like \"MasteredOnPremise\")\n";
                script += "\t\t                {\n";
                script += "\t \n";
                script += "\t\t                }\n";
                script += "\t\t                else\n";
                script += "\t\t                {\n";
                script += "\t\t                $_\n";
                script += "\t\t                }\n";
                script += "\t                }\n";
                script += "\t                else\n";
                script += "\t                {\n";
                script += "\t\t                $_\n";
                script += "\t                }\n";
                script += "\t\n";
                script += "                }\n";

                // The recipient query follows the definition; a positional search pattern, a
                // -Filter block and the result size are appended in that order.
                script += "get-recipient";

                try
                {
                    if (!string.IsNullOrEmpty(searchValue))
                    {
                        // With search properties, each property is compared to the pattern and the
                        // comparisons are joined with -or inside parentheses; without them the
                        // pattern is passed as the positional identity argument instead.
                        if (searchProperties != null && searchProperties.Count > 0)
                        {
                            foreach(string property in searchProperties)
                            {
                                if (!string.IsNullOrEmpty(filterSearch))
                                {
                                    filterSearch += " -or ";
                                } else
                                {
                                    filterSearch += "(";
                                }
                                // Properties DisplayName and Alias with the value sales give
                                // (DisplayName -eq '*sales*' -or Alias -eq '*sales*').
                                filterSearch += property + " -eq '" + searchPattern + "'";

                            }

                            filterSearch += ")";
                        }
                        else
                        {
                            script = script + " '" + searchPattern + "'";
                        }
                    }

                } catch(Exception e)
                {
                    // A failure here leaves the search part out, and the script is still built and
                    // run without it.
                    Logger.Log(LogEintragTyp.Error, threadID, 31104, "PSFunctions->getPSObjectsByEmailIDForGui", "Error adding searchvalue to script.", e);
                    DataFileHandler.iErrors++;
                }

                try
                {
                    // The recipient-type condition is built the same way, and the search condition
                    // is joined to it with -and; for UserMailbox and MailContact the block becomes
                    // {(RecipientType -eq 'UserMailbox' -or RecipientType -eq 'MailContact') -and
                    // (...)}.
                    if (objectRecipientTypes != null && objectRecipientTypes.Count > 0)
                    {
                        filterCondition = "";
                        foreach (String recipienttype in objectRecipientTypes)
                        {
                            if (!string.IsNullOrEmpty(filterCondition))
                            {
                                filterCondition += " -or ";
                            }
                            else
                            {
                                filterCondition += "(";
                            }

                            // Recipient type names are inserted as given, without doubling quotes.
                            filterCondition += "RecipientType -eq '" + recipienttype + "'";
                        }
                        filterCondition += ")";

                        if (!string.IsNullOrEmpty(filterSearch))
                        {
                            filterCondition += " -and " + filterSearch;
                        }

                        script = script + " -Filter {" + filterCondition + "}";
                    }


                } catch(Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31105, "PSFunctions->getPSObjectsByEmailIDForGui", "Error adding recipientTypes-filter to script.", e);
                    DataFileHandler.iErrors++;
                }


            // try to set the ResilutSize without output the result of default $null
            if (resultSize>=0)
                {
                    // Zero means no limit and becomes -resultSize unlimited; a positive value such
                    // as 500 becomes -resultSize 500; a negative value sends nothing and is
                    // counted as an error.
                    if (resultSize == 0)
                    {
                        script += " -resultSize unlimited";

                    }
                    else
                    {
                        script += " -resultSize " + resultSize.ToString();
                    }


                    // The filter definition and the query go out together as one script.
                    psCommand.AddScript(script);

                    try
                    {
                        // if Powershell isn't open -> open it
                        if (this.psSessionManager == null)
                        {
                            try
                            {
                                this.initSessionManager();
                                System.Windows.Forms.Application.DoEvents();
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31106, "PSFunctions->getPSObjectsByEmailIDForGui", "Wasn't able to initialize sessionManager.", e);
                                DataFileHandler.iErrors++;
                                // Setting the cancel flag skips the invoke below, and null is
                                // returned.
                                DataFileHandler.bCancel = true;
                            }
                        }

                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // Runs with the same -1 arguments as the export lookups.
                            tempResults = this.psSessionManager.invokeFunction(ref policy, psCommand, -1, -1);
                            System.Windows.Forms.Application.DoEvents();

                            // return the found objects if found else an empty List
                            if (tempResults != null)
                            {
                                // The list is created only here, so an empty result gives an empty
                                // list and a failed invoke gives null.
                                tempPSObjects = new List<PSObject>();
                                tempPSObjects.AddRange(tempResults);
                            } else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31107, "PSFunctions->getPSObjectsByEmailIDForGui", "No valid results found.", null);
                                DataFileHandler.iErrors++;
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31108, "PSFunctions->getPSObjectsByEmailIDForGui", "Error running generated script for recpientsearch.", ex);
                        DataFileHandler.iErrors++;

                    }
                } else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31109, "PSFunctions->getPSObjectsByEmailIDForGui", "Negative resultsize.", null);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                // Any other failure while building the script is logged and counted, and null is
                // returned.
                Logger.Log(LogEintragTyp.Error, threadID, 31110, "PSFunctions->getPSObjectsByEmailIDForGui", "Error generating script for recpientsearch.", ex);
                DataFileHandler.iErrors++;
            }

            return tempPSObjects;
        }

        /// <summary>
        /// By given recipienttypes show possible Exchange Online objects to select in GUI
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectRecipientTypes"></param>
        /// <param name="resultSize"></param>
        /// <returns></returns>
        public List<PSObject> getPSObjectsByRecipientTypeForGui(ref PolicyHandler policy, List<string> objectRecipientTypes, int resultSize = 500)
        {
            List<PSObject> tempPSObjects = null;

            try
            {
                // The same search without a search value, so every recipient of the given types up
                // to resultSize is returned; the result may be null, as from getPSObjectsForGui.
                tempPSObjects = this.getPSObjectsForGui(ref policy, objectRecipientTypes: objectRecipientTypes, resultSize: resultSize);
            } catch(Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31112, "PSFunctions->getPSObjectsByRecipientTypeForGui", "Error recieving results.", e);
                DataFileHandler.iErrors++;
            }
        
            // return the found objects if found else an empty List
            return tempPSObjects;
        }


        /// <summary>
        /// Method to search objects for the GUI and convert the PSObjects to eoDisplayObjects
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectRecipientTypes"></param>
        /// <param name="resultSize"></param>
        /// <param name="searchValue"></param>
        /// <param name="searchProperties"></param>
        /// <returns></returns>
        public List<EODisplayObject> getEODisplayObjectsByIdentity(ref PolicyHandler policy, List<string> objectRecipientTypes, int resultSize = 500, string searchValue = "", List<string> searchProperties = null)
        {
            // Never null, unlike the underlying search: failures leave this list empty or partly
            // filled.
            List<EODisplayObject> returnObjects = new List<EODisplayObject>();

            try
            {
                // call psFunction to get resultlist as psObjects
                List<PSObject> objects = this.getPSObjectsForGui(ref policy, objectRecipientTypes: objectRecipientTypes, resultSize: resultSize, searchProperties: searchProperties, searchValue: searchValue);

                try
                {
                    EODisplayObject insertObject;
                    // When the search returns null, enumerating it throws and the handler below
                    // logs it, so the caller gets an empty list.
                    foreach (PSObject actualObject in objects)
                    {
                        try
                        {
                            // Each conversion is guarded on its own, so one malformed result skips
                            // only that entry.
                            insertObject = new EODisplayObject(actualObject);
                            if (insertObject != null)
                            {
                                returnObjects.Add(insertObject);
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31114, "PSFunctions->getEODisplayObjectsByIdentity", "No eoObject returned.", null);
                                DataFileHandler.iErrors++;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31115, "PSFunctions->getEODisplayObjectsByIdentity", "Generating eoObject failed.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31116, "PSFunctions->getEODisplayObjectsByIdentity", "writing resultlist failed.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31117, "PSFunctions->getEODisplayObjectsByIdentity", "Function stopped.", ex);
                DataFileHandler.iErrors++;
            }
            // return the found objects if found else an empty List
            return returnObjects;
        }
        #endregion
        #region import

        /// <summary>
        /// By a given policy and the active directory preinstance get required objects in eo and create or update them by comparing
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="adObjectnodeList"></param>
        public void importPolicyEO(ref PolicyHandler policy, ref RuntimeHash adObjectnodeList)
        {

            // Runs the import in fixed phases: read existing synchronized objects, match them to
            // AD entries, delete unmatched ones, create the AD entries left over, modify changed
            // ones, then set managers and group memberships. adObjectnodeList is consumed: matched
            // entries are removed from it, so what remains after matching is what the create phase
            // works through.
            try
            {
                // Runtime list for objects to be changed
                RuntimeHash changeadObjectnodeList = new RuntimeHash();
                // list to be deleted
                List<EOHashObject> deleteadObjectnodeList = new List<EOHashObject>();
            
                // The counters are reset for this run; iAnalysedObjects is reused per phase and
                // its matching-phase total is moved into iImportAnalysedObjects.
                DataFileHandler.iAddedObjects = 0;
                DataFileHandler.iEditObjects = 0;
                DataFileHandler.iAnalysedObjects = 0;

                // bSearchingObj stays true for the matching phase and is cleared before deletion
                // starts.
                DataFileHandler.bSearchingObj = true;

                List<EOHashObject> eoObjectnodeList = new List<EOHashObject>();
                // get existing objects
                try
                {
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // The source domain list decides which existing objects take part in
                        // matching and deletion.
                        eoObjectnodeList = this.getExistingObjects(ref policy, DataFileHandler.sourcedomainlist);
                    }
                }
                catch (Exception ex)
                {
                    // When the prefetch fails, the list stays empty: nothing is matched or
                    // deleted, and every AD entry goes on to the create phase.
                    Logger.Log(LogEintragTyp.Error, threadID, 31186, "PSFunctions->importPolicyEO", "...", ex);
                    DataFileHandler.iErrors++;
                }

                //check if exist-> if not -> create -> if exist -> mod
                try
                {
                    foreach (EOHashObject messageContact in eoObjectnodeList)
                    {
                        // A cancel stops matching; the later phases still run their own flag
                        // checks.
                        if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                        {
                            break;
                        }

                        try
                        {
                            // Every existing object counts as analysed, including those skipped
                            // below for lacking a source address.
                            DataFileHandler.iAnalysedObjects++;

                            System.Windows.Forms.Application.DoEvents();
                            Logger.Log(LogEintragTyp.Information, threadID, 31132, "PSFunctions->importPolicyEO", "Analyze " + messageContact.DistinguishedName.PropertyValue[0].ToString(), null);


                            // The key for matching is the source SMTP address stored on the
                            // existing object; objects without one are skipped entirely, neither
                            // deleted nor changed.
                            string actualContactMail = messageContact.getSourceSMTPAddress();

                            if (!string.IsNullOrEmpty(actualContactMail))
                            {
                                // Lookup first by current mail, then by a previous mail; in the
                                // second case actualContactMail is switched to the AD entry's
                                // current mail, so removal and the change list use that key.
                                RuntimeHashEntry foundHashObject = adObjectnodeList.FindByMail(actualContactMail);

                                try
                                {
                                    if (foundHashObject == null)
                                    {
                                        foundHashObject = adObjectnodeList.FindByOldMail(actualContactMail);
                                        // When neither lookup matches, reading Mail from the null
                                        // result throws and the handler resets foundHashObject to
                                        // null, which routes the object to the delete list.
                                        actualContactMail = foundHashObject.Mail;
                                    }
                                }
                                catch (Exception)
                                {
                                    foundHashObject = null;
                                }

                                if (foundHashObject == null)
                                {
                                    // Existing objects without an AD counterpart are collected and
                                    // removed only after matching has finished.
                                    deleteadObjectnodeList.Add(messageContact);
                                }
                                else
                                {
                                    // Removing the matched entry keeps it out of the create phase.
                                    adObjectnodeList.RemoveByMail(actualContactMail);

                                    // Change detection compares a hash computed from the AD node
                                    // under the policy with one computed from the existing object;
                                    // any difference puts the pair on the change list.
                                    string existHash = foundHashObject.ADObjectNode.getHash(ref policy);
                                    string actualHash = messageContact.getHash();


                                    // update manager information
                                    try
                                    {
                                        if (DataFileHandler.bManager)
                                        {
                                            string foundContactHash = foundHashObject.ADObjectNode.getEmailSource();
                                            if (!string.IsNullOrEmpty(foundContactHash))
                                            {
                                                if (foundContactHash.ToLower().StartsWith("smtp:"))
                                                {
                                                    foundContactHash = foundContactHash.Substring(5);
                                                }

                                                // If this object is itself someone's manager, that
                                                // manager entry gets this object's canonical name as
                                                // ManagerDN, so no lookup is needed for it later.
                                                if (DataFileHandler.hashManager.ContainsKey(foundContactHash))
                                                {
                                                    string actualContactCanonicalName = messageContact.getCanonicalName();
                                                    if (!string.IsNullOrEmpty(actualContactCanonicalName))
                                                    {
                                                        var managerProperty = (ADManagerProperty)DataFileHandler.hashManager[foundContactHash];

                                                        if (managerProperty != null)
                                                        {
                                                            // update value
                                                            managerProperty.ManagerDN = actualContactCanonicalName;
                                                            DataFileHandler.hashManager[foundContactHash] = managerProperty;
                                                        }
                                                    }
                                                }
                                            }

                                            // If the AD node names a manager, that value, prefix
                                            // stripped, is the key of the manager entry, and this
                                            // object joins the entry's list of users whose Manager
                                            // property is set in the manager phase.
                                            if (foundHashObject.ADObjectNode.getProperties().Contains("manager"))
                                            {
                                                string foundContactManagerHash = foundHashObject.ADObjectNode.getPropertiesValue("manager", false)[0].ToString();
                                                if (!string.IsNullOrEmpty(foundContactManagerHash))
                                                {
                                                    if (foundContactManagerHash.ToLower().StartsWith("smtp:"))
                                                    {
                                                        foundContactManagerHash = foundContactManagerHash.Substring(5);
                                                    }

                                                    if (DataFileHandler.hashManager.ContainsKey(foundContactManagerHash))
                                                    {
                                                        if (messageContact != null)
                                                        {
                                                            var managerProperty = (ADManagerProperty)DataFileHandler.hashManager[foundContactManagerHash];

                                                            if (managerProperty != null)
                                                            {
                                                                // update value
                                                                managerProperty.addUserHashObject(messageContact);
                                                                DataFileHandler.hashManager[foundContactManagerHash] = managerProperty;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // With group synchronization, AD groups are queued with their
                                    // existing object for the membership phase.
                                    if (DataFileHandler.bImportSyncGroup)
                                    {
                                        if (foundHashObject.ADObjectNode.isGroup())
                                        {
                                            try
                                            {
                                                DataFileHandler.listImportSyncGroup.Add(new ADObjectGroup(foundHashObject.ADObjectNode, messageContact));
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }

                                    try
                                    {
                                        // Records the existing object under the AD entry's source
                                        // mail, which the membership phase looks up; a failure
                                        // here is ignored.
                                        DataFileHandler.EOHash.Add(foundHashObject.ADObjectNode.getEmailSource(), messageContact);
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // Unchanged objects are only logged.
                                    if (!existHash.Equals(actualHash))
                                    {
                                        changeadObjectnodeList.Add(actualContactMail, foundHashObject.ADObjectNode, messageContact);

                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 31133, "PSFunctions->importPolicyEO", "Analysis ok: " + messageContact.DistinguishedName.PropertyValue[0].ToString(), null);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    // The matching-phase count is added to the import total before the counter is
                    // reused for deletion, creation and modification.
                    DataFileHandler.iImportAnalysedObjects = DataFileHandler.iImportAnalysedObjects + DataFileHandler.iAnalysedObjects;
                    System.Windows.Forms.Application.DoEvents();

                    DataFileHandler.iAnalysedObjects = 0;
                    DataFileHandler.bSearchingObj = false;

                    System.Windows.Forms.Application.DoEvents();

                    // Delete Contact
                    try
                    {
                        // set state
                        var oldstatus = DataFileHandler.iStatus;
                        // iStatus shows the delete phase while it runs and is set back to its
                        // previous value afterwards.
                        DataFileHandler.iStatus = PolicyStatus.deleteobject;

                        System.Windows.Forms.Application.DoEvents();

                        // search step
                        try
                        {
                            // The number of objects to delete is published before deletion starts.
                            DataFileHandler.iSearchingDeleteObjects = deleteadObjectnodeList.Count;
                            System.Windows.Forms.Application.DoEvents();

                            // deleting step
                            try
                            {
                                foreach (EOHashObject actualObjectForRemoval in deleteadObjectnodeList)
                                {
                                    try
                                    {
                                        ++DataFileHandler.iAnalysedObjects;
                                        // Every queued object is counted as analysed, but deletion
                                        // and the delete counter only move while the flags allow;
                                        // iDeleteObjects counts attempts, since deleteObject
                                        // reports no result.
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            this.deleteObject(ref policy, actualObjectForRemoval);
                                            ++DataFileHandler.iDeleteObjects;
                                        }
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        DataFileHandler.iStatus = oldstatus;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                    }

                    // create Contacts
                    try
                    {
                        // Every AD entry not removed during matching is created.
                        foreach (RuntimeHashEntry actualObjectForCreation in adObjectnodeList.Values)
                        {
                            try
                            {
                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                {
                                    DataFileHandler.iAnalysedObjects++;
                                    System.Windows.Forms.Application.DoEvents();
                                    ADObjectNode node = actualObjectForCreation.ADObjectNode;

                                    try
                                    {
                                        // With bmarkscreate set, setPropertyMark is called on the
                                        // node with a text holding the current time, before the
                                        // object is created from the node.
                                        if (DataFileHandler.bmarkscreate)
                                        {
                                            node.setPropertyMark(ref policy, "Create at " + DateTime.Now.ToString());
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // Success is detected through the shared counter: createObject
                                    // raises iAddedObjects by one only after creating a new
                                    // object, so 7 before and 8 after means success. An object
                                    // that already existed or failed leaves it at 7, and the
                                    // manager and group steps below are skipped.
                                    int addedObjectsBefore = DataFileHandler.iAddedObjects;
                                    EOHashObject createdObject = this.createObject(ref policy, node);
                                    System.Windows.Forms.Application.DoEvents();

                                    // update manager information
                                    try
                                    {
                                        // The same manager bookkeeping as during matching, applied
                                        // to the newly created object.
                                        if (DataFileHandler.bManager && addedObjectsBefore + 1 == DataFileHandler.iAddedObjects)
                                        {
                                            string foundContactHash = node.getEmailSource();
                                            if (!string.IsNullOrEmpty(foundContactHash))
                                            {
                                                if (foundContactHash.ToLower().StartsWith("smtp:"))
                                                {
                                                    foundContactHash = foundContactHash.Substring(5);
                                                }

                                                if (DataFileHandler.hashManager.ContainsKey(foundContactHash))
                                                {
                                                    string actualContactCanonicalName = createdObject.getCanonicalName();
                                                    if (!string.IsNullOrEmpty(actualContactCanonicalName))
                                                    {
                                                        var managerProperty = (ADManagerProperty)DataFileHandler.hashManager[foundContactHash];

                                                        if (managerProperty != null)
                                                        {
                                                            // update value
                                                            managerProperty.ManagerDN = actualContactCanonicalName;
                                                            DataFileHandler.hashManager[foundContactHash] = managerProperty;
                                                        }
                                                    }
                                                }
                                            }

                                            if (node.getProperties().Contains("manager"))
                                            {
                                                string foundContactManagerHash = node.getPropertiesValue("manager", false)[0].ToString();
                                                if (!string.IsNullOrEmpty(foundContactManagerHash))
                                                {
                                                    if (foundContactManagerHash.ToLower().StartsWith("smtp:"))
                                                    {
                                                        foundContactManagerHash = foundContactManagerHash.Substring(5);
                                                    }

                                                    if (DataFileHandler.hashManager.ContainsKey(foundContactManagerHash))
                                                    {
                                                        if (createdObject != null)
                                                        {
                                                            var managerProperty = (ADManagerProperty)DataFileHandler.hashManager[foundContactManagerHash];

                                                            if (managerProperty != null)
                                                            {
                                                                // update value
                                                                managerProperty.addUserHashObject(createdObject);
                                                                DataFileHandler.hashManager[foundContactManagerHash] = managerProperty;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    System.Windows.Forms.Application.DoEvents();

                                    if (DataFileHandler.bImportSyncGroup)
                                    {
                                        // Only groups created in this run are queued for the
                                        // membership phase.
                                        if (actualObjectForCreation.ADObjectNode.isGroup() && addedObjectsBefore + 1 == DataFileHandler.iAddedObjects)
                                        {
                                            try
                                            {
                                                DataFileHandler.listImportSyncGroup.Add(new ADObjectGroup(actualObjectForCreation.ADObjectNode, createdObject));
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }


                                    System.Windows.Forms.Application.DoEvents();

                                    try
                                    {
                                        // The created object, which may be null after a failure,
                                        // is recorded under the AD entry's source mail.
                                        DataFileHandler.EOHash.Add(actualObjectForCreation.ADObjectNode.getEmailSource(), createdObject);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    // change Contacts
                    try
                    {
                        // Modifies each pair found to differ during matching.
                        foreach (RuntimeHashEntry actualObjectForModify in changeadObjectnodeList.Values)
                        {
                            try
                            {
                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                {
                                    DataFileHandler.iAnalysedObjects++;
                                    ADObjectNode node = actualObjectForModify.ADObjectNode;

                                    try
                                    {
                                        if (DataFileHandler.bmarkschange)
                                        {
                                            // With bmarkschange set, the node is marked with the
                                            // change time before the modify script is built from
                                            // it.
                                            node.setPropertyMark(ref policy, "Change at " + DateTime.Now.ToString());
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    this.modifyObject(ref policy, node);
                                    // Counted as edited regardless of the outcome, because
                                    // modifyObject reports failures only through the log and the
                                    // error counter.
                                    DataFileHandler.iEditObjects++;
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    //update manager information
                    try
                    {
                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                        {
                            // The manager phase runs only with bSyncManager; the bookkeeping that
                            // filled hashManager runs under bManager.
                            if (DataFileHandler.bSyncManager)
                            {
                                DataFileHandler.iManagerAnalysed = 0;
                                DataFileHandler.iManagerObjects = 0;
                                System.Windows.Forms.Application.DoEvents();
                                Logger.Log(LogEintragTyp.Information, threadID, 31134, "PSFunctions->importPolicyEO->syncmanager", "Start updating Manager property: " + DataFileHandler.hashManager.Values.Count.ToString(), null);

                                // Each value is one manager entry holding the objects that report
                                // to it.
                                if (DataFileHandler.hashManager.Values.Count > 0)
                                {
                                    foreach (ADManagerProperty objectManagerProperty in DataFileHandler.hashManager.Values)
                                    {
                                        if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                        {
                                            break;
                                        }
                                        DataFileHandler.iAnalysedObjects++;
                                        try
                                        {
                                            // All objects of one entry get the same Manager value.
                                            for (int iUserHashObject = 0; iUserHashObject < objectManagerProperty.UserHashObject.Count; iUserHashObject++)
                                            {
                                                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                {
                                                    break;
                                                }
                                                try
                                                {
                                                    DataFileHandler.iManagerAnalysed++;
                                                    EOHashObject modObject = objectManagerProperty.UserHashObject[iUserHashObject];

                                                    if (modObject != null)
                                                    {
                                                        string managerDN = objectManagerProperty.ManagerDN;
                                                        try
                                                        {
                                                            // A manager that was neither matched nor created has
                                                            // no ManagerDN yet; it is looked up by its mail
                                                            // address once and cached on the entry for the
                                                            // remaining users.
                                                            if (string.IsNullOrEmpty(managerDN) && !string.IsNullOrEmpty(objectManagerProperty.ManagerEmail))
                                                            {
                                                                managerDN = getCanonicalNameByEmail(ref policy, objectManagerProperty.ManagerEmail);
                                                                objectManagerProperty.ManagerDN = managerDN;
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {

                                                        }



                                                        try
                                                        {
                                                            List<string> temp = new List<string>();
                                                            // An unresolved manager yields an empty value list
                                                            // for the Manager property.
                                                            if (string.IsNullOrEmpty(managerDN))
                                                            {
                                                                managerDN = string.Empty;
                                                            }
                                                            else
                                                            {
                                                                temp.Add(managerDN);
                                                            }

                                                            EOObjectProperty prop = new EOObjectProperty("Manager", temp);
                                                            modObject.Manager = prop;
                                                            // setManagerForObject builds its script from the
                                                            // object carrying the new Manager property.
                                                            this.setManagerForObject(ref policy, modObject);

                                                            Logger.Log(LogEintragTyp.Information, threadID, 31135, "PSFunctions->importPolicyEO->syncmanager", "By " + objectManagerProperty.UserHashObject[iUserHashObject].DistinguishedName + " edit property manager", null);
                                                            DataFileHandler.iManagerObjects++;
                                                            System.Windows.Forms.Application.DoEvents();
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Logger.Log(LogEintragTyp.Warning, threadID, 31136, "PSFunctions->importPolicyEO->syncmanager", "No object available.", null);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Logger.Log(LogEintragTyp.Error, threadID, 31137, "PSFunctions->importPolicyEO->syncmanager", "Cannot add property value. " + objectManagerProperty.UserHashObject[iUserHashObject].DistinguishedName, ex);
                                                    DataFileHandler.iErrors++;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 31138, "PSFunctions->importPolicyEO->syncmanager", "Cannot read ManagerProperty", ex);
                                            DataFileHandler.iErrors++;
                                        }
                                    }
                                    // Logs how many objects got a Manager value in this phase.
                                    Logger.Log(LogEintragTyp.Information, threadID, 31139, "PSFunctions->importPolicyEO->syncmanager", "Finished updating Manager property: " + DataFileHandler.iManagerObjects.ToString(), null);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31140, "PSFunctions->importPolicyEO->syncmanager", "Cannot read Hashtable.", ex);
                        DataFileHandler.iErrors++;
                    }

                    System.Windows.Forms.Application.DoEvents();

                    // group member
                    try
                    {
                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                        {
                            // Membership phase: groups are handled after all creations, so members
                            // created in this run can already be found in EOHash.
                            if (DataFileHandler.listImportSyncGroup.Count > 0)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                for (int i = 0; i < DataFileHandler.listImportSyncGroup.Count; i++)
                                {
                                    DataFileHandler.iAnalysedObjects++;
                                    if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                    {
                                        break;
                                    }

                                    System.Windows.Forms.Application.DoEvents();
                                    ADObjectGroup actualGroup = DataFileHandler.listImportSyncGroup[i];


                                    try
                                    {
                                        List<string> members = new List<string>();

                                        var actualMembers = actualGroup.MemberEmails;
                                        foreach (string actualMemberSMTP in actualMembers)
                                        {
                                            try
                                            {
                                                string smtpAddress = actualMemberSMTP;
                                                if (smtpAddress.ToLower().StartsWith("smtp:"))
                                                {
                                                    smtpAddress = "SMTP:" + smtpAddress.Substring(5);
                                                } else
                                                {
                                                    if (!smtpAddress.ToLower().StartsWith("SMTP:"))
                                                    {
                                                        smtpAddress = "SMTP:" + smtpAddress;
                                                    }
                                                }



                                                // Only members recorded in EOHash with an object and
                                                // a canonical name are added; others are left out of
                                                // the member list.
                                                RuntimeHashEntry foundEOMember = DataFileHandler.EOHash.FindByMail(smtpAddress);
                                                if (foundEOMember != null)
                                                {
                                                    if (foundEOMember.EOHashObject != null)
                                                    {

                                                        var cn = foundEOMember.EOHashObject.getCanonicalName();
                                                        if (!string.IsNullOrEmpty(cn))
                                                        {
                                                            Logger.Log(LogEintragTyp.Information, threadID, 31225, "PSFunctions->importPolicyEO", "Adding group member " + smtpAddress + " as " + cn + ".", null);
                                                            members.Add(cn);
                                                        }
                                                        else
                                                        {
                                                            Logger.Log(LogEintragTyp.Warning, threadID, 31226, "PSFunctions->importPolicyEO", "Error translating group member " + smtpAddress + " in canonicalName " + cn + ".", null);

                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                            }
                                        }
                                        try
                                        {
                                            // The whole collected list is handed over in one call
                                            // per group.
                                            this.setMembersForObject(ref policy, actualGroup.EOHashObject, members);
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31141, "PSFunctions->importPolicyEO", "Error finding groupmember object in target.", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        DataFileHandler.bCancel = false;
                        Logger.Log(LogEintragTyp.Error, threadID, 31142, "PSFunctions->importPolicyEO", "Error to reading the list of the groups.", ex);
                        DataFileHandler.iErrors++;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // The three outer handlers only log and count; whatever phases finished before
                    // the failure keep their effect.
                    Logger.Log(LogEintragTyp.Error, threadID, 31187, "PSFunctions->importPolicyEO", "...", ex);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31188, "PSFunctions->importPolicyEO", "...", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// By a given powershell script invoke the script with given powershell-instance
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="psScript"></param>
        /// <returns></returns>
        private List<PSObject> performPSScript(ref PolicyHandler policy, string psScript, int maxRetries = -1, int retryThreadSleepTime = -1)
        {

            List<PSObject> returnObjects = new List<PSObject>();
            bool objectAlreadyExists = false;
            try
            {
                // Plain run: delegates with object creation off and discards the already-exists
                // flag.
                returnObjects = this.performPSScript(ref policy, psScript, out objectAlreadyExists, false, maxRetries, retryThreadSleepTime);

            }
            catch (Exception ex)
            {

                Logger.Log(LogEintragTyp.Error, threadID, 31189, "PSFunctions->performPSScript", "Error performing powershell script..", ex);
                DataFileHandler.iErrors++;
            }


            return returnObjects;
        }






        /// <summary>
        /// By a given powershell script invoke the script with given powershell-instance
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="psScript"></param>
        /// <returns></returns>
        private List<PSObject> performPSScript(ref PolicyHandler policy, string psScript, out bool objectAlreadyExists, bool objectCreation = false, int maxRetries = -1, int retryThreadSleepTime = -1)
        {
            List<PSObject> returnObjects = new List<PSObject>();
            // Always assigned, and true only when the create path reports that the object exists.
            objectAlreadyExists = false;
            try
            {
                Collection<PSObject> psResults;
                PSCommand psCommand = new PSCommand();
                // Each call builds a fresh command holding only the given script.
                psCommand.AddScript(psScript);

                // if Powershell isn't open -> open it
                if (this.psSessionManager == null)
                {
                    // online session
                    try
                    {
                        this.initSessionManager();
                        System.Windows.Forms.Application.DoEvents();
                    }
                    catch (Exception e)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31143, "PSFunctions->performPSScript", "Was not able to initialize sessionManager.", e);
                        DataFileHandler.iErrors++;
                        // Setting the cancel flag skips the invoke and also stops later steps of
                        // the run.
                        DataFileHandler.bCancel = true;
                    }



                }

                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                {

                    // try to run the script
                    try
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // Creation uses invokeCreateFunction, which reports through objectExists
                        // whether the object was already there; all other scripts use
                        // invokeFunction.
                        if (!objectCreation)
                        {
                            psResults = this.psSessionManager.invokeFunction(ref policy, psCommand, maxRetries, retryThreadSleepTime);
                        }
                        else
                        {
                            bool objectExists = false;
                            psResults = this.psSessionManager.invokeCreateFunction(ref policy, psCommand, out objectExists, maxRetries, retryThreadSleepTime);
                            objectAlreadyExists = objectExists;
                        }
                        System.Windows.Forms.Application.DoEvents();
                        // return the found objects if found else an empty List
                        if (psResults != null)
                        {
                            returnObjects.AddRange(psResults);
                        }
                        else
                        {
                            // A null result is counted as an error, and the caller gets an empty
                            // list.
                            Logger.Log(LogEintragTyp.Error, threadID, 31144, "PSFunctions->performPSScript", "No valid results were found.", null);
                            DataFileHandler.iErrors++;
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31145, "PSFunctions->performPSScript", "running get-script failed.", e);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31146, "PSFunctions->performPSScript", "error defining script.", e);
                DataFileHandler.iErrors++;
            }

            // The returned list is never null; a null result or any failure yields an empty list.
            return returnObjects;
        }

        /// <summary>
        /// Returns the canonical name of the recipient with the given email address
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public string getCanonicalNameByEmail(ref PolicyHandler policy, string emailAddress)
        {
            EOObject eoObject = null;
            // An empty string is returned on cancel, when nothing is found, when several results
            // contain no match, or on failure.
            string retVal = string.Empty;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {

                try
                {

                    List<PSObject> tempResults = null;

                    // generate the scripts to find searchValue in the displayname or emailaddress

                    string script = PSRemoteScripts.getSinglePSRecipient(emailAddress);


                    // Runs with the default -1 retry arguments.
                    tempResults = this.performPSScript(ref policy, script);

                    // return the found objects if found else an empty List
                    if (tempResults != null)
                    {
                        // A single result is taken without checking its addresses.
                        if (tempResults.Count == 1)
                        {
                            eoObject = new EOObject(tempResults[0]);
                            retVal = eoObject.getCanonicalName();
                        }
                        else
                                    if (tempResults.Count > 1)
                        {
                            Logger.Log(LogEintragTyp.Information, threadID, 31147, "PSFunctions->getCanonicalName", "found several objects.", null);
                            string searchemail = emailAddress;
                            bool matched = false;
                            foreach (var actualObject in tempResults)
                            {
                                eoObject = new EOObject(actualObject);
                                var equalMails = eoObject.getPropertyValue("EmailAddresses");
                                foreach (string actualMail in equalMails)
                                {
                                    if (actualMail.ToString().StartsWith("SMTP:"))
                                    {
                                        if (searchemail.Replace("SMTP:", "").ToString().Equals(actualMail.Replace("SMTP:", "").ToString()))
                                        {
                                            matched = true;
                                            break;
                                        }
                                    }
                                }
                                if (matched)
                                {
                                    break;
                                }
                                // Reset so that a loop without a match ends with null.
                                eoObject = null;
                            }

                            if (eoObject == null)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31148, "PSFunctions->getCanonicalName", "No object matched to criteria.", null);
                                DataFileHandler.iErrors++;
                            } else
                            {
                                retVal = eoObject.getCanonicalName();
                            }


                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31149, "PSFunctions->getCanonicalName", "No object returned.", null);
                            DataFileHandler.iErrors++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31150, "PSFunctions->getCanonicalName", "Getting requested object failed.", ex);
                    DataFileHandler.iErrors++;

                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31151, "PSFunctions->getCanonicalName", "Flag for canceling is set.", null);
            }
            return retVal; 
        }


        /// <summary>
        /// By a given actual EOHashObject return a new EOHashObject from the current Exchange OnlineObject
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="oldEOHashObject"></param>
        /// <param name="existingObject"></param>
        /// <returns></returns>
        public EOHashObject getActualEOHashObject(ref PolicyHandler policy, EOHashObject oldEOHashObject, bool existingObject = false)
        {
            // Null unless exactly one current object is found.
            EOHashObject returnObject = null;

            try
            {
                string psScript = string.Empty;
                List<PSObject> psResults = new List<PSObject>();

                // existingObject picks the script: by default the object is found from the data
                // already on oldEOHashObject; with true it is found through its email addresses,
                // as createObject does for an object that already existed.
                if (!existingObject)
                {
                    psScript = PSRemoteScripts.getActualPSObjectForImport(oldEOHashObject);

                } else
                {
                    psScript = PSRemoteScripts.getActualPSObjectForImportByEmail(oldEOHashObject);
                }



                psResults = this.performPSScript(ref policy, psScript);
                // Exactly one result gives a new EOHashObject; none or several give null and an
                // error.
                if ((psResults != null) && (psResults.Count == 1))
                {
                    returnObject = new EOHashObject(psResults[0]);
                }
                else
                    if ((psResults == null) || (psResults.Count == 0))
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31190, "PSFunctions->getActualEOHashObject", "No EOHashObject found, matching DN of " + oldEOHashObject.getSMTPAddress(), null);
                    DataFileHandler.iErrors++;
                }
                else
                            if (psResults.Count > 1)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31191, "PSFunctions->getActualEOHashObject", "multiple EOHashObjects found matching DN of " + oldEOHashObject.getSMTPAddress(), null);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31192, "PSFunctions->getActualEOHashObject", "failed to get the actual EOHashObject from " + oldEOHashObject.getSMTPAddress(), null);
                DataFileHandler.iErrors++;
            }
            return returnObject;
        }

        /// <summary>
        /// By a given policy return a list of all Objects in Exchange Online
        /// </summary>
        /// <param name="policy"></param>
        /// <returns></returns>
        public List<EOHashObject> getExistingObjects(ref PolicyHandler policy, List<string> srcDomains)
        {

            List<EOHashObject> returnObject = new List<EOHashObject>();
            List<PSObject> psResults = new List<PSObject>();

            string psScript = string.Empty;

            try
            {
                // Status text for the UI while the possibly slow prefetch runs; it is cleared at
                // the end.
                DataFileHandler.strTransfer = "Prefetching synchronized objects on Exchange Online. This may take several minutes, please wait.";

                psScript = PSRemoteScripts.getObjectsBySourceDomains(srcDomains);
                // One remote call returns all synchronized objects for the given source domains.
                psResults = this.performPSScript(ref policy, psScript);

                foreach (PSObject actualObjects in psResults)
                {
                    try
                    {
                        if (actualObjects != null)
                        {
                            EOHashObject addHashObject = new EOHashObject();
                            foreach (PSPropertyInfo actualProperty in actualObjects.Properties)
                            {
                                EOObjectProperty returnProperty = new EOObjectProperty(actualProperty);
                                // Properties are mapped by exact name onto the EOHashObject; the
                                // configured source-domain property is matched without regard to
                                // case, and any other property only produces a warning.
                                switch (returnProperty.PropertyName)
                                {
                                    case "DistinguishedName":
                                        {
                                            addHashObject.DistinguishedName = returnProperty;
                                            break;
                                        }
                                    case "ExternalEmailAddress":
                                        {
                                            addHashObject.ExternalEmailAddress = returnProperty;
                                            break;
                                        }
                                    case "EmailAddresses":
                                        {
                                            addHashObject.EmailAddresses = returnProperty;
                                            break;
                                        }
                                    case "ObjectClass":
                                        {
                                            addHashObject.ObjectClass = returnProperty;
                                            break;
                                        }
                                    case "Manager":
                                        {
                                            addHashObject.Manager = returnProperty;
                                            break;
                                        }
                                    default:
                                        if (returnProperty.PropertyName.ToLower().Equals(DataFileHandler.propsourcedomain.ToLower()))
                                        {
                                            addHashObject.SourceDomainProperty = returnProperty;
                                        } else
                                        {
                                            Logger.Log(LogEintragTyp.Warning, threadID, 31152, "PSFunctions->getExistingObjects", "Wasnt able to map EOProperty."+returnProperty.PropertyName, null);
                                        }
                                        break;

                                }
                            }
                            // The object is added even if some expected properties were not
                            // returned.
                            returnObject.Add(addHashObject);
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Information, threadID, 31193, "PSFunctions->getExistingObjects", "Empty object/No existing object found.", null);
                        }
                    }            
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31153, "PSFunctions->getExistingObjects", "Create EOHashObject failed.", ex);
                        DataFileHandler.iErrors++;
                    }
                }

                try
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 31213, "PSFunctions->getExistingObjects", "Found " + returnObject.Count + " synchronized objects.", null);
                }
                catch (Exception)
                {
                    
                }

                try
                {
                    DataFileHandler.strTransfer = "free up memory on remoteside.";
                    // After reading, the remote data behind the query is released; a failure is
                    // only a warning.
                    psScript = PSRemoteScripts.deleteSourceDomainObjects;
                    psResults = this.performPSScript(ref policy, psScript);
                } catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 31212, "PSFunctions->getExistingObjects", "Failed to free memory.", ex);
                }


                try
                {
                    DataFileHandler.strTransfer = string.Empty;
                } catch (Exception)
                {
                }

            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31154, "PSFunctions->getExistingObjects", "get objectList for Import failed.", ex);
                DataFileHandler.iErrors++;
            }

            return returnObject;
        }

        /// <summary>
        /// By a given policy and a nodeobject remove the object in Exchange Online server
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectForRemoval"></param>
        public void deleteObject(ref PolicyHandler policy, EOHashObject objectForRemoval)
        {

            Logger.Log(LogEintragTyp.Information, threadID, 31194, "PSFunctions->deleteObject", "Try to delete object: " + objectForRemoval.getDistinguishedName(), null);

            EOHashObject deletedObject = objectForRemoval;
            string psScript = string.Empty;

            try
            {
                try
                {
                    // With bmarksdelete set the object is only flagged by the mark script;
                    // otherwise it is removed.
                    if (!DataFileHandler.bmarksdelete)
                    {
                        psScript = PSRemoteScripts.removeSingleObject(deletedObject);
                        if (string.IsNullOrEmpty(psScript))
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31155, "PSFunctions->deleteObject", "Powershell script for removal is empty. DistinguishedName: " + deletedObject.DistinguishedName.PropertyValue[0], null);
                            DataFileHandler.iErrors++;
                        }
                        else
                        {
                            // Runs with -1 for both retry arguments, the defaults of
                            // performPSScript.
                            performPSScript(ref policy, psScript, -1, -1);
                        }
                    }
                    else
                    {
                        psScript = PSRemoteScripts.removeMarkSingleObject(deletedObject);

                        if (string.IsNullOrEmpty(psScript))
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31156, "PSFunctions->deleteObject", "Powershell script for flagging remove object is empty. DistinguishedName: " + deletedObject.DistinguishedName.PropertyValue[0], null);
                            DataFileHandler.iErrors++;
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.ProcessData, threadID, 31157, "PSFunctions->deleteObject", "Mark contact for deleting with DistinguishedName: " + deletedObject.DistinguishedName.PropertyValue[0], null);
                            performPSScript(ref policy, psScript, -1, -1);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31158, "PSFunctions->deleteObject", "generating removal powershell script failed.", ex);
                    DataFileHandler.iErrors++;

                }

            }
            catch (Exception ex)
            {

                Logger.Log(LogEintragTyp.Error, threadID, 31159, "PSFunctions->deleteObject", "function stopped.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// By a given policy and an runtime contactobject create the object in Exchange Online server
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectForCreation"></param>
        public EOHashObject createObject(ref PolicyHandler policy, ADObjectNode objectForCreation)
        {


            EOHashObject returnObject = null;

            Logger.Log(LogEintragTyp.Information, threadID, 31195, "PSFunctions->createObject", "Start creating object: " + objectForCreation.getMailAddress(), null);

            try
            {
                string dn = string.Empty;
                string psScript = string.Empty;

                // A node that already has an EOHashObject is not created again; an error is logged
                // and that existing object is returned.
                if (objectForCreation.EOHashObject != null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31160, "PSFunctions->createObject", "Object has already a EOHashObject and doesnot need to be created.", null);
                    DataFileHandler.iErrors++;
                }
                else
                {
                    try
                    {
                        try
                        {
                            List<PSObject> internResults = null;

                            string recipientType = string.Empty; 

                            // Groups become distribution groups only when group synchronization is
                            // on; everything else, including groups without it, is created as a
                            // contact.
                            if (DataFileHandler.bImportSyncGroup)
                            {
                                if (objectForCreation.isGroup())
                                {
                                    recipientType = "MailUniversalDistributionGroup";
                                }
                                else
                                {
                                    recipientType = "MailContact";
                                }
                            } else
                            {
                                recipientType = "MailContact";
                            }

                            EOObjectSettingsRecipientType returnRecipientType = new EOObjectSettingsRecipientType(recipientType);

                            psScript = PSRemoteScripts.createSingleObject(objectForCreation, ref policy, returnRecipientType);
                            if (string.IsNullOrEmpty(psScript))
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 31161, "PSFunctions->createObject", "Powershell script for creation is empty.", null);
                                DataFileHandler.iErrors++;
                            }
                            else
                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                            {
                                bool objectExists = false;
                                // Creation uses the session manager's import retry settings and
                                // the create path that reports an existing object.
                                internResults = performPSScript(ref policy, psScript, out objectExists, true, psSessionManager.InvokeMaxRetryCountImport, psSessionManager.InvokeWaitTimeForRetryImport);
                                if (!objectExists)
                                {
                                    try
                                    {

                                        if (internResults.Count == 1)
                                        {
                                            dn = internResults[0].Properties["DistinguishedName"].Value.ToString();
                                            // A returned DN must start with CN=; otherwise the DN
                                            // is blanked and an error logged, but the object is
                                            // still wrapped below.
                                            if (!dn.StartsWith("CN="))
                                            {
                                                dn = "";
                                                Logger.Log(LogEintragTyp.Error, threadID, 31162, "PSFunctions->createObject", "No DN returned.", null);
                                                DataFileHandler.iErrors++;
                                            }

                                            objectForCreation.EOHashObject = new EOHashObject(internResults[0]);
                                            try
                                            {
                                                // The source-domain property is set in a separate
                                                // call right after creation.
                                                this.setSourceProperty(ref policy, objectForCreation);
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID, 31196, "PSFunctions->createObject", "Error setting propsourcedomain on object " + objectForCreation.EOHashObject.getDistinguishedName() + ".", ex);
                                                DataFileHandler.iErrors++;
                                            }
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 31163, "PSFunctions->createObject", "No value returned.", null);
                                            DataFileHandler.iErrors++;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31164, "PSFunctions->createObject", "No distinguishedName returned.", ex);
                                        DataFileHandler.iErrors++;
                                    }

                                    if (objectForCreation.EOHashObject != null)
                                    {
                                        // The new object then goes through the full modify to
                                        // apply the remaining properties and is read back from the
                                        // server, so the node holds its current state; only then
                                        // is iAddedObjects raised.
                                        this.modifyObject(ref policy, objectForCreation);
                                        objectForCreation.EOHashObject = getActualEOHashObject(ref policy, objectForCreation.EOHashObject);
                                        ++DataFileHandler.iAddedObjects;
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 31165, "PSFunctions->createObject", "No created Object returned.", null);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                else
                                {
                                    // the object already exists, so get it by its email address
                                    objectForCreation.EOHashObject = new EOHashObject();
                                    // An existing object is located by the node's source mail
                                    // alone; iAddedObjects is not raised, which importPolicyEO
                                    // uses to skip the follow-up steps.
                                    List<string> adds = new List<string>();
                                    adds.Add(objectForCreation.getEmailSource());
                                    objectForCreation.EOHashObject.EmailAddresses = new EOObjectProperty("EmailAddresses", adds);
                                    objectForCreation.EOHashObject = getActualEOHashObject(ref policy, objectForCreation.EOHashObject, true);
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31166, "PSFunctions->createObject", "Generating creation powershell script failed.", ex);
                            DataFileHandler.iErrors++;

                        }

                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31167, "PSFunctions->createObject", "Function stopped.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
                // Returns whatever the node now holds, which may be null when creation or the
                // read-back failed.
                returnObject = objectForCreation.EOHashObject;

            } catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 31197, "PSFunctions->createObject", "Error creating object.", ex);
                DataFileHandler.iErrors++;
            }
            return returnObject;
        }

        /// <summary>
        /// Writes only the configured source-domain property onto the object just created for the
        /// node, using the import retry settings. The same recipient-type rules as modifyObject
        /// decide whether a script runs at all: a group needs an AD group under group
        /// synchronization, and a contact is accepted unless group sync is on and the AD node is a
        /// group. An empty script or a missing distinguished name is logged as an error without
        /// running anything.
        /// </summary>
        public void setSourceProperty (ref PolicyHandler policy, ADObjectNode objectForModify)
        {
            try
            {
                string psScript = string.Empty;

                try
                {

                    string distinguishedName = string.Empty;
                    try
                    {
                        // A failure to read the DN leaves it empty, which stops the script below
                        // with an error.
                        distinguishedName = objectForModify.EOHashObject.getDistinguishedName();
                    }
                    catch (Exception)
                    {
                    }

                    bool isGroup = false;

                    EOObjectSettingsRecipientType recType = new EOObjectSettingsRecipientType("MailContact");
                    // isGroup is true for either accepted combination; any other combination, such
                    // as an existing group without group sync, only logs a warning.
                    if (objectForModify.EOHashObject.isGroup() && DataFileHandler.bImportSyncGroup && objectForModify.isGroup())
                    {
                        recType = new EOObjectSettingsRecipientType("MailUniversalDistributionGroup");
                        isGroup = true;
                    }
                    if (objectForModify.EOHashObject.isContact())
                    {
                        if (!DataFileHandler.bImportSyncGroup || !objectForModify.isGroup())
                        {
                            recType = new EOObjectSettingsRecipientType("MailContact");
                            isGroup = true;
                        }
                    }

                    if (isGroup)
                    {
                        // The value written is the one the node provides for the source-domain
                        // property under the policy.
                        psScript = PSRemoteScripts.modifySinglePropertyOfSingleObject(DataFileHandler.propsourcedomain, objectForModify.getPropertyValueEO(DataFileHandler.propsourcedomain, ref policy), distinguishedName, ref policy, recType);
                        if (string.IsNullOrEmpty(psScript))
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31198, "PSFunctions->setSourceProperty", "Powershell script for modify is empty.", null);
                            DataFileHandler.iErrors++;
                        }
                        else
                            if (string.IsNullOrEmpty(distinguishedName))
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31199, "PSFunctions->setSourceProperty", "no valid ID in object", null);
                            DataFileHandler.iErrors++;

                        }
                        else
                        {
                            // Import retry settings apply here as for creation.
                            performPSScript(ref policy, psScript, psSessionManager.InvokeMaxRetryCountImport, psSessionManager.InvokeWaitTimeForRetryImport);
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 31200, "PSFunctions->setSourceProperty", "The recipient type of the object is no contact: " + distinguishedName, null);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31201, "PSFunctions->setSourceProperty", "generating modifying powershell script failed.", ex);
                    DataFileHandler.iErrors++;

                }

            }
            catch (Exception ex)
            {

                Logger.Log(LogEintragTyp.Error, threadID, 31202, "PSFunctions->setSourceProperty", "function stopped.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// By a given policy and an runtime contactobject modify the object in Exchange Online server
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectForModify"></param>
        public void modifyObject(ref PolicyHandler policy, ADObjectNode objectForModify)
        {
            try
            {
                string psScript = string.Empty;

                try
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 31203, "PSFunctions->modifyObject", "Start modifying object: " + objectForModify.EOHashObject.getDistinguishedName(), null);

                    string distinguishedName = string.Empty;
                    try
                    {
                        // A failure to read the DN leaves it empty, which prevents the script from
                        // running.
                        distinguishedName = objectForModify.EOHashObject.getDistinguishedName();
                    } catch (Exception)
                    {
                    }

                    bool isGroup = false;

                    EOObjectSettingsRecipientType recType = new EOObjectSettingsRecipientType("MailContact");
                    // Same accepted combinations as for the source property: a group needs an
                    // existing group, an AD group and group synchronization; a contact is accepted
                    // unless group sync is on and the AD node is a group.
                    if (objectForModify.EOHashObject.isGroup() && DataFileHandler.bImportSyncGroup && objectForModify.isGroup())
                    {
                        recType = new EOObjectSettingsRecipientType("MailUniversalDistributionGroup");
                        // changeEmailAddressForGroup is called on the node before the modify
                        // script is generated from it.
                        objectForModify.changeEmailAddressForGroup();
                        isGroup = true;
                    }
                    if (objectForModify.EOHashObject.isContact())
                    {
                        if (!DataFileHandler.bImportSyncGroup || !objectForModify.isGroup())
                        {
                            recType = new EOObjectSettingsRecipientType("MailContact");
                            isGroup = true;
                        }
                    }


                    if (isGroup)
                    {
                        // The script is generated from the whole node under the policy for the
                        // chosen recipient type.
                        psScript = PSRemoteScripts.modifySingleObject(objectForModify, ref policy, recType);
                        if (string.IsNullOrEmpty(psScript))
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 31168, "PSFunctions->modifyObject", "Powershell script for modify is empty.", null);
                            DataFileHandler.iErrors++;
                        }
                        else
                            if (string.IsNullOrEmpty(distinguishedName))
                        {
                            // Without a distinguished name the script is not run.
                            Logger.Log(LogEintragTyp.Error, threadID, 31170, "PSFunctions->modifyObject", "no valid ID in object", null);
                            DataFileHandler.iErrors++;

                        }
                        else
                        {
                            // Import retry settings apply, as for creation and the source
                            // property.
                            performPSScript(ref policy, psScript, psSessionManager.InvokeMaxRetryCountImport, psSessionManager.InvokeWaitTimeForRetryImport);
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 31204, "PSFunctions->modifyObject", "The recipient type of the object is no contact: " + distinguishedName, null);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31171, "PSFunctions->modifyObject", "generating modifying powershell script failed.", ex);
                    DataFileHandler.iErrors++;

                }

            }
            catch (Exception ex)
            {

                Logger.Log(LogEintragTyp.Error, threadID, 31172, "PSFunctions->modifyObject", "function stopped.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// By a given policy and an object set the manager of the object in Exchange Online server
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="objectForModify"></param>
        public void setManagerForObject(ref PolicyHandler policy, EOHashObject objectForModify)
        {
            EOHashObject managedObject = objectForModify;
            string psScript = string.Empty;

            try
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31205, "PSFunctions->setManagerForObject", "Start setting manager to object: " + objectForModify.getDistinguishedName(), null);
                try
                {

                    // The script is built from the object's Manager property, which the manager
                    // phase of importPolicyEO sets just before this call.
                    psScript = PSRemoteScripts.setObjectManager(managedObject, ref policy);
                    if (string.IsNullOrEmpty(psScript))
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31173, "PSFunctions->setManagerForObject", "Powershell script for modify is empty.", null);
                        DataFileHandler.iErrors++;
                    }

                    // Uses the import retry settings of the session manager.
                    performPSScript(ref policy, psScript, psSessionManager.InvokeMaxRetryCountImport, psSessionManager.InvokeWaitTimeForRetryImport);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31174, "PSFunctions->setManagerForObject", "generating modifying powershell script failed.", ex);
                    DataFileHandler.iErrors++;

                }

            }
            catch (Exception ex)
            {

                Logger.Log(LogEintragTyp.Error, threadID, 31175, "PSFunctions->setManagerForObject", "function stopped.", ex);
                DataFileHandler.iErrors++;
            }
        }





        /// <summary>
        /// Sets the membership of one group from a list of member canonical names, building the
        /// script with PSRemoteScripts.setObjectGroupMember and running it with the import retry
        /// settings. importPolicyEO calls it once per queued group, after creations and manager
        /// updates, with the names collected from EOHash. Errors are logged and counted, never
        /// thrown to the caller.
        /// </summary>
        public void setMembersForObject(ref PolicyHandler policy, EOHashObject objectForModify, List<string> memberCNs)
        {

            EOHashObject addMembers = objectForModify;
            List<string> addMemberCNs = memberCNs;

            string psScript = string.Empty;


            try
            {
                Logger.Log(LogEintragTyp.Information, threadID, 31206, "PSFunctions->setMembersForObject", "Start setting memberst to group: " + objectForModify.getDistinguishedName(), null);

                try
                {

                    // The member names are passed on as collected, one list per group.
                    psScript = PSRemoteScripts.setObjectGroupMember(addMembers, addMemberCNs);
                    if (string.IsNullOrEmpty(psScript))
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 31176, "PSFunctions->setMembersForObject", "Powershell script for adding groupmembers is empty.", null);
                        DataFileHandler.iErrors++;
                    }

                    // Runs through performPSScript like every other import change.
                    performPSScript(ref policy, psScript, psSessionManager.InvokeMaxRetryCountImport, psSessionManager.InvokeWaitTimeForRetryImport);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 31177, "PSFunctions->setMembersForObject", "generating groupmembers powershell script failed.", ex);
                    DataFileHandler.iErrors++;

                }

            }
            catch (Exception ex)
            {

                Logger.Log(LogEintragTyp.Error, threadID, 31178, "PSFunctions->setMembersForObject", "function stopped.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// By a given policy count all relevant objects in exchange online
        /// </summary>
        /// <param name="policy">current policy</param>
        /// <returns>recipientCount results in EORecipientCountResults class</returns>
        public EORecipientCountResults countSynchronizeableEOObjects(ref PolicyHandler policy)
        {
            // Each entry of the result's RecipientStatisticList is counted and filled in place.
            EORecipientCountResults retVal = new EORecipientCountResults();

            string psScript = string.Empty;

            if (!DataFileHandler.bCancel)
            {
                // One remote count per recipient type, in list order.
                foreach (EORecipientCountElement actualResult in retVal.RecipientStatisticList)
                {
                    try
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (!DataFileHandler.bCancel)
                        {
                            // generate the script to count the objects of the recipienttype
                            psScript = PSRemoteScripts.countPSObjectsByRecipientType(actualResult.RecipientType);

                            // Status text naming the type being counted, shown while its script
                            // runs.
                            DataFileHandler.strTransfer = "Fetching data for recipienttype: " + actualResult.RecipientType.Type.ToString() + ".";

                            System.Windows.Forms.Application.DoEvents();

                            List<PSObject> psResults = this.performPSScript(ref policy, psScript);

                            System.Windows.Forms.Application.DoEvents();

                            // The count script must return exactly two values, the total found and
                            // the synchronizable count, such as 120 and 87; any other shape leaves
                            // the entry's counts as they were.
                            if (!DataFileHandler.bCancel && psResults != null && psResults.Count == 2)
                            {
                                try
                                {
                                    actualResult.FoundObjects = Convert.ToInt32(psResults[0].ImmediateBaseObject);
                                    actualResult.SynchronizeableObjects = Convert.ToInt32(psResults[1].ImmediateBaseObject);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        System.Windows.Forms.Application.DoEvents();
                        // The status text is cleared after each type, also when counting failed.
                        DataFileHandler.strTransfer = string.Empty;
                    }
                    catch (Exception)
                    {
                        DataFileHandler.strTransfer = string.Empty;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Entries whose count failed keep their initial values.
            return retVal;
        }
        #endregion
    }
}
