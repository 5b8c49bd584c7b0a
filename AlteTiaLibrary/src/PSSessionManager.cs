/*
 * Manages one remote PowerShell session, created with New-PsSession and imported with
 * Import-PsSession, and runs commands in it through a single reused local PowerShell instance.
 * Public callers pass in a PolicyHandler. invokeFunction and invokeCreateFunction connect or
 * reconnect when the policy's user id requires it, run the command through the private
 * invokeFunction overload, and then read the error stream. From that stream they decide whether to
 * log, to sleep and retry, or to set the shared DataFileHandler cancel flag. Nearly every step
 * first checks DataFileHandler.bCancel and bLimitReached. Failures are not thrown: they are
 * appended to the errorMessage text, written through Logger and counted in
 * DataFileHandler.iErrors. Helper methods check or set the local execution policy and the WinRM
 * client Basic authentication setting; closeRemotePSSession removes the session and rebuilds the
 * local instance.
 */
using Microsoft.CSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Holds the remote session, its credentials and the local PowerShell as instance state, so one
    /// manager serves one connection at a time. The DataFileHandler flags and counters it reads and
    /// writes are static and are shared with every other user of that class.
    /// </summary>
    class PSSessionManager: IDisposable
    {
        // PowerShell is used for executing all PowerShell remote scripts and functions. Scripts and functions are 
        // added to the object using the psCommand type. 
        PowerShell localPowerShell;

        // Variable for the remote PowerShell Session
        PSObject psRemoteSession;

        // Credentials for the remote PowerShell Session
        PSCredential psCredentials;

        // Variable for managing Session Parameters
        List<PSParameter> sessionParameters;

        // Have we disposed of our resources yet?
        bool disposed;

        //Errormessage
        string errorMessage;

        //ThreadID
        long threadID;

        //Count Connection retry
        Int32 connectionRetry = 0;

        // Number of retries if we get an error that could be temporary
        public int InvokeMaxRetryCountGlobal
        {
            // Both public invoke methods read this count when their maxRetries argument is -1. Its
            // backing field has no initializer, so it starts at 0, and by default a failing
            // command is not retried unless a caller sets this value or passes an explicit count.
            get { return invokeMaxRetryCountGlobal; }
            set { invokeMaxRetryCountGlobal = value; }
        }

        /// <summary>
        /// A retry count with its own backing field, independent of the global one; the field has
        /// no initializer, so it starts at 0.
        /// </summary>
        public int InvokeMaxRetryCountExport
        {
            get { return invokeMaxRetryCountExport; }
            set { invokeMaxRetryCountExport = value; }
        }

        /// <summary>
        /// Works like the export count, but its backing field starts at 3.
        /// </summary>
        public int InvokeMaxRetryCountImport
        {
            get { return invokeMaxRetryCountImport; }
            set { invokeMaxRetryCountImport = value; }
        }

        // number of milliseconds to sleep while waiting for a method to finish executing
        public int InvokeWaitTimeForRetry
        {
            // Both public invoke methods use this as their wait between attempts when
            // timeTillRetry is -1. The field starts at 10000 milliseconds, which the retry log
            // message shows as 10 seconds.
            get { return invokeWaitTimeForRetryGlobal; }
            set { invokeWaitTimeForRetryGlobal = value; }
        }

        /// <summary>
        /// A wait in milliseconds with its own backing field, separate from the global wait; it
        /// also starts at 10000.
        /// </summary>
        public int InvokeWaitTimeForRetryExport
        {
            get { return invokeWaitTimeForRetryExport; }
            set { invokeWaitTimeForRetryExport = value; }
        }

        /// <summary>
        /// The import counterpart of the export wait, also starting at 10000 milliseconds.
        /// </summary>
        public int InvokeWaitTimeForRetryImport
        {
            get { return invokeWaitTimeForRetryImport; }
            set { invokeWaitTimeForRetryImport = value; }
        }

        // Number of retries if we get an error that could be temporary
        private Int32 invokeMaxRetryCountGlobal;
        private Int32 invokeMaxRetryCountExport;
        private Int32 invokeMaxRetryCountImport = 3;

        // number of milliseconds to sleep while waiting for a method to finish executing
        private Int32 invokeWaitTimeForRetryGlobal = 10000;
        private Int32 invokeWaitTimeForRetryExport = 10000;
        private Int32 invokeWaitTimeForRetryImport = 10000;

        /// <summary>
        /// Leaves the credentials null; connectToRemotePowerShell builds them from the policy on
        /// the first connect.
        /// </summary>
        public PSSessionManager()
        {
            initSessionManager();
            psCredentials = null;
        }

        /// <summary>
        /// Builds the credentials right away. They stay null if the policy's password is empty, if
        /// building them throws, or if a cancel or limit flag is already set.
        /// </summary>
        public PSSessionManager(ref PolicyHandler policy)
        {
            initSessionManager();
            psCredentials = setCredentials(ref policy);
        }


        /// <summary>
        /// Runs the cleanup once and marks the instance disposed, so any later call to either
        /// Dispose overload does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Use SupressFinalize in case a subclass
            // of this type implements a finalizer.
            GC.SuppressFinalize(this);
        }

        //Implement the Dispose method to release resources and call Dispose on any member objects.
        protected virtual void Dispose(bool disposing)
        {
            // Because of the disposed flag, repeated calls do no harm. The remote session is
            // closed on both the explicit path and the finalizer path, while the local PowerShell
            // is disposed only on the explicit path.
            if (!this.disposed)
            {
                // closeRemotePSSession ends by rebuilding localPowerShell through
                // initSessionManager, so the instance disposed below is the one created during
                // this close.
                closeRemotePSSession();

                if (disposing && localPowerShell != null)
                {
                    localPowerShell.Dispose();
                }

                this.disposed = true;
            }
        }

        /// <summary>
        /// Finalizer path: it passes false, so managed members such as localPowerShell are not
        /// disposed from here.
        /// </summary>
        ~PSSessionManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Resets the session parameters, replaces the local PowerShell with a new instance and
        /// forgets any remote session. It runs at construction and again after every close, so
        /// commands and stream records from earlier runs do not carry over to the next connection.
        /// </summary>
        private void initSessionManager()
        {
            initSessionParameters();

            // Create the local Power Shell and RemoteRunspace
            Runspace localSpace = RunspaceFactory.CreateRunspace();
            localSpace.Dispose();
            // Disposing the previous instance first means a reset after a close does not leave the
            // old instance open next to the new one.
            if (localPowerShell != null)
            {
                localPowerShell.Dispose();
            }
            localPowerShell = PowerShell.Create();

            // Create the remote PowerShell
            psRemoteSession = null;
        }


        //initiates sessionParameters 
        private void initSessionParameters()
        {
            // When a cancel or limit flag is set, the list is left as it is. On first construction
            // that means null, which makes connectToRemotePowerShell refuse to connect. On later
            // resets the earlier list stays in place.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                // Create new list of session parameters
                try
                {
                    // Each PSParameter here becomes one New-PsSession parameter in
                    // connectToRemotePowerShell, added in this order before Credential is
                    // appended.
                    sessionParameters = new List<PSParameter>();

                    // Default parameters for a Exchange Remote PSSession
                    sessionParameters.Add(new PSParameter("ConfigurationName", "Microsoft.Exchange"));
                    sessionParameters.Add(new PSParameter("Connectionuri", "Https://ps.outlook.com/powershell"));
                    sessionParameters.Add(new PSParameter("Authentication", "Basic"));
                    sessionParameters.Add(new PSParameter("AllowRedirection", true));
                }
                catch (Exception ex)
                {
                    // A null list is exactly what connectToRemotePowerShell checks for when it
                    // reports wrong session parameters.
                    sessionParameters = null;
                    errorMessage = errorMessage + "No session parameters defined.\n" + ex.Message + "\n\n";
                    Logger.Log(LogEintragTyp.Error, threadID,
                        33001, "PSSessionManager->initSessionParameters",
                        "Initializing parameters failed.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID,
                    33002, "PSSessionManager->initSessionParameters",
                    "Flag for canceling is set.", null);
            }
        }

        /// <summary>
        /// Returns null on an empty password, on any exception, or when a cancel or limit flag is
        /// set. Every caller treats null as missing credentials and stops before connecting.
        /// </summary>
        private PSCredential setCredentials(ref PolicyHandler policy)
        {
            PSCredential tempCredentials = null;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                // Setup our initial security from the password stored in the policy
                try
                {
                    String password = policy.EOPassword;

                    // Null and empty passwords are both rejected here, so a PSCredential is never
                    // built with a blank password.
                    if (!String.IsNullOrEmpty(password))
                    {
                        SecureString psPassword = null;
                        psPassword = new SecureString();
                        psPassword.Clear();

                        // Copies the plain password into the SecureString one character at a time;
                        // for example, a 12-character password gives 12 AppendChar calls in order.
                        for (int i = 0; i < password.Length; i++)
                        {
                            psPassword.AppendChar(password.ToCharArray()[i]);
                        }

                        // Create our new PSCredential object
                        tempCredentials = new PSCredential(policy.EOUserId, psPassword);
                    }
                    else
                    {
                        errorMessage += "Incorrect or empty password, please check the credentials. \n\n";
                        Logger.Log(LogEintragTyp.Error, threadID,
                            33003, "PSSessionManager->setCredentials",
                            "Password must not be null.", null);
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception exc)
                {
                    // Any exception while reading the policy or building the credential ends up
                    // here, and the method then returns null.
                    errorMessage = errorMessage + "Creating Credentials failed. Please check the credentials. \n" + exc.Message + " \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID,
                        33004, "PSSessionManager->setCredentials",
                        "Creating Credentials failed. Please check the credentials.", exc);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID,
                    33005, "PSSessionManager->setCredentials",
                    "Flag for canceling is set.", null);
            }

            return tempCredentials;
        }


        /// <summary>
        /// Runs the version script on the local instance with remoteNeeded false, so no remote
        /// session is needed. It logs one information line listing every property of the result,
        /// but only when the script returns exactly one object; any other count logs nothing.
        /// </summary>
        private void getPSInstanceInformation()
        {
            //get ps instance and version

            PSCommand psCommand = new PSCommand();
            Collection<PSObject> results = new Collection<PSObject>();

            try
            {
                psCommand.AddScript(PSRemoteScripts.getPSVersionInformation);

                Application.DoEvents();
                results = invokeFunction(psCommand, false);
                Application.DoEvents();

                if (results.Count == 1)
                {
                    string scriptinfo = string.Empty;

                    // Builds text such as "Powershell Instance and Version Information: A = 1, B =
                    // 2". The prefix is added before the first usable property, and a comma and
                    // space before each later one.
                    foreach (PSPropertyInfo psProp in results[0].Properties)
                    {
                        string returnPropertyValue = string.Empty;

                        try
                        {
                            // A property whose Value is null throws on ToString before anything is
                            // appended, so the empty catch skips only that property and the loop
                            // continues.
                            returnPropertyValue = returnPropertyValue + psProp.Name + " = " + psProp.Value.ToString();
                            if (string.IsNullOrEmpty(scriptinfo))
                            {
                                scriptinfo = "Powershell Instance and Version Information: ";
                            }
                            else
                            {
                                scriptinfo = scriptinfo + ", ";
                            }
                            scriptinfo = scriptinfo + returnPropertyValue;
                        }
                        catch (Exception)
                        { }
                    }

                    //write logfile information
                    Logger.Log(LogEintragTyp.Information, threadID,
                        33046, "PSSessionManager->getPSInstanceInformation",
                        scriptinfo, null);
                }
            }
            catch (Exception exc)
            {
                Logger.Log(LogEintragTyp.Error, threadID,
                    33047, "PSSessionManager->getPSInstanceInformation",
                    "Failed to get PowerShell-Information.", exc);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Returns true only when a session exists afterwards. Either New-PsSession produced
        /// exactly one object and its import invoke did not return null, or an existing session is
        /// kept because the credentials compare equal. Every failure returns false and leaves a
        /// note in errorMessage.
        /// </summary>
        private bool connectToRemotePowerShell(ref PolicyHandler policy)
        {
            // Reset on every call, so each connect gets up to three New-PsSession attempts of its
            // own.
            connectionRetry = 0;
            string strTransferTMP = string.Empty;
            bool returnValue = false;

            // When a cancel or limit flag is set, nothing is attempted, any current session is
            // left as it is, and false is returned.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    Application.DoEvents();
                    try
                    {
                        // The current status text is saved before the temporary "Connecting" text
                        // is shown, and it is written back once the connect steps have finished.
                        strTransferTMP = DataFileHandler.strTransfer;
                    }
                    catch (Exception) { }
                    DataFileHandler.strTransfer = "Connecting to Exchange Online ...";
                    Application.DoEvents();

                    // Build our PSCommand
                    PSCommand psCommand = new PSCommand();
                    Collection<PSObject> results = new Collection<PSObject>();

                    string execPolicyMessage = string.Empty;
                    // Checked before the policy is looked at. Its message is added to errorMessage
                    // even when the connect later fails for another reason, and its result is used
                    // only as the third validation below.
                    bool execPolicy = checkExecutionPolicy(out execPolicyMessage);
                    errorMessage += execPolicyMessage;

                    // Check if any Policy was loaded
                    if (policy != null)
                    {
                        //get ps instance and version
                        try
                        {
                            // The version information is for the log only; if it fails, the
                            // connect is not stopped.
                            getPSInstanceInformation();
                        }
                        catch (Exception) { }

                        // Create our Credentials object based on the username provided
                        bool samePSCred = false;
                        if (psCredentials != null)
                        {
                            // Compares the stored credentials with a freshly built set before
                            // psCredentials is overwritten. The result decides whether an existing
                            // session is kept or replaced.
                            samePSCred = psCredentials.Equals(setCredentials(ref policy));
                        }
                        else
                        {
                            samePSCred = false;
                        }

                        // Credentials are rebuilt from the policy on every connect, so a changed
                        // user id or password in the policy takes effect here.
                        psCredentials = setCredentials(ref policy);

                        // The checks run in a fixed order: credentials, then session parameters,
                        // then execution policy. Only the first one that fails is reported, and
                        // the rest are not examined.
                        if (psCredentials == null)
                        {
                            returnValue = false;
                            errorMessage += "No Credentials given in Session Manager. \n\n";
                            Logger.Log(LogEintragTyp.Error, threadID,
                                33006, "PSSessionManager->connectToRemotePowerShell",
                                "No Credentials given in Session Manager.", null);
                            DataFileHandler.iErrors++;
                        }
                        // Check if any SessionParameter were loaded
                        else if (sessionParameters == null)
                        {
                            returnValue = false;
                            errorMessage += "Wrong sessionParameters in Session Manager. \n\n";
                            Logger.Log(LogEintragTyp.Error, threadID,
                                33007, "PSSessionManager->connectToRemotePowerShell",
                                "Wrong sessionParameters in Session Manager.", null);
                            DataFileHandler.iErrors++;
                        }
                        //check if Powershell ist able to run scripts
                        else if (!execPolicy)
                        {
                            returnValue = false;
                            errorMessage += "Execution policy is not able to run scripts. \n\n";
                            Logger.Log(LogEintragTyp.Error, threadID,
                                33008, "PSSessionManager->connectToRemotePowerShell",
                                "Execution policy is not able to run scripts.", null);
                            DataFileHandler.iErrors++;
                        }
                        // If we got this far, we must be able to start a Remote PowerShell Session.
                        else
                        {
                            Application.DoEvents();

                            // Check if we already have a Remote PowerShell Session
                            if ((psRemoteSession != null) && (samePSCred != false)) //keine neue Session, wenn gleiche Credentials
                            {
                                returnValue = true;
                                errorMessage += "Powershell session already active. \n\n";
                                Logger.Log(LogEintragTyp.Error, threadID,
                                    33009, "PSSessionManager->connectToRemotePowerShell",
                                    "Powershell session already active.", null);
                                DataFileHandler.iErrors++;
                            }
                            else  //vorherige Session korrekt beenden
                            {
                                // Close the RemoteSpace if it's open
                                if (psRemoteSession != null)
                                {
                                    try
                                    {
                                        closeRemotePSSession();
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID,
                                            33010, "PSSessionManager->connectToRemotePowerShell",
                                            "Closing old session failed.", exc);
                                        DataFileHandler.iErrors++;
                                    }
                                }

                                // Start time for the elapsed seconds reported in both the success
                                // and the failure message below.
                                DateTime _sessionStartTime = DateTime.Now;

                                // Add the script and parameters to the new session
                                psCommand.AddCommand(@"New-PsSession");

                                try
                                {
                                    // Add our necessary parameters to our psCommand
                                    foreach (PSParameter parameter in sessionParameters)
                                    {
                                        if (parameter.ParameterValues.Count > 1)
                                        {
                                            psCommand.AddParameter(parameter.ParameterName, parameter.ParameterValues.ToArray());
                                        }
                                        else if (parameter.ParameterValues.Count == 1)
                                        {
                                            psCommand.AddParameter(parameter.ParameterName, parameter.ParameterValues[0]);
                                        }
                                    }
                                    // Credential is appended last, after all configured
                                    // parameters.
                                    psCommand.AddParameter("Credential", psCredentials);
                                }
                                catch (Exception exc)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID,
                                        33011, "PSSessionManager->connectToRemotePowerShell",
                                        "Adding command parameters failed.", exc);
                                    DataFileHandler.iErrors++;
                                }

                                // Checked again right before the attempts. When a flag is set,
                                // results stays the empty collection, and the zero-result branch
                                // below reports the failure.
                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                {
                                    try
                                    {
                                        // Allows up to three attempts. Each failed attempt logs a
                                        // warning with the count so far, increments
                                        // connectionRetry and sleeps 5 seconds, including after
                                        // the third. After three failures connectionRetry is 3 and
                                        // results still does not hold exactly one object.
                                        while ((connectionRetry < 3) && (results.Count != 1))
                                        {
                                            Application.DoEvents();

                                            results = invokeFunction(psCommand, false);

                                            Application.DoEvents();

                                            //global retry
                                            if ((results.Count != 1) && (connectionRetry < 3))
                                            {
                                                Logger.Log(LogEintragTyp.Warning, threadID, 33044,
                                                    "PSSessionManager->connectToRemotePowerShell",
                                                    "Invoke command failed. Tried it " + connectionRetry + " times.", null);
                                                connectionRetry++;
                                                Thread.Sleep(5000);

                                                // Cleared between attempts, so a cancel set by a
                                                // failed attempt does not stop the next attempt or
                                                // the import. For example, the private
                                                // invokeFunction sets the flag on
                                                // PSSessionOpenFailed.
                                                DataFileHandler.bCancel = false; //bei mehrfachverbindungsversuch, kein Abbruch auslösen

                                            }

                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID,
                                            33012, "PSSessionManager->connectToRemotePowerShell",
                                            "Invoke command failed.", exc);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Information, threadID,
                                        33013, "PSSessionManager->connectToRemotePowerShell",
                                        "Flag for canceling is set.", null);
                                }

                                // Check for results
                                if (results.Count == 1)
                                {
                                    try
                                    {
                                        // Save our session
                                        psRemoteSession = results[0];

                                        //clear command and import session
                                        psCommand.Clear();
                                        // Import-PsSession takes the stored session object as its
                                        // positional argument.
                                        psCommand.AddCommand("Import-PsSession");
                                        psCommand.AddArgument(psRemoteSession);

                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            try
                                            {
                                                Application.DoEvents();

                                                // Only an attempt that returned one object ends the
                                                // loop early, and that attempt does not increment
                                                // connectionRetry, so here connectionRetry is at
                                                // most 2 and the guard holds.
                                                if (connectionRetry < 3)
                                                {
                                                    results = invokeFunction(psCommand, false);
                                                }

                                                Application.DoEvents();
                                            }
                                            catch (Exception exc)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID,
                                                    33014, "PSSessionManager->connectToRemotePowerShell",
                                                    "import command failed.", exc);
                                                DataFileHandler.iErrors++;
                                            }
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID,
                                                33015, "PSSessionManager->connectToRemotePowerShell",
                                                "Flag for canceling is set.", null);
                                        }

                                        // The private invokeFunction called with remoteNeeded
                                        // false returns null only when its invoke throws, so null
                                        // here marks a failed import. The new session is then
                                        // closed again, which also clears psRemoteSession.
                                        if (results == null)
                                        {
                                            errorMessage = errorMessage + "Session import failed. (Time needed: " +
                                                (System.DateTime.Now - _sessionStartTime).TotalSeconds.ToString() + " seconds). \n\n";
                                            Logger.Log(LogEintragTyp.Error, threadID,
                                                33016, "PSSessionManager->connectToRemotePowerShell",
                                                "Session import failed. (Time needed: " +
                                                (System.DateTime.Now - _sessionStartTime).TotalSeconds.ToString() + " seconds).", null);
                                            DataFileHandler.iErrors++;

                                            returnValue = false;

                                            closeRemotePSSession();
                                        }
                                        else
                                        {
                                            errorMessage = errorMessage + "Session successfully created. (Time needed: " +
                                                (System.DateTime.Now - _sessionStartTime).TotalSeconds.ToString() + " seconds). \n\n";
                                            Logger.Log(LogEintragTyp.Information, threadID,
                                                33017, "PSSessionManager->connectToRemotePowerShell",
                                                "Session successfully created. (Time needed: " +
                                                (System.DateTime.Now - _sessionStartTime).TotalSeconds.ToString() + " seconds).", null);
                                            returnValue = true;
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        returnValue = false;
                                        errorMessage = errorMessage + "Error creating new Session. \n" + exc.Message + "\n\n";
                                        Logger.Log(LogEintragTyp.Error, threadID,
                                            33018, "PSSessionManager->connectToRemotePowerShell",
                                            "Error creating new Session.", exc);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                else if (results.Count > 1)
                                {
                                    returnValue = false;
                                    errorMessage += "Error creating new Session. Too many results. \n\n";
                                    Logger.Log(LogEintragTyp.Error, threadID,
                                        33019, "PSSessionManager->connectToRemotePowerShell",
                                        "Error creating new Session. Too many results.", null);
                                    DataFileHandler.iErrors++;
                                }
                                else
                                {
                                    returnValue = false;
                                    errorMessage += "Error importing new Session. No results from remotemachine. \n\n";
                                    Logger.Log(LogEintragTyp.Error, threadID,
                                        33020, "PSSessionManager->connectToRemotePowerShell",
                                        "No results from remotemachine.", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                        }
                    }
                    else
                    {
                        returnValue = false;
                        errorMessage += "No Policy loaded in SessionManager. \n\n";
                        Logger.Log(LogEintragTyp.Error, threadID,
                            33021, "PSSessionManager->connectToRemotePowerShell",
                            "No Policy loaded in SessionManager.", null);
                        DataFileHandler.iErrors++;
                    }
                    // Restores the status text saved at the start, after all the branches above.
                    Application.DoEvents();
                    DataFileHandler.strTransfer = strTransferTMP;
                    Application.DoEvents();
                }
                catch (Exception exc)
                {
                    returnValue = false;
                    errorMessage = errorMessage + "Error connecting to remotemachine.\n" + exc.Message + "\n\n";
                    Logger.Log(LogEintragTyp.Error, threadID,
                        33022, "PSSessionManager->connectToRemotePowerShell",
                        "Error connecting to remotemachine.", exc);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID,
                    33023, "PSSessionManager->connectToRemotePowerShell",
                    "Flag for canceling is set.", null);
            }
            return returnValue;
        }

        /// <summary>
        /// Sends Remove-PsSession for a stored session and ignores its output. Afterwards the
        /// session and credentials are nulled and the local instance is rebuilt through
        /// initSessionManager, even when the removal failed or no session existed, so the next
        /// public invoke has to connect again.
        /// </summary>
        public void closeRemotePSSession()
        {
            try
            {
                if (psRemoteSession != null)
                {
                    try
                    {
                        // Build the remove command
                        PSCommand psCommand = new PSCommand();

                        psCommand.AddCommand(@"remove-PsSession");
                        psCommand.AddArgument(psRemoteSession);

                        try
                        {
                            Application.DoEvents();
                            // remoteNeeded is false, so the private overload logs and counts any
                            // error records from the removal itself.
                            invokeFunction(psCommand, false);
                            Application.DoEvents();

                            Logger.Log(LogEintragTyp.Information, threadID,
                                33048, "PSSessionManager->closeRemotePSSession",
                                "ps-session closed.", null);
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID,
                                33024, "PSSessionManager->closeRemotePSSession",
                                "sending close-command failed.", exc);
                            DataFileHandler.iErrors++;
                        }

                    }
                    catch (Exception exc)
                    {
                        errorMessage = errorMessage + "Couldn't close open powershell session.\n" + exc.Message + " \n\n";
                        Logger.Log(LogEintragTyp.Error, threadID,
                            33025, "PSSessionManager->closeRemotePSSession",
                            "Couldn't close open powershell session..", exc);
                        DataFileHandler.iErrors++;
                    }
                }

                try
                {
                    // Credentials are cleared as well, so the credential check in the public
                    // invoke methods leads to a fresh connect on the next call.
                    psRemoteSession = null;
                    psCredentials = null;
                    initSessionManager();
                }
                catch (Exception) { }
            }
            catch (Exception exc)
            {
                errorMessage = errorMessage + "Couldn't connect to active powershell session.\n" + exc.Message + " \n\n";
                Logger.Log(LogEintragTyp.Error, threadID,
                    33026, "PSSessionManager->closeRemotePSSession",
                    "Couldn't connect to active powershell session.", exc);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Ensures a session for the policy's user and runs the command remotely. When the error
        /// stream holds records and retries remain, it sleeps and calls itself with one retry
        /// fewer. It returns the result of the last attempt, or null when the policy is null or an
        /// exception is caught.
        /// </summary>
        public Collection<PSObject> invokeFunction(ref PolicyHandler policy, PSCommand psCommand, Int32 maxRetries = -1, Int32 timeTillRetry = -1)
        {
            Int32 invokeRetryCountTemp = maxRetries;
            Int32 invokeRetryTimeTemp = timeTillRetry;
            bool initialconnectionerror = false;

            // -1 selects the instance defaults; with the defaults, a count of 0 and a wait of
            // 10000 ms, a failing command is not retried.
            if (invokeRetryCountTemp == (-1))
            {
                invokeRetryCountTemp = invokeMaxRetryCountGlobal;
            }

            if (invokeRetryTimeTemp == (-1))
            {
                invokeRetryTimeTemp = invokeWaitTimeForRetryGlobal;
            }

            //holds the result of the script
            Collection<PSObject> returnObject = null;

            try
            {
                if (policy == null)
                {
                    errorMessage += "No policy given to powershell. \n\n";
                }
                else
                {
                    //no ps-session, creates one
                    if (psRemoteSession == null)  
                    {
                        connectToRemotePowerShell(ref policy);
                    }
                    //es existiert eine ps-session
                    //checke ob credentials übereinstimmen
                    else if (psCredentials == null)
                    {
                        connectToRemotePowerShell(ref policy);
                    }
                    else if (!psCredentials.UserName.Equals(policy.EOUserId))
                    { //sind credentials nicht gleich -> neue session mit neuen credentials erstellen
                        closeRemotePSSession();
                        connectToRemotePowerShell(ref policy);
                    }

                    // With remoteNeeded true, the private overload leaves the error stream
                    // untouched, so the error records are inspected here instead.
                    returnObject = invokeFunction(psCommand, true);

                    if (localPowerShell.Streams.Error != null)
                    {
                        LogEintragTyp errorNotificationLevel = LogEintragTyp.Error;

                        // Any error while retries remain marks the whole attempt for a retry. Its
                        // records are then logged as warnings, are not counted, and do not set
                        // bCancel. For example, with maxRetries 2 and a command that keeps
                        // failing, attempts run with 2, 1 and 0, and only the third logs errors,
                        // increments iErrors once per record and sets bCancel.
                        if ((localPowerShell.Streams.Error.Count > 0) && (invokeRetryCountTemp > 0))
                        {
                            errorNotificationLevel = LogEintragTyp.Warning;
                            initialconnectionerror = true;
                        }

                        foreach (ErrorRecord er in localPowerShell.Streams.Error)
                        {
                            string errordetails = string.Empty;
                            errordetails = getErrorIdDetails(er);
                            
                            if (er.ErrorDetails != null)
                            {
                                Application.DoEvents();
                                // Angle brackets and NUL characters are removed from the text
                                // added to errorMessage, while the logged text keeps the raw
                                // message.
                                errorMessage = errorMessage + "PowerShell error during script. \n" + (er.ErrorDetails.Message.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n";
                                errorMessage = errorMessage + (er.ErrorDetails.RecommendedAction.ToString().Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n\n";
                                Logger.Log(errorNotificationLevel, threadID, 33029,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell error during script." + er.ErrorDetails.Message
                                    + " " + er.ErrorDetails.RecommendedAction.ToString() + " " + errordetails, null);
                            }
                            
                            // A record that has both ErrorDetails and Exception adds two entries
                            // to errorMessage and writes two log lines.
                            if (er.Exception != null)
                            {
                                errorMessage = errorMessage + "PowerShell error during script. \n" + (er.Exception.Message.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n\n";
                                Logger.Log(errorNotificationLevel, threadID, 33030,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell error during script." + er.Exception.Message
                                    + " " + errordetails, null);
                            }


                            // Without a pending retry, every record adds one to iErrors and sets
                            // the shared cancel flag, which stops later steps that check it.
                            if (!initialconnectionerror)
                            {
                                DataFileHandler.iErrors++;
                                DataFileHandler.bCancel = true;
                            }
                        }

                        // Cleared before any retry, so the next attempt's check sees only the
                        // records that attempt produced.
                        localPowerShell.Streams.Error.Clear();

                        if (initialconnectionerror)
                        {
                            Logger.Log(errorNotificationLevel, threadID, 33062,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell Errors occured. AlteTia retries to perform script after " +
                                    System.Math.Round(Convert.ToDouble(invokeRetryTimeTemp) / 1000d, 2) + " seconds.", null);

                            invokeRetryCountTemp = invokeRetryCountTemp - 1;

                            //Warten bis ExIF fertig...
                            Application.DoEvents();
                            // Blocks the calling thread for the whole wait. DoEvents before and
                            // after lets pending Windows Forms messages run only at those two
                            // points.
                            Thread.Sleep(invokeRetryTimeTemp);
                            Application.DoEvents();

                            // The retry reuses the same PSCommand and policy, and its result
                            // replaces returnObject.
                            returnObject = invokeFunction(ref policy, psCommand, invokeRetryCountTemp, invokeRetryTimeTemp);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                errorMessage = errorMessage + "Error invoking powershell commands. \n" + exc.Message + " \n\n";
                Logger.Log(LogEintragTyp.Error, threadID,
                    33027, "PSSessionManager->invokeFunction",
                    "Error invoking powershell commands.", exc);
                DataFileHandler.iErrors++;
            }
            return returnObject;
        }


        /// <summary>
        /// Follows the same connect, run and retry flow as the public invokeFunction, and adds
        /// objectAlreadyExists. That flag becomes true when an error record matches one of the
        /// "already exists" tests below. Such a record is logged as a warning, cancels the retry
        /// and is not counted.
        /// </summary>
        public Collection<PSObject> invokeCreateFunction(ref PolicyHandler policy, PSCommand psCommand, out bool objectAlreadyExists, Int32 maxRetries = -1, Int32 timeTillRetry = -1)
        {
            Int32 invokeRetryCountTemp = maxRetries;
            Int32 invokeRetryTimeTemp = timeTillRetry;
            bool initialconnectionerror = false;

            if (invokeRetryCountTemp == (-1))
            {
                invokeRetryCountTemp = invokeMaxRetryCountGlobal;
            }

            if (invokeRetryTimeTemp == (-1))
            {
                invokeRetryTimeTemp = invokeWaitTimeForRetryGlobal;
            }

            //holds the result of the script
            Collection<PSObject> returnObject = null;
            // Set to false first, so every return path, including a null policy or a caught
            // exception, leaves a defined value.
            objectAlreadyExists = false;

            try
            {
                if (policy == null)
                {
                    errorMessage += "No policy given to powershell. \n\n";
                }
                else
                {
                    //no ps-session, creates one
                    if (psRemoteSession == null)  
                    {
                        connectToRemotePowerShell(ref policy);
                    }
                    //es existiert eine ps-session
                    //checke ob credentials übereinstimmen
                    else if (psCredentials == null)
                    {
                        connectToRemotePowerShell(ref policy);
                    }
                    else if (!psCredentials.UserName.Equals(policy.EOUserId))
                    { //sind credentials nicht gleich -> neue session mit neuen credentials erstellen
                        closeRemotePSSession();
                        connectToRemotePowerShell(ref policy);
                    }

                    returnObject = invokeFunction(psCommand, true);

                    if (localPowerShell.Streams.Error != null)
                    {
                        LogEintragTyp errorNotificationLevel = LogEintragTyp.Error;

                        if ((localPowerShell.Streams.Error.Count > 0) && (invokeRetryCountTemp > 0))
                        {
                            errorNotificationLevel = LogEintragTyp.Warning;
                            initialconnectionerror = true;
                        }

                        foreach (ErrorRecord er in localPowerShell.Streams.Error)
                        {
                            string errordetails = string.Empty;
                            errordetails = getErrorIdDetails(er);
                            if (er.ErrorDetails != null)
                            {
                                Application.DoEvents();
                                errorMessage = errorMessage + "PowerShell error during script. \n" + (er.ErrorDetails.Message.Replace("<", "").Replace(">", ""))
                                    + "\n";
                                errorMessage = errorMessage + (er.ErrorDetails.RecommendedAction.ToString().Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n\n";
                                Logger.Log(errorNotificationLevel, threadID, 33029,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell error during script." + er.ErrorDetails.Message
                                    + " " + er.ErrorDetails.RecommendedAction.ToString() + " " + errordetails, null);
                            }
                            if (er.Exception != null)
                            {
                                // Exception text is added to errorMessage under "Creating object
                                // failed" for every record, including records then recognised as
                                // an existing object.
                                errorMessage = errorMessage + "Creating object failed: \n" + (er.Exception.Message.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n\n";
                                // Only the first comma-separated part of FullyQualifiedErrorId is
                                // compared, in lower case, against fixed ids; for example,
                                // "AbC1,Xyz" is reduced to "abc1" before the comparison.
                                if (er.FullyQualifiedErrorId.Split(',')[0].ToLower() == "94e5ee4c") //ObjectExists, primary SmatTPrimary address is already in use
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 33049,
                                    "PSSessionManager->invokeFunction",
                                    "Object email-address is already in use. " + er.Exception.Message
                                    + " " + errordetails, null);
                                    objectAlreadyExists = true;
                                }
                                else if (er.FullyQualifiedErrorId.Split(',')[0].ToLower() == "e0919368") //ObjectExists, DistinguishedName address is already in use
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 33050,
                                    "PSSessionManager->invokeFunction",
                                    "Object DistinguishedName is already in use. " + er.Exception.Message
                                    + " " + errordetails, null);
                                    objectAlreadyExists = true;
                                }
                                else if (er.FullyQualifiedErrorId.Split(',')[0].ToLower() == "71CACD59".ToLower()) //ADObjectAlreadyExistsException
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 33045,
                                    "PSSessionManager->invokeFunction",
                                    "Object already exists, but isn't flagged for AlteTia access." + er.Exception.Message
                                    + " " + errordetails, null);
                                    objectAlreadyExists = true;
                                }
                                else if (((er.CategoryInfo.Reason.ToLower() == "ADObjectAlreadyExistsException".ToLower()) ) 
                                     && (er.CategoryInfo.Category.ToString().ToLower() == "1003".ToLower()))
                                { //ADObjectAlreadyExistsException, OperationStopped
                                    Logger.Log(LogEintragTyp.Warning, threadID, 33046,
                                    "PSSessionManager->invokeFunction",
                                    "Object already exists, but isn't flagged for AlteTia access." + er.Exception.Message
                                    + " " + errordetails, null);
                                    objectAlreadyExists = true;
                                }
                                else if ((er.CategoryInfo.Reason.ToLower() == "ProxyAddressExistsException".ToLower()) && (er.CategoryInfo.Category.ToString().ToLower() == "1000".ToLower()))
                                { //ProxyAddressExistsException
                                    Logger.Log(LogEintragTyp.Warning, threadID, 33052,
                                    "PSSessionManager->invokeFunction",
                                    "Object's proxy address already exists." + er.Exception.Message
                                    + " " + errordetails, null);
                                    objectAlreadyExists = true;
                                }
                                else
                                {
                                    Logger.Log(errorNotificationLevel, threadID, 33047,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell error during script." + er.Exception.Message
                                    + " " + errordetails, null);
                                }
                            }


                            // An "already exists" match cancels the retry. objectAlreadyExists is
                            // not reset inside the loop, so records that follow it in the same
                            // pass are not counted either.
                            if (objectAlreadyExists)
                            {
                                initialconnectionerror = false;
                            }


                            if (!initialconnectionerror && !objectAlreadyExists)
                            {
                                DataFileHandler.iErrors++;
                                DataFileHandler.bCancel = true;
                            }
                        }

                        // Cleared before any retry, as in invokeFunction.
                        localPowerShell.Streams.Error.Clear();

                        if (initialconnectionerror == true)
                        {
                            Logger.Log(errorNotificationLevel, threadID, 33063,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell errors occured during object creation. AlteTia retries to perform script after " +
                                    System.Math.Round(Convert.ToDouble(invokeRetryTimeTemp) / 1000d, 2) + "seconds.", null);

                            invokeRetryCountTemp = invokeRetryCountTemp - 1;

                            //Warten bis ExIF fertig...
                            Application.DoEvents();
                            Thread.Sleep(invokeRetryTimeTemp);
                            Application.DoEvents();

                            // objectAlreadyExists is overwritten by the retry's own result.
                            returnObject = invokeCreateFunction(ref policy, psCommand, out objectAlreadyExists, invokeRetryCountTemp, invokeRetryTimeTemp);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                errorMessage = errorMessage + "Error invoking powershell commands. \n" + exc.Message + " \n\n";
                Logger.Log(LogEintragTyp.Error, threadID,
                    33027, "PSSessionManager->invokeFunction",
                    "Error invoking powershell commands.", exc);
                DataFileHandler.iErrors++;
            }
            return returnObject;
        }


        /// <summary>
        /// Runs psCommand synchronously on localPowerShell. With remoteNeeded true it needs a
        /// stored session and leaves the error stream for the caller. With remoteNeeded false it
        /// logs and counts each error record itself and then clears the stream. Warning, debug,
        /// verbose and progress records are logged and cleared in both cases. Returns the invoke
        /// result, or null when no session is available or an exception is caught.
        /// </summary>
        private Collection<PSObject> invokeFunction(PSCommand psCommand, bool remoteNeeded)
        {
            // Make sure we have an open Remote Session to invoke the scripts into.
            Collection<PSObject> returnObject = null;

            try
            {
                if ((psRemoteSession == null) && (remoteNeeded != false))
                {
                    errorMessage += "No active powershell session. \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID, 33028,
                        "PSSessionManager->invokeFunction",
                        "No active powershell session.", null);
                    DataFileHandler.iErrors++;
                }
                else
                {
                    Application.DoEvents();

                    // Add our script to the existing Session in a PSCommand
                    localPowerShell.Commands = psCommand;

                    Application.DoEvents();
                    returnObject = localPowerShell.Invoke();

                    if ((!remoteNeeded) && (localPowerShell.Streams.Error != null))
                    {

                        foreach (ErrorRecord er in localPowerShell.Streams.Error)
                        {
                            string errordetails = string.Empty;
                            errordetails = getErrorIdDetails(er);
                            // Each record is counted at most once here; when both are present,
                            // ErrorDetails takes precedence over Exception.
                            if (er.ErrorDetails != null)
                            {
                                Application.DoEvents();
                                errorMessage = errorMessage + "PowerShell error during script. \n" + (er.ErrorDetails.Message.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n";
                                errorMessage = errorMessage + (er.ErrorDetails.RecommendedAction.ToString().Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n\n";
                                Logger.Log(LogEintragTyp.Error, threadID, 33051,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell error during script." + er.ErrorDetails.Message
                                    + " " + er.ErrorDetails.RecommendedAction.ToString() + " " + errordetails, null);
                                DataFileHandler.iErrors++;
                            }
                            else if (er.Exception != null)
                            {
                                errorMessage = errorMessage + "PowerShell error during script. \n" + (er.Exception.Message.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), ""))
                                    + "\n\n";
                                Logger.Log(LogEintragTyp.Error, threadID, 33052,
                                    "PSSessionManager->invokeFunction",
                                    "PowerShell error during script." + er.Exception.Message
                                    + " " + errordetails, null);
                                DataFileHandler.iErrors++;
                            }

                            // A failed session open sets the shared cancel flag;
                            // connectToRemotePowerShell clears it again between its connect
                            // attempts.
                            if (er.FullyQualifiedErrorId == @"PSSessionOpenFailed")
                            {
                                DataFileHandler.bCancel = true;
                            }

                        }
                        // The same PowerShell instance serves every call, so clearing keeps these
                        // records from being logged again by the next call.
                        localPowerShell.Streams.Error.Clear();
                    }

                    // Each stream is read only for logging. A failure while formatting one record
                    // is logged, and the loop moves on to the next record.
                    if (localPowerShell.Streams.Warning != null)
                    {
                        foreach (WarningRecord w in localPowerShell.Streams.Warning)
                        {
                            try
                            {
                                string _warningText = string.Empty;

                                _warningText = "Powershell warning:";

                                // Builds text such as "Powershell warning: Command Name: X,
                                // Command Line: Y, Warning Message: Z", leaving out any part whose
                                // source is null or throws.
                                if (w.InvocationInfo != null)
                                {
                                    try
                                    {
                                        _warningText = _warningText + " Command Name: " + w.InvocationInfo.MyCommand.Name;
                                    }
                                    catch (Exception) { }

                                    try
                                    {
                                        _warningText = _warningText + ", Command Line: " + w.InvocationInfo.Line;
                                    }
                                    catch (Exception) { }
                                }

                                if (w.Message != null)
                                {
                                    try
                                    {
                                        _warningText = _warningText + ", Warning Message: " + w.Message;
                                    }
                                    catch (Exception) { }
                                }

                                // Angle brackets and NUL characters are removed before logging,
                                // the same cleaning applied to error text.
                                _warningText = _warningText.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), "");

                                Logger.Log(LogEintragTyp.Warning, threadID, 33048,
                                    "PSSessionManager->invokeFunction",
                                    _warningText, null);
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(LogEintragTyp.Warning, threadID, 33058,
                                        "PSSessionManager->invokeFunction",
                                        "Error logging Powershell Warnings", exc);
                            }

                        }
                        localPowerShell.Streams.Warning.Clear();
                    }

                    // Debug, verbose and progress output are logged at the ProcessData level,
                    // while warnings use the Warning level.
                    if (localPowerShell.Streams.Debug != null)
                    {
                        foreach (DebugRecord d in localPowerShell.Streams.Debug)
                        {
                            try
                            {
                                string _debugText = string.Empty;

                                _debugText = "Powershell debug output:";

                                if (d.InvocationInfo != null)
                                {
                                    try
                                    {
                                        _debugText = _debugText + " Command Name: " + d.InvocationInfo.MyCommand.Name;
                                    }
                                    catch (Exception) { }

                                    try
                                    {
                                        _debugText = _debugText + ", Command Line: " + d.InvocationInfo.Line;
                                    }
                                    catch (Exception) { }
                                }

                                if (d.Message != null)
                                {
                                    try
                                    {
                                        _debugText = _debugText + ", Debug Message: " + d.Message;
                                    }
                                    catch (Exception) { }
                                }

                                _debugText = _debugText.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), "");

                                Logger.Log(LogEintragTyp.ProcessData, threadID, 33049,
                                    "PSSessionManager->invokeFunction",
                                    _debugText, null);
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(LogEintragTyp.Warning, threadID, 33059,
                                        "PSSessionManager->invokeFunction",
                                        "Error logging Powershell debugs", exc);
                            }
                        }
                        localPowerShell.Streams.Debug.Clear();
                    }

                    if (localPowerShell.Streams.Verbose != null)
                    {
                        // Same pattern as the debug loop, with the "Verbose Message" label.
                        foreach (VerboseRecord v in localPowerShell.Streams.Verbose)
                        {
                            try
                            {
                                string _verboseText = string.Empty;

                                _verboseText = "Powershell verbose output:";

                                if (v.InvocationInfo != null)
                                {
                                    try
                                    {
                                        _verboseText = _verboseText + " Command Name: " + v.InvocationInfo.MyCommand.Name;
                                    }
                                    catch (Exception) { }

                                    try
                                    {
                                        _verboseText = _verboseText + ", Command Line: " + v.InvocationInfo.Line;
                                    }
                                    catch (Exception) { }
                                }

                                if (v.Message != null)
                                {
                                    try
                                    {
                                        _verboseText = _verboseText + ", Verbose Message: " + v.Message;
                                    }
                                    catch (Exception) { }
                                }

                                _verboseText = _verboseText.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), "");

                                Logger.Log(LogEintragTyp.ProcessData, threadID, 33050,
                                    "PSSessionManager->invokeFunction",
                                    _verboseText, null);
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(LogEintragTyp.Warning, threadID, 33060,
                                        "PSSessionManager->invokeFunction",
                                        "Error logging Powershell verbose", exc);
                            }
                        }
                        localPowerShell.Streams.Verbose.Clear();
                    }

                    if (localPowerShell.Streams.Progress != null)
                    {
                        // The text is built from percent complete, status description and current
                        // operation, for example "Powershell progress output: Percent Complete:
                        // 50, Status Description: S".
                        foreach (ProgressRecord p in localPowerShell.Streams.Progress)
                        {
                            try
                            {
                                string _progressText = string.Empty;

                                _progressText = "Powershell progress output:";

                                try
                                {
                                    _progressText = _progressText + " Percent Complete: " + p.PercentComplete;
                                }
                                catch (Exception) { }

                                if (p.StatusDescription != null)
                                {
                                    try
                                    {
                                        _progressText = _progressText + ", Status Description: " + p.StatusDescription;
                                    }
                                    catch (Exception) { }
                                }

                                if (p.CurrentOperation != null)
                                {
                                    try
                                    {
                                        _progressText = _progressText + ", Current operation: " + p.CurrentOperation;
                                    }
                                    catch (Exception) { }
                                }

                                _progressText = _progressText.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), "");

                                Logger.Log(LogEintragTyp.ProcessData, threadID, 33051,
                                    "PSSessionManager->invokeFunction",
                                    _progressText, null);
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(LogEintragTyp.Warning, threadID, 33061,
                                        "PSSessionManager->invokeFunction",
                                        "Error logging Powershell progress", exc);
                            }
                        }
                        localPowerShell.Streams.Progress.Clear();
                    }

                    Application.DoEvents();
                }
            }
            catch (Exception exc)
            {
                errorMessage = errorMessage + "Error applying script to remote powershell. \n" + exc.Message
                    + "\n\n";
                Logger.Log(LogEintragTyp.Error, threadID, 33031,
                    "PSSessionManager->invokeFunction",
                    "Error applying script to remote powershell.", exc);
                DataFileHandler.iErrors++;

                #region "Powershell-Error internal"
                // A synthetic ErrorRecord is added so that the public invoke methods, which read
                // the error stream after this call, treat the exception like a script error and
                // can retry. If adding it fails, the cancel flag is set instead.
                try
                {
                    if (localPowerShell.Streams.Error != null)
                    {
                        localPowerShell.Streams.Error.Add(new ErrorRecord(new Exception("Error applying script to remote powershell."), "internal AlteTia powershell error", ErrorCategory.SyntaxError, null));
                    }
                    else
                    {
                        // A missing stream is replaced with a new collection before the record is
                        // added.
                        localPowerShell.Streams.Error = new PSDataCollection<ErrorRecord>();
                        localPowerShell.Streams.Error.Add(new ErrorRecord(new Exception("Error applying script to remote powershell."), "internal AlteTia powershell error", ErrorCategory.SyntaxError, null));
                    }
                }
                catch (Exception exc2)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 33064,
                        "PSSessionManager->invokeFunction",
                        "Error adding powershell error to list.", exc2);
                    DataFileHandler.bCancel = true;
                }
                #endregion
            }

            return returnObject;
        }

        /// <summary>
        /// Produces text such as "(Error Details: FullyQualifiedErrorId = A, CategoryInfoActivity =
        /// B, CategoryInfoCategory = C, CategoryInfoReason = D)". An empty id or activity is left
        /// out, and the result has the same angle-bracket and NUL cleaning as the messages.
        /// </summary>
        private string getErrorIdDetails(ErrorRecord error)
        {
            string details = string.Empty;

            details = "(Error Details: ";

            if (!string.IsNullOrEmpty(error.FullyQualifiedErrorId))
            {
                details = details + "FullyQualifiedErrorId = " + error.FullyQualifiedErrorId;

                details = details + ", ";
            }
            if (!string.IsNullOrEmpty(error.CategoryInfo.Activity))
            {
                details = details + "CategoryInfoActivity = " + error.CategoryInfo.Activity;

                details = details + ", ";
            }
            // The category is an enum, so its string form is not empty and this part is normally
            // present.
            if (!string.IsNullOrEmpty((error.CategoryInfo.Category.ToString())))
            {
                details = details + "CategoryInfoCategory = " + error.CategoryInfo.Category.ToString();

                details = details + ", ";
            }

            if (!string.IsNullOrEmpty((error.CategoryInfo.Reason.ToString())))
            {
                details = details + "CategoryInfoReason = " + error.CategoryInfo.Reason.ToString();
            }

            details = details + ")";
            details = details.Replace("<", "").Replace(">", "").Replace(((Char)0).ToString(), "");
            return details;
        }

        /// <summary>
        /// Resets errorMessage, rebuilds the credentials from the policy, drops any current session
        /// and connects again. message receives a success or failure line followed by everything
        /// collected in errorMessage during the attempt, and the return value is the connect
        /// result. When credentials cannot be built, message stays empty and false is returned.
        /// </summary>
        public bool testPSCredentials(ref PolicyHandler policy, out string message)
        {
            bool returnStatus = false;
            // Cleared here so that message contains only what this test collects.
            errorMessage = "";
            message = "";

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    psCredentials = setCredentials(ref policy);

                    if (psCredentials != null)
                    {
                        try
                        {
                            if (psRemoteSession != null)
                            {
                                // closeRemotePSSession also nulls psCredentials;
                                // connectToRemotePowerShell builds them again from the same
                                // policy.
                                closeRemotePSSession();
                            }
                        }
                        catch (Exception exc)
                        {
                            errorMessage = errorMessage + "Error closing powershell remote Session. \n" + exc.Message + " \n\n";
                            Logger.Log(LogEintragTyp.Error, threadID, 33032,
                                "PSSessionManager->testPSCredentials",
                                "Error closing powershell remote Session.", exc);
                            DataFileHandler.iErrors++;
                        }
                        returnStatus = connectToRemotePowerShell(ref policy);

                        if (!returnStatus)
                        {
                            message = "Error connecting to remote PowerShell:\nWrong Username Password combination?\n\n" + errorMessage;
                            Logger.Log(LogEintragTyp.Error, threadID, 33033,
                                "PSSessionManager->testPSCredentials",
                                "Error connecting to remote PowerShell: Wrong Username Password combination? " + errorMessage, null);
                            DataFileHandler.iErrors++;
                        }
                        else
                        {
                            // The user name shown is read back from the credentials that
                            // connectToRemotePowerShell just rebuilt.
                            message = "Connected to Remote PowerShell successfully \nused Username: " + psCredentials.UserName + "\n\n" + errorMessage;
                            Logger.Log(LogEintragTyp.Information, threadID, 33034,
                                "PSSessionManager->testPSCredentials",
                                "Connected to Remote PowerShell successfully \nused Username: " + psCredentials.UserName + "\n\n" + errorMessage
, null);
                        }
                    }
                    else
                    {
                        errorMessage += "Error creating new credentials. \n\n";
                        Logger.Log(LogEintragTyp.Error, threadID, 33035,
                            "PSSessionManager->testPSCredentials",
                            "Error creating new credentials.", null);
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception exc)
                {
                    message = "Error connecting to remote PowerShell: \n" + exc.Message + "\n\n" + errorMessage;
                    Logger.Log(LogEintragTyp.Error, threadID, 33036,
                        "PSSessionManager->testPSCredentials",
                        "Error connecting to remote PowerShell: \n" + errorMessage, exc);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 33037,
                    "PSSessionManager->testPSCredentials",
                    "Flag for canceling is set.", null);
            }
            return returnStatus;
        }

        /// <summary>
        /// Runs Get-ExecutionPolicy locally. It returns true only when exactly one value comes back
        /// and that value is Unrestricted, RemoteSigned or Bypass, compared after trimming and in
        /// lower case. Every returned value is still listed in message. For example, "RemoteSigned"
        /// gives true, while "Restricted" or "AllSigned" give false.
        /// </summary>
        public bool checkExecutionPolicy(out string message)
        {
            bool returnStatus = false;

            message = string.Empty;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    PSCommand psCommand = new PSCommand();
                    Collection<PSObject> results = null;

                    psCommand.Clear();
                    psCommand.AddCommand("get-executionpolicy");

                    results = invokeFunction(psCommand, false);

                    // A null result from the private invoke makes this line throw, and the catch
                    // below reports it.
                    if (results.Count >= 1)
                    {
                        for (int i = 0; i < results.Count; i++)
                        {
                            message = message + @"Active execution policy: " + results[i].BaseObject.ToString() + ". \n\n";
                            Logger.Log(LogEintragTyp.Information, threadID, 33038,
                                "PSSessionManager->checkExecutionPolicy",
                                "Active execution policy: " + results[i].BaseObject.ToString(),
                                null);
                        }

                        // Several returned values give false even when one of them is permissive.
                        if (results.Count == 1)
                        {

                            switch (results[0].BaseObject.ToString().Trim().ToLower())
                            {
                                case "unrestricted":
                                    returnStatus = true;
                                    break;
                                case "remotesigned":
                                    returnStatus = true;
                                    break;
                                case "bypass":
                                    returnStatus = true;
                                    break;
                                default:
                                    returnStatus = false;
                                    break;
                            }

                        }
                        else
                        {
                            returnStatus = false;
                        }

                    }
                    else
                    {
                        message = message + "No execution policies returned. \n\n";
                        Logger.Log(LogEintragTyp.Error, threadID, 33039,
                            "PSSessionManager->checkExecutionPolicy",
                            "No execution policies returned.", null);
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception exc)
                {
                    message = message + "Error catching active execution policy. " + exc.Message + " \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID, 33040,
                        "PSSessionManager->checkExecutionPolicy",
                        "Error catching active execution policy.", exc);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 33041,
                    "PSSessionManager->checkExecutionPolicy",
                    "Flag for canceling is set.", null);
            }
            return returnStatus;
        }


        /// <summary>
        /// Reads the WinRM client auth configuration and returns true when the first output line
        /// mentioning Basic also contains true. If the winrm service is not running, it is started
        /// first, stopServiceAfterCheck is set, and the service is stopped again at the end.
        /// startServiceFailure is set when starting throws or the service is still not running, and
        /// in that case the configuration is not read.
        /// </summary>
        public bool checkWinRMAuthSettings(out string message, out bool stopServiceAfterCheck, out bool startServiceFailure)
        {
            bool winRMAuth = false;
            message = string.Empty;

            stopServiceAfterCheck = false;
            startServiceFailure = false;

            PSCommand psCommand = new PSCommand();
            Collection<PSObject> results = null;
            string psExchangeCommand = string.Empty;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    EOServiceController service = new EOServiceController();

                    psCommand.Clear();

                    // The output of net start is not examined, so IsServiceRunning is checked
                    // again after the start command.
                    if (!service.IsServiceRunning("winrm"))
                    {
                        stopServiceAfterCheck = true;

                        try
                        {
                            psExchangeCommand = "$winrmCheck = net start winrm\n";
                            psExchangeCommand = psExchangeCommand + "$winrmCheck";

                            psCommand.AddScript(psExchangeCommand);

                            results = invokeFunction(psCommand, false);
                        }
                        catch (Exception) {
                            startServiceFailure = true;
                        }

                        //Checke noch mal, ob auch wirklich gestartet wurde
                        try
                        {
                            if (!service.IsServiceRunning("winrm"))
                            {
                                startServiceFailure = true;
                            }
                        }
                        catch (Exception) {
                        }
                    }

                    // The configuration is read only when the service was already running or was
                    // started successfully.
                    if (!startServiceFailure)
                    {
                        psCommand.Clear();
                        psExchangeCommand = string.Empty;
                        psExchangeCommand = "$winrmCheck = winrm get winrm/config/client/auth\n";
                        psExchangeCommand = psExchangeCommand + "$winrmCheck";

                        psCommand.AddScript(psExchangeCommand);

                        results = invokeFunction(psCommand, false);


                        // Stops at the first line containing "basic" in any letter case. For
                        // example, "Basic = true" gives true, while "Basic = false" gives false
                        // and ends the search even if a later line mentions Basic. Lines without
                        // Basic are skipped.
                        foreach (PSObject result in results)
                        {
                            if (result != null)
                            {

                                try
                                {
                                    if (Regex.IsMatch(result.BaseObject.ToString().Trim(), @"Basic", RegexOptions.IgnoreCase)) //Änderung in neuer PS-Version: führende Leerzeichen entfernen
                                    { //Only check for Basic-equivalent result
                                        if (Regex.IsMatch(result.BaseObject.ToString().Trim(), @"true", RegexOptions.IgnoreCase))
                                        { //Only check for True-result
                                            winRMAuth = true;
                                        }
                                        break;
                                    }
                                }
                                catch (Exception) { }

                            }
                        }

                    }

                }
                catch (Exception exc)
                {
                    message = message + "Error reading WinRM settings. " + exc.Message + " \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID, 33065,
                        "PSSessionManager->checkWinRMAuthSettings",
                        "Error catching active execution policy.", exc);
                    DataFileHandler.iErrors++;
                }

                try
                {
                    // Stops the service only when this method started it successfully, so a
                    // service that was already running is left running.
                    if ((stopServiceAfterCheck) && (!startServiceFailure))
                    {

                        try
                        {
                            psExchangeCommand = "$winrmCheck = net stop winrm\n";
                            psExchangeCommand = psExchangeCommand + "$winrmCheck";

                            psCommand.AddScript(psExchangeCommand);

                            results = invokeFunction(psCommand, false);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
                catch (Exception exc)
                {
                    message = message + "Error stopping WinRM. " + exc.Message + " \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID, 33066,
                        "PSSessionManager->checkWinRMAuthSettings",
                        "Error stopping WinRM.", exc);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 33067,
                    "PSSessionManager->checkWinRMAuthSettings",
                    "Flag for canceling is set.", null);
            }
            return winRMAuth;

        }

        /// <summary>
        /// Uses the same start, work and stop sequence as checkWinRMAuthSettings. Instead of
        /// reading, it runs winrm set to enable Basic client authentication, then applies the same
        /// first-Basic-line test to the command's output to decide the return value.
        /// </summary>
        public bool setWinRMAuthSettings(out string message, out bool stopServiceAfterCheck, out bool startServiceFailure)
        {
            bool winRMAuthSet = false;
            message = string.Empty;
            stopServiceAfterCheck = false;
            startServiceFailure = false;

            PSCommand psCommand = new PSCommand();
            Collection<PSObject> results = null;
            string psExchangeCommand = string.Empty;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    EOServiceController service = new EOServiceController();

                    psCommand.Clear();

                    if (!service.IsServiceRunning("winrm"))
                    {
                        stopServiceAfterCheck = true;

                        try
                        {
                            psExchangeCommand = "$winrmCheck = net start winrm\n";
                            psExchangeCommand = psExchangeCommand + "$winrmCheck";

                            psCommand.AddScript(psExchangeCommand);

                            results = invokeFunction(psCommand, false);
                        }
                        catch (Exception)
                        {
                            startServiceFailure = true;
                        }

                        //Checke noch mal, ob auch wirklich gestartet wurde
                        try
                        {
                            if (!service.IsServiceRunning("winrm"))
                            {
                                startServiceFailure = true;
                            }
                        }
                        catch (Exception) { }
                    }

                    if (!startServiceFailure)
                    {
                        try
                        {
                            psCommand.Clear();
                            psExchangeCommand = string.Empty;
                            // The hashtable text is single-quoted inside the script, so PowerShell
                            // passes @{Basic="true"} to winrm as one literal argument.
                            psExchangeCommand = "$winrmCheck = winrm set winrm/config/client/auth '@{Basic=\"true\"}'\n";
                            psExchangeCommand = psExchangeCommand + "$winrmCheck";

                            psCommand.AddScript(psExchangeCommand);

                            results = invokeFunction(psCommand, false);
                            foreach (PSObject result in results)
                            {
                                if (result != null)
                                {
                                    try
                                    {
                                        if (Regex.IsMatch(result.BaseObject.ToString().Trim(), @"Basic", RegexOptions.IgnoreCase)) //Änderung in neuer PS-Version: führende Leerzeichen entfernen
                                        { //Only check for Basic-equivalent result
                                            if (Regex.IsMatch(result.BaseObject.ToString().Trim(), @"true", RegexOptions.IgnoreCase))
                                            { //Only check for True-result
                                                winRMAuthSet = true;
                                            }
                                            break;
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            winRMAuthSet = false;
                            message = message + "Failed setting WinRM settings. " + exc.Message + " \n\n";
                            Logger.Log(LogEintragTyp.Error, threadID, 33068,
                                "PSSessionManager->setWinRMAuthSettings",
                                "Failed setting WinRM settings. ", exc);
                        }
                    }
                }
                catch (Exception exc)
                {
                    message = message + "Failed setting WinRM settings. " + exc.Message + " \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID, 33069,
                        "PSSessionManager->setWinRMAuthSettings",
                        "Failed setting WinRM settings. ", exc);
                    DataFileHandler.iErrors++;
                }

                try
                {
                    if ((stopServiceAfterCheck) && (!startServiceFailure))
                    {
                        // Same stop step as in checkWinRMAuthSettings, run only when this method
                        // started the service itself.
                        psExchangeCommand = "$winrmCheck = net stop winrm\n";
                        psExchangeCommand = psExchangeCommand + "$winrmCheck";

                        psCommand.AddScript(psExchangeCommand);

                        results = invokeFunction(psCommand, false);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 33070,
                    "PSSessionManager->setWinRMAuthSettings",
                    "Flag for canceling is set.", null);
            }
            return winRMAuthSet;
        }

        /// <summary>
        /// Runs Set-ExecutionPolicy RemoteSigned on the local instance. It returns whether the
        /// private invokeFunction returned a collection, which that method does unless its invoke
        /// throws; any error records are logged and counted there.
        /// </summary>
        public bool setExecutionPolicy(out string message)
        {
            bool returnStatus = false;
            message = string.Empty;
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    PSCommand psCommand = new PSCommand();

                    psCommand.Clear();
                    psCommand.AddCommand("Set-ExecutionPolicy");
                    psCommand.AddParameter("ExecutionPolicy", "RemoteSigned");

                    Application.DoEvents();
                    returnStatus = (invokeFunction(psCommand, false) != null);
                    Application.DoEvents();
                    // message receives the whole errorMessage gathered by this manager so far, not
                    // only the part from this call.
                    message = message + errorMessage;
                }
                catch (Exception exc)
                {
                    message = message + "Error catching active execution policy. " + exc.Message + " \n\n";
                    Logger.Log(LogEintragTyp.Error, threadID, 33042,
                        "PSSessionManager->checkExecutionPolicy",
                        "Error catching active execution policy.", exc);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 33043,
                    "PSSessionManager->checkExecutionPolicy",
                    "Flag for canceling is set.", null);
            }
            return returnStatus;
        }
    }
}
