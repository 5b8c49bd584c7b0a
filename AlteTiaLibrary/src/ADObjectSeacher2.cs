/*
 * Writes one object from an import data file into Active Directory. run either creates a new
 * contact or group below the import OU, or updates the entry handed in as a search result. Both
 * paths pass the same DirectoryEntry through the address, import, Exchange and source-attribute
 * setters. Each setter reports whether it changed anything, so an update is committed only when
 * some value differs. All setters go through setValues and setValue, which only add values on
 * create and compare before rewriting on update. After a write, registerObject records the DN in
 * shared DataFileHandler tables for the later manager and member phases, and every failure is
 * logged and counted in DataFileHandler.iErrors instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Writes one object of an import data file into Active Directory. Without a search result the
    /// object is created as a contact (or, with group sync, as a group) below the import OU or its
    /// source-domain sub-OU; with a search result the existing entry is updated. Afterwards the
    /// object is registered for the manager and group member phases of PolicyHandler.importData.
    /// </summary>
    class ADObjectSeacher2
    {
        /// <summary>
        /// Used only as an id in log entries.
        /// </summary>
        long threadID;
        /// <summary>
        /// Set when this writer runs on its own thread, so the thread count raised in the
        /// constructor is lowered again at the end of run().
        /// </summary>
        bool startingNewThread;
        /// <summary>
        /// The object of the data file to write.
        /// </summary>
        ADObjectNode adobjectnode;
        /// <summary>
        /// The selected import OU.
        /// </summary>
        ADObject importou;
        /// <summary>
        /// When true, getParentDN puts new objects into a sub-OU below the import OU instead of the
        /// import OU itself; updates never move an entry.
        /// </summary>
        bool createSourceDomainOU;
        /// <summary>
        /// "extensionAttributeN" names the attribute whose value is the sub-OU; any other value
        /// means the sub-OU is named after the source domain, as pass 1 of importData creates it.
        /// </summary>
        string createSourceDomainOUAttribute;
        /// <summary>
        /// Together with a non-empty suffixMailNickname, makes getMailNickname append the suffix
        /// before cleaning and uniqueness checks; with an empty suffix nothing is appended even
        /// when this is true.
        /// </summary>
        bool addSuffixMailNickname;
        string suffixMailNickname;
        /// <summary>
        /// Attribute rules. An "Ignore" action drops an attribute, and any other action adds the
        /// attribute and is passed to modifyProperty. The constructor guarantees the list is never
        /// null.
        /// </summary>
        List<PolicyHandler.ADPropertyImport> listADPropertyImport;
        /// <summary>
        /// The existing entry inside the import OU; null means the object is created.
        /// </summary>
        SearchResult searchResult;

        /// <summary>
        /// Only stores settings and does no directory work; run performs the write. A writer built
        /// with startingNewThread true must reach the end of run, or DataFileHandler.iThreadCount
        /// stays raised.
        /// </summary>
        public ADObjectSeacher2(ADObjectNode adobjectnode, ADObject importou, bool createSourceDomainOU, string createSourceDomainOUAttribute, bool addSuffixMailNickname, string suffixMailNickname, List<PolicyHandler.ADPropertyImport> listADPropertyImport, bool startingNewThread, SearchResult searchResult)
        {
            try
            {
                // The field is always 0 in a new instance, so every writer takes the next value of
                // the shared Logger counter as its id in log entries.
                if (threadID == 0)
                {
                    Logger.iThreadID++;
                    threadID = Logger.iThreadID;
                }
                this.adobjectnode = adobjectnode;
                this.importou = importou;
                this.createSourceDomainOU = createSourceDomainOU;
                this.createSourceDomainOUAttribute = createSourceDomainOUAttribute;
                this.addSuffixMailNickname = addSuffixMailNickname;
                this.suffixMailNickname = suffixMailNickname;
                this.listADPropertyImport = listADPropertyImport;
                // Replacing null with an empty list lets setImportProperties loop over the rules
                // without null checks.
                if (this.listADPropertyImport == null)
                {
                    this.listADPropertyImport = new List<PolicyHandler.ADPropertyImport>();
                }
                this.searchResult = searchResult;
                this.startingNewThread = startingNewThread;
                // Every increment here is matched by the decrement at the end of run().
                if (startingNewThread) DataFileHandler.iThreadCount++;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Creates or updates the object. Every object handed to the writer counts as analysed; the
        /// iAnalysedObjects setter enforces the licence limits and may cancel the run here.
        /// </summary>
        public void run()
        {
            try
            {
                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                {
                    DataFileHandler.iAnalysedObjects++;
                    // Checked again after the increment because the setter can set a limit or
                    // cancel flag. The object that crosses the limit is therefore counted but not
                    // written.
                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                    {
                        // A missing search result means no entry for the object was found in the
                        // import OU, so it is created; otherwise the found entry is updated.
                        if (searchResult == null)
                        {
                            createObject();
                        }
                        else
                        {
                            modifyObject();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions that create or modify did not catch themselves. The
                // error is counted and the object is skipped without registration.
                Logger.Log(LogEintragTyp.Error, threadID, 15673, "ADObjectSeacher2->run", "Error importing object.", ex);
                DataFileHandler.iErrors++;
            }
            // Placed after the try/catch so it runs on success and on failure alike, balancing the
            // increment the constructor made for the same flag.
            if (startingNewThread) DataFileHandler.iThreadCount--;
        }

        /// <summary>
        /// A source group becomes a group only when group sync is on, as in the Exchange Online
        /// import; every other object becomes a contact.
        /// </summary>
        private bool importAsGroup()
        {
            // Both conditions must hold. For example, a source group with group sync off becomes a
            // contact, and a source user with group sync on still becomes a contact.
            return DataFileHandler.bImportSyncGroup && adobjectnode.isGroup();
        }

        private void createObject()
        {
            // Both the CN and the primary SMTP address are required. If either is empty, an error
            // is counted and nothing is created or registered.
            string cn = adobjectnode.getCNfromDN();
            string primarySMTPAddress = adobjectnode.getSMTPAddress();
            if (string.IsNullOrEmpty(cn))
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15674, "ADObjectSeacher2->createObject", "No CN found for object " + primarySMTPAddress + ". Object is not created.", null);
                DataFileHandler.iErrors++;
                return;
            }
            if (string.IsNullOrEmpty(primarySMTPAddress))
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15675, "ADObjectSeacher2->createObject", "No primary SMTP address found for " + cn + ". Object is not created.", null);
                DataFileHandler.iErrors++;
                return;
            }
            // Chosen once and passed to every setter. It decides between groupType and
            // targetAddress, and it is the class used for schema checks in isPropertyAvailable.
            string className = importAsGroup() ? "group" : "contact";
            // getParentDN falls back to the import OU on any error, so creation is still
            // attempted.
            string parentDN = getParentDN();
            string dn = string.Empty;
            try
            {
                Logger.Log(LogEintragTyp.ProcessData, threadID, 15699, "ADObjectSeacher2->createObject", "Creating " + className + " " + cn + " in " + parentDN + " for " + primarySMTPAddress, null);
                // Children.Add only builds the new entry in memory. Nothing reaches the directory
                // until CommitChanges below, so all attributes are written in one operation.
                DirectoryEntry directoryEntryParent = new DirectoryEntry(PolicyHandler.getLDAPconnection(parentDN));
                DirectoryEntry directoryEntry = directoryEntryParent.Children.Add(cn, className);
                if (className.Equals("group"))
                {
                    // Groups get their scope and security bits here, while contacts get
                    // targetAddress from the node. With isNew true, an empty target address just
                    // adds nothing.
                    directoryEntry.Properties["groupType"].Value = getGroupType();
                }
                else
                {
                    setValues(directoryEntry, "targetAddress", getList(adobjectnode.getTargetAddress()), true);
                }
                // All setters run with isNew true, so they only add values. Their change flags are
                // ignored here because a new entry is always committed.
                setAddressProperties(directoryEntry, className, true, string.Empty);
                setImportProperties(directoryEntry, className, true);
                setExchangeProperties(directoryEntry, className, true);
                setSourceProperty(directoryEntry, true);
                // As in the Exchange Online import, the create mark carries the local time.
                if (DataFileHandler.bmarkscreate)
                {
                    // Set before CommitChanges so the mark is written in the same commit as the
                    // object.
                    setMark(directoryEntry, "Create at " + DateTime.Now.ToString(), true);
                }
                // If the commit fails, the object does not exist. The catch then clears dn, so the
                // check below skips registration.
                directoryEntry.CommitChanges();
                // Path is a full ADSI path. When it starts with the prefix that
                // getLDAPconnection() returns, that prefix is removed so dn holds the bare
                // distinguished name stored in the later tables; otherwise the whole path is kept.
                dn = directoryEntry.Path;
                if (dn.StartsWith(PolicyHandler.getLDAPconnection()))
                {
                    dn = dn.Replace(PolicyHandler.getLDAPconnection(), "");
                }
                // Counts only creates whose commit succeeded.
                DataFileHandler.iAddedObjects++;
                Logger.Log(LogEintragTyp.ProcessData, threadID, 15676, "ADObjectSeacher2->createObject", "Created " + className + " with DistinguishedName: " + dn, null);
            }
            catch (Exception ex)
            {
                dn = string.Empty;
                Logger.Log(LogEintragTyp.Error, threadID, 15677, "ADObjectSeacher2->createObject", "Cannot create " + className + " " + cn + " in " + parentDN + " for " + primarySMTPAddress, ex);
                DataFileHandler.iErrors++;
            }
            // dn is non-empty only after a successful commit, so failed creates never reach the
            // manager or group tables.
            if (!string.IsNullOrEmpty(dn))
            {
                registerObject(dn, className);
            }
        }

        private void modifyObject()
        {
            string dn = string.Empty;
            try
            {
                // The DN from the search is used in log entries and in the nickname check, where
                // it keeps the entry's own nickname from counting as taken, and for registration.
                // If the result lacks distinguishedName, indexing [0] throws and the outer catch
                // counts the error.
                dn = searchResult.Properties["distinguishedName"][0].ToString();
                bool bGroup = false;
                bool bContact = false;
                // objectClass is multivalued (for example top, person, organizationalPerson,
                // contact), so every value is checked for group or contact.
                foreach (object objectClass in searchResult.Properties["objectClass"])
                {
                    if (objectClass.ToString().Equals("group"))
                    {
                        bGroup = true;
                    }
                    if (objectClass.ToString().Equals("contact"))
                    {
                        bContact = true;
                    }
                }
                // Only a group imported as group, or a contact for an object not imported as
                // group, is updated. Any other pair is logged and left alone.
                string className = string.Empty;
                // Example: an existing contact for a source group while group sync is on matches
                // neither branch, so className stays empty and the entry is left untouched.
                if (bGroup && importAsGroup())
                {
                    className = "group";
                }
                if (bContact && !importAsGroup())
                {
                    className = "contact";
                }
                if (string.IsNullOrEmpty(className))
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 15678, "ADObjectSeacher2->modifyObject", "The object class of the existing object does not fit the imported object: " + dn, null);
                    // Returns without registering, so a mismatched entry takes no part in the
                    // manager or member phases.
                    return;
                }
                // Only logged. The search that found the entry by the old address happened before
                // this class runs; the new addresses are written by the setters below.
                if (adobjectnode.OldPrimarySMTPAddressChanged)
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15682, "ADObjectSeacher2->modifyObject", "Object found by old primary SMTP address " + adobjectnode.getOldPrimarySMTPAddress() + ", new primary SMTP address: " + adobjectnode.getSMTPAddress() + " - " + dn, null);
                }
                // Binds to the found object, so the setters compare against its current stored
                // values.
                DirectoryEntry directoryEntry = searchResult.GetDirectoryEntry();
                // Collected with |=, which in C# always evaluates its right side, so every setter
                // runs even after an earlier one has reported a change.
                bool bChanged = false;
                if (className.Equals("contact"))
                {
                    bChanged |= setValues(directoryEntry, "targetAddress", getList(adobjectnode.getTargetAddress()), false);
                }
                bChanged |= setAddressProperties(directoryEntry, className, false, dn);
                bChanged |= setImportProperties(directoryEntry, className, false);
                bChanged |= setExchangeProperties(directoryEntry, className, false);
                bChanged |= setSourceProperty(directoryEntry, false);
                // Commits only when some value differs. The mark is added only inside this branch,
                // so a fresh timestamp can never by itself cause a write.
                if (bChanged)
                {
                    try
                    {
                        if (DataFileHandler.bmarkschange)
                        {
                            setMark(directoryEntry, "Change at " + DateTime.Now.ToString(), false);
                        }
                        // If this commit fails, the error is counted, but the entry still exists
                        // and is registered below.
                        directoryEntry.CommitChanges();
                        // Counts only updates that were actually written; unchanged entries are
                        // not counted.
                        DataFileHandler.iEditObjects++;
                        Logger.Log(LogEintragTyp.ProcessData, threadID, 15679, "ADObjectSeacher2->modifyObject", "Changed " + className + " with DistinguishedName: " + dn, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15680, "ADObjectSeacher2->modifyObject", "Cannot change object with DistinguishedName: " + dn, ex);
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    // Unchanged entries are logged as process data, not as a warning.
                    Logger.Log(LogEintragTyp.ProcessData, threadID, 15681, "ADObjectSeacher2->modifyObject", "No changes for object with DistinguishedName: " + dn, null);
                }
                // The entry exists whether or not the change was written, so it still takes part
                // in the manager and member phases.
                registerObject(dn, className);
            }
            catch (Exception ex)
            {
                // Covers failures before or around the setters, such as a missing DN or a failed
                // bind. In that case the object is not registered.
                Logger.Log(LogEintragTyp.Error, threadID, 15698, "ADObjectSeacher2->modifyObject", "Error modifying object with DistinguishedName: " + dn, ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// The import OU, or the sub-OU that pass 1 of importData created for the object: named
        /// after the cleaned value of the configured extensionAttribute, or after the source
        /// domain ("DC=corp,DC=local" gives "OU=corp.local"). An empty attribute value keeps the
        /// import OU.
        /// </summary>
        private string getParentDN()
        {
            // Starts as the import OU, which is also the result when the sub-OU option is off or
            // the sub-OU name comes out empty.
            string parentDN = importou.distinguishedName;
            try
            {
                if (createSourceDomainOU)
                {
                    string sOUName = string.Empty;
                    // Only names beginning with "extensionAttribute" select attribute mode. Every
                    // other setting, including null or empty, names the sub-OU after the source
                    // domain.
                    if (!string.IsNullOrEmpty(createSourceDomainOUAttribute) && createSourceDomainOUAttribute.StartsWith("extensionAttribute"))
                    {
                        // Only the first value is used. clearText2 cleans it before it becomes
                        // part of a DN.
                        List<string> values = adobjectnode.getPropertiesValue(createSourceDomainOUAttribute, false);
                        if (values.Count > 0)
                        {
                            sOUName = PolicyHandler.clearText2(values[0]);
                        }
                    }
                    else
                    {
                        // Example: "DC=emea,DC=corp,DC=com" becomes "emea.corp.com".
                        sOUName = adobjectnode.getDomain().Replace("DC=", "").Replace(",", ".");
                    }
                    if (!string.IsNullOrEmpty(sOUName))
                    {
                        // Example: with import OU "OU=Import,DC=x,DC=y" and sub-OU name
                        // "emea.corp.com", the parent is "OU=emea.corp.com,OU=Import,DC=x,DC=y".
                        parentDN = "OU=" + sOUName + "," + parentDN;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error keeps parentDN at the import OU, so the object is created there
                // instead of in the sub-OU.
                Logger.Log(LogEintragTyp.Error, threadID, 15702, "ADObjectSeacher2->getParentDN", "Cannot detect sub OU. Using import OU.", ex);
                DataFileHandler.iErrors++;
            }
            return parentDN;
        }

        /// <summary>
        /// groupType from the policy's group type text; an empty text gives a universal
        /// distribution group.
        /// </summary>
        private int getGroupType()
        {
            // These are the ADSI group type flags. A scope without ADS_GROUP_TYPE_SECURITY_ENABLED
            // is a distribution group.
            int groupType = (int)ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_UNIVERSAL_GROUP;
            string strType = DataFileHandler.propImportSyncGroupType;
            if (!string.IsNullOrEmpty(strType))
            {
                strType = strType.ToUpper();
                // The text is upper-cased so matching ignores case. The checks run in order and
                // the later one wins: text containing both "DOMAIN LOCAL" and "GLOBAL" gives a
                // global group.
                if (strType.Contains("DOMAIN LOCAL"))
                {
                    groupType = (int)ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_DOMAIN_LOCAL_GROUP;
                }
                if (strType.Contains("GLOBAL"))
                {
                    groupType = (int)ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_GLOBAL_GROUP;
                }
                if (strType.Contains("SECURITY ENABLED"))
                {
                    // ADS_GROUP_TYPE_SECURITY_ENABLED is 0x80000000, above int.MaxValue, so it
                    // needs unchecked. Example: "Global, security enabled" gives 0x80000002,
                    // stored as -2147483646.
                    groupType = groupType | unchecked((int)ADS_GROUP_TYPE_ENUM.ADS_GROUP_TYPE_SECURITY_ENABLED);
                }
            }
            return groupType;
        }

        /// <summary>
        /// mail, proxyAddresses, mailNickname and, where missing, legacyExchangeDN.
        /// </summary>
        private bool setAddressProperties(DirectoryEntry directoryEntry, string className, bool isNew, string dn)
        {
            bool bChanged = false;
            string primarySMTPAddress = adobjectnode.getSMTPAddress();
            string mail = adobjectnode.getMailAddress();
            if (string.IsNullOrEmpty(mail) && primarySMTPAddress.Length > 5)
            {
                mail = primarySMTPAddress.Substring(5);
            }
            bChanged |= setValues(directoryEntry, "mail", getList(mail), isNew);
            // The whole proxyAddresses list is compared and, if different, replaced;
            // getProxyAddressList already folds in the entry's non-SMTP addresses.
            bChanged |= setValues(directoryEntry, "proxyAddresses", getProxyAddressList(directoryEntry, isNew), isNew);
            // Computed before legacyExchangeDN because that value embeds the nickname. An empty
            // result leaves mailNickname and legacyExchangeDN unset.
            string mailNickname = getMailNickname(directoryEntry, isNew, dn);
            if (!string.IsNullOrEmpty(mailNickname))
            {
                bChanged |= setValues(directoryEntry, "mailNickname", getList(mailNickname), isNew);
            }
            try
            {
                // An update never overwrites a present legacyExchangeDN. Each call generates a new
                // GUID, so regenerating it would report a change and rewrite the entry on every
                // run.
                if (isNew || directoryEntry.Properties["legacyExchangeDN"].Value == null)
                {
                    // Uses the first administrative group only. charOnly filters the nickname with
                    // the configured pattern before it goes into the DN.
                    if (DataFileHandler.listADConfigExchAdminGroup.Count > 0 && !string.IsNullOrEmpty(mailNickname))
                    {
                        // Same form as Exchange gives its recipients: administrative group,
                        // "/cn=Recipients/cn=", a GUID in hex and the alias.
                        string legacyExchangeDN = DataFileHandler.listADConfigExchAdminGroup[0] + "/cn=Recipients/cn=" + Guid.NewGuid().ToString("N") + "-" + PolicyHandler.charOnly(mailNickname, DataFileHandler.filterRegExLegacyExchangeDN);
                        // The result has the form "<admin group>/cn=Recipients/cn=<32 hex
                        // digits>-<filtered nickname>", because ToString("N") gives the GUID
                        // without hyphens.
                        bChanged |= setValues(directoryEntry, "legacyExchangeDN", getList(legacyExchangeDN), isNew);
                    }
                    else
                    {
                        // Only a warning; the object is still written without legacyExchangeDN,
                        // and no error is counted.
                        Logger.Log(LogEintragTyp.Warning, threadID, 15688, "ADObjectSeacher2->setAddressProperties", "No Exchange Administrative Group or mailNickname. LegacyExchangeDN is not set for " + primarySMTPAddress, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15703, "ADObjectSeacher2->setAddressProperties", "Cannot set legacyExchangeDN for " + primarySMTPAddress, ex);
                DataFileHandler.iErrors++;
            }
            return bChanged;
        }

        /// <summary>
        /// The SMTP addresses of the object (only the primary one with the main-address-only
        /// setting), its X500 and SIP addresses when those settings are on, and with X500 also the
        /// source legacyExchangeDN as X500 address, so replies to old mails still resolve. On update,
        /// addresses of other types that the entry already holds are kept. Duplicates are dropped
        /// without regard to case, as the directory does.
        /// </summary>
        private List<string> getProxyAddressList(DirectoryEntry directoryEntry, bool isNew)
        {
            List<string> proxyAddresses = new List<string>();
            try
            {
                // In this mode the node's other proxy addresses, including X500 and SIP, are not
                // read. Only the source legacyExchangeDN below can still add an X500 address.
                if (DataFileHandler.bImportMainSMTPAdressesOnly)
                {
                    addAddress(proxyAddresses, adobjectnode.getSMTPAddress());
                }
                else
                {
                    foreach (string proxyAddress in adobjectnode.getProxyAddresses())
                    {
                        // The prefix is matched without regard to case, but the address is added
                        // as given. This keeps the "SMTP:" primary and "smtp:" secondary
                        // distinction of the source.
                        string lowerAddress = proxyAddress.ToLower();
                        if (lowerAddress.StartsWith("smtp:") ||
                            (DataFileHandler.bImportX500Adresses && lowerAddress.StartsWith("x500:")) ||
                            (DataFileHandler.bImportSIPAdresses && lowerAddress.StartsWith("sip:")))
                        {
                            addAddress(proxyAddresses, proxyAddress);
                        }
                    }
                }
                // A legacyExchangeDN in the node's property list is preferred; getLegacyExchangeDN
                // is the fallback.
                if (DataFileHandler.bImportX500Adresses)
                {
                    string sourceLegacyExchangeDN = string.Empty;
                    List<string> values = adobjectnode.getPropertiesValue("legacyExchangeDN", false);
                    if (values.Count > 0)
                    {
                        sourceLegacyExchangeDN = values[0];
                    }
                    else
                    {
                        sourceLegacyExchangeDN = adobjectnode.getLegacyExchangeDN();
                    }
                    if (!string.IsNullOrEmpty(sourceLegacyExchangeDN))
                    {
                        addAddress(proxyAddresses, "X500:" + sourceLegacyExchangeDN);
                    }
                }
                if (!isNew)
                {
                    foreach (object value in directoryEntry.Properties["proxyAddresses"])
                    {
                        if (!value.ToString().ToLower().StartsWith("smtp:"))
                        {
                            addAddress(proxyAddresses, value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error, the addresses collected so far are returned and still written by
                // setValues.
                Logger.Log(LogEintragTyp.Error, threadID, 15689, "ADObjectSeacher2->getProxyAddressList", "Cannot detect proxy addresses.", ex);
                DataFileHandler.iErrors++;
            }
            return proxyAddresses;
        }

        private static void addAddress(List<string> proxyAddresses, string proxyAddress)
        {
            // Null or empty addresses are never added.
            if (string.IsNullOrEmpty(proxyAddress))
            {
                return;
            }
            foreach (string existingAddress in proxyAddresses)
            {
                if (existingAddress.ToLower().Equals(proxyAddress.ToLower()))
                {
                    return;
                }
            }
            proxyAddresses.Add(proxyAddress);
        }

        /// <summary>
        /// The source mailNickname (or the local part of the primary address), plus the configured
        /// suffix, cleaned by clearMailNickname. A nickname already in use by another object gets a
        /// number appended. An existing entry keeps its nickname when it is this one or this one
        /// with a number.
        /// </summary>
        private string getMailNickname(DirectoryEntry directoryEntry, bool isNew, string dn)
        {
            string mailNickname = string.Empty;
            try
            {
                // A mailNickname exported with the object takes precedence over one derived from
                // the address.
                List<string> values = adobjectnode.getPropertiesValue("mailNickname", false);
                if (values.Count > 0)
                {
                    mailNickname = values[0];
                }
                if (string.IsNullOrEmpty(mailNickname))
                {
                    mailNickname = adobjectnode.getSMTPAddress();
                    if (mailNickname.ToLower().StartsWith("smtp:"))
                    {
                        mailNickname = mailNickname.Substring(5);
                    }
                    if (mailNickname.Contains("@"))
                    {
                        mailNickname = mailNickname.Substring(0, mailNickname.IndexOf("@"));
                    }
                }
                if (addSuffixMailNickname && !string.IsNullOrEmpty(suffixMailNickname))
                {
                    // The suffix is appended before cleaning and before the length cut, so a long
                    // nickname can lose part or all of the suffix.
                    mailNickname = mailNickname + suffixMailNickname;
                }
                mailNickname = PolicyHandler.clearMailNickname(mailNickname);
                // mailNickname holds at most 64 characters; room is left for the number.
                if (mailNickname.Length > 61)
                {
                    // With a counter of at most two digits (1 to 99), a numbered nickname stays at
                    // 63 characters or fewer.
                    mailNickname = mailNickname.Substring(0, 61);
                }
                if (!string.IsNullOrEmpty(mailNickname))
                {
                    // Example: the computed nickname is "annlee". An entry holding "annlee" or
                    // "annlee3" keeps it, while "annleex" is rejected because "x" is no number,
                    // and the uniqueness search runs.
                    if (!isNew && directoryEntry.Properties["mailNickname"].Value != null)
                    {
                        string oldMailNickname = directoryEntry.Properties["mailNickname"].Value.ToString();
                        if (oldMailNickname.ToLower().StartsWith(mailNickname.ToLower()))
                        {
                            string rest = oldMailNickname.Substring(mailNickname.Length);
                            int number;
                            if (rest.Length == 0 || Int32.TryParse(rest, out number))
                            {
                                return oldMailNickname;
                            }
                        }
                    }
                    string newMailNickname = mailNickname;
                    int i = 1;
                    // On create dn is empty, so any holder of the nickname counts as taken. On
                    // update the entry's own DN is excluded.
                    while (existsMailNickname(newMailNickname, dn))
                    {
                        // When the loop reaches i = 100, the last candidate tried, "name99", is
                        // kept even though the search found it in use.
                        if (i > 99)
                        {
                            Logger.Log(LogEintragTyp.Warning, threadID, 15686, "ADObjectSeacher2->getMailNickname", "No free mailNickname found for " + mailNickname + ".", null);
                            break;
                        }
                        newMailNickname = mailNickname + i.ToString();
                        i++;
                    }
                    if (!newMailNickname.Equals(mailNickname))
                    {
                        Logger.Log(LogEintragTyp.Information, threadID, 15701, "ADObjectSeacher2->getMailNickname", "mailNickname " + mailNickname + " exists, using " + newMailNickname + ".", null);
                    }
                    mailNickname = newMailNickname;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15687, "ADObjectSeacher2->getMailNickname", "Cannot detect mailNickname.", ex);
                DataFileHandler.iErrors++;
            }
            // After an error, returns whatever value was reached before it, which may be empty.
            return mailNickname;
        }

        /// <summary>
        /// True when another object in the global catalog uses the nickname; the object with the
        /// given DN itself does not count. A failed search is logged and counts as free. The
        /// nickname needs no filter escaping: clearMailNickname leaves only letters, digits and
        /// "_.+-".
        /// </summary>
        private bool existsMailNickname(string strMailNickname, string dn)
        {
            bool bResult = false;
            try
            {
                // The global catalog path makes the subtree search cover every domain of the
                // forest, not only the target domain.
                DirectoryEntry root = new DirectoryEntry(DataFileHandler.strGCPath);
                DirectorySearcher adSearch = new DirectorySearcher(root, "(mailNickname=" + strMailNickname + ")");
                adSearch.PropertiesToLoad.Clear();
                adSearch.PropertiesToLoad.Add("distinguishedName");
                adSearch.SearchScope = SearchScope.Subtree;
                SearchResultCollection adSearches = adSearch.FindAll();
                foreach (SearchResult adEntry in adSearches)
                {
                    string strResultDN = string.Empty;
                    // A result without a distinguishedName yields an empty DN. That counts as
                    // another object unless dn is empty too.
                    if (adEntry.Properties["distinguishedName"].Count > 0)
                    {
                        strResultDN = adEntry.Properties["distinguishedName"][0].ToString();
                    }
                    // The given dn has "\/" turned into "/" and both sides are lower-cased before
                    // comparing. Any non-matching hit sets the result, and later hits cannot reset
                    // it.
                    if (!strResultDN.ToLower().Equals(dn.Replace("\\/", "/").ToLower()))
                    {
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Since bResult is still false, a failed search makes the nickname count as free.
                Logger.Log(LogEintragTyp.Error, threadID, 15685, "ADObjectSeacher2->existsMailNickname", "Error conntecting GC. Cannot find object with mailNickname " + strMailNickname + ".", ex);
                DataFileHandler.iErrors++;
            }
            return bResult;
        }

        /// <summary>
        /// The attributes of importChangable the object carries, plus those a rule names (a rule
        /// can build a value the object lacks), less those with an "Ignore" rule and the
        /// source-domain and mark attributes. Rules change single values only; attributes the
        /// schema does not offer for the class are skipped.
        /// </summary>
        private bool setImportProperties(DirectoryEntry directoryEntry, string className, bool isNew)
        {
            bool bChanged = false;
            try
            {
                List<string> nodeProperties = adobjectnode.getProperties();
                List<string> importProperties = new List<string>();
                // Keeps only the importable attributes the exported object actually carries.
                foreach (string propertyName in ADProperties.importChangable)
                {
                    if (nodeProperties.Contains(propertyName))
                    {
                        importProperties.Add(propertyName);
                    }
                }
                // Rules can add attributes the object lacks. containsIgnoreCase stops a rule
                // spelled in different case from adding the same attribute twice.
                foreach (PolicyHandler.ADPropertyImport adProperty in listADPropertyImport)
                {
                    if (!string.IsNullOrEmpty(adProperty.property) && !"Ignore".Equals(adProperty.action) && !containsIgnoreCase(importProperties, adProperty.property))
                    {
                        importProperties.Add(adProperty.property);
                    }
                }
                // Applied after all additions so an "Ignore" rule removes an attribute whether it
                // came from importChangable or from another rule. The match ignores case.
                foreach (PolicyHandler.ADPropertyImport adProperty in listADPropertyImport)
                {
                    if ("Ignore".Equals(adProperty.action) && !string.IsNullOrEmpty(adProperty.property))
                    {
                        importProperties.RemoveAll(delegate (string s) { return s.ToLower().Equals(adProperty.property.ToLower()); });
                    }
                }
                // The ?? turns unset settings into empty strings so the comparisons below cannot
                // hit null. These attributes are written by setSourceProperty, setMark and
                // setExchangeProperties, so the generic import must not also write them from the
                // source data.
                string propsourcedomain = DataFileHandler.propsourcedomain ?? string.Empty;
                string propmarks = DataFileHandler.propmarks ?? string.Empty;
                importProperties.RemoveAll(delegate (string s)
                {
                    return s.ToLower().Equals(propsourcedomain.ToLower()) ||
                           s.ToLower().Equals(propmarks.ToLower()) ||
                           s.Equals(ADProperties.MsExchHideFromAddressLists);
                });
                // Each attribute has its own try, so one failing attribute is counted and the rest
                // are still written.
                foreach (string propertyName in importProperties)
                {
                    try
                    {
                        // Attributes the schema lacks for this class are skipped silently, without
                        // a log entry or an error.
                        if (!isPropertyAvailable(className, propertyName))
                        {
                            continue;
                        }
                        List<string> values = adobjectnode.getPropertiesValue(propertyName, false);
                        // Empty strings are removed first, so an attribute exported with only
                        // empty values counts as having none.
                        values.RemoveAll(delegate (string s) { return string.IsNullOrEmpty(s); });
                        // With no value, a rule may still build one from empty input. If it does
                        // not, the empty list makes setValues clear the attribute on update.
                        if (values.Count == 0)
                        {
                            string value = adobjectnode.modifyProperty(propertyName, string.Empty, listADPropertyImport);
                            if (!string.IsNullOrEmpty(value))
                            {
                                values.Add(value);
                            }
                        }
                        else if (values.Count == 1)
                        {
                            string value = adobjectnode.modifyProperty(propertyName, values[0], listADPropertyImport);
                            values.Clear();
                            if (!string.IsNullOrEmpty(value))
                            {
                                values.Add(value);
                            }
                        }
                        // On create an empty list adds nothing; on update it clears any stored
                        // value.
                        bChanged |= setValues(directoryEntry, propertyName, values, isNew);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15691, "ADObjectSeacher2->setImportProperties", "Cannot import property " + propertyName + ".", ex);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15704, "ADObjectSeacher2->setImportProperties", "Cannot detect properties to import.", ex);
                DataFileHandler.iErrors++;
            }
            return bChanged;
        }

        /// <summary>
        /// Without schema information (no ADSI or no properties read) every attribute counts as
        /// available.
        /// </summary>
        private static bool isPropertyAvailable(string className, string propertyName)
        {
            // Without loaded schema data, nothing is filtered out, and unsuitable attributes
            // surface as write errors.
            if (DataFileHandler.adsi == null || DataFileHandler.adsi.AllPropertiesList.Count == 0)
            {
                return true;
            }
            return DataFileHandler.adsi.IsPropertyAvailable(className, propertyName);
        }

        /// <summary>
        /// Address lists, hiding, e-mail address policy, rich text format, the photo and the
        /// cross-forest attributes.
        /// </summary>
        private bool setExchangeProperties(DirectoryEntry directoryEntry, string className, bool isNew)
        {
            bool bChanged = false;
            // hidden when the policy hides all imported objects, or when a hidden object was
            // transferred
            bool bHide = DataFileHandler.bHideFromAddressLists;
            try
            {
                // Only the text "true", in any case, counts as hidden in the source. Any read
                // failure is swallowed and leaves bHide at the policy setting.
                List<string> values = adobjectnode.getPropertiesValue(ADProperties.MsExchHideFromAddressLists, false);
                if (values.Count > 0 && values[0].ToLower().Equals("true"))
                {
                    bHide = true;
                }
            }
            catch (Exception) { }
            if (bHide)
            {
                bChanged |= setValue(directoryEntry, ADProperties.MsExchHideFromAddressLists, true, isNew);
            }
            else
            {
                // Passing null clears a stored hide flag on update, so an object that is no longer
                // hidden in the source shows again. Address lists are only added while the object
                // is not hidden.
                bChanged |= setValue(directoryEntry, ADProperties.MsExchHideFromAddressLists, null, isNew);
                // The address lists are the policy's own, or else the global address lists. Lists
                // the entry holds already are kept.
                try
                {
                    List<string> addressLists = DataFileHandler.bImportAddressListsCustom ? DataFileHandler.listImportAddressLists : DataFileHandler.listADConfigGAL;
                    if (addressLists != null)
                    {
                        List<string> oldValues = new List<string>();
                        // Stored lists are read only on update, because a new entry has none.
                        if (!isNew)
                        {
                            foreach (object value in directoryEntry.Properties[ADProperties.ShowInAddressBook])
                            {
                                oldValues.Add(value.ToString());
                            }
                        }
                        foreach (string addressList in addressLists)
                        {
                            // Only missing lists are added and none are removed; this bypasses
                            // setValues, so lists the entry already holds stay in place. The added
                            // list is also recorded so duplicates in the policy list are added
                            // once.
                            if (!string.IsNullOrEmpty(addressList) && !containsIgnoreCase(oldValues, addressList))
                            {
                                directoryEntry.Properties[ADProperties.ShowInAddressBook].Add(addressList);
                                oldValues.Add(addressList);
                                bChanged = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15690, "ADObjectSeacher2->setExchangeProperties", "Cannot set address lists.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            // "<not set>" removes the value.
            string policyEnabled = DataFileHandler.propImportMsExchPolicyEnabled;
            // An empty setting leaves msExchPolicyEnabled untouched. Any text other than true or
            // false removes the value.
            if (!string.IsNullOrEmpty(policyEnabled))
            {
                if (policyEnabled.ToLower().Equals("true"))
                {
                    bChanged |= setValue(directoryEntry, ADProperties.MsExchPolicyEnabled, true, isNew);
                }
                else if (policyEnabled.ToLower().Equals("false"))
                {
                    bChanged |= setValue(directoryEntry, ADProperties.MsExchPolicyEnabled, false, isNew);
                }
                else
                {
                    bChanged |= setValue(directoryEntry, ADProperties.MsExchPolicyEnabled, null, isNew);
                }
            }
            // mAPIRecipient is "Use MAPI rich text format": Always, Never or the default (no value).
            if (DataFileHandler.bImportUseMAPIrichTextFormat && !string.IsNullOrEmpty(DataFileHandler.propImportUseMAPIrichTextFormatValue))
            {
                // Only "always" and "never" set a value, ignoring case; any other text clears
                // mAPIRecipient.
                string richTextFormat = DataFileHandler.propImportUseMAPIrichTextFormatValue.ToLower();
                if (richTextFormat.Equals("always"))
                {
                    bChanged |= setValue(directoryEntry, ADProperties.MAPIRecipient, true, isNew);
                }
                else if (richTextFormat.Equals("never"))
                {
                    bChanged |= setValue(directoryEntry, ADProperties.MAPIRecipient, false, isNew);
                }
                else
                {
                    bChanged |= setValue(directoryEntry, ADProperties.MAPIRecipient, null, isNew);
                }
            }
            // The photo is exported as Base64 of the raw bytes.
            if (DataFileHandler.bSyncPicture && className.Equals("contact"))
            {
                try
                {
                    byte[] photo = null;
                    List<string> values = adobjectnode.getPropertiesValue(ADProperties.ThumbnailPhoto, false);
                    // An empty or whitespace value leaves photo null, which clears a stored photo
                    // on update. Invalid Base64 throws and is logged without touching the
                    // attribute.
                    if (values.Count > 0 && !string.IsNullOrEmpty(values[0].Trim()))
                    {
                        photo = Convert.FromBase64String(values[0].Trim());
                    }
                    // setValue compares the bytes, so an identical photo does not count as a
                    // change.
                    bChanged |= setValue(directoryEntry, ADProperties.ThumbnailPhoto, photo, isNew);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15692, "ADObjectSeacher2->setExchangeProperties", "Cannot import thumbnailPhoto.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            // A contact for a source user carries the user's SID (exported as Base64) and is shown
            // as a synced mailbox user, so it can be granted permissions across forests.
            if (DataFileHandler.bSupportCrossForestDelegation && className.Equals("contact") && adobjectnode.isUser())
            {
                try
                {
                    // Without an exported SID, none of the three attributes is written or cleared.
                    List<string> values = adobjectnode.getPropertiesValue(ADProperties.ObjectSid, false);
                    if (values.Count > 0 && !string.IsNullOrEmpty(values[0].Trim()))
                    {
                        bChanged |= setValue(directoryEntry, ADProperties.MsExchMasterAccountSid, Convert.FromBase64String(values[0].Trim()), isNew);
                        // The forest name comes from the source domain DN, for example
                        // "DC=emea,DC=corp,DC=com" gives "emea.corp.com".
                        bChanged |= setValue(directoryEntry, ADProperties.MsExchOriginatingForest, adobjectnode.getDomain().Replace("DC=", "").Replace(",", "."), isNew);
                        // -2147483642: SyncedMailboxUser
                        bChanged |= setValue(directoryEntry, ADProperties.MsExchRecipientDisplayType, -2147483642, isNew);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15693, "ADObjectSeacher2->setExchangeProperties", "Cannot import cross-forest properties.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            return bChanged;
        }

        /// <summary>
        /// The source DN goes into the source-domain attribute, which searchContactsForDelete
        /// matches by its ending domain. A DN too long for the attribute is shortened before
        /// ",dc=", with "..." for the cut text.
        /// </summary>
        private bool setSourceProperty(DirectoryEntry directoryEntry, bool isNew)
        {
            bool bChanged = false;
            try
            {
                // Without a configured attribute name, nothing is written.
                if (!string.IsNullOrEmpty(DataFileHandler.propsourcedomain))
                {
                    List<string> values = adobjectnode.getPropertiesValue("distinguishedName", false);
                    if (values.Count > 0 && !string.IsNullOrEmpty(values[0]))
                    {
                        string sourceDN = values[0];
                        // Example: a 1100-character DN ending in ",DC=corp,DC=local" (17
                        // characters) keeps the first 1004 characters of the part before the
                        // domain, then "..." and the domain part, giving exactly 1024. A long DN
                        // without ",dc=" makes IndexOf return -1, Substring throws, and the catch
                        // logs it.
                        if (sourceDN.Length > 1024)
                        {
                            string p1 = sourceDN.Substring(0, sourceDN.ToLower().IndexOf(",dc="));
                            string p2 = sourceDN.Substring(sourceDN.ToLower().IndexOf(",dc="));
                            sourceDN = p1.Substring(0, 1024 - p2.Length - 3) + "..." + p2;
                        }
                        bChanged = setValues(directoryEntry, DataFileHandler.propsourcedomain, getList(sourceDN), isNew);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15694, "ADObjectSeacher2->setSourceProperty", "Cannot set source domain property " + DataFileHandler.propsourcedomain + ".", ex);
                DataFileHandler.iErrors++;
            }
            return bChanged;
        }

        /// <summary>
        /// The return value of setValues is ignored, so a mark never counts as a change on its own.
        /// </summary>
        private void setMark(DirectoryEntry directoryEntry, string text, bool isNew)
        {
            try
            {
                if (!string.IsNullOrEmpty(DataFileHandler.propmarks))
                {
                    // On update a new timestamp always differs from the stored one, so the mark is
                    // rewritten with every committed change.
                    setValues(directoryEntry, DataFileHandler.propmarks, getList(text), isNew);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15695, "ADObjectSeacher2->setMark", "Cannot set mark property " + DataFileHandler.propmarks + ".", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Records the written object for the later phases: as manager (ManagerDN) and as managed
        /// user (UserDN) in hashManager, under its primary address in hashEmail2DN, and as group
        /// whose members are rebuilt in listImportSyncGroup.
        /// </summary>
        private void registerObject(string dn, string className)
        {
            try
            {
                // hashManager is keyed by the source address without "smtp:", as pass 1 adds
                // the keys from the manager values.
                if (DataFileHandler.bManager)
                {
                    // Pass 1 keyed hashManager by manager addresses, so finding this object's own
                    // address means it manages others. Its DN is then stored as their manager.
                    string emailSource = adobjectnode.getEmailSource();
                    if (emailSource.ToLower().StartsWith("smtp:"))
                    {
                        emailSource = emailSource.Substring(5);
                    }
                    // Objects that manage nobody have no key, and nothing is recorded for them
                    // here.
                    if (!string.IsNullOrEmpty(emailSource) && DataFileHandler.hashManager.ContainsKey(emailSource))
                    {
                        ADManagerProperty managerProperty = (ADManagerProperty)DataFileHandler.hashManager[emailSource];
                        if (managerProperty != null)
                        {
                            managerProperty.ManagerDN = dn;
                        }
                    }
                    // This object's own manager: its DN is added to that manager's list of managed
                    // users, so the later phase can point the manager attribute at the imported
                    // manager.
                    List<string> managers = adobjectnode.getPropertiesValue("manager", false);
                    if (managers.Count > 0 && !string.IsNullOrEmpty(managers[0]))
                    {
                        string manager = managers[0];
                        if (manager.ToLower().StartsWith("smtp:"))
                        {
                            manager = manager.Substring(5);
                        }
                        if (DataFileHandler.hashManager.ContainsKey(manager))
                        {
                            ADManagerProperty managerProperty = (ADManagerProperty)DataFileHandler.hashManager[manager];
                            if (managerProperty != null)
                            {
                                managerProperty.addUserDN(dn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here does not stop the group registration below, which has its own
                // try.
                Logger.Log(LogEintragTyp.Error, threadID, 15696, "ADObjectSeacher2->registerObject", "Cannot register manager information for " + dn, ex);
                DataFileHandler.iErrors++;
            }
            try
            {
                if (DataFileHandler.bImportSyncGroup)
                {
                    // Group members are exported as primary addresses without prefix.
                    string primarySMTPAddress = adobjectnode.getSMTPAddress();
                    if (primarySMTPAddress.ToLower().StartsWith("smtp:"))
                    {
                        primarySMTPAddress = primarySMTPAddress.Substring(5);
                    }
                    // The first object registered under an address wins. Later ones are ignored
                    // instead of making Add throw on a duplicate key.
                    if (!string.IsNullOrEmpty(primarySMTPAddress) && !DataFileHandler.hashEmail2DN.ContainsKey(primarySMTPAddress))
                    {
                        DataFileHandler.hashEmail2DN.Add(primarySMTPAddress, dn);
                    }
                    if (className.Equals("group"))
                    {
                        // Only groups are queued for member rebuilding. Contacts only need the
                        // address-to-DN entry so they can be found as members.
                        DataFileHandler.listImportSyncGroup.Add(new ADObjectGroup(adobjectnode, dn));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15697, "ADObjectSeacher2->registerObject", "Cannot register group information for " + dn, ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Writes string values. A new entry gets the values if there are any; an existing entry
        /// is rewritten (or cleared, for no values) only when its values differ. Returns true when
        /// something was written.
        /// </summary>
        private bool setValues(DirectoryEntry directoryEntry, string propertyName, List<string> values, bool isNew)
        {
            bool bChanged = false;
            try
            {
                // On create each value is added. An empty list adds nothing and reports no change.
                if (isNew)
                {
                    foreach (string value in values)
                    {
                        directoryEntry.Properties[propertyName].Add(value);
                        bChanged = true;
                    }
                }
                else
                {
                    // Stored values are compared as text.
                    List<string> oldValues = new List<string>();
                    foreach (object value in directoryEntry.Properties[propertyName])
                    {
                        oldValues.Add(value.ToString());
                    }
                    // Order is ignored, but case is not. ["a","b"] matches ["b","a"], while a
                    // stored "Ann" against a new "ann" counts as different and is rewritten.
                    bool bEqual = oldValues.Count == values.Count;
                    foreach (string value in values)
                    {
                        if (!oldValues.Contains(value))
                        {
                            bEqual = false;
                        }
                    }
                    if (!bEqual)
                    {
                        // Clearing first makes the write a full replacement, so an empty new list
                        // removes the attribute.
                        directoryEntry.Properties[propertyName].Clear();
                        foreach (string value in values)
                        {
                            directoryEntry.Properties[propertyName].Add(value);
                        }
                        bChanged = true;
                        // Values are logged joined with " | ", for example "smtp:a@x | X500:/o=A".
                        Logger.Log(LogEintragTyp.ProcessData, threadID, 15700, "ADObjectSeacher2->setValues", "Change property " + propertyName + ": " + string.Join(" | ", values.ToArray()), null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15683, "ADObjectSeacher2->setValues", "Cannot set property value. " + propertyName, ex);
                DataFileHandler.iErrors++;
            }
            return bChanged;
        }

        /// <summary>
        /// Writes one Boolean, number or binary value; null removes the value. Values are compared
        /// by their text, binary values byte by byte.
        /// </summary>
        private bool setValue(DirectoryEntry directoryEntry, string propertyName, object value, bool isNew)
        {
            bool bChanged = false;
            try
            {
                if (isNew)
                {
                    // On create a null value writes nothing and reports no change.
                    if (value != null)
                    {
                        directoryEntry.Properties[propertyName].Value = value;
                        bChanged = true;
                    }
                }
                else
                {
                    object oldValue = directoryEntry.Properties[propertyName].Value;
                    bool bEqual;
                    // Both null means equal. One null means a change: either a value to clear or a
                    // first value to set.
                    if (value == null || oldValue == null)
                    {
                        bEqual = value == null && oldValue == null;
                    }
                    else if (value is byte[] && oldValue is byte[])
                    {
                        byte[] newBytes = (byte[])value;
                        byte[] oldBytes = (byte[])oldValue;
                        // Arrays differ when their lengths differ. The loop stops at the first
                        // unequal byte.
                        bEqual = newBytes.Length == oldBytes.Length;
                        for (int i = 0; bEqual && i < newBytes.Length; i++)
                        {
                            bEqual = newBytes[i] == oldBytes[i];
                        }
                    }
                    else
                    {
                        // The text comparison ignores case, so a stored Boolean and the new true
                        // compare equal when both print as "True".
                        bEqual = value.ToString().ToLower().Equals(oldValue.ToString().ToLower());
                    }
                    if (!bEqual)
                    {
                        if (value == null)
                        {
                            // Clear removes the value on update, for example a hide flag or photo
                            // that the source no longer has.
                            directoryEntry.Properties[propertyName].Clear();
                        }
                        else
                        {
                            directoryEntry.Properties[propertyName].Value = value;
                        }
                        bChanged = true;
                        Logger.Log(LogEintragTyp.ProcessData, threadID, 15700, "ADObjectSeacher2->setValue", "Change property " + propertyName, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15684, "ADObjectSeacher2->setValue", "Cannot set property value. " + propertyName, ex);
                DataFileHandler.iErrors++;
            }
            return bChanged;
        }

        /// <summary>
        /// Null or empty becomes an empty list, which setValues treats as no value: nothing is
        /// added on create and the attribute is cleared on update.
        /// </summary>
        private static List<string> getList(string value)
        {
            List<string> values = new List<string>();
            if (!string.IsNullOrEmpty(value))
            {
                values.Add(value);
            }
            return values;
        }

        /// <summary>
        /// Lower-cases both sides, so "ExtensionAttribute1" matches "extensionAttribute1".
        /// </summary>
        private static bool containsIgnoreCase(List<string> values, string value)
        {
            foreach (string s in values)
            {
                if (s.ToLower().Equals(value.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
