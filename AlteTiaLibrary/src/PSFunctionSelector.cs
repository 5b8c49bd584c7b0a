/*
 * Maps recipient types, and for set operations also property names, to the names of PowerShell
 * cmdlets and the parameters they take. Six static lists, one per kind of operation, hold
 * PSFunctionDefinition entries; each pairs a function name with the recipient types it serves and
 * a list of property or parameter names. Each public find method fills its list the first time it
 * is used and then scans it in insertion order, so the order in which the add methods run decides
 * which entry wins. The methods that return required parameters only read a list and never fill
 * it, so the matching find method must have run first. Every method catches its own exceptions,
 * logs them, increments DataFileHandler.iErrors and returns an empty result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace AlteTiaLibrary {
    /// <summary>
    /// All state lives in static fields shared by every caller in the process. The lists start
    /// empty and are filled lazily, each by its own group of add methods, the first time a public
    /// method needs them.
    /// </summary>
    public static class PSFunctionSelector {
        /// <summary>
        /// Holds the definitions used to pick a set cmdlet for one property. After addSetFunctions
        /// it has eight entries, in the order that method adds them, and that order sets lookup
        /// precedence when two cmdlets serve the same recipient type and accept the same property.
        /// </summary>
        private static List<PSFunctionDefinition> setFunctionsList = new List<PSFunctionDefinition>();
        /// <summary>
        /// Holds the definitions used to pick the cmdlet that sets a manager: set-user, set-contact
        /// and set-group. These are separate objects from the same-named entries in
        /// setFunctionsList, so replacing one list's entry never touches the other list.
        /// </summary>
        private static List<PSFunctionDefinition> setManagerFunctionsList = new List<PSFunctionDefinition>();
        /// <summary>
        /// Holds the cmdlet that updates distribution group members. It is filled only when its
        /// find method sees it empty.
        /// </summary>
        private static List<PSFunctionDefinition> setGroupmemberFunctionsList = new List<PSFunctionDefinition>();
        /// <summary>
        /// Holds the read cmdlets per recipient type. Entries here carry recipient types but no
        /// property names, so only the function names are ever read back from this list.
        /// </summary>
        private static List<PSFunctionDefinition> getFunctionsList = new List<PSFunctionDefinition>();
        /// <summary>
        /// Holds the cmdlets that create recipients, each with the parameters it requires, which
        /// getPowershellNewFunctionRequiredParameters hands back to callers.
        /// </summary>
        private static List<PSFunctionDefinition> newFunctionsList = new List<PSFunctionDefinition>();
        /// <summary>
        /// Holds the cmdlets that delete recipients, each with the parameters it requires, which
        /// getPowershellRemoveFunctionRequiredParameters returns.
        /// </summary>
        private static List<PSFunctionDefinition> removeFunctionsList = new List<PSFunctionDefinition>();
        /// <summary>
        /// Passed as the thread identifier to every Logger.Log call here. Nothing in this class
        /// assigns it, so every entry logged from this class carries 0.
        /// </summary>
        private static Int64 threadID = 0;
        /// <summary>
        /// Base of the numeric log identifiers. Each catch or error branch adds its own offset, for
        /// example LOGID + 22 gives 34022 for the undefined-function message in
        /// getPowershellNewFunctionRequiredParameters.
        /// </summary>
        private const int LOGID = 34000;
        /// <summary>
        /// Prefixed to the method name passed to Logger.Log, so a failure in hasSetFunction is
        /// logged under "PSFunctionSelector-&gt;hasSetFunction".
        /// </summary>
        private const string LOGPRE = "PSFunctionSelector->";

        #region Set Functions

        /// <summary>
        /// Returns the name of the first set cmdlet that serves recType and lists eoProperty, or an
        /// empty string when none does. Recipient types are matched by comparing Type values with
        /// ==, and property names are matched without regard to case. Example: eoProperty "City"
        /// with a UserMailbox recipient type skips set-mailuser (MailUser only), skips set-mailbox
        /// (no City in its list), and returns "set-user".
        /// </summary>
        public static string findPowershellSetFunctionForProperty(string eoProperty, EOObjectSettingsRecipientType recType) {
            string retVal;

            retVal = string.Empty;
            try {
                // The list is filled while it holds fewer than eight definitions, which is the
                // number addSetFunctions adds. Because each add method removes an entry with the
                // same name before adding its own, a repeated fill leaves one entry per name
                // instead of duplicates.
                if (setFunctionsList.Count < 8) {
                    addSetFunctions();
                }
                // The first definition that matches wins, and the loop stops there with break.
                // Example: "DisplayName" for a UserMailbox returns "set-mailbox", even though
                // set-user also serves UserMailbox and lists DisplayName, because set-mailbox
                // comes earlier in the list.
                foreach (PSFunctionDefinition def in setFunctionsList) {
                    // A definition can serve more than one recipient type. set-user, for instance,
                    // lists both UserMailbox and MailUser, so it matches either.
                    if (def.RecipientType.Exists(s => s.Type == recType.Type)) {
                        // Both sides are lowered before comparing, so "displayname", "DISPLAYNAME"
                        // and "DisplayName" all match the stored "DisplayName". A null eoProperty
                        // makes ToLower throw a NullReferenceException, which lands in the catch
                        // below and yields an empty string.
                        if (def.PropList.Exists(s => s.ToLower() == eoProperty.ToLower())) {
                            retVal = def.FunctionName;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Any failure, during the lazy fill or during the scan, is logged with identifier
                // 34001 and counted in DataFileHandler.iErrors. The method then returns whatever
                // retVal held at that point, which is empty unless the match was already assigned.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 1, LOGPRE + "findPowershellSetFunctionForProperty", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            // An empty string means no set cmdlet was found for this combination. Example:
            // "Manager" appears in none of these property lists, so it yields empty here; the
            // manager path uses findPowershellSetManagerFunctionForProperty instead.
            return retVal;
        }

        /// <summary>
        /// checks the existence of a function name
        /// </summary>
        /// <param name="functionName">Name of the PowerShell function</param>
        /// <returns>true if function exists in the SetFunctionList</returns>
        private static bool hasSetFunction(string functionName) {
            // Matches function names with ==, so the check is exact and case-sensitive: "set-user"
            // is found, "Set-User" is not.
            bool retVal;

            retVal = false;
            try {
                // Returns false while setFunctionsList is still empty, so the first fill always
                // takes the plain add path in each add method.
                retVal = setFunctionsList.Exists(s => functionName == s.FunctionName);
            }
            catch (Exception ex) {
                // Logs with identifier 34002 and returns false, which makes the calling add method
                // skip the removal step and append its definition.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 2, LOGPRE + "hasSetFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// fills the SetFunctionList
        /// </summary>
        private static void addSetFunctions() {
            // The call order fixes list order and so decides which cmdlet wins when two share a
            // recipient type and a property name. set-mailuser runs before set-user,
            // set-mailcontact before set-contact, and set-group before set-distributiongroup, so
            // each specific cmdlet is tried first for the names it lists.
            addSetMailUser();
            addSetMailBox();
            addSetUser();
            addSetMailContact();
            addSetContact();
            addSetDynamicDistributionGroup();
            addSetGroup();
            addSetDistributionGroup();
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetMailUser() {
            // The definition is created before the try, so an exception while filling it is caught
            // below and the partly filled object is simply dropped, because the list append is the
            // last step inside the try.
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name, stored and returned exactly as written; every comparison
                // against function names in this class uses ==, so a caller must use this exact
                // casing.
                newDefinition.FunctionName = "set-mailuser";

                // Serves only the MailUser recipient type, so this definition is never chosen for
                // a mailbox, contact or group.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUser",
                                                                                "User with mailaddress, but without Mailbox (Migration etc.)"));

                // Identity is listed in every set definition. For a MailUser, a lookup of
                // "Identity" therefore returns "set-mailuser", the first MailUser entry in the
                // list.
                newDefinition.PropList.Add("Identity");

                // The remaining names are the parameters this cmdlet accepts. A MailUser property
                // missing from this list falls through to set-user, which also serves MailUser;
                // example: "Phone" returns "set-user".
                newDefinition.PropList.Add("AcceptMessagesOnlyFrom");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromDLMembers");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromSendersOrMembers");
                newDefinition.PropList.Add("Alias");
                newDefinition.PropList.Add("ArbitrationMailbox");
                newDefinition.PropList.Add("ArchiveGuid");
                newDefinition.PropList.Add("ArchiveName");
                newDefinition.PropList.Add("ArchiveQuota");
                newDefinition.PropList.Add("ArchiveWarningQuota");
                newDefinition.PropList.Add("BypassLiveId");
                newDefinition.PropList.Add("BypassModerationFromSendersOrMembers");
                newDefinition.PropList.Add("CalendarVersionStoreDisabled");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("CustomAttribute1");
                newDefinition.PropList.Add("CustomAttribute10");
                newDefinition.PropList.Add("CustomAttribute11");
                newDefinition.PropList.Add("CustomAttribute12");
                newDefinition.PropList.Add("CustomAttribute13");
                newDefinition.PropList.Add("CustomAttribute14");
                newDefinition.PropList.Add("CustomAttribute15");
                newDefinition.PropList.Add("CustomAttribute2");
                newDefinition.PropList.Add("CustomAttribute3");
                newDefinition.PropList.Add("CustomAttribute4");
                newDefinition.PropList.Add("CustomAttribute5");
                newDefinition.PropList.Add("CustomAttribute6");
                newDefinition.PropList.Add("CustomAttribute7");
                newDefinition.PropList.Add("CustomAttribute8");
                newDefinition.PropList.Add("CustomAttribute9");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("EmailAddresses");
                newDefinition.PropList.Add("EmailAddressPolicyEnabled");
                newDefinition.PropList.Add("EndDateForRetentionHold");
                newDefinition.PropList.Add("ExchangeGuid");
                newDefinition.PropList.Add("ExternalEmailAddress");
                newDefinition.PropList.Add("FederatedIdentity");
                newDefinition.PropList.Add("ForceUpgrade");
                newDefinition.PropList.Add("GrantSendOnBehalfTo");
                newDefinition.PropList.Add("HiddenFromAddressListsEnabled");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("ImmutableId");
                newDefinition.PropList.Add("LitigationHoldDate");
                newDefinition.PropList.Add("LitigationHoldEnabled");
                newDefinition.PropList.Add("LitigationHoldOwner");
                newDefinition.PropList.Add("MacAttachmentFormat");
                newDefinition.PropList.Add("MailTip");
                newDefinition.PropList.Add("MailTipTranslations");
                newDefinition.PropList.Add("MaxReceiveSize");
                newDefinition.PropList.Add("MaxSendSize");
                newDefinition.PropList.Add("MessageBodyFormat");
                newDefinition.PropList.Add("MessageFormat");
                newDefinition.PropList.Add("ModeratedBy");
                newDefinition.PropList.Add("ModerationEnabled");
                newDefinition.PropList.Add("NetID");
                newDefinition.PropList.Add("Password");
                newDefinition.PropList.Add("PrimarySmtpAddress");
                newDefinition.PropList.Add("RecipientLimits");
                newDefinition.PropList.Add("RejectMessagesFrom");
                newDefinition.PropList.Add("RejectMessagesFromDLMembers");
                newDefinition.PropList.Add("RejectMessagesFromSendersOrMembers");
                newDefinition.PropList.Add("RemovePicture");
                newDefinition.PropList.Add("RemoveSpokenName");
                newDefinition.PropList.Add("RequireSenderAuthenticationEnabled");
                newDefinition.PropList.Add("ResetPasswordOnNextLogon");
                newDefinition.PropList.Add("RetainDeletedItemsFor");
                newDefinition.PropList.Add("RetentionComment");
                newDefinition.PropList.Add("RetentionHoldEnabled");
                newDefinition.PropList.Add("RetentionUrl");
                newDefinition.PropList.Add("SamAccountName");
                newDefinition.PropList.Add("SecondaryAddress");
                newDefinition.PropList.Add("SecondaryDialPlan");
                newDefinition.PropList.Add("SendModerationNotifications");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("SingleItemRecoveryEnabled");
                newDefinition.PropList.Add("SKUAssigned");
                newDefinition.PropList.Add("SKUCapability");
                newDefinition.PropList.Add("StartDateForRetentionHold");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("UsageLocation");
                newDefinition.PropList.Add("UseMapiRichTextFormat");
                newDefinition.PropList.Add("UsePreferMessageFormat");
                newDefinition.PropList.Add("UserPrincipalName");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");
                newDefinition.PropList.Add("WindowsLiveID");
                // Keeps at most one definition per function name in setFunctionsList. If a
                // same-named entry exists it is found and removed before the new one is appended,
                // so a repeated fill replaces entries instead of duplicating them. The old != null
                // check covers the case where Find returns null.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appending last means an exception earlier in the try leaves the list without
                // this definition, while any entry removed just above stays removed.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34003 and counts the error; the caller addSetFunctions
                // carries on with the next add method regardless.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 3, LOGPRE + "addSetMailUser", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetMailBox() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name, matched exactly elsewhere in this class.
                newDefinition.FunctionName = "set-mailbox";

                // Serves only UserMailbox. Because this entry precedes set-user, every UserMailbox
                // property listed here resolves to set-mailbox, for example "Office" returns
                // "set-mailbox" although set-user lists Office too.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("UserMailbox",
                                                                                "User with Mailbox"));

                // Listed first so an "Identity" lookup for a UserMailbox resolves to set-mailbox.
                newDefinition.PropList.Add("Identity");

                // Names absent from this list, such as "City", "Department" or "Title", fall
                // through to set-user for a UserMailbox.
                newDefinition.PropList.Add("AcceptMessagesOnlyFrom");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromDLMembers");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromSendersOrMembers");
                newDefinition.PropList.Add("Alias");
                newDefinition.PropList.Add("AntispamBypassEnabled");
                newDefinition.PropList.Add("ApplyMandatoryProperties");
                newDefinition.PropList.Add("Arbitration");
                newDefinition.PropList.Add("ArbitrationMailbox");
                newDefinition.PropList.Add("ArchiveDatabase");
                newDefinition.PropList.Add("ArchiveDomain");
                newDefinition.PropList.Add("ArchiveName");
                newDefinition.PropList.Add("ArchiveQuota");
                newDefinition.PropList.Add("ArchiveStatus");
                newDefinition.PropList.Add("ArchiveWarningQuota");
                newDefinition.PropList.Add("AuditAdmin");
                newDefinition.PropList.Add("AuditDelegate");
                newDefinition.PropList.Add("AuditEnabled");
                newDefinition.PropList.Add("AuditLogAgeLimit");
                newDefinition.PropList.Add("AuditOwner");
                newDefinition.PropList.Add("BypassLiveId");
                newDefinition.PropList.Add("BypassModerationFromSendersOrMembers");
                newDefinition.PropList.Add("CalendarRepairDisabled");
                newDefinition.PropList.Add("CalendarVersionStoreDisabled");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("CustomAttribute1");
                newDefinition.PropList.Add("CustomAttribute10");
                newDefinition.PropList.Add("CustomAttribute11");
                newDefinition.PropList.Add("CustomAttribute12");
                newDefinition.PropList.Add("CustomAttribute13");
                newDefinition.PropList.Add("CustomAttribute14");
                newDefinition.PropList.Add("CustomAttribute15");
                newDefinition.PropList.Add("CustomAttribute2");
                newDefinition.PropList.Add("CustomAttribute3");
                newDefinition.PropList.Add("CustomAttribute4");
                newDefinition.PropList.Add("CustomAttribute5");
                newDefinition.PropList.Add("CustomAttribute6");
                newDefinition.PropList.Add("CustomAttribute7");
                newDefinition.PropList.Add("CustomAttribute8");
                newDefinition.PropList.Add("CustomAttribute9");
                newDefinition.PropList.Add("Database");
                newDefinition.PropList.Add("DeliverToMailboxAndForward");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("DowngradeHighPriorityMessagesEnabled");
                newDefinition.PropList.Add("EmailAddresses");
                newDefinition.PropList.Add("EmailAddressPolicyEnabled");
                newDefinition.PropList.Add("EndDateForRetentionHold");
                newDefinition.PropList.Add("EvictLiveId");
                newDefinition.PropList.Add("ExternalOofOptions");
                newDefinition.PropList.Add("FederatedIdentity");
                newDefinition.PropList.Add("Force");
                newDefinition.PropList.Add("ForwardingAddress");
                newDefinition.PropList.Add("ForwardingSmtpAddress");
                newDefinition.PropList.Add("GrantSendOnBehalfTo");
                newDefinition.PropList.Add("HiddenFromAddressListsEnabled");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("ImmutableId");
                newDefinition.PropList.Add("IssueWarningQuota");
                newDefinition.PropList.Add("Languages");
                newDefinition.PropList.Add("LinkedCredential");
                newDefinition.PropList.Add("LinkedMasterAccount");
                newDefinition.PropList.Add("LitigationHoldDate");
                newDefinition.PropList.Add("LitigationHoldEnabled");
                newDefinition.PropList.Add("LitigationHoldOwner");
                newDefinition.PropList.Add("MailboxPlan");
                newDefinition.PropList.Add("MailTip");
                newDefinition.PropList.Add("MailTipTranslations");
                newDefinition.PropList.Add("ManagedFolderMailboxPolicy");
                newDefinition.PropList.Add("ManagedFolderMailboxPolicyAllowed");
                newDefinition.PropList.Add("MaxBlockedSenders");
                newDefinition.PropList.Add("MaxReceiveSize");
                newDefinition.PropList.Add("MaxSafeSenders");
                newDefinition.PropList.Add("MaxSendSize");
                newDefinition.PropList.Add("MessageTrackingReadStatusEnabled");
                newDefinition.PropList.Add("ModeratedBy");
                newDefinition.PropList.Add("ModerationEnabled");
                newDefinition.PropList.Add("NetID");
                newDefinition.PropList.Add("Office");
                newDefinition.PropList.Add("OfflineAddressBook");
                newDefinition.PropList.Add("Password");
                newDefinition.PropList.Add("PrimarySmtpAddress");
                newDefinition.PropList.Add("ProhibitSendReceiveQuota");
                newDefinition.PropList.Add("QueryBaseDNRestrictionEnabled");
                newDefinition.PropList.Add("RecipientLimits");
                newDefinition.PropList.Add("RecoverableItemsQuota");
                newDefinition.PropList.Add("RecoverableItemsWarningQuota");
                newDefinition.PropList.Add("RejectMessagesFrom");
                newDefinition.PropList.Add("RejectMessagesFromDLMembers");
                newDefinition.PropList.Add("RejectMessagesFromSendersOrMembers");
                newDefinition.PropList.Add("RemoteAccountPolicy");
                newDefinition.PropList.Add("RemoteRecipientType");
                newDefinition.PropList.Add("RemoveManagedFolderAndPolicy");
                newDefinition.PropList.Add("RemovePicture");
                newDefinition.PropList.Add("RemoveSpokenName");
                newDefinition.PropList.Add("RequireSecretQA");
                newDefinition.PropList.Add("RequireSenderAuthenticationEnabled");
                newDefinition.PropList.Add("ResetPasswordOnNextLogon");
                newDefinition.PropList.Add("ResourceCapacity");
                newDefinition.PropList.Add("ResourceCustom");
                newDefinition.PropList.Add("RetainDeletedItemsFor");
                newDefinition.PropList.Add("RetainDeletedItemsUntilBackup");
                newDefinition.PropList.Add("RetentionComment");
                newDefinition.PropList.Add("RetentionHoldEnabled");
                newDefinition.PropList.Add("RetentionPolicy");
                newDefinition.PropList.Add("RoleAssignmentPolicy");
                newDefinition.PropList.Add("RulesQuota");
                newDefinition.PropList.Add("SamAccountName");
                newDefinition.PropList.Add("SCLDeleteEnabled");
                newDefinition.PropList.Add("SCLDeleteThreshold");
                newDefinition.PropList.Add("SCLJunkEnabled");
                newDefinition.PropList.Add("SCLJunkThreshold");
                newDefinition.PropList.Add("SCLQuarantineEnabled");
                newDefinition.PropList.Add("SCLQuarantineThreshold");
                newDefinition.PropList.Add("SCLRejectEnabled");
                newDefinition.PropList.Add("SCLRejectThreshold");
                newDefinition.PropList.Add("SecondaryAddress");
                newDefinition.PropList.Add("SecondaryDialPlan");
                newDefinition.PropList.Add("SendModerationNotifications");
                newDefinition.PropList.Add("SharingPolicy");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("SingleItemRecoveryEnabled");
                newDefinition.PropList.Add("SKUAssigned");
                newDefinition.PropList.Add("SKUCapability");
                newDefinition.PropList.Add("StartDateForRetentionHold");
                newDefinition.PropList.Add("ThrottlingPolicy");
                newDefinition.PropList.Add("Type");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("UsageLocation");
                newDefinition.PropList.Add("UseDatabaseQuotaDefaults");
                newDefinition.PropList.Add("UseDatabaseRetentionDefaults");
                newDefinition.PropList.Add("UserCertificate");
                newDefinition.PropList.Add("UserPrincipalName");
                newDefinition.PropList.Add("UserSMimeCertificate");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");
                newDefinition.PropList.Add("WindowsLiveID");

                // Same replace-by-name step as in addSetMailUser, keeping one set-mailbox entry in
                // the list.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended second, right after set-mailuser, according to the call order in
                // addSetFunctions.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34004 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 4, LOGPRE + "addSetMailBox", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetUser() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name. A definition with the same name but different contents lives
                // separately in setManagerFunctionsList.
                newDefinition.FunctionName = "set-user";

                // Serves both UserMailbox and MailUser. It sits after set-mailuser and
                // set-mailbox, so it only answers for properties those two do not list, such as
                // "City", "Department" or "MobilePhone".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("UserMailbox",
                                                                                "User with Mailbox"));
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUser",
                                                                                "User with mailaddress, but without Mailbox (Migration etc.)"));

                // Identity is listed here as well, but for either recipient type an earlier entry
                // also lists it and is found first.
                newDefinition.PropList.Add("Identity");
                // These are directory attributes of the user object, largely disjoint from the
                // mail attributes of the two cmdlets above. Names both sides share, such as
                // DisplayName, resolve to the earlier cmdlet.
                newDefinition.PropList.Add("AllowUMCallsFromNonUsers");
                newDefinition.PropList.Add("Arbitration");
                newDefinition.PropList.Add("AssistantName");
                newDefinition.PropList.Add("CertificateSubject");
                newDefinition.PropList.Add("City");
                newDefinition.PropList.Add("Company");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("Department");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("EnableAccount");
                newDefinition.PropList.Add("Fax");
                newDefinition.PropList.Add("FirstName");
                newDefinition.PropList.Add("HomePhone");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("Initials");
                newDefinition.PropList.Add("LastName");
                newDefinition.PropList.Add("LinkedCredential");
                newDefinition.PropList.Add("LinkedDomainController");
                newDefinition.PropList.Add("LinkedMasterAccount");
                newDefinition.PropList.Add("MobilePhone");
                newDefinition.PropList.Add("NetID");
                newDefinition.PropList.Add("Notes");
                newDefinition.PropList.Add("Office");
                newDefinition.PropList.Add("OtherFax");
                newDefinition.PropList.Add("OtherHomePhone");
                newDefinition.PropList.Add("OtherTelephone");
                newDefinition.PropList.Add("Pager");
                newDefinition.PropList.Add("Phone");
                newDefinition.PropList.Add("PhoneticDisplayName");
                newDefinition.PropList.Add("PostalCode");
                newDefinition.PropList.Add("PostOfficeBox");
                newDefinition.PropList.Add("RemotePowerShellEnabled");
                newDefinition.PropList.Add("ResetPasswordOnNextLogon");
                newDefinition.PropList.Add("SamAccountName");
                newDefinition.PropList.Add("SeniorityIndex");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("StateOrProvince");
                newDefinition.PropList.Add("StreetAddress");
                newDefinition.PropList.Add("TelephoneAssistant");
                newDefinition.PropList.Add("Title");
                newDefinition.PropList.Add("UMCallingLineIds");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("UserPrincipalName");
                newDefinition.PropList.Add("WebPage");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");
                newDefinition.PropList.Add("WindowsLiveID");

                // Replace-by-name step that keeps a single set-user entry in setFunctionsList.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended third in the list.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34005 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 5, LOGPRE + "addSetUser", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetMailContact() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the mail contact cmdlet, checked before set-contact.
                newDefinition.FunctionName = "set-mailcontact";

                // Serves only MailContact. Every MailContact property listed here, for example
                // "ExternalEmailAddress" or "Alias", resolves to set-mailcontact.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailContact",
                                                                                "Contact pointing to external address"));

                // Listed first so an "Identity" lookup for a MailContact resolves to
                // set-mailcontact.
                newDefinition.PropList.Add("Identity");

                newDefinition.PropList.Add("AcceptMessagesOnlyFrom");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromDLMembers");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromSendersOrMembers");
                newDefinition.PropList.Add("Alias");
                newDefinition.PropList.Add("ArbitrationMailbox");
                newDefinition.PropList.Add("BypassModerationFromSendersOrMembers");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("CustomAttribute1");
                newDefinition.PropList.Add("CustomAttribute10");
                newDefinition.PropList.Add("CustomAttribute11");
                newDefinition.PropList.Add("CustomAttribute12");
                newDefinition.PropList.Add("CustomAttribute13");
                newDefinition.PropList.Add("CustomAttribute14");
                newDefinition.PropList.Add("CustomAttribute15");
                newDefinition.PropList.Add("CustomAttribute2");
                newDefinition.PropList.Add("CustomAttribute3");
                newDefinition.PropList.Add("CustomAttribute4");
                newDefinition.PropList.Add("CustomAttribute5");
                newDefinition.PropList.Add("CustomAttribute6");
                newDefinition.PropList.Add("CustomAttribute7");
                newDefinition.PropList.Add("CustomAttribute8");
                newDefinition.PropList.Add("CustomAttribute9");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("EmailAddresses");
                newDefinition.PropList.Add("EmailAddressPolicyEnabled");
                newDefinition.PropList.Add("ExternalEmailAddress");
                newDefinition.PropList.Add("ForceUpgrade");
                newDefinition.PropList.Add("GrantSendOnBehalfTo");
                newDefinition.PropList.Add("HiddenFromAddressListsEnabled");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("MacAttachmentFormat");
                newDefinition.PropList.Add("MailTip");
                newDefinition.PropList.Add("MailTipTranslations");
                newDefinition.PropList.Add("MaxReceiveSize");
                newDefinition.PropList.Add("MaxRecipientPerMessage");
                newDefinition.PropList.Add("MaxSendSize");
                newDefinition.PropList.Add("MessageBodyFormat");
                newDefinition.PropList.Add("MessageFormat");
                newDefinition.PropList.Add("ModeratedBy");
                newDefinition.PropList.Add("ModerationEnabled");
                newDefinition.PropList.Add("PrimarySmtpAddress");
                newDefinition.PropList.Add("RejectMessagesFrom");
                newDefinition.PropList.Add("RejectMessagesFromDLMembers");
                newDefinition.PropList.Add("RejectMessagesFromSendersOrMembers");
                newDefinition.PropList.Add("RemovePicture");
                newDefinition.PropList.Add("RemoveSpokenName");
                newDefinition.PropList.Add("RequireSenderAuthenticationEnabled");
                newDefinition.PropList.Add("SecondaryAddress");
                newDefinition.PropList.Add("SecondaryDialPlan");
                newDefinition.PropList.Add("SendModerationNotifications");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("UseMapiRichTextFormat");
                newDefinition.PropList.Add("UsePreferMessageFormat");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");

                // Replace-by-name step that keeps one set-mailcontact entry.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended fourth in the list.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34006 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 6, LOGPRE + "addSetMailContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetContact() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name; a separate set-contact entry also exists in
                // setManagerFunctionsList.
                newDefinition.FunctionName = "set-contact";

                // Also serves MailContact, but it is checked after set-mailcontact, so it answers
                // only for names that set-mailcontact lacks. Example: "Company" or "Phone" for a
                // MailContact returns "set-contact".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailContact",
                                                                                "Contact pointing to external address"));

                // Identity for a MailContact always resolves to set-mailcontact first, so this
                // entry is never the one returned for it.
                newDefinition.PropList.Add("Identity");

                newDefinition.PropList.Add("AllowUMCallsFromNonUsers");
                newDefinition.PropList.Add("AssistantName");
                newDefinition.PropList.Add("City");
                newDefinition.PropList.Add("Company");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("Department");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("Fax");
                newDefinition.PropList.Add("FirstName");
                newDefinition.PropList.Add("HomePhone");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("Initials");
                newDefinition.PropList.Add("LastName");
                newDefinition.PropList.Add("MobilePhone");
                newDefinition.PropList.Add("Notes");
                newDefinition.PropList.Add("OtherFax");
                newDefinition.PropList.Add("Office");
                newDefinition.PropList.Add("OtherHomePhone");
                newDefinition.PropList.Add("OtherTelephone");
                newDefinition.PropList.Add("Pager");
                newDefinition.PropList.Add("Phone");
                newDefinition.PropList.Add("PhoneticDisplayName");
                newDefinition.PropList.Add("PostalCode");
                newDefinition.PropList.Add("PostOfficeBox");
                newDefinition.PropList.Add("SeniorityIndex");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("StateOrProvince");
                newDefinition.PropList.Add("StreetAddress");
                newDefinition.PropList.Add("TelephoneAssistant");
                newDefinition.PropList.Add("Title");
                newDefinition.PropList.Add("UMCallingLineIds");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("WebPage");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");

                // Replace-by-name step that keeps one set-contact entry.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended fifth in the list.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 7, LOGPRE + "addSetMailContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetDynamicDistributionGroup() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the query-based group cmdlet.
                newDefinition.FunctionName = "set-dynamicdistributiongroup";

                // The only set definition serving DynamicDistributionGroup, so every
                // DynamicDistributionGroup property it lists resolves here and any other property
                // yields an empty string. Example: "City" for this type returns empty.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("DynamicDistributionGroup",
                                                                                "Dynamic (Query-Based) Distribution Group"));

                // Listed first so an "Identity" lookup for this type resolves here.
                newDefinition.PropList.Add("Identity");

                newDefinition.PropList.Add("AcceptMessagesOnlyFrom");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromDLMembers");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromSendersOrMembers");
                newDefinition.PropList.Add("Alias");
                newDefinition.PropList.Add("ArbitrationMailbox");
                newDefinition.PropList.Add("BypassModerationFromSendersOrMembers");
                // The Conditional* names are matched like any other property name. Example:
                // "conditionalcompany" matches "ConditionalCompany" after both are lowered.
                newDefinition.PropList.Add("ConditionalCompany");
                newDefinition.PropList.Add("ConditionalCustomAttribute1");
                newDefinition.PropList.Add("ConditionalCustomAttribute10");
                newDefinition.PropList.Add("ConditionalCustomAttribute11");
                newDefinition.PropList.Add("ConditionalCustomAttribute12");
                newDefinition.PropList.Add("ConditionalCustomAttribute13");
                newDefinition.PropList.Add("ConditionalCustomAttribute14");
                newDefinition.PropList.Add("ConditionalCustomAttribute15");
                newDefinition.PropList.Add("ConditionalCustomAttribute2");
                newDefinition.PropList.Add("ConditionalCustomAttribute3");
                newDefinition.PropList.Add("ConditionalCustomAttribute4");
                newDefinition.PropList.Add("ConditionalCustomAttribute5");
                newDefinition.PropList.Add("ConditionalCustomAttribute6");
                newDefinition.PropList.Add("ConditionalCustomAttribute7");
                newDefinition.PropList.Add("ConditionalCustomAttribute8");
                newDefinition.PropList.Add("ConditionalCustomAttribute9");
                newDefinition.PropList.Add("ConditionalDepartment");
                newDefinition.PropList.Add("ConditionalStateOrProvince");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("CustomAttribute1");
                newDefinition.PropList.Add("CustomAttribute10");
                newDefinition.PropList.Add("CustomAttribute11");
                newDefinition.PropList.Add("CustomAttribute12");
                newDefinition.PropList.Add("CustomAttribute13");
                newDefinition.PropList.Add("CustomAttribute14");
                newDefinition.PropList.Add("CustomAttribute15");
                newDefinition.PropList.Add("CustomAttribute2");
                newDefinition.PropList.Add("CustomAttribute3");
                newDefinition.PropList.Add("CustomAttribute4");
                newDefinition.PropList.Add("CustomAttribute5");
                newDefinition.PropList.Add("CustomAttribute6");
                newDefinition.PropList.Add("CustomAttribute7");
                newDefinition.PropList.Add("CustomAttribute8");
                newDefinition.PropList.Add("CustomAttribute9");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("EmailAddresses");
                newDefinition.PropList.Add("EmailAddressPolicyEnabled");
                newDefinition.PropList.Add("ExpansionServer");
                newDefinition.PropList.Add("ForceUpgrade");
                newDefinition.PropList.Add("GrantSendOnBehalfTo");
                newDefinition.PropList.Add("HiddenFromAddressListsEnabled");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("IncludedRecipients");
                newDefinition.PropList.Add("MailTip");
                newDefinition.PropList.Add("MailTipTranslations");
                newDefinition.PropList.Add("ManagedBy");
                newDefinition.PropList.Add("MaxReceiveSize");
                newDefinition.PropList.Add("MaxSendSize");
                newDefinition.PropList.Add("ModeratedBy");
                newDefinition.PropList.Add("ModerationEnabled");
                newDefinition.PropList.Add("Notes");
                newDefinition.PropList.Add("PhoneticDisplayName");
                newDefinition.PropList.Add("PrimarySmtpAddress");
                newDefinition.PropList.Add("RecipientContainer");
                newDefinition.PropList.Add("RecipientFilter");
                newDefinition.PropList.Add("RejectMessagesFrom");
                newDefinition.PropList.Add("RejectMessagesFromDLMembers");
                newDefinition.PropList.Add("RejectMessagesFromSendersOrMembers");
                newDefinition.PropList.Add("ReportToManagerEnabled");
                newDefinition.PropList.Add("ReportToOriginatorEnabled");
                newDefinition.PropList.Add("RequireSenderAuthenticationEnabled");
                newDefinition.PropList.Add("SendModerationNotifications");
                newDefinition.PropList.Add("SendOofMessageToOriginatorEnabled");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");

                // Replace-by-name step that keeps one set-dynamicdistributiongroup entry.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended sixth in the list.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34008 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 8, LOGPRE + "addSetDynamicDistributionGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetGroup() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name; a separate set-group entry exists in setManagerFunctionsList.
                newDefinition.FunctionName = "set-group";

                // Serves MailUniversalDistributionGroup and is checked before
                // set-distributiongroup. Every name listed in both, such as DisplayName,
                // SimpleDisplayName or BypassSecurityGroupManagerCheck, therefore resolves to
                // "set-group".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUniversalDistributionGroup",
                                                                                "Distribution Group"));

                // Listed first so an "Identity" lookup for a distribution group resolves to
                // set-group.
                newDefinition.PropList.Add("Identity");

                newDefinition.PropList.Add("BypassSecurityGroupManagerCheck");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("IsHierarchicalGroup");
                // Notes, IsHierarchicalGroup, PhoneticDisplayName and SeniorityIndex appear only
                // in this list among the distribution group entries, so they can only resolve to
                // set-group.
                newDefinition.PropList.Add("Notes");
                newDefinition.PropList.Add("PhoneticDisplayName");
                newDefinition.PropList.Add("SeniorityIndex");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");

                // Replace-by-name step that keeps one set-group entry.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended seventh in the list.
                setFunctionsList.Add(newDefinition);

            }
            catch (Exception ex) {
                // Logs with identifier 34009 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 9, LOGPRE + "addSetGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetDistributionGroup() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the distribution group cmdlet, the last entry added to
                // setFunctionsList.
                newDefinition.FunctionName = "set-distributiongroup";

                // Serves MailUniversalDistributionGroup after set-group, so it answers only for
                // names set-group lacks. Example: "ManagedBy" or "Alias" returns
                // "set-distributiongroup".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUniversalDistributionGroup",
                                                                                "Distribution Group"));

                newDefinition.PropList.Add("Identity");

                newDefinition.PropList.Add("AcceptMessagesOnlyFrom");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromDLMembers");
                newDefinition.PropList.Add("AcceptMessagesOnlyFromSendersOrMembers");
                newDefinition.PropList.Add("Alias");
                newDefinition.PropList.Add("ArbitrationMailbox");
                newDefinition.PropList.Add("BypassModerationFromSendersOrMembers");
                newDefinition.PropList.Add("BypassNestedModerationEnabled");
                newDefinition.PropList.Add("BypassSecurityGroupManagerCheck");
                newDefinition.PropList.Add("Confirm");
                newDefinition.PropList.Add("CreateDTMFMap");
                newDefinition.PropList.Add("CustomAttribute1");
                newDefinition.PropList.Add("CustomAttribute10");
                newDefinition.PropList.Add("CustomAttribute11");
                newDefinition.PropList.Add("CustomAttribute12");
                newDefinition.PropList.Add("CustomAttribute13");
                newDefinition.PropList.Add("CustomAttribute14");
                newDefinition.PropList.Add("CustomAttribute15");
                newDefinition.PropList.Add("CustomAttribute2");
                newDefinition.PropList.Add("CustomAttribute3");
                newDefinition.PropList.Add("CustomAttribute4");
                newDefinition.PropList.Add("CustomAttribute5");
                newDefinition.PropList.Add("CustomAttribute6");
                newDefinition.PropList.Add("CustomAttribute7");
                newDefinition.PropList.Add("CustomAttribute8");
                newDefinition.PropList.Add("CustomAttribute9");
                newDefinition.PropList.Add("DisplayName");
                newDefinition.PropList.Add("DomainController");
                newDefinition.PropList.Add("EmailAddresses");
                newDefinition.PropList.Add("EmailAddressPolicyEnabled");
                newDefinition.PropList.Add("ExpansionServer");
                newDefinition.PropList.Add("ForceUpgrade");
                newDefinition.PropList.Add("GrantSendOnBehalfTo");
                newDefinition.PropList.Add("HiddenFromAddressListsEnabled");
                newDefinition.PropList.Add("IgnoreDefaultScope");
                newDefinition.PropList.Add("IgnoreNamingPolicy");
                newDefinition.PropList.Add("MailTip");
                newDefinition.PropList.Add("MailTipTranslations");
                // ManagedBy is absent from set-group's list, so a ManagedBy lookup for a
                // distribution group reaches this entry.
                newDefinition.PropList.Add("ManagedBy");
                newDefinition.PropList.Add("MaxReceiveSize");
                newDefinition.PropList.Add("MaxSendSize");
                newDefinition.PropList.Add("MemberDepartRestriction");
                newDefinition.PropList.Add("MemberJoinRestriction");
                newDefinition.PropList.Add("ModeratedBy");
                newDefinition.PropList.Add("ModerationEnabled");
                newDefinition.PropList.Add("PrimarySmtpAddress");
                newDefinition.PropList.Add("RejectMessagesFrom");
                newDefinition.PropList.Add("RejectMessagesFromDLMembers");
                newDefinition.PropList.Add("RejectMessagesFromSendersOrMembers");
                newDefinition.PropList.Add("ReportToManagerEnabled");
                newDefinition.PropList.Add("ReportToOriginatorEnabled");
                newDefinition.PropList.Add("RequireSenderAuthenticationEnabled");
                newDefinition.PropList.Add("RoomList");
                newDefinition.PropList.Add("SendModerationNotifications");
                newDefinition.PropList.Add("SendOofMessageToOriginatorEnabled");
                newDefinition.PropList.Add("SimpleDisplayName");
                newDefinition.PropList.Add("UMDtmfMap");
                newDefinition.PropList.Add("WhatIf");
                newDefinition.PropList.Add("WindowsEmailAddress");

                // Replace-by-name step that keeps one set-distributiongroup entry.
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setFunctionsList.Remove(old);
                    }
                }

                // Appended eighth; after this the list count reaches eight, the threshold checked
                // in findPowershellSetFunctionForProperty.
                setFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34010 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 10, LOGPRE + "addSetDistributionGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }
        #endregion

        #region Get Functions

        /// <summary>
        /// Returns every read cmdlet that serves recType, in list order, and takes no property
        /// argument. Example: a UserMailbox or MailUser gives ["get-user"], a MailContact gives
        /// ["get-contact"], and a type no entry lists gives an empty list.
        /// </summary>
        public static List<string> findPowershellGetFunctionForProperty(EOObjectSettingsRecipientType recType) {
            List<string> retVal;
            bool exists;

            retVal = new List<string>();
            try {
                // The list is filled only while it is empty, so a fill that added fewer entries is
                // not retried on later calls.
                if (getFunctionsList.Count == 0) {
                    addGetFunctions();
                }
                // Unlike the set lookup there is no break, so every matching definition is
                // collected.
                foreach (PSFunctionDefinition def in getFunctionsList) {
                    // Matches on Type with ==, the same rule the set lookup uses. A null recType
                    // makes the lambda throw, which is caught below and leaves retVal empty.
                    exists = def.RecipientType.Exists(s => s.Type == recType.Type);
                    if (exists) {
                        retVal.Add(def.FunctionName);
                    }
                }

            }
            catch (Exception ex) {
                // Logs with identifier 34011; the names gathered before the failure are still
                // returned.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 11, LOGPRE + "findPowershellGetFunctionForProperty", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            // A new list is built on every call, so a caller can change the returned list without
            // touching getFunctionsList.
            return retVal;
        }

        /// <summary>
        /// checks the existence of a function name
        /// </summary>
        /// <param name="functionName">Name of the PowerShell function</param>
        /// <returns>true if function exists in the GetFunctionList</returns>
        private static bool hasGetFunction(string functionName) {
            // Exact, case-sensitive comparison of getFunctionsList entry names with functionName.
            bool retVal;

            retVal = false;
            try {
                // The lambda returns the same value as the comparison itself.
                retVal = getFunctionsList.Exists(s => {
                    if (functionName == s.FunctionName) { return true; } else { return false; };
                });
            }
            catch (Exception ex) {
                // Logs with identifier 34012 and returns false.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 12, LOGPRE + "hasGetFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// fills the GetFunctionList
        /// </summary>
        private static void addGetFunctions() {
            // Adds four read definitions in this order: get-user, get-contact,
            // get-dynamicdistributiongroup, get-group. The returned lists follow this order.
            addGetUser();
            addGetContact();
            addGetDynamicDistributionGroup();
            addGetGroup();
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetMailUser() {
            try {
                PSFunctionDefinition newDefinition = new PSFunctionDefinition();
                newDefinition.FunctionName = "get-mailuser";

                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUser",
                                                                                "User with mailaddress, but without Mailbox (Migration etc.)"));
                if (hasGetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 13, LOGPRE + "addGetMailUser", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetMailBox() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                newDefinition.FunctionName = "get-mailbox";

                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("UserMailbox",
                                                                                "User with Mailbox"));

                if (hasGetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 14, LOGPRE + "addGetMailBox", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetUser() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the user read cmdlet.
                newDefinition.FunctionName = "get-user";

                // Serves both user recipient types, so both UserMailbox and MailUser get
                // "get-user".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("UserMailbox",
                                                                                "User with Mailbox"));
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUser",
                                                                                "User with mailaddress, but without Mailbox (Migration etc.)"));

                // Replace-by-name step that keeps one get-user entry in getFunctionsList.
                if (hasGetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                // Appended first to getFunctionsList.
                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                // Logs with identifier 34015 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 15, LOGPRE + "addGetUser", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetMailContact() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                newDefinition.FunctionName = "get-mailcontact";

                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailContact",
                                                                                "Contact pointing to external address"));

                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 16, LOGPRE + "addGetMailContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetContact() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the contact read cmdlet.
                newDefinition.FunctionName = "get-contact";

                // Serves MailContact, so that type's lookup returns "get-contact".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailContact",
                                                                                "Contact pointing to external address"));

                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                // Appended second to getFunctionsList.
                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 17, LOGPRE + "addGetContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetDynamicDistributionGroup() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the query-based group read cmdlet.
                newDefinition.FunctionName = "get-dynamicdistributiongroup";

                // Serves DynamicDistributionGroup only.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("DynamicDistributionGroup",
                                                                                "Dynamic (Query-Based) Distribution Group"));
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                // Appended third to getFunctionsList.
                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 18, LOGPRE + "addGetDynamicDistributionGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetGroup() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Lower-case name for the group read cmdlet.
                newDefinition.FunctionName = "get-group";

                // Serves MailUniversalDistributionGroup, so that type's lookup returns
                // "get-group".
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUniversalDistributionGroup",
                                                                                "Distribution Group"));
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                // Appended fourth and last by addGetFunctions.
                getFunctionsList.Add(newDefinition);

            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 19, LOGPRE + "addGetGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addGetDistributionGroup() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                newDefinition.FunctionName = "get-distributiongroup";

                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUniversalDistributionGroup",
                                                                                "Distribution Group"));
                if (hasSetFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        getFunctionsList.Remove(old);
                    }
                }

                getFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 20, LOGPRE + "addGetDistributionGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }
        #endregion

        #region New Functions

        /// <summary>
        /// Returns every create cmdlet that serves recType. Example: a MailContact gives
        /// ["new-mailcontact"], a MailUniversalDistributionGroup gives ["New-DistributionGroup"],
        /// and other types give an empty list.
        /// </summary>
        public static List<string> findPowershellNewFunction(EOObjectSettingsRecipientType recType) {
            List<string> retVal;
            bool exists;

            retVal = new List<string>();
            try {
                // Filling happens here only, so this method must run before
                // getPowershellNewFunctionRequiredParameters can find anything.
                if (newFunctionsList.Count == 0) {
                    addNewFunctions();
                }
                // Every matching entry is collected in list order; there is no early exit.
                foreach (PSFunctionDefinition def in newFunctionsList) {
                    exists = def.RecipientType.Exists(s => s.Type == recType.Type);
                    if (exists) {
                        retVal.Add(def.FunctionName);
                    }
                }
            }
            catch (Exception ex) {
                // Logs with identifier 34021; names collected before the failure are returned.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 21, LOGPRE + "findPowershellNewFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the stored parameter list of the create cmdlet named functionName. It does not
        /// fill newFunctionsList, so before the first findPowershellNewFunction call every name is
        /// reported as undefined and an empty list comes back.
        /// </summary>
        public static List<string> getPowershellNewFunctionRequiredParameters(string functionName) {
            List<string> retVal;
            PSFunctionDefinition def;

            retVal = new List<string>();
            try {
                // Exact, case-sensitive match: "New-DistributionGroup" is found,
                // "new-distributiongroup" is not. Callers should pass a name returned by
                // findPowershellNewFunction.
                def = newFunctionsList.Find(s => functionName == s.FunctionName);
                // An unknown name is treated as an error: it is logged with identifier 34022 and
                // counted, and the empty list created above is returned.
                if (def == null) {
                    Logger.Log(LogEintragTyp.Error, threadID, LOGID + 22, LOGPRE + "getPowershellNewFunctionRequiredParameters", "Given function is not defined.");
                    DataFileHandler.iErrors++;
                }
                else {
                    // Hands back the definition's PropList itself rather than building a new list.
                    // Example: "new-mailcontact" yields Name and ExternalEmailAddress.
                    retVal = def.PropList;
                }
            }
            catch (Exception ex) {
                // Logs with identifier 34023 and returns the empty list.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 23, LOGPRE + "getPowershellNewFunctionRequiredParameters", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// checks the existence of a function name
        /// </summary>
        /// <param name="functionName">Name of the PowerShell function</param>
        /// <returns>true if function exists in the New-Function</returns>
        private static bool hasNewFunction(string functionName) {
            bool retVal;

            retVal = false;
            try {
                // Exact, case-sensitive comparison with the names in newFunctionsList.
                retVal = newFunctionsList.Exists(s => {
                    if (functionName == s.FunctionName) { return true; } else { return false; };
                });
            }
            catch (Exception ex) {
                // Logs with identifier 34024 and returns false.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 24, LOGPRE + "hasNewFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// fills the New-FunctionList
        /// </summary>
        private static void addNewFunctions() {
            // Adds the two create definitions in this order, which is also the order
            // findPowershellNewFunction reports them in.
            addNewMailContact();
            addNewDynamicDistributionGroup();
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addNewMailContact() {
            // The definition is created inside the try here, so a failure while building it also
            // discards it before it reaches the list.
            try {
                PSFunctionDefinition newDefinition = new PSFunctionDefinition();
                // Lower-case name, unlike the mixed-case name of the other create entry; lookups
                // must use each name exactly as stored.
                newDefinition.FunctionName = "new-mailcontact";

                // The recipient type comes from EOObjectSettingsRecipientTypes.getTypeByName
                // instead of being constructed here, and its Type value is what
                // findPowershellNewFunction compares against.
                newDefinition.RecipientType.Add(EOObjectSettingsRecipientTypes.getTypeByName("MailContact"));

                // Name and ExternalEmailAddress are the parameters returned for this cmdlet by
                // getPowershellNewFunctionRequiredParameters.
                newDefinition.PropList.Add("Name");
                newDefinition.PropList.Add("ExternalEmailAddress");

                // Replace-by-name step that keeps one new-mailcontact entry in newFunctionsList.
                if (hasNewFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = newFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        newFunctionsList.Remove(old);
                    }
                }

                // Appended first to newFunctionsList.
                newFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 25, LOGPRE + "addNewMailContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addNewDynamicDistributionGroup() {
            try {
                PSFunctionDefinition newDefinition = new PSFunctionDefinition();
                // Mixed-case name; getPowershellNewFunctionRequiredParameters finds it only under
                // exactly "New-DistributionGroup".
                newDefinition.FunctionName = "New-DistributionGroup";

                // Serves MailUniversalDistributionGroup, looked up by name like the other create
                // and remove entries.
                newDefinition.RecipientType.Add(EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup"));

                // Name is the only required parameter returned for this cmdlet.
                newDefinition.PropList.Add("Name");

                if (hasNewFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = getFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        newFunctionsList.Remove(old);
                    }
                }

                // Appended second to newFunctionsList.
                newFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 26, LOGPRE + "addNewMailContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }
        #endregion

        #region Remove Functions

        /// <summary>
        /// Returns every delete cmdlet that serves recType. Example: a MailContact gives
        /// ["Remove-MailContact"], a MailUniversalDistributionGroup gives
        /// ["Remove-DistributionGroup"], and other types give an empty list.
        /// </summary>
        public static List<string> findPowershellRemoveFunction(EOObjectSettingsRecipientType recType) {
            List<string> retVal;
            bool exists;

            retVal = new List<string>();
            try {
                // Filled only while empty; as with the create cmdlets, this call must come before
                // getPowershellRemoveFunctionRequiredParameters.
                if (removeFunctionsList.Count == 0) {
                    addRemoveFunctions();
                }
                foreach (PSFunctionDefinition def in removeFunctionsList) {
                    exists = def.RecipientType.Exists(s => s.Type == recType.Type);
                    if (exists) {
                        retVal.Add(def.FunctionName);
                    }
                }
            }catch(Exception ex){
                // Logs with identifier 34027; any names collected so far are returned.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 27, LOGPRE + "findPowershellRemoveFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the stored parameter list of the delete cmdlet named functionName. It reads
        /// removeFunctionsList without filling it, so it depends on an earlier
        /// findPowershellRemoveFunction call.
        /// </summary>
        public static List<string> getPowershellRemoveFunctionRequiredParameters(string functionName) {
            List<string> retVal;
            PSFunctionDefinition def;

            retVal = new List<string>();
            try {
                // Exact, case-sensitive match, so "remove-mailcontact" is not found; the stored
                // names are mixed case.
                def = removeFunctionsList.Find(s => functionName == s.FunctionName);
                // An unknown name is logged with identifier 34028 and counted, and an empty list
                // is returned.
                if (def == null) {
                    Logger.Log(LogEintragTyp.Error, threadID, LOGID + 28, LOGPRE + "getPowershellRemoveFunctionRequiredParameters", "given function is not defined.");
                    DataFileHandler.iErrors++;
                }
                else {
                    // Returns the definition's PropList; both delete cmdlets hold only Identity.
                    retVal = def.PropList;
                }
            }catch(Exception ex){
                // Logs with identifier 34029 and returns the empty list.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 29, LOGPRE + "getPowershellRemoveFunctionRequiredParameters", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }


        /// <summary>
        /// checks the existence of a function name
        /// </summary>
        /// <param name="functionName">Name of the PowerShell function</param>
        /// <returns>true if function exists in the Remove-Function</returns>
        private static bool hasRemoveFunction(string functionName) {
            bool retVal;

            retVal = false;
            try {
                // Exact, case-sensitive comparison with the names in removeFunctionsList.
                retVal = removeFunctionsList.Exists(s => {   if (functionName == s.FunctionName) { return true; } else { return false; }; });
            }catch(Exception ex){
                // Logs with identifier 34030 and returns false.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 30, LOGPRE + "hasRemoveFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// fills the Remove-FunctionList
        /// </summary>
        private static void addRemoveFunctions() {
            // Adds the two delete definitions in the order findPowershellRemoveFunction will
            // report them.
            addRemoveMailContact();
            addRemoveDistributionGroup();
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addRemoveMailContact() {
            try {
                PSFunctionDefinition newDefinition = new PSFunctionDefinition();
                // Mixed-case name; callers must use it exactly as written when asking for its
                // parameters.
                newDefinition.FunctionName = "Remove-MailContact";

                // Recipient type obtained by name from EOObjectSettingsRecipientTypes, compared by
                // Type in findPowershellRemoveFunction.
                newDefinition.RecipientType.Add(EOObjectSettingsRecipientTypes.getTypeByName("MailContact"));

                // Identity is the single required parameter for removing a contact.
                newDefinition.PropList.Add("Identity");

                // Replace-by-name step that keeps one Remove-MailContact entry.
                if (hasRemoveFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = removeFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        removeFunctionsList.Remove(old);
                    }
                }

                // Appended first to removeFunctionsList.
                removeFunctionsList.Add(newDefinition);
            }catch(Exception ex){
                // Logs with identifier 34031 and counts the error.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 31, LOGPRE + "addRemoveMailContact", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }


        
        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addRemoveDistributionGroup() {
            try {
                PSFunctionDefinition newDefinition = new PSFunctionDefinition();
                // Mixed-case name for the group delete cmdlet.
                newDefinition.FunctionName = "Remove-DistributionGroup";

                // Serves MailUniversalDistributionGroup only.
                newDefinition.RecipientType.Add(EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup"));

                // Identity is the single required parameter for removing a group.
                newDefinition.PropList.Add("Identity");

                // Replace-by-name step that keeps one Remove-DistributionGroup entry.
                if (hasRemoveFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = removeFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        removeFunctionsList.Remove(old);
                    }
                }

                // Appended second to removeFunctionsList.
                removeFunctionsList.Add(newDefinition);
            }catch(Exception ex){
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 32, LOGPRE + "addRemoveDynamicDistributionGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }
        #endregion

        #region Set Manager Functions

        /// <summary>
        /// Returns the name of the first manager-setting cmdlet that serves recType, or an empty
        /// string. The choice goes by recipient type alone: UserMailbox and MailUser give
        /// "set-user", MailContact gives "set-contact", and MailUniversalDistributionGroup gives
        /// "set-group".
        /// </summary>
        public static string findPowershellSetManagerFunctionForProperty(string eoProperty, EOObjectSettingsRecipientType recType) {
            string retVal;

            retVal = string.Empty;
            try {
                // Filled while the list holds fewer than eight definitions. The add methods
                // replace same-named entries, so a repeated fill still leaves one entry each for
                // set-user, set-contact and set-group.
                if (setManagerFunctionsList.Count < 8) {
                    addSetManagerFunctions();
                }
                // The first entry whose recipient types include recType wins, and the loop stops
                // there with break.
                foreach (PSFunctionDefinition def in setManagerFunctionsList) {
                    if (def.RecipientType.Exists(s => s.Type == recType.Type)) {
                        retVal = def.FunctionName;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                // Failures are logged and counted; the method then returns the empty string or any
                // match already assigned.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 1, LOGPRE + "findPowershellSetManagerFunctionForProperty", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            // An empty string means no manager cmdlet serves this recipient type;
            // DynamicDistributionGroup, for example, has none here.
            return retVal;
        }

        /// <summary>
        /// checks the existence of a function name
        /// </summary>
        /// <param name="functionName">Name of the PowerShell function</param>
        /// <returns>true if function exists in the SetManagerFunctionList</returns>
        private static bool hasSetManagerFunction(string functionName) {
            bool retVal;

            retVal = false;
            try {
                // Exact, case-sensitive name check against setManagerFunctionsList only, so
                // same-named entries in setFunctionsList are never affected.
                retVal = setManagerFunctionsList.Exists(s => functionName == s.FunctionName);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 2, LOGPRE + "hasSetManagerFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// fills the SetManagerFunctionList
        /// </summary>
        private static void addSetManagerFunctions() {
            // Adds set-user, set-contact and set-group in this order; each serves different
            // recipient types, so the order does not change any result.
            addSetUserManager();
            addSetContactManager();
            addSetGroupManager();
        }

        /// <summary>
        /// //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetUserManager() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Same name as the entry in setFunctionsList but a different object, held in a
                // different list.
                newDefinition.FunctionName = "set-user";

                // Covers both user recipient types, so a manager change for a UserMailbox or a
                // MailUser goes through set-user.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("UserMailbox",
                                                                                "User with Mailbox"));
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUser",
                                                                                "User with mailaddress, but without Mailbox (Migration etc.)"));

                // Manager is the only name stored for this entry;
                // findPowershellSetManagerFunctionForProperty returns only the function name and
                // never reads this list.
                newDefinition.PropList.Add("Manager");

                // Replace-by-name step that keeps one set-user entry in setManagerFunctionsList.
                if (hasSetManagerFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setManagerFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setManagerFunctionsList.Remove(old);
                    }
                }

                setManagerFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 5, LOGPRE + "addSetUserManager", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
       //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetContactManager() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Same name as the set-contact entry in setFunctionsList, held separately here.
                newDefinition.FunctionName = "set-contact";

                // Serves MailContact, so a manager change for a contact resolves to set-contact.
                // Its PropList is left empty.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailContact",
                                                                                "Contact pointing to external address"));

                // Replace-by-name step for set-contact in setManagerFunctionsList.
                if (hasSetManagerFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setManagerFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setManagerFunctionsList.Remove(old);
                    }
                }

                setManagerFunctionsList.Add(newDefinition);
            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 7, LOGPRE + "addSetContactManager", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        //setFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetGroupManager() {
            PSFunctionDefinition newDefinition = new PSFunctionDefinition();
            try {
                // Same name as the set-group entry in setFunctionsList, held separately here.
                newDefinition.FunctionName = "set-group";

                // Serves MailUniversalDistributionGroup, so a manager change for a distribution
                // group resolves to set-group. No property names are stored.
                newDefinition.RecipientType.Add(new EOObjectSettingsRecipientType("MailUniversalDistributionGroup",
                                                                                "Distribution Group"));

                // Replace-by-name step for set-group in setManagerFunctionsList.
                if (hasSetManagerFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setManagerFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setManagerFunctionsList.Remove(old);
                    }
                }

                setManagerFunctionsList.Add(newDefinition);

            }
            catch (Exception ex) {
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 9, LOGPRE + "addSetGroupManager", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        #endregion

        #region Set Groupmember Functions

        /// <summary>
        /// Returns every member-update cmdlet that serves recType; only
        /// MailUniversalDistributionGroup gives a result, ["Update-DistributionGroupMember"], and
        /// every other type gives an empty list.
        /// </summary>
        public static List<string> findPowershellSetGroupmemberFunction(EOObjectSettingsRecipientType recType) {
            List<string> retVal;
            bool exists;

            retVal = new List<string>();
            try {
                // Filled only while empty; this call must come before
                // getPowershellSetGroupmemberFunctionRequiredParameters.
                if (setGroupmemberFunctionsList.Count == 0) {
                    addSetGroupmemberFunctions();
                }
                foreach (PSFunctionDefinition def in setGroupmemberFunctionsList) {
                    exists = def.RecipientType.Exists(s => s.Type == recType.Type);
                    if (exists) {
                        retVal.Add(def.FunctionName);
                    }
                }
            }
            catch (Exception ex) {
                // Logs with identifier 34033; any names gathered so far are returned.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 33, LOGPRE + "findPowershellSetGroupmemberFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the stored parameters of the member-update cmdlet named functionName. It does
        /// not fill setGroupmemberFunctionsList, so it finds nothing before
        /// findPowershellSetGroupmemberFunction has run.
        /// </summary>
        public static List<string> getPowershellSetGroupmemberFunctionRequiredParameters(string functionName) {
            List<string> retVal;
            PSFunctionDefinition def;

            retVal = new List<string>();
            try {
                // Exact, case-sensitive match; "Update-DistributionGroupMember" must be passed
                // exactly as stored.
                def = setGroupmemberFunctionsList.Find(s => functionName == s.FunctionName);
                // An unknown name is logged with identifier 34034 and counted, and an empty list
                // is returned.
                if (def == null) {
                    Logger.Log(LogEintragTyp.Error, threadID, LOGID + 34, LOGPRE + "getPowershellSetGroupmemberFunctionRequiredParameters", "given function is not defined.");
                    DataFileHandler.iErrors++;
                }
                else {
                    // Returns the stored PropList, which for the single entry holds only Identity.
                    retVal = def.PropList;
                }
            }
            catch (Exception ex) {
                // Logs with identifier 34035 and returns the empty list.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 35, LOGPRE + "getPowershellSetGroupmemberFunctionRequiredParameters", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }


        /// <summary>
        /// checks the existence of a function name
        /// </summary>
        /// <param name="functionName">Name of the PowerShell function</param>
        /// <returns>true if function exists in the Set-Groupmember-FunctionList</returns>
        private static bool hasSetGroupmemberFunction(string functionName) {
            bool retVal;

            retVal = false;
            try {
                // Exact, case-sensitive comparison with the names in setGroupmemberFunctionsList.
                retVal = setGroupmemberFunctionsList.Exists(s => { if (functionName == s.FunctionName) { return true; } else { return false; }; });
            }
            catch (Exception ex) {
                // Logs with identifier 34036 and returns false.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 36, LOGPRE + "hasSetGroupmemberFunction", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }

            return retVal;
        }

        /// <summary>
        /// fills the Set-Groupmember-FunctionList
        /// </summary>
        private static void addSetGroupmemberFunctions() {
            // Adds the one member-update definition the list holds.
            addSetGroupmemberDistributionGroup();
        }

        /// <summary>
        //setMemberFunctionsList.Add(Name of the PowerShell command, RecipientType, Properties)
        /// </summary>
        private static void addSetGroupmemberDistributionGroup() {
            try {
                PSFunctionDefinition newDefinition = new PSFunctionDefinition();
                // Mixed-case name returned by findPowershellSetGroupmemberFunction and expected
                // verbatim by the parameter lookup.
                newDefinition.FunctionName = "Update-DistributionGroupMember";

                // Recipient type obtained by name from EOObjectSettingsRecipientTypes, so it
                // matches whatever Type that lookup supplies for distribution groups.
                newDefinition.RecipientType.Add(EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup"));

                // Identity is the only required parameter returned for this cmdlet.
                newDefinition.PropList.Add("Identity");

                // Replace-by-name step that keeps one Update-DistributionGroupMember entry.
                if (hasSetGroupmemberFunction(newDefinition.FunctionName)) {
                    PSFunctionDefinition old = setGroupmemberFunctionsList.Find(s => newDefinition.FunctionName == s.FunctionName);
                    if (old != null) {
                        setGroupmemberFunctionsList.Remove(old);
                    }
                }

                // Appended as the only entry of setGroupmemberFunctionsList.
                setGroupmemberFunctionsList.Add(newDefinition);
            }catch(Exception ex){
                // Logs with identifier 34037 and counts the error; the list then stays empty and
                // is filled again on the next find call.
                Logger.Log(LogEintragTyp.Error, threadID, LOGID + 37, LOGPRE + "addSetGroupmemberDistributionGroup", "Function failed.", ex);
                DataFileHandler.iErrors++;
            }
        }

        #endregion
    }
}
