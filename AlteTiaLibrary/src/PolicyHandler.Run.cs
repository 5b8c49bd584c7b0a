/*
 * Runs one synchronisation policy. doAction resets the run state held in DataFileHandler and loads
 * ConfigHandler settings. It then logs product, OS, licence, service and directory details, copies
 * the policy's options into DataFileHandler, and dispatches on the Direction string to exportData,
 * transferDataFileImport or exportDataEO. The AD setup block runs for export and import, and the
 * Exchange Online setup block runs for exportEO and importEO; either can set
 * DataFileHandler.bCancel, which together with bLimitReached gates the transfer. Nearly every step
 * has its own try/catch, so one failed read or log line does not stop the rest. doCancel only
 * changes the status, and policyRunTime turns DataFileHandler.starttime and a fresh stoptime into
 * the logged runtime text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceProcess;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Management;
using System.IO;
using System.Security.AccessControl;
using System.Security;
using System.Windows.Forms;
using System.Web;
using AlteTiaLibrary;
using Microsoft.Exchange.WebServices.Data;
using Ionic.Zip;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        #region AD Export

        // start transfer data
        public void doAction(bool bStart)
        {
            // release managed memory
            System.GC.Collect();

            // continue logging
            this.logging = true;

            // not ready yet
            bReady = false;

            // clean some data stuff
            try { DataFileHandler.dispose(); } catch (Exception) { }

            #region initial values

            // initial actions
            try { DataFileHandler.init(); } catch (Exception) { }

            // cancel policy variable
            try
            {
                // policy is not canceled
                DataFileHandler.bCancel = false;
                // policy was not finished yet
                DataFileHandler.bFinish = false;
                // data file limit is not reached
                DataFileHandler.bLimitReached = false;
                // reset mail import error
                DataFileHandler.bMailImportError = false;
                // reset data file import error
                DataFileHandler.bDataFileImportError = false;
                // reset number of rows
                DataFileHandler.iAddedRows = 0;
                // initial setting
                DataFileHandler.EOExportMasteredOnPremise = false;
            }
            catch (Exception) { }

            // policy execution variable
            try
            {
                // do execute policy
                DataFileHandler.onlyCount = false;
                // not searching objects
                DataFileHandler.bSearchingObj = false;
                // not counting process
                DataFileHandler.bCountingObj = false;
                // error counter
                DataFileHandler.iErrors = 0;
                // number of added rows
                DataFileHandler.iAddedRowsValue = 0;
                // number of tranferred objects
                DataFileHandler.iAnalysedObjectsValue = 0;
                // number of objects mark for delete
                DataFileHandler.iSearchingDeleteObjects = 0;
                // number of objects with manager mark for delete
                DataFileHandler.iManagerAnalysed = 0;
                // number of objects with manager mark for delete
                DataFileHandler.iManagerObjects = 0;

                // number of filtered objects
                DataFileHandler.iAnalysedObjects = 0;
                // error counter
                DataFileHandler.iErrors = 0;
                // number of added rows
                DataFileHandler.iAddedObjects = 0;
                // number of tranferred objects
                DataFileHandler.iEditObjects = 0;
                // number of objects mark for delete
                DataFileHandler.iDeleteObjects = 0;

                // number of filtered objects
                DataFileHandler.iImportAnalysedObjects = 0;
                // number of added rows
                DataFileHandler.iImportAddedObjects = 0;
                // number of tranferred objects
                DataFileHandler.iImportEditObjects = 0;
                // number of objects mark for delete
                DataFileHandler.iImportDeleteObjects = 0;
                // error counter
                DataFileHandler.iImportErrors = 0;
                // number of data files
                DataFileHandler.iImportDataFiles = 0;

                // delete archived mail after x days
                DataFileHandler.iDeleteArchiveMailsAfterXDays = 0;

                // no exchange, only AD preparation
                DataFileHandler.bNoExchangeOnlyADPrep = false;

                // policy parameters from configuration file

                // get an instance of the configuration file to load the information 
                config = new ConfigHandler();
                // get logfile handler information
                Logger.logfolder = config.LogfileDirectory;

                // start policy                  
                Logger.Log(LogEintragTyp.Information, threadID, 15017, "PolicyHandler->doAction", "Start at " + System.DateTime.Now.ToString(), null);

                // get delete files after x days
                DataFileHandler.iDeleteArchiveMailsAfterXDays = config.AlteTiaArchivMailsDays;

                // no exchange, only AD preparation
                DataFileHandler.bNoExchangeOnlyADPrep = config.NoExchangeOnlyADPrep;

                // setting for using Exchange Online
                DataFileHandler.bNoExchangeUsingEOforMailing = config.UsingEOforMailing;

                // setting for EO User-ID
                DataFileHandler.strNoExchangeEOUserID = config.EOUserId;

                // setting for EO password
                DataFileHandler.strNoExchangeEOPassword = config.EOPassword;

            }
            catch (Exception ex)
            {
                // Reached when resetting counters or loading ConfigHandler throws. iErrors was
                // zeroed earlier in this same block, so a failing configuration load starts the
                // run with one error. config then keeps its previous value for the later reads,
                // each of which is guarded by its own catch.
                Logger.Log(LogEintragTyp.Error, threadID, 15015, "PolicyHandler->doAction", "Error setting profile flags.", ex);
                DataFileHandler.iErrors++;
            }

            // computer information
            try
            {
                // Each diagnostic log line has its own try/catch, so a value that throws while
                // being turned into text drops only that one line. The remaining environment and
                // licence lines are still written.
                Logger.Log(LogEintragTyp.System, threadID, 15383, "PolicyHandler->doAction", "Product: " + Application.ProductName + "  " + Application.ProductVersion);
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15383, "PolicyHandler->doAction", "PolicyName: " + PolicyName);
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15406, "PolicyHandler->doAction", "Direction: " + Direction);
            }
            catch (Exception) { }
            // read licensing information
            try
            {
                // The licence fields logged below are read from DataFileHandler after this call. A
                // failing readLicense is swallowed, so the run continues and each licence line
                // either shows what its field holds or is skipped if the value is null.
                this.readLicense();
            }
            catch (Exception) { }
            // Schedule / Manual start
            try
            {
                // bStart true marks a scheduled run and false a manual one. The flag only chooses
                // which of the two log messages is written and has no further effect in this
                // method.
                if (!bStart)
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15453, "PolicyHandler->doAction", "Manual start.");

                }
                else
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15454, "PolicyHandler->doAction", "Schedule start.");
                }
            }
            catch (Exception) { }
            try
            {
                // Writes the four parts of Environment.OSVersion.Version, the platform and the
                // service pack text as one line. GetOSVersion and getEnvironment below add their
                // own text as separate lines.
                Logger.Log(LogEintragTyp.System, threadID, 15386, "PolicyHandler->doAction", "Environment OS Version Major " + System.Environment.OSVersion.Version.Major.ToString()
                    + " Minor " + System.Environment.OSVersion.Version.Minor.ToString()
                    + " Revision " + System.Environment.OSVersion.Version.Revision.ToString()
                    + " Build " + System.Environment.OSVersion.Version.Build.ToString()
                    + " Plattform " + System.Environment.OSVersion.Platform.ToString()
                    + " ServicePack " + System.Environment.OSVersion.ServicePack.ToString());
            }
            catch (Exception) { }
            // get more Windows and .NET version information
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15841, "PolicyHandler->doAction", GetOSVersion());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15823, "PolicyHandler->doAction", "Process " + getEnvironment());
            }
            catch (Exception) { }

            // licenisng information
            try
            {
                // Each licence value goes through ToString, so a null field throws inside its try
                // block and only that line is missing from the log.
                Logger.Log(LogEintragTyp.System, threadID, 15388, "PolicyHandler->doAction", "Company: " + DataFileHandler.licCompanyName.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15389, "PolicyHandler->doAction", "Address: " + DataFileHandler.licCompanyAddress.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15390, "PolicyHandler->doAction", "Contact: " + DataFileHandler.licContactName.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15391, "PolicyHandler->doAction", "Email: " + DataFileHandler.licContactEmail.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15392, "PolicyHandler->doAction", "Contact: " + DataFileHandler.licContactName.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15392, "PolicyHandler->doAction", "Forests: " + DataFileHandler.licForests.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15393, "PolicyHandler->doAction", "Limit date: " + DataFileHandler.licIsLimitedDate.ToString());
                // The limit date is written only when the licence is date-limited. Year, month and
                // day are joined with hyphens without zero-padding, so single-digit months and
                // days appear as one digit.
                if (DataFileHandler.licIsLimitedDate)
                    Logger.Log(LogEintragTyp.System, threadID, 15394, "PolicyHandler->doAction", "Limit date: " + DataFileHandler.licLimitDate.Date.Year.ToString() + "-" + DataFileHandler.licLimitDate.Date.Month.ToString() + "-" + DataFileHandler.licLimitDate.Date.Day.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15395, "PolicyHandler->doAction", "Limit number: " + DataFileHandler.licIsLimitedNumber.ToString());
                // Follows the same pattern as the date limit: the numeric limit is logged only
                // when licIsLimitedNumber is true.
                if (DataFileHandler.licIsLimitedNumber)
                    Logger.Log(LogEintragTyp.System, threadID, 15396, "PolicyHandler->doAction", "Limit number: " + DataFileHandler.licLimitNumber.ToString());
            }
            catch (Exception) { }

            // support enddate
            try
            {
                // The support end date is logged unconditionally, in the same unpadded
                // year-month-day form as the limit date.
                Logger.Log(LogEintragTyp.System, threadID, 15397, "PolicyHandler->doAction", "Support: " + DataFileHandler.licSupportEndDate.Date.Year.ToString() + "-" + DataFileHandler.licSupportEndDate.Date.Month.ToString() + "-" + DataFileHandler.licSupportEndDate.Date.Day.ToString());
            }
            catch (Exception) { }

            try
            {
                // Environment.UserName is the account this process runs under, which may differ
                // from the service account logged in the next block.
                Logger.Log(LogEintragTyp.System, threadID, 15450, "PolicyHandler->doAction", "Current User: " + System.Environment.UserName);
            }
            catch (Exception) { }

            // check AlteTiaService connection
            try
            {
                // get instance of Service Controller for AlteTiaService
                ServiceController service1 = new ServiceController();
                // The dot selects the local computer for ServiceController.
                service1.MachineName = ".";
                // Reading Status for a service name that is not installed throws. The catch below
                // then logs "No service running." and also skips the WMI lookup of StartName, the
                // account the service logs on as.
                service1.ServiceName = "AlteTiaService";

                // information
                Logger.Log(LogEintragTyp.System, threadID, 15451, "PolicyHandler->doAction", "AlteTiaService is " + service1.Status.ToString());

                // get the service instance of the computer
                ManagementObject objectMO = new ManagementObject("Win32_Service.Name='" + service1.ServiceName + "'");
                // call method
                objectMO.Get();
                // read user name of the serivce
                Logger.Log(LogEintragTyp.System, threadID, 15452, "PolicyHandler->doAction", "Current User of Service: " + objectMO["StartName"].ToString());
            }
            catch (Exception ex) { Logger.Log(LogEintragTyp.System, threadID, 15455, "PolicyHandler->doAction", "No service running.", ex); }

            try
            {
                // Compress and Encryption are only logged here; this method copies neither into
                // DataFileHandler.
                Logger.Log(LogEintragTyp.System, threadID, 15559, "PolicyHandler->doAction", "Compress: " + this.Compress.ToString());
            }
            catch (Exception) { }
            try
            {
                Logger.Log(LogEintragTyp.System, threadID, 15560, "PolicyHandler->doAction", "Encryption: " + this.Encryption.ToString());
            }
            catch (Exception) { }

            // get flag for manager
            try
            {
                // SyncManager feeds both bManager here and bSyncManager in the AD reference block
                // below. On failure each falls back to false independently.
                DataFileHandler.bManager = this.SyncManager;
            }
            catch (Exception) { DataFileHandler.bManager = false; }

            // get flag for SyncPicture
            try
            {
                DataFileHandler.bSyncPicture = this.SyncPicture;
            }
            catch (Exception) { DataFileHandler.bSyncPicture = false; }

            // get flag for SupportCrossForestDelegation
            try
            {
                // Like the manager and picture flags, a getter that throws leaves this option off
                // rather than stopping the run.
                DataFileHandler.bSupportCrossForestDelegation = this.SupportCrossForestDelegation;
            }
            catch (Exception) { DataFileHandler.bSupportCrossForestDelegation = false; }

            // "Identify objects exported from this list of domains" as lookup for "Domain or organizational unit
            // purge previous list
            try
            {
                // Replacing the list with a new empty one drops entries collected by a previous
                // run, since DataFileHandler keeps its values between calls to doAction.
                DataFileHandler.sourcedomainlist = new List<String>();
            }
            catch (Exception) { }
            // "Identify objects exported from this list of suborganizational units" as lookup for "Domain or organizational unit
            // purge previous list
            try
            {
                DataFileHandler.sourcesuboulist = new List<String>();
            }
            catch (Exception) { }

            // prepare AD Reference
            try
            {
                // From here to the end of doAction, one try block encloses both the setup and the
                // transfer call. An exception thrown by exportData, transferDataFileImport or
                // exportDataEO is therefore caught at the bottom and logged as a failed start.
                // iStatus stays none unless a direction below sets it.
                DataFileHandler.iStatus = PolicyStatus.none;
                // reset counter values
                DataFileHandler.iAnalysedObjects = 0;
                DataFileHandler.iAddedObjects = 0;
                DataFileHandler.iEditObjects = 0;
                DataFileHandler.iDeleteObjects = 0;

                // The manager counters are zeroed together with the object counters, so the totals
                // reported for this run never include manager work from an earlier one.
                DataFileHandler.iManagerAnalysed = 0;
                DataFileHandler.iManagerObjects = 0;


                // reset variables for sync dist group memberships
                DataFileHandler.bImportSyncGroup = false;
                DataFileHandler.bImportSyncGroupAsGroup = false;
                // The group-sync settings are cleared before being read, so a getter that throws
                // leaves false or an empty type rather than the previous run's value.
                DataFileHandler.propImportSyncGroupType = String.Empty;

                // threading issue, remove list
                try { DataFileHandler.sourcedomainlist.Clear(); } catch (Exception) { }
                // threading issue, remove list
                try { DataFileHandler.listExportedEmails.Clear(); } catch (Exception) { }
                // threading issue, remove list
                try { DataFileHandler.listImportSyncGroup.Clear(); } catch (Exception) { }

                // get flags for sync group memberships
                try
                {
                    // Each option from here on is copied in its own try block. A failing getter
                    // falls back to false, String.Empty or an empty list for that option alone,
                    // and the following options are still read.
                    DataFileHandler.bImportSyncGroup = this.adImportSyncGroup;
                }
                catch (Exception) 
                { 
                    DataFileHandler.bImportSyncGroup = false;
                }
                try
                {
                    DataFileHandler.bImportSyncGroupAsGroup = this.adImportSyncGroupAsGroup;
                }
                catch (Exception) 
                { 
                    DataFileHandler.bImportSyncGroupAsGroup = false;
                }
                try
                {
                    DataFileHandler.bImportSyncGroupAsGroup = this.adImportSyncGroupAsGroup;
                }
                catch (Exception) 
                { 
                    DataFileHandler.bImportSyncGroupAsGroup = false;
                }
                try
                {
                    DataFileHandler.propImportSyncGroupType = this.adImportSyncGroupType;
                }
                catch (Exception) 
                { 
                    DataFileHandler.propImportSyncGroupType = String.Empty;
                }

                // HTML and/or Rich Text Format
                try
                {
                    // getting flag
                    DataFileHandler.bImportUseMAPIrichTextFormat = this.adImportUseMAPIrichTextFormat;
                }
                catch (Exception)
                { DataFileHandler.bImportUseMAPIrichTextFormat = false; }
                // The rich-text value string is copied separately from its on/off flag. The flag
                // can therefore be true while the value falls back to empty if only this getter
                // fails.
                try
                {
                    // getting flag
                    DataFileHandler.propImportUseMAPIrichTextFormatValue = this.adImportUseMAPIrichTextFormatValue;
                }
                catch (Exception) 
                { DataFileHandler.propImportUseMAPIrichTextFormatValue = String.Empty; }


                // hide from address lists
                try
                {
                    // getting flag
                    DataFileHandler.bHideFromAddressLists = this.adImportHideFromAddressLists;
                }
                catch (Exception) 
                { DataFileHandler.bHideFromAddressLists = false; }

                // hidden objects
                try
                {
                    // With the fallbacks below, a failing getter means hidden objects are not
                    // transferred and the X500, SIP and main-SMTP-only options stay off.
                    DataFileHandler.bTransferHiddenObjects = this.TransferHiddenObjects;
                }
                catch (Exception) 
                { DataFileHandler.bTransferHiddenObjects = false; }

                // X500 addresses
                try
                {
                    DataFileHandler.bImportX500Adresses = this.ImportX500Adresses;
                }
                catch (Exception) 
                { DataFileHandler.bImportX500Adresses = false; }

                // SIPAdresses
                try
                {
                    DataFileHandler.bImportSIPAdresses = this.ImportSIPAdresses;
                }
                catch (Exception) 
                { DataFileHandler.bImportSIPAdresses = false; }

                // MainSMTPAdrressOnly
                try
                {
                    DataFileHandler.bImportMainSMTPAdressesOnly = this.ImportMainSMTPAdressesOnly;
                }
                catch (Exception) 
                { DataFileHandler.bImportMainSMTPAdressesOnly = false; }

                // sync manager
                try
                {
                    // getting flag
                    DataFileHandler.bSyncManager = this.SyncManager;
                }
                catch (Exception) 
                { DataFileHandler.bSyncManager = false; }

                // get value in ImportSwitchEnable Value
                try
                {
                    // This policy value is a string, not a flag, so its fallback is String.Empty.
                    DataFileHandler.propImportMsExchPolicyEnabled = this.ImportMsExchPolicyEnabled;
                }
                catch (Exception) 
                { DataFileHandler.propImportMsExchPolicyEnabled = String.Empty; }

                // add only seondart smtp addresses
                try
                {
                    DataFileHandler.bImportAddSecondarySmtpAddress = this.adImportAddSecondarySmtpAddress;
                }
                catch (Exception) 
                { DataFileHandler.bImportAddSecondarySmtpAddress = false; }
                
                // hand over list for import additional secondary smtp addresses rules
                try
                {
                    // An empty rule list is substituted on failure, so the rules never keep the
                    // previous run's entries when the getter throws.
                    DataFileHandler.adImportAddSecondarySmtpAddressRules = this.adImportAddSecondarySmtpAddressRules;
                }
                catch (Exception) 
                { DataFileHandler.adImportAddSecondarySmtpAddressRules = new List<ADPropertyImport>(); }

                 // initial setting
                try
                {
                    // This flag was set to false at the start of doAction and now takes the
                    // policy's own value.
                    DataFileHandler.EOExportMasteredOnPremise = this.EOExportMasteredOnPremise;
                }
                catch (Exception)
                { DataFileHandler.EOExportMasteredOnPremise = false; }

            // get AD configuration
            // if export from AD or import from Exchange online, we have to read configuration for AD access
            if (Direction.Equals(DirectionType.export.ToString()) || Direction.Equals(DirectionType.import.ToString()))
            {
                // get configuration data
                try
                {
                    // load configuration data
                    config = new ConfigHandler();

                    // data file property for Source Domain
                    DataFileHandler.propsourcedomain = config.SourceDomainProperty;
                    // data file property for marks
                    DataFileHandler.propmarks = config.MarkProperty;
                    // process mark for delete
                    DataFileHandler.bmarksdelete = config.MarkDelete;
                    // process mark for change
                    DataFileHandler.bmarkschange = config.MarkChange;
                    // process mark for create
                    DataFileHandler.bmarkscreate = config.MarkCreate;

                    // no exchange, only AD preparation
                    DataFileHandler.bNoExchangeOnlyADPrep = config.NoExchangeOnlyADPrep;

                    // setting for using Exchange Online
                    DataFileHandler.bNoExchangeUsingEOforMailing = config.UsingEOforMailing;

                    // setting for EO User-ID
                    DataFileHandler.strNoExchangeEOUserID = config.EOUserId;

                    // setting for EO password
                    DataFileHandler.strNoExchangeEOPassword = config.EOPassword;

                }
                catch (Exception) { }

                // check no exchange conditions
                try
                {
                    // Cancels when the configuration says there is no Exchange (AD preparation
                    // only), no Exchange Online account is set for mailing, and the policy
                    // transfers by email. For example, NoExchangeOnlyADPrep true,
                    // UsingEOforMailing false and TransferTyp "email" set bCancel, which later
                    // blocks the transfer and logs the cancel.
                    if (DataFileHandler.bNoExchangeOnlyADPrep && !DataFileHandler.bNoExchangeUsingEOforMailing && TransferTyp.Equals(TransferType.email.ToString()))
                    {
                        // cancel policy
                        DataFileHandler.bCancel = true;
                        // information
                        Logger.Log(LogEintragTyp.Error, threadID, 15849, "PolicyHandler->doAction", "Policy is canceled. Option: No Exchange available only AD preparation. Transfer via email is not allowed. Please configure a Exchange Online account for mailing.");
                        // count error
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception) { }
                try
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15850, "PolicyHandler->doAction", "No Exchange, Only AD Prep: " + DataFileHandler.bNoExchangeOnlyADPrep.ToString());
                }
                catch (Exception) { }
                try
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15851, "PolicyHandler->doAction", "No Exchange, Using EO for Mailing: " + DataFileHandler.bNoExchangeUsingEOforMailing.ToString());
                }
                catch (Exception) { }
                try
                {
                    // Only the EO user ID is logged. The EO password is stored in DataFileHandler
                    // but is not written to the log.
                    Logger.Log(LogEintragTyp.System, threadID, 15852, "PolicyHandler->doAction", "No Exchange, EO User-ID: " + DataFileHandler.strNoExchangeEOUserID);
                }
                catch (Exception) { }

                // print config information
                try
                {
                    // A null property name makes ToString throw, which drops the whole
                    // configuration line instead of logging partial text.
                    Logger.Log(LogEintragTyp.System, threadID, 15387, "PolicyHandler->doAction", "Config Information: SourceDomainProperty  " + DataFileHandler.propsourcedomain.ToString() + " MarksProperty " + DataFileHandler.propmarks.ToString() + " delete " + DataFileHandler.bmarksdelete + " change " + DataFileHandler.bmarkschange + " create " + DataFileHandler.bmarkscreate);
                }
                catch (Exception) { }

                // refresh AD LDAP session variable of policy handler
                try { PolicyHandler.currentLDAPconnection = String.Empty; } catch (Exception) { }

                // refresh LDAP | Global Catalog session variable of policy handler
                try
                {
                    // The cached global catalog path and object are cleared along with the LDAP
                    // connection string. This stops the global catalog line logged further down
                    // from showing a path left over from an earlier run.
                    DataFileHandler.strGCPath = String.Empty;
                    DataFileHandler.currentGlobalCatalog = null;
                }
                catch (Exception) { }

                // get user selection for GC or Domain Controller
                // global catalog
                try
                {
                    // reset variable
                    DataFileHandler.bGlobalCatalog = false;
                    // The name is emptied first so that a failing configuration read leaves no
                    // stale server name behind.
                    DataFileHandler.strGlobalCatalogName = string.Empty;

                    // get current setting
                    config = new ConfigHandler();
                    DataFileHandler.bGlobalCatalog = config.GlobalCatalog;
                    // A configured server name is taken only when the global catalog option is on;
                    // otherwise strGlobalCatalogName stays empty from the reset above.
                    if (config.GlobalCatalog) { DataFileHandler.strGlobalCatalogName = config.GlobalCatalogName; }
                }
                catch (Exception) { }

                // ad version
                try
                {
                    // The schema's objectVersion attribute holds the AD schema version. Reading it
                    // needs a reachable directory for the current context, and any failure just
                    // omits the line.
                    ActiveDirectorySchema schema = ActiveDirectorySchema.GetCurrentSchema();
                    DirectoryEntry entry = schema.GetDirectoryEntry();
                    Logger.Log(LogEintragTyp.System, threadID, 15398, "PolicyHandler->doAction", "AD version: " + entry.Properties["objectVersion"].Value.ToString());
                }
                catch (Exception) { }
                try
                {
                    // Domain.GetCurrentDomain resolves the domain of the account running the
                    // process and throws outside a domain. Path and name share one try block, so a
                    // failing path lookup also suppresses the name line.
                    Logger.Log(LogEintragTyp.System, threadID, 15457, "PolicyHandler->doAction", "Current Domain Path: " + Domain.GetCurrentDomain().GetDirectoryEntry().Path);
                    Logger.Log(LogEintragTyp.System, threadID, 15830, "PolicyHandler->doAction", "Current Domain Name: " + Domain.GetCurrentDomain().Name.ToString());
                }
                catch (Exception) { }

                try
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15458, "PolicyHandler->doAction", "Current Forest Name: " + Forest.GetCurrentForest().Name.ToString());
                }
                catch (Exception) { }
                try
                {
                    // As with the current domain, the root domain path and name share one try
                    // block, so the name is logged only if the path lookup succeeded.
                    Logger.Log(LogEintragTyp.System, threadID, 15459, "PolicyHandler->doAction", "Root Domain Path: " + Forest.GetCurrentForest().RootDomain.GetDirectoryEntry().Path);
                    Logger.Log(LogEintragTyp.System, threadID, 15831, "PolicyHandler->doAction", "Root Domain Name: " + Forest.GetCurrentForest().RootDomain.Name.ToString());
                }
                catch (Exception) { }
                // One log line is written per domain in the forest. An exception partway through
                // leaves the earlier domains logged and skips the rest.
                try
                {
                    // all domaion in the forest
                    foreach (System.DirectoryServices.ActiveDirectory.Domain forestDomain in Forest.GetCurrentForest().Domains)
                    {
                        Logger.Log(LogEintragTyp.System, threadID, 15829, "PolicyHandler->doAction", "All Domains in Forest: " + forestDomain.Name.ToString());
                    }
                }
                catch (Exception) { }

                // get more Exchange version information
                try
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15840, "PolicyHandler->doAction", GetExchangeVersion());
                }
                catch (Exception) { }

                // global settings
                try
                {
                    // config here is the instance loaded in the global catalog block above, so
                    // these values reflect that latest read of the configuration.
                    Logger.Log(LogEintragTyp.System, threadID, 15609, "PolicyHandler->doAction", "Global Exchange Server: " + config.ExchangeServer);
                }
                catch (Exception) { }
                try
                {
                    Logger.Log(LogEintragTyp.System, threadID, 15610, "PolicyHandler->doAction", "Global User Name: " + config.UserName);
                }
                catch (Exception) { }

                // configuration partition
                try
                {
                    // Both reads run in order and each failure is swallowed on its own, so the
                    // Exchange administrative group is still read when the configuration partition
                    // read fails.
                    readADConfigurationPartition();
                }
                catch (Exception) { }

                // read Exchange Administrative Group
                try
                {
                    readExchangeAdministrativeGroup();
                }
                catch (Exception) { }

                // check global catalog connection
                try
                {
                    // If GetGlobalCatalog returns null or its Name or SiteName cannot be read, the
                    // exception is swallowed and no global catalog line appears. The logged path
                    // is DataFileHandler.strGCPath as it stands after the call.
                    GlobalCatalog gc = GetGlobalCatalog();

                    Logger.Log(LogEintragTyp.System, threadID, 15507, "PolicyHandler->doAction", "Global Catalog: " + gc.Name.ToString() + " | Path: " + DataFileHandler.strGCPath + " | Site: " + gc.SiteName.ToString());

                }
                catch (Exception) { }


                // get Address Lists
                try
                {
                    // On failure the custom address-list setting is off.
                    DataFileHandler.bImportAddressListsCustom = this.adImportAddressListsSetting;
                }
                catch (Exception)
                {
                    DataFileHandler.bImportAddressListsCustom = false;
                }

                try
                {
                    // If this list is null, the foreach below throws after the custom-settings
                    // line has been logged, and no address list lines follow.
                    DataFileHandler.listImportAddressLists = adImportAddressLists;
                }
                catch (Exception) { }

                // information
                try
                {
                    // i numbers the lists from 1 in iteration order. With two configured lists the
                    // log shows "AddressLists 1: ..." and then "AddressLists 2: ...".
                    int i = 0;

                    Logger.Log(LogEintragTyp.Information, threadID, 15647, "PolicyHandler->doAction", "Address Lists Custom Settings: " + DataFileHandler.bImportAddressListsCustom.ToString());

                    // count objects in worklist for any address list
                    foreach (String t in DataFileHandler.listImportAddressLists)
                    {
                        // counter
                        i++;

                        // log
                        Logger.Log(LogEintragTyp.Information, threadID, 15648, "PolicyHandler->doAction", "AddressLists " + i.ToString() + ": " + t.ToString());

                    }
                }
                catch (Exception) { }

            }


            // get EO configuration
            // if export from Exchange Online or import from AD, we have to read configuration for EO access
            if (Direction.Equals(DirectionType.exportEO.ToString()) || Direction.Equals(DirectionType.importEO.ToString()))
            {
                // get configuration data
                try
                {
                    // load configuration data
                    config = new ConfigHandler();

                    // data file property for Source Domain
                    DataFileHandler.propsourcedomain = config.getSourceDomainPropertyEO();
                    // data file property for marks
                    DataFileHandler.propmarks = config.getMarkPropertyEO();
                    // process mark for delete
                    DataFileHandler.bmarksdelete = config.MarkDelete;
                    // process mark for change
                    DataFileHandler.bmarkschange = config.MarkChange;
                    // process mark for create
                    DataFileHandler.bmarkscreate = config.MarkCreate;

                    // no exchange, only AD preparation
                    DataFileHandler.bNoExchangeOnlyADPrep = config.NoExchangeOnlyADPrep;

                    // data file property for Exchange Online
                    DataFileHandler.propExchangeOnline = config.getExchangeOnlinePropertyEO();

                }
                catch (Exception) { DataFileHandler.iEOMaximumConnectionRedirectionCount = 2; }

                // print config information
                try
                {
                    // The EO block reads the source domain, mark and Exchange Online property
                    // names through the EO-specific getters, while the delete, change and create
                    // mark flags come from the same settings as the AD block.
                    Logger.Log(LogEintragTyp.System, threadID, 15744, "PolicyHandler->doAction", "Config Information: SourceDomainProperty  " + DataFileHandler.propsourcedomain.ToString() + " MarksProperty " + DataFileHandler.propmarks.ToString() + " delete " + DataFileHandler.bmarksdelete + " change " + DataFileHandler.bmarkschange + " create " + DataFileHandler.bmarkscreate + " ExchangeOnlineProperty " + DataFileHandler.propExchangeOnline.ToString());
                }
                catch (Exception) { }
                try
                {
                    // iEOMaximumConnectionRedirectionCount is set to 2 only when loading the EO
                    // configuration throws; otherwise the logged value is whatever DataFileHandler
                    // already holds. The PowerShell check that follows cancels the run and counts
                    // an error when eoh.checkPowershellVersion2 returns false.
                    Logger.Log(LogEintragTyp.System, threadID, 15745, "PolicyHandler->doAction", "Exchange Online: Maximum Connection Redirection Count: " + DataFileHandler.iEOMaximumConnectionRedirectionCount.ToString());
                }
                catch (Exception) { }


                // check Powershell
                try
                {
                    // doing                
                    string strMessage = string.Empty;
                    // check version
                    if (eoh.checkPowershellVersion2(out strMessage))
                    {
                        // information
                        Logger.Log(LogEintragTyp.Information, threadID, 15795, "PolicyHandler->doAction", strMessage);
                    }
                    else
                    {
                        // information
                        Logger.Log(LogEintragTyp.Error, threadID, 15796, "PolicyHandler->doAction", strMessage);
                        // count error
                        DataFileHandler.iErrors++;
                        // cancel policy
                        DataFileHandler.bCancel = true;
                    }

                }
                catch (Exception) { }
            }

            // watch thread trapping - global policy thread timer
                // activate timer
                timerPolicyThreadWatch.Enabled = true;
                // start timer
                timerPolicyThreadWatch.Start();

            #endregion initial values

            #region happy path

            // only when policy is not canceled
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                // call data transfer methods
                // analyze directions

                #region export

                if (Direction.Equals(DirectionType.export.ToString()))
                {
                    #region export

                    // exporting data objects from active directory to memory
                    // activate policy status bar
                    DataFileHandler.iStatus = PolicyStatus.exportdata;

                    // exporting data from AD to memory
                    exportData();

                    #endregion export

                }

                #endregion export

                #region import

                // Import copies the target, SMTP and mail address rewrite rules plus the
                // retain-target-address option before calling transferDataFileImport. importEO
                // below copies only the SMTP rule and the retain option.
                if (Direction.Equals(DirectionType.import.ToString()))
                {
                    #region change user addresses

                    // additinal import rules to change primary addresses
                    try
                    {
                        // Flag and value are read in one try block. If the value getter throws,
                        // the flag is already set while the value keeps what DataFileHandler held
                        // before.
                        DataFileHandler.bCreateTargetAddress = this.adImportCreateTargetAddress;
                        DataFileHandler.propCreateTargetAddress = this.adImportCreateTargetAddressValue;
                    }
                    catch (Exception) { }
                    // additinal import rules to change primary addresses
                    try
                    {
                        DataFileHandler.bCreateSMTPAddress = this.adImportCreateSMTPAddress;
                        DataFileHandler.propCreateSMTPAddress = this.adImportCreateSMTPAddressValue;
                    }
                    catch (Exception) { }
                    // additinal import rules to change primary addresses
                    try
                    {
                        DataFileHandler.bCreateMailAddress = this.adImportCreateMailAddress;
                        DataFileHandler.propCreateMailAddress = this.adImportCreateMailAddressValue;
                    }
                    catch (Exception) { }
                    // additinal import rules to change primary addresses for mailusers
                    try
                    {
                        DataFileHandler.bImportRetainTargetAddressOfUsers = this.ImportRetainTargetAddressOfUsers;
                    }
                    catch (Exception) { }

                    #endregion change user addresses

                    // exporting from data file
                    bool canceled = true;

                    // read data file
                    if (canceled)
                    {
                        // acivate policy status bar
                        DataFileHandler.iStatus = PolicyStatus.transfer;

                        // exporting from data file
                        transferDataFileImport();
                    }
                    else
                    {
                        // acivate policy status bar
                        DataFileHandler.iStatus = PolicyStatus.cancel;
                        // cancel message
                        Logger.Log(LogEintragTyp.Error, threadID, 15735, "PolicyHandler->doAction", "Policy is canceled.");
                        // count error
                        DataFileHandler.iErrors++;
                    }
                }

                #endregion import

                #region exportEO

                // The four Direction checks are independent ifs that compare against enum names
                // with String.Equals, which is ordinal and case-sensitive. A Direction matching
                // none of them leaves iStatus at none and runs no transfer.
                if (Direction.Equals(DirectionType.exportEO.ToString()))
                {
                    #region exportEO

                    // bCancel is read again here. For exportEO, the PowerShell version check in
                    // the setup block is what can set it.
                    if (!DataFileHandler.bCancel)
                    {
                        // exporting data objects from Exchange Online to memory
                        // activate policy status bar
                        DataFileHandler.iStatus = PolicyStatus.exportdata;

                        // exporting data from EO to memory
                        exportDataEO();
                    }
                    else
                    {
                        // canceled
                        DataFileHandler.iStatus = PolicyStatus.cancel;
                    }

                    #endregion exportEO

                }

                #endregion exportEO

                #region importEO

                // Both import directions end in transferDataFileImport; importEO differs only in
                // which address rules are copied beforehand.
                if (Direction.Equals(DirectionType.importEO.ToString()))
                {
                    #region Import

                    if (!DataFileHandler.bCancel)
                    {
                        #region additinal parameters

                        // additinal import rules to change primary addresses
                        try
                        {
                            DataFileHandler.bCreateSMTPAddress = this.adImportCreateSMTPAddress;
                            DataFileHandler.propCreateSMTPAddress = this.adImportCreateSMTPAddressValue;
                        }
                        catch (Exception) { }

                        // additinal import rules to change primary addresses for mailusers
                        try
                        {
                            DataFileHandler.bImportRetainTargetAddressOfUsers = this.ImportRetainTargetAddressOfUsers;
                        }
                        catch (Exception) { }

                        #endregion additinal parameters

                        // import
                        DataFileHandler.iStatus = PolicyStatus.transfer;

                        // start from memory
                        transferDataFileImport();

                    }
                    else
                    {
                        // Unlike the outer cancel branch, this sets the cancel status without a
                        // log entry or an error count.
                        DataFileHandler.iStatus = PolicyStatus.cancel;
                    }

                    #endregion Import

                }

                #endregion importEO
            }
            else
            {
                // acivate policy status bar
                DataFileHandler.iStatus = PolicyStatus.cancel;
                // cancel message
                Logger.Log(LogEintragTyp.Error, threadID, 15837, "PolicyHandler->doAction", "Policy is canceled.");
                // count error
                DataFileHandler.iErrors++;
            }
            #endregion happy path
            }
            catch (Exception ex)
            {
                // Any exception from the AD reference setup through the transfer call ends here.
                // By then the watch timer may already be running, and the error is added to
                // iErrors.
                Logger.Log(LogEintragTyp.Error, threadID, 15016, "PolicyHandler->doAction", "Error starting the policy.", ex);
                DataFileHandler.iErrors++;
            }
        }


        #endregion AD Export

        #region general

        // policy cancel
        public void doCancel()
        {
            // Only iStatus changes. DataFileHandler.bCancel, which doAction checks before
            // dispatching a transfer, is left as it is.
            try
            {
                // do cancel
                DataFileHandler.iStatus = PolicyStatus.cancel;
            }
            catch (Exception) { }
        }

        // calculate policy run time
        private void policyRunTime()
        {
            // If anything in this block throws, the error is logged and strRunTime keeps its
            // earlier value, which the information log after the try still writes.
            try
            {
                // run time
                DataFileHandler.stoptime = System.DateTime.Now;
                // The runtime is stoptime minus DataFileHandler.starttime. This method sets only
                // stoptime, so starttime must already hold the start of the current run.
                DataFileHandler.tsRunTime = DataFileHandler.stoptime - DataFileHandler.starttime;
                
                #region a string of one day or more

                string dayTime = String.Empty;

                try
                {
                    // Whole days become a prefix followed by two spaces; runs shorter than a day
                    // get no prefix.
                    if (DataFileHandler.tsRunTime.Days > 0)
                    {
                        // prefix for a string of one day or more
                        dayTime = DataFileHandler.tsRunTime.Days.ToString() + "  ";
                    }
                }
                catch (Exception) { }

                #endregion a string of one day or more

                #region some string stuff

                // string stuff
                String strMinutes = DataFileHandler.tsRunTime.Minutes.ToString();
                // Minutes and seconds are padded to two digits, so 5 becomes "05"; hours are not
                // padded.
                if (strMinutes.Length < 2) { strMinutes = "0" + strMinutes; }

                String strSeconds = DataFileHandler.tsRunTime.Seconds.ToString();
                if (strSeconds.Length < 2) { strSeconds = "0" + strSeconds; }

                #endregion some string stuff

                // For example, 1 day, 2 hours, 5 minutes and 7 seconds give "Policy runtime 1
                // 2:05:07", and 45 minutes and 3 seconds give "Policy runtime 0:45:03".
                DataFileHandler.strRunTime = "Policy runtime " + dayTime + DataFileHandler.tsRunTime.Hours + ":" + strMinutes + ":" + strSeconds;

            }
            catch (Exception ex) { Logger.Log(LogEintragTyp.Error, threadID, 15612, "DataFileHandler->policyRunTime", "Cannot calculate policy runtime.", ex); }

            // log policy run time
            Logger.Log(LogEintragTyp.Information, threadID, 15611, "DataFileHandler->policyRunTime", DataFileHandler.strRunTime);

        }

        #endregion general

    }
}
