/*
 * Counts the directory objects an export would take, without writing them: each pass raises shared
 * counters in DataFileHandler. A constructor turns either a prepared ADObject or a live
 * DirectoryEntry into the state run() needs: the object, its OU option, whether it was reached by
 * descending, and for groups whether it was already seen. run() filters by mark attributes and
 * options, then either counts the object or builds a new counter for each child, member or
 * dynamic-list match. Each new counter runs inline or on its own thread, depending on iThreadCount
 * against iMaxThreads. All instances share the static flags bCancel and bLimitReached, the thread
 * and error counters and listExportedGroups.
 */
using System;
using System.DirectoryServices;
using System.Threading;

namespace AlteTiaLibrary
{
    class ADObjectCounter
    {
        /// <summary>
        /// Number that tags this instance's log entries. It starts at 0 and a constructor replaces
        /// it with the next value of the shared Logger.iThreadID, so every counter, inline or
        /// threaded, logs under its own number. The DirectoryEntry constructor only does this when
        /// cancel is not yet set.
        /// </summary>
        private Int64 threadID = 0;
        /// <summary>
        /// True when this instance was given its own thread. The constructor then raises
        /// DataFileHandler.iThreadCount and the end of run() lowers it again, so the flag ties
        /// those two steps to the same instance. Inline runs pass false and leave the count alone.
        /// </summary>
        private Boolean startingNewThread;
        /// <summary>
        /// Description of the object being counted. run() switches on its objectClass and
        /// groupOption and logs its name. If a constructor leaves it null, the first use in run()
        /// throws.
        /// </summary>
        private ADObject adobject;
        /// <summary>
        /// OU option text. run() tests it by prefix ("Only SubOU", "Only OU") and the
        /// DirectoryEntry constructor tests it by suffix ("Membership"). Containers and OUs hand it
        /// unchanged to each child. Members and dynamic-list matches are built through the
        /// two-argument constructor and get an empty option.
        /// </summary>
        private String ouoption = String.Empty;
        /// <summary>
        /// True when the object was reached by walking into a container or OU, or was built through
        /// the two-argument constructor, which passes true. Only the four-argument constructor can
        /// set it false; the ADObject constructor leaves the initializer's false in place.
        /// </summary>
        private Boolean inSubOU = false;
        /// <summary>
        /// Entry that run() reads attributes and children from. The DirectoryEntry constructors
        /// take it from the caller; otherwise a case in run() opens one from the distinguished
        /// name. run() disposes it at its end, so an entry passed in belongs to this counter from
        /// then on.
        /// </summary>
        private DirectoryEntry directoryEntry = null;
        /// <summary>
        /// Set only by the DirectoryEntry constructor for groups and dynamic lists: true when the
        /// GUID was already in DataFileHandler.listExportedGroups. On the ADObject path it stays
        /// false and the GUID is never added to that list.
        /// </summary>
        private Boolean bExported;

        /// <summary>
        /// Builds a counter from an already-described ADObject. The group option is taken from the
        /// object itself, and directoryEntry stays null, so run() has to look the entry up by GUID first. Any
        /// failure here is swallowed, leaving the instance partly set up.
        /// </summary>
        public ADObjectCounter(ADObject adobject, Boolean startingNewThread)
        {
            try
            {
                // threadID is always 0 here because the field initializer has just run, so every
                // instance draws a fresh number from Logger.iThreadID.
                if (threadID == 0)
                {
                    Logger.iThreadID++;
                    threadID = Logger.iThreadID;
                }
                this.adobject = adobject;
                // The OU option is the object's own groupOption, and inSubOU keeps its initial
                // false. So when that option starts with "Only SubOU", run() skips a user,
                // contact, group or public folder handed in here. A null adobject throws on this
                // line, before any field is set.
                this.ouoption = adobject.groupOption;
                this.startingNewThread = startingNewThread;
                if (startingNewThread)
                {
                    // Counts the thread slot now. run() gives it back at its end because
                    // startingNewThread is kept in the field.
                    DataFileHandler.iThreadCount = DataFileHandler.iThreadCount + 1;
                }
                Logger.Log(LogEintragTyp.ProcessData, threadID, 28001, "ADObjectCounter->ADObjectCounter", "Analyzing " + adobject.name + ", ObjectClass " + adobject.objectClass + " with DistinguishedName: " + adobject.distinguishedName + " in a new Thread: " + startingNewThread.ToString());
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Used for group members and dynamic-list matches. The empty option makes a member group
        /// count as "Only Group", so its own members are not walked. A nested dynamic list becomes
        /// "Group + Membership". Because inSubOU is true, the "Only SubOU" test never skips such
        /// objects.
        /// </summary>
        public ADObjectCounter(DirectoryEntry de, Boolean startingNewThread) : this(de, startingNewThread, String.Empty, true) { }

        /// <summary>
        /// Builds a counter from a live entry. The ADObject is derived from the entry's schema
        /// class and attributes rather than taken ready-made. Containers and OUs call it for each
        /// child with their own option and inSubOU true.
        /// </summary>
        public ADObjectCounter(DirectoryEntry de, Boolean startingNewThread, String ouoption, Boolean inSubOU)
        {
            try
            {
                // When cancel is already set, the instance is left almost empty: no id, no entry
                // and no ADObject. As long as the flag stays set, run() checks it first and
                // returns before touching any of them.
                if (DataFileHandler.bCancel)
                {
                    return;
                }
                this.ouoption = ouoption;
                this.inSubOU = inSubOU;
                if (threadID == 0)
                {
                    Logger.iThreadID++;
                    threadID = Logger.iThreadID;
                }
                // From here on the entry belongs to this counter; run() disposes it when it is
                // done.
                this.directoryEntry = de;

                try
                {
                    // A missing distinguishedName attribute throws on Value and jumps to the outer
                    // catch, which logs 28002 and counts an error. adobject then stays null.
                    String distinguishedName = de.Properties["distinguishedName"].Value.ToString();
                    String ObjectGUID = "";
                    try
                    {
                        // The entry's path can differ from the attribute. Example: the path is the
                        // connection prefix followed by OU=B,DC=x, and the attribute is OU=A,DC=x.
                        // After the prefix is removed the two differ, so OU=B,DC=x is used.
                        // Replace strips every occurrence of the prefix, not only the leading one.
                        // The case-insensitive test keeps the attribute when only letter case
                        // differs.
                        String newDN = de.Path;
                        if (!String.IsNullOrEmpty(newDN))
                        {
                            if (newDN.StartsWith(PolicyHandler.getLDAPconnection()))
                            {
                                newDN = newDN.Replace(PolicyHandler.getLDAPconnection(), "");
                            }
                            if (!distinguishedName.ToLower().Equals(newDN.ToLower()))
                            {
                                distinguishedName = newDN;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // Pumps the calling thread's Windows Forms message queue. Pending window
                    // messages, and any handlers they trigger, run in the middle of this
                    // constructor; every later DoEvents call does the same.
                    System.Windows.Forms.Application.DoEvents();

                    // Only the seven listed schema classes produce an ADObject. Any other class
                    // falls to default and leaves adobject null. The log line below then throws
                    // into the silent catch, and run() later fails at its class switch, which logs
                    // 28019.
                    switch (de.SchemaClassName)
                    {
                        case "user":
                            {
                                try
                                {
                                    // objectGUID arrives as a byte array, and Guid(byte[]) turns
                                    // it into hyphenated text. A missing or wrongly sized value
                                    // throws, is logged and counted as an error, and the object is
                                    // still built with ObjectGUID unchanged.
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28029, "ADObjectCounter->ADObjectCounter", "Error getting objectguid of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                // The name attribute is read without a guard. An entry without it
                                // throws to the outer catch, and adobject stays null.
                                this.adobject = new ADObject("user", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, ObjectGUID);
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                        // Contacts follow the same pattern as users; only the class text and the
                        // log number differ.
                        case "contact":
                            {
                                try
                                {
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28030, "ADObjectCounter->ADObjectCounter", "Error getting objectguid of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                this.adobject = new ADObject("contact", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, ObjectGUID);
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                        case "group":
                            {
                                try
                                {
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28031, "ADObjectCounter->ADObjectCounter", "Error getting objectguid of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                // Groups are deduplicated across the whole run through the shared
                                // GUID list. Example: a group found once while walking its OU and
                                // once as a member of another group is added on the first visit.
                                // On the second visit it is marked bExported, so run() counts it
                                // only once.
                                bExported = false;
                                if (DataFileHandler.listExportedGroups.Contains(ObjectGUID))
                                {
                                    bExported = true;
                                }
                                else
                                {
                                    DataFileHandler.listExportedGroups.Add(ObjectGUID);
                                    bExported = false;
                                }

                                // Any option ending in "Membership" becomes "Group + Membership";
                                // everything else, including the empty option from the
                                // two-argument constructor, becomes "Only Group". An ouoption of
                                // "Only Membership" also ends in "Membership" and is turned into
                                // "Group + Membership". So "Only Membership" never comes out of
                                // this constructor.
                                if (ouoption.EndsWith("Membership"))
                                {
                                    this.adobject = new ADObject("group", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Group + Membership", null, false, ObjectGUID);
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                else
                                {
                                    this.adobject = new ADObject("group", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Only Group", null, false, ObjectGUID);
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                        case "msExchDynamicDistributionList":
                            {
                                try
                                {
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28032, "ADObjectCounter->ADObjectCounter", "Error getting objectguid of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                // Same deduplication as for groups, using the same shared GUID
                                // list.
                                bExported = false;
                                if (DataFileHandler.listExportedGroups.Contains(ObjectGUID))
                                {
                                    bExported = true;
                                }
                                else
                                {
                                    DataFileHandler.listExportedGroups.Add(ObjectGUID);
                                    bExported = false;
                                }

                                // Unlike groups, an empty option counts as membership here. So a
                                // dynamic list reached as a member or as a search result has its
                                // filter results walked and is counted itself.
                                if (ouoption.EndsWith("Membership") || String.IsNullOrEmpty(ouoption))
                                {
                                    this.adobject = new ADObject("msExchDynamicDistributionList", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Group + Membership", null, false, ObjectGUID);
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                else
                                {
                                    this.adobject = new ADObject("msExchDynamicDistributionList", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Only Group", null, false, ObjectGUID);
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                        case "container":
                            {
                                try
                                {
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28033, "ADObjectCounter->ADObjectCounter", "Error getting objectguid of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                this.adobject = new ADObject("container", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, ObjectGUID);
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                        case "organizationalUnit":
                            {
                                try
                                {
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28034, "ADObjectCounter->ADObjectCounter", "Error getting objectguid of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                this.adobject = new ADObject("organizationalUnit", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, ObjectGUID);
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                            // Public folders are built like contacts, and run() counts each one as
                            // a single row.
                            case "publicFolder":
                            {
                                try
                                {
                                    ObjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 28035, "ADObjectCounter->ADObjectCounter", "Error getting publicFolder of object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                this.adobject = new ADObject("publicFolder", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, ObjectGUID);
                                System.Windows.Forms.Application.DoEvents();
                                break;
                            }
                            default:
                            {
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from the attribute reads above, including a missing name or
                    // distinguishedName. The thread-slot step below still runs afterwards.
                    Logger.Log(LogEintragTyp.Error, threadID, 28002, "ADObjectCounter->ADObjectCounter", "Error to analyze SchemaClassName.", ex);
                    DataFileHandler.iErrors++;
                }

                this.startingNewThread = startingNewThread;
                // The slot is counted here, before the caller creates and starts the thread.
                // Example with iMaxThreads 4: a loop sees iThreadCount 3 and builds a counter with
                // true, which raises the count to 4. The next sibling in the same loop therefore
                // runs inline.
                if (startingNewThread)
                {
                    DataFileHandler.iThreadCount = DataFileHandler.iThreadCount + 1;
                }
                // When adobject is null, this log line throws into the empty catch below, after
                // the slot has already been counted. run() still gives that slot back after its
                // own outer catch.
                Logger.Log(LogEintragTyp.ProcessData, threadID, 28003, "ADObjectCounter->ADObjectCounter", "Analyzing " + adobject.name + ", SchemaClassName " + de.SchemaClassName.ToString() + " with DistinguishedName: " + adobject.distinguishedName + " in a new Thread: " + startingNewThread.ToString());
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Entry point, either called directly or used as a ThreadStart. It counts this object once
        /// as analysed, then adds to iAddedRows and iAddedObjects or recurses, depending on its
        /// class and options. On every path it releases the thread slot and disposes directoryEntry at the
        /// end, because the final steps sit outside the main try.
        /// </summary>
        public void run()
        {
            try
            {
                // Sets the shared onlyCount flag on every call, before anything else, even when
                // cancel is set.
                DataFileHandler.onlyCount = true;
                if (DataFileHandler.bCancel)
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 28020, "ADObjectCounter->run", "Flag for canceling is set.");
                    return;
                }
                System.Windows.Forms.Application.DoEvents();
                // Every counter that passes the cancel check raises the analysed total. This holds
                // even when the limit check further down returns, or the filters then skip the
                // object.
                DataFileHandler.iAnalysedObjects++;
                System.Windows.Forms.Application.DoEvents();

                // Only the ADObject constructor leaves directoryEntry null. Such an object is found again by
                // GUID, so its distinguished name is current even if it moved or was renamed.
                if (directoryEntry == null)
                {
                    try
                    {
                        String sPath = "";
                        DirectoryEntry sDirectoryEntry = new DirectoryEntry();
                        if (!String.IsNullOrEmpty(this.adobject.distinguishedName))
                        {
                            // The search root is the domain part of the stored name. Example:
                            // "CN=Sales1,OU=Staff,DC=corp,DC=example" gives "DC=corp,DC=example".
                            // A name without "dc=" makes IndexOf return -1, Substring throws, and
                            // the silent catch keeps the stored name. An empty name leaves sPath
                            // empty.
                            sPath = this.adobject.distinguishedName.Substring(this.adobject.distinguishedName.ToLower().IndexOf("dc="));
                        }
                        sDirectoryEntry.Path = PolicyHandler.getLDAPconnection(sPath);
                        // Guid2OctetString converts the stored GUID text into the form given to
                        // the objectGUID filter. SearchScope.Subtree covers the root and
                        // everything below it.
                        String sGUID = PolicyHandler.Guid2OctetString(this.adobject.objectGUID);

                        DirectorySearcher sDirectorySearcher = new DirectorySearcher("objectGUID=" + sGUID);
                        sDirectorySearcher.SearchRoot = sDirectoryEntry;
                        sDirectorySearcher.SearchScope = SearchScope.Subtree;
                        // FindOne returns null when nothing matches. Reading Properties then
                        // throws, the empty catch swallows it, and the stored distinguished name
                        // stays as it was.
                        SearchResult sSearchResult = sDirectorySearcher.FindOne();
                        String sdistinguishedName = sSearchResult.Properties["distinguishedName"][0].ToString();
                        System.Windows.Forms.Application.DoEvents();

                        // The entry from the search result is only used to compare its path with
                        // the attribute, by the same prefix-stripping rule as in the
                        // DirectoryEntry constructor. It is neither kept nor assigned to
                        // directoryEntry.
                        DirectoryEntry sde = sSearchResult.GetDirectoryEntry();
                        try
                        {
                            String newDN = sde.Path;
                            if (!String.IsNullOrEmpty(newDN))
                            {
                                if (newDN.StartsWith(PolicyHandler.getLDAPconnection()))
                                {
                                    newDN = newDN.Replace(PolicyHandler.getLDAPconnection(), "");
                                }
                                if (!sdistinguishedName.ToLower().Equals(newDN.ToLower()))
                                {
                                    sdistinguishedName = newDN;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // Only a non-empty result replaces the stored name, which the cases below
                        // use to open directoryEntry.
                        if (!String.IsNullOrEmpty(sdistinguishedName))
                        {
                            this.adobject.distinguishedName = sdistinguishedName;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Once the limit flag is set, each new counter stops here. Walks already running
                // then wind down as their children return without counting.
                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                {
                    return;
                }

                // Dispatches on the class text stored in the ADObject, not on the entry's schema
                // class. Any value other than the seven cases reaches default and nothing is
                // counted. A null adobject throws here into the outer catch.
                switch (this.adobject.objectClass)
                {
                    case "user":
                        {
                            try
                            {
                                // Among the leaf cases, only the user case also checks the limit
                                // flag at this point.
                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                {
                                    // The ADObject path arrives here with no entry. One is opened
                                    // from the distinguished name refreshed above and is disposed
                                    // at the end of run(). The other cases open it the same way.
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    // The object is skipped when any configured mark attribute
                                    // contains "noaltetia", in any letter case. Attributes that
                                    // are absent throw on .Value and are ignored, so a missing
                                    // mark means "export".
                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    // With "Only SubOU", objects lying directly at the starting
                                    // point are excluded. Anything reached by descending has
                                    // inSubOU true and is kept.
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                    {
                                        bnoaltetia = true;
                                    }

                                    // The log text always says noaltetia, even when the OU option
                                    // was the reason for skipping.
                                    if (bnoaltetia)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 28021, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found.");
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Only entries whose objectCategory begins with
                                            // "CN=Person" add a row. objectCategory holds a
                                            // distinguished name, so the prefix test matches on
                                            // its first component. A missing attribute throws, the
                                            // exception is swallowed, and the user is not counted.
                                            if (this.directoryEntry.Properties["objectCategory"].Value.ToString().StartsWith("CN=Person"))
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                                // Each counted object adds one to iAddedRows and one
                                                // to iAddedObjects. The other counting steps in this
                                                // method raise the same pair.
                                                DataFileHandler.iAddedRows = DataFileHandler.iAddedRows + 1;
                                                DataFileHandler.iAddedObjects = DataFileHandler.iAddedObjects + 1;
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures while opening the entry or testing the option land
                                // here. Attribute misses are already absorbed by the inner empty
                                // catches.
                                Logger.Log(LogEintragTyp.Error, threadID, 28004, "ADObjectCounter->run->case ADObjectClass.User", "Error creating ObjectSaveWorker.", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    case "contact":
                        {
                            try
                            {
                                // Contacts check only the cancel flag here, not the limit, and are
                                // counted without any objectCategory test.
                                if (!DataFileHandler.bCancel)
                                {
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    // A contact handed in with inSubOU false under an "Only SubOU"
                                    // option is not counted.
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                    {
                                        bnoaltetia = true;
                                    }

                                    if (bnoaltetia)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 28022, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found.");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.Application.DoEvents();
                                        // Every contact that passes both skip tests counts as one
                                        // row and one object.
                                        DataFileHandler.iAddedRows = DataFileHandler.iAddedRows + 1;
                                        DataFileHandler.iAddedObjects = DataFileHandler.iAddedObjects + 1;
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 28005, "ADObjectCounter->run->case ADObjectClass.Contact", "Error creating ObjectSaveWorker.", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    case "group":
                        {
                            try
                            {
                                // Three skip reasons are combined for groups: a mark attribute, an
                                // earlier sighting recorded in bExported, and the "Only SubOU"
                                // rule.
                                if (!DataFileHandler.bCancel)
                                {
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    // sinfo collects the extra reasons that applied. Example: a
                                    // group seen before and created with inSubOU false under "Only
                                    // SubOU" logs "because noaltetia found or the group has
                                    // already been exported or it is not in a Sub-OU."
                                    String sinfo = String.Empty;
                                    if (bExported)
                                    {
                                        bnoaltetia = true;
                                        sinfo = " or the group has already been exported";
                                    }

                                    // Every counter built inside run() gets inSubOU true. This
                                    // test can therefore only skip a counter created from outside
                                    // with inSubOU false, such as one made through the ADObject
                                    // constructor.
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                    {
                                        bnoaltetia = true;
                                        sinfo = sinfo + " or it is not in a Sub-OU";
                                    }

                                    if (bnoaltetia)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 28023, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found" + sinfo + ".");
                                    }
                                    else
                                    {
                                        // A cancel here breaks out of the class switch, so the
                                        // group is neither counted nor walked.
                                        if (DataFileHandler.bCancel)
                                        {
                                            break;
                                        }
                                        // The group's own groupOption decides here, not ouoption.
                                        // On the DirectoryEntry path it is only ever "Only Group"
                                        // or "Group + Membership". Any other value reaches default
                                        // and nothing is counted.
                                        switch (this.adobject.groupOption)
                                        {
                                            // Counts the group itself once and leaves its members
                                            // alone.
                                            case "Only Group":
                                                {
                                                    try
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                        DataFileHandler.iAddedRows = DataFileHandler.iAddedRows + 1;
                                                        DataFileHandler.iAddedObjects = DataFileHandler.iAddedObjects + 1;
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 28006, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.OnlyGroup", "Error creating ObjectSaveWorker.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;
                                                }
                                            // Walks the member list and hands each member to a new
                                            // counter; the group itself is not counted.
                                            case "Only Membership":
                                                {
                                                    try
                                                    {
                                                        if (!DataFileHandler.bCancel)
                                                        {
                                                            try
                                                            {
                                                                // The searcher is rooted at the group entry and
                                                                // matches any object class. Each round asks it for a
                                                                // single member range and nothing else.
                                                                DirectorySearcher ds = new DirectorySearcher(directoryEntry);
                                                                ds.Filter = "(objectClass=*)";
                                                                // Members are read in ranges of r = 1000 values. The
                                                                // first request is member;range=0-999, then
                                                                // 1000-1999 and so on. rs and re hold the first and
                                                                // last index of the next range.
                                                                uint r = 1000, rs = 0, re = (rs + (r - 1));
                                                                bool finished = false, bflag = false;
                                                                do
                                                                {
                                                                    if (!DataFileHandler.bCancel)
                                                                    {
                                                                        String atrName;
                                                                        // After finished is set, the request switches to the
                                                                        // open-ended form member;range=rs-*, which asks for
                                                                        // everything from rs to the last value.
                                                                        if (!finished)
                                                                        {
                                                                            atrName = string.Format("member;range={0}-{1}", rs, re);
                                                                        }
                                                                        else
                                                                        {
                                                                            atrName = string.Format("member;range={0}-*", rs);
                                                                        }
                                                                        // PropertiesToLoad is cleared every round so each
                                                                        // search returns only the one range attribute named
                                                                        // for that round.
                                                                        ds.PropertiesToLoad.Clear();
                                                                        ds.PropertiesToLoad.Add(atrName);
                                                                        SearchResult result = ds.FindOne();

                                                                    // The directory labels the last chunk with an open
                                                                    // end rather than the requested bounds, so the exact
                                                                    // name is missing once the end is reached. Example
                                                                    // with 300 members: 0-999 is not found under that
                                                                    // name, so finished becomes true with rs still 0.
                                                                    // The next round asks for 0-* and gets all 300.
                                                                    if (result.Properties.Contains(atrName))
                                                                    {

                                                                        foreach (object member in result.Properties[atrName])
                                                                        {
                                                                            if (!DataFileHandler.bCancel)
                                                                            {
                                                                                // Only string values are opened as entries; values
                                                                                // of any other type get no counter.
                                                                                if (member.GetType().Equals(typeof(System.String)))
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        if (!DataFileHandler.bCancel)
                                                                                        {
                                                                                            // Each member's distinguished name is opened as its
                                                                                            // own entry. The member's counter takes the entry
                                                                                            // over and disposes it at the end of its own run().
                                                                                            DirectoryEntry memberDE = new DirectoryEntry(PolicyHandler.getLDAPconnection(member.ToString()));
                                                                                            // With threading on, a member runs on a new thread
                                                                                            // only while fewer than iMaxThreads slots are taken.
                                                                                            // Otherwise, and whenever threading is off, it runs
                                                                                            // inline before the next member is read. Example:
                                                                                            // iMaxThreads 8 with iThreadCount 8 means inline.
                                                                                            if (DataFileHandler.AlteTiaThreading)
                                                                                            {
                                                                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                                {
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    ADObjectCounter worker = new ADObjectCounter(memberDE, false);
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    worker.run();
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    ADObjectCounter worker = new ADObjectCounter(memberDE, true);
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    // The new thread is added to the shared listThread
                                                                                                    // before it is started. This loop does not wait for
                                                                                                    // it and moves straight on to the next member.
                                                                                                    Thread grpworker = new Thread(new ThreadStart(worker.run));
                                                                                                    DataFileHandler.listThread.Add(grpworker);
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    grpworker.Start();
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                System.Windows.Forms.Application.DoEvents();
                                                                                                ADObjectCounter worker = new ADObjectCounter(memberDE, false);
                                                                                                System.Windows.Forms.Application.DoEvents();
                                                                                                worker.run();
                                                                                                System.Windows.Forms.Application.DoEvents();
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // A cancel seen here sets bflag and leaves the
                                                                                            // member loop; bflag then also ends the range loop.
                                                                                            bflag = true;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        Logger.Log(LogEintragTyp.Error, threadID, 28007, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.OnlyMembership", "Error creating ObjectSaveWorker.", ex);
                                                                                        DataFileHandler.iErrors++;
                                                                                    }
                                                                                }
                                                                                // Every member value is written to the console
                                                                                // output, whether or not it was a string and whether
                                                                                // or not a counter was made for it.
                                                                                Console.WriteLine(member.ToString());
                                                                            }
                                                                            else
                                                                            {
                                                                                bflag = true;
                                                                                break;
                                                                            }
                                                                        }

                                                                        // Once the open-ended range has been processed there
                                                                        // is nothing left to read, so the loop ends.
                                                                        if (finished)
                                                                        {
                                                                            bflag = true;
                                                                        }

                                                                    }
                                                                    else
                                                                    {
                                                                        finished = true;
                                                                    }

                                                                    if (!finished)
                                                                    {
                                                                        // Advances to the next block. Example: after 0-999
                                                                        // comes rs = 1000, re = 1999. When finished is set,
                                                                        // rs stays where it was, so the open-ended request
                                                                        // starts at the first value not yet read.
                                                                        rs = re + 1;
                                                                        re = rs + (r - 1);
                                                                    }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A cancel between rounds ends the range loop at
                                                                        // once.
                                                                        bflag = true;
                                                                        break;
                                                                    }
                                                                } while (!bflag);
                                                                ds.Dispose();
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // A failure anywhere in the range loop is logged as
                                                                // information with 28038 and, unlike most failures
                                                                // here, does not raise iErrors.
                                                                Logger.Log(LogEintragTyp.Information, threadID, 28038, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.OnlyMembership", "Cannot read member property of the group.", ex);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 28008, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.OnlyMembership", "Error to resolve groupmembership.", ex);
                                                        DataFileHandler.iErrors++;
                                                        break;
                                                    }
                                                    break;
                                                }
                                            // Walks the members like "Only Membership", then
                                            // counts the group itself. Along the way it gathers
                                            // each member's upper-case SMTP address.
                                            case "Group + Membership":
                                                {
                                                    if (DataFileHandler.bCancel)
                                                    {
                                                        break;
                                                    }
                                                    try
                                                    {
                                                        // Collects one <value>address</value> element per
                                                        // member that has an address, in member order.
                                                        // Example: members with SMTP:a@x and SMTP:b@x give
                                                        // "<value>a@x</value><value>b@x</value>".
                                                        String mailaddresses = String.Empty;
                                                        try
                                                        {
                                                            DirectorySearcher ds = new DirectorySearcher(directoryEntry);
                                                            ds.Filter = "(objectClass=*)";
                                                            // Same ranged reading as in the "Only Membership"
                                                            // case: blocks of 1000, then one open-ended request.
                                                            uint r = 1000, rs = 0, re = (rs + (r - 1));
                                                            bool finished = false, bflag = false;
                                                            do
                                                            {
                                                                if (!DataFileHandler.bCancel)
                                                                {
                                                                    String atrName;
                                                                    if (!finished)
                                                                    {
                                                                        atrName = string.Format("member;range={0}-{1}", rs, re);
                                                                    }
                                                                    else
                                                                    {
                                                                        atrName = string.Format("member;range={0}-*", rs);
                                                                    }
                                                                    ds.PropertiesToLoad.Clear();
                                                                    ds.PropertiesToLoad.Add(atrName);
                                                                    SearchResult result = ds.FindOne();

                                                                    if (result.Properties.Contains(atrName))
                                                                    {

                                                                        foreach (object member in result.Properties[atrName])
                                                                        {
                                                                            if (!DataFileHandler.bCancel)
                                                                            {
                                                                                // Pumps window messages before each member is
                                                                                // processed.
                                                                                System.Windows.Forms.Application.DoEvents();

                                                                                if (member.GetType().Equals(typeof(System.String)))
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        // Here a member is also skipped once the limit flag
                                                                                        // is set. Unlike cancel, this does not end the loop:
                                                                                        // the remaining values are read and passed over one
                                                                                        // by one.
                                                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                        {
                                                                                            DirectoryEntry memberDE = new DirectoryEntry(PolicyHandler.getLDAPconnection(member.ToString()));

                                                                                            try
                                                                                            {
                                                                                                String ms = String.Empty;
                                                                                                // For a contact, the value in targetAddress is taken
                                                                                                // first. The proxyAddresses loop below may then
                                                                                                // replace it with a matching proxy address.
                                                                                                if (memberDE.SchemaClassName.Equals("contact"))
                                                                                                {
                                                                                                    foreach (Object proxies in memberDE.Properties["targetAddress"])
                                                                                                    {
                                                                                                        // StartsWith is case-sensitive, so only values
                                                                                                        // beginning with upper-case "SMTP" qualify;
                                                                                                        // lower-case "smtp:" entries are passed over. A
                                                                                                        // length above 5 rules out a bare "SMTP:". When
                                                                                                        // several values qualify, the last one read wins.
                                                                                                        // Example: {smtp:a@x, SMTP:b@x} yields SMTP:b@x.
                                                                                                        if (proxies != null && proxies.ToString().StartsWith("SMTP") && proxies.ToString().Length > 5)
                                                                                                        {
                                                                                                            ms = proxies.ToString();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                // The second test is on directoryEntry, the group itself, not
                                                                                                // on the member. Inside this case it is always true,
                                                                                                // so proxyAddresses is read for every member.
                                                                                                if (memberDE.SchemaClassName.Equals("user") || directoryEntry.SchemaClassName.Equals("group"))
                                                                                                {
                                                                                                    foreach (Object proxies in memberDE.Properties["proxyAddresses"])
                                                                                                    {
                                                                                                        if (proxies != null && proxies.ToString().StartsWith("SMTP") && proxies.ToString().Length > 5)
                                                                                                        {
                                                                                                            ms = proxies.ToString();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                if (!String.IsNullOrEmpty(ms))
                                                                                                {
                                                                                                    // Both branches append the same element; the first
                                                                                                    // one just starts from the empty string.
                                                                                                    if (String.IsNullOrEmpty(mailaddresses))
                                                                                                    {
                                                                                                        // The "SMTP:" prefix is removed and the rest is
                                                                                                        // HTML-encoded, so characters such as & or < in an
                                                                                                        // address cannot break the element markup.
                                                                                                        mailaddresses = "<value>" + System.Web.HttpUtility.HtmlEncode(ms.Replace("SMTP:", "")) + "</value>";
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        mailaddresses = mailaddresses + "<value>" + System.Web.HttpUtility.HtmlEncode(ms.Replace("SMTP:", "")) + "</value>";
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            catch (Exception ex)
                                                                                            {

                                                                                            }

                                                                                            // The member is handed on even when its address
                                                                                            // could not be read, because the address step has
                                                                                            // its own empty catch.
                                                                                            if (!DataFileHandler.bCancel)
                                                                                            {
                                                                                                if (DataFileHandler.AlteTiaThreading)
                                                                                                {
                                                                                                    if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                                    {
                                                                                                        System.Windows.Forms.Application.DoEvents();
                                                                                                        ADObjectCounter worker = new ADObjectCounter(memberDE, false);
                                                                                                        worker.run();
                                                                                                        System.Windows.Forms.Application.DoEvents();
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        System.Windows.Forms.Application.DoEvents();
                                                                                                        ADObjectCounter worker = new ADObjectCounter(memberDE, true);
                                                                                                        Thread grpworker = new Thread(new ThreadStart(worker.run));
                                                                                                        DataFileHandler.listThread.Add(grpworker);
                                                                                                        grpworker.Start();
                                                                                                        System.Windows.Forms.Application.DoEvents();
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    ADObjectCounter worker = new ADObjectCounter(memberDE, false);
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                    worker.run();
                                                                                                    System.Windows.Forms.Application.DoEvents();
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                bflag = true;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        // An error while opening or handing on one member is
                                                                                        // logged and counted, and the walk continues with
                                                                                        // the next value.
                                                                                        Logger.Log(LogEintragTyp.Error, threadID, 28010, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership", "Error creating ObjectSaveWorker.", ex);
                                                                                        DataFileHandler.iErrors++;
                                                                                    }
                                                                                }

                                                                                System.Windows.Forms.Application.DoEvents();
                                                                            }
                                                                            else
                                                                            {
                                                                                bflag = true;
                                                                                break;
                                                                            }
                                                                        }

                                                                        if (finished)
                                                                        {
                                                                            bflag = true;
                                                                        }

                                                                    }
                                                                    else
                                                                    {
                                                                        // Two misses in a row end the loop: the first
                                                                        // switches to the open-ended request, and if that
                                                                        // name is missing as well, bflag is set. A group
                                                                        // without any member values therefore costs two
                                                                        // searches and walks nobody.
                                                                        if (!finished)
                                                                        {
                                                                            finished = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            bflag = true;
                                                                        }
                                                                    }

                                                                    if (!finished)
                                                                    {
                                                                        rs = re + 1;
                                                                        re = rs + (r - 1);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    bflag = true;
                                                                    break;
                                                                }
                                                            } while (!bflag);
                                                            ds.Dispose();
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // As in the other membership case, a failure in the
                                                            // range loop is logged as information and not
                                                            // counted as an error.
                                                            Logger.Log(LogEintragTyp.Information, threadID, 28039, "ADObjectCounter->run->case ADObjectCounter.Group->case ADObjectClass.GroupMembership", "Cannot read member property of the group.", ex);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 28011, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership", "Error creating ObjectSaveWorker.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }

                                                    // The group is counted in its own try after the
                                                    // member walk. It is therefore counted even when
                                                    // reading its members failed; only a cancel before
                                                    // the walk skips it.
                                                    try
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                        DataFileHandler.iAddedRows = DataFileHandler.iAddedRows + 1;
                                                        DataFileHandler.iAddedObjects = DataFileHandler.iAddedObjects + 1;
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 28009, "ADObjectCounter->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership", "Error to resolve groupmembership.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;
                                                }
                                            default:
                                                {
                                                    break;
                                                }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 28012, "ADObjectCounter->run->case ADObjectClass.Group", "Error to analyze group option.", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    case "msExchDynamicDistributionList":
                        {
                            try
                            {
                                // Dynamic lists check only cancel here. The mark, earlier-sighting
                                // and "Only SubOU" rules below match the group case, with the same
                                // sinfo wording.
                                if (!DataFileHandler.bCancel)
                                {
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    String sinfo = String.Empty;
                                    if (bExported)
                                    {
                                        bnoaltetia = true;
                                        sinfo = " or the group has already been exported";
                                    }
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                    {
                                        bnoaltetia = true;
                                        sinfo = sinfo + " or it is not in a Sub-OU";
                                    }

                                    if (bnoaltetia)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 28024, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found" + sinfo + ".");
                                    }
                                    else
                                    {
                                        // The defaults mean members only. A groupOption outside
                                        // the three known values, null included, walks the filter
                                        // results but does not count the list itself.
                                        Boolean bexportMembers = true, bexportGroup = false;
                                        switch (this.adobject.groupOption)
                                        {
                                            case "Only Group":
                                                {
                                                    bexportMembers = false;
                                                    bexportGroup = true;
                                                    break;
                                                }
                                            case "Only Membership":
                                                {
                                                    bexportMembers = true;
                                                    bexportGroup = false;
                                                    break;
                                                }
                                            case "Group + Membership":
                                                {
                                                    bexportMembers = true;
                                                    bexportGroup = true;
                                                    break;
                                                }
                                            default:
                                                {
                                                    break;
                                                }
                                        }
                                        System.Windows.Forms.Application.DoEvents();

                                        // The filter results are walked before the list itself is
                                        // counted.
                                        if (bexportMembers && !DataFileHandler.bCancel)
                                        {
                                            // Each value of msExchDynamicDLFilter is used as a
                                            // complete LDAP filter with its own search. An object
                                            // matched by two values is therefore visited twice;
                                            // only groups are deduplicated, through
                                            // listExportedGroups.
                                            foreach (Object member in directoryEntry.Properties["msExchDynamicDLFilter"])
                                            {
                                                if (DataFileHandler.bCancel)
                                                {
                                                    break;
                                                }

                                                System.Windows.Forms.Application.DoEvents();

                                                try
                                                {
                                                    Logger.Log(LogEintragTyp.ProcessData, threadID, 28013, "ADObjectCounter->run->case ADObjectClass.MsExchDynamicDistributionList", "DirectorySearcher Filter: " + member.ToString());
                                                    DirectoryEntry domainRoot = null;
                                                    // Without msExchDynamicDLBaseDN, the search starts
                                                    // at the root of the current domain of the running
                                                    // security context. With it, the search starts at
                                                    // that name, trimmed of surrounding spaces.
                                                    if (directoryEntry.Properties["msExchDynamicDLBaseDN"].Value == null)
                                                    {
                                                        domainRoot = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry();
                                                    }
                                                    else
                                                    {
                                                        domainRoot = new DirectoryEntry(PolicyHandler.getLDAPconnection(directoryEntry.Properties["msExchDynamicDLBaseDN"].Value.ToString().Trim()));
                                                    }
                                                    DirectorySearcher ds = new DirectorySearcher(domainRoot, member.ToString());
                                                    // A licensed limit sets the page size to twice the
                                                    // limit. Example: licLimitNumber 500 gives PageSize
                                                    // 1000. Without a limit the size is 1000000. A
                                                    // non-zero PageSize makes the search paged, and
                                                    // FindAll still yields every match across pages.
                                                    if (DataFileHandler.licIsLimitedNumber)
                                                    {
                                                        ds.PageSize = DataFileHandler.licLimitNumber * 2;
                                                    }
                                                    else
                                                    {
                                                        ds.PageSize = 1000000;
                                                    }
                                                    ds.PropertiesToLoad.Clear();
                                                    // Only distinguishedName is requested, but each hit
                                                    // is reopened as a full entry through
                                                    // GetDirectoryEntry.
                                                    ds.PropertiesToLoad.Add("distinguishedName");
                                                    foreach (SearchResult sr in ds.FindAll())
                                                    {
                                                        try
                                                        {
                                                            System.Windows.Forms.Application.DoEvents();
                                                            // Cancel or the limit ends only this result loop.
                                                            // The outer loop over filter values checks cancel
                                                            // alone, so with the limit reached the next filter
                                                            // still runs its search.
                                                            if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                            {
                                                                break;
                                                            }

                                                            // Each match becomes a counter through the
                                                            // two-argument constructor, with an empty option and
                                                            // inSubOU true. Groups found here therefore count as
                                                            // "Only Group", and containers are walked in full.
                                                            DirectoryEntry de = sr.GetDirectoryEntry();

                                                            if (DataFileHandler.AlteTiaThreading)
                                                            {
                                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                {
                                                                    ADObjectCounter worker = new ADObjectCounter(de, false);
                                                                    worker.run();
                                                                }
                                                                else
                                                                {
                                                                    ADObjectCounter worker = new ADObjectCounter(de, true);
                                                                    Thread grpworker = new Thread(new ThreadStart(worker.run));
                                                                    DataFileHandler.listThread.Add(grpworker);
                                                                    grpworker.Start();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                System.Windows.Forms.Application.DoEvents();
                                                                ADObjectCounter worker = new ADObjectCounter(de, false);
                                                                System.Windows.Forms.Application.DoEvents();
                                                                worker.run();
                                                                System.Windows.Forms.Application.DoEvents();
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            Logger.Log(LogEintragTyp.Error, threadID, 28014, "ADObjectCounter->run->case ADObjectClass.MsExchDynamicDistributionList", "Error creating ADObjectCounter.", ex);
                                                            DataFileHandler.iErrors++;
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A failing search, for example on a malformed
                                                    // filter value, is logged per filter value, and the
                                                    // loop moves on to the next value.
                                                    Logger.Log(LogEintragTyp.Error, threadID, 28015, "ADObjectCounter->run->case ADObjectClass.MsExchDynamicDistributionList", "Error at directory searcher.", ex);
                                                    DataFileHandler.iErrors++;
                                                }
                                            }
                                        }

                                        // The list itself is counted only for "Only Group" and
                                        // "Group + Membership", and only if cancel was not set
                                        // during the walk.
                                        if (bexportGroup && !DataFileHandler.bCancel)
                                        {
                                            try
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                                DataFileHandler.iAddedRows = DataFileHandler.iAddedRows + 1;
                                                DataFileHandler.iAddedObjects = DataFileHandler.iAddedObjects + 1;
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Log(LogEintragTyp.Error, threadID, 28027, "ADObjectCounter->run->case ADObjectClass.MsExchDynamicDistributionList->case ADObjectClass.OnlyGroup", "Error creating ObjectSaveWorker.", ex);
                                                DataFileHandler.iErrors++;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 28016, "ADObjectCounter->run->case ADObjectClass.MsExchDynamicDistributionList", "Error reading MsExchDynamicDistributionList object", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    case "container":
                        {
                            try
                            {
                                // Containers check only cancel, not the limit, before walking.
                                // Each child still meets the limit check at the start of its own
                                // run().
                                if (!DataFileHandler.bCancel)
                                {
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    // With "Only OU", any container reached by descending (inSubOU
                                    // true) is skipped with its whole subtree, so only the
                                    // starting level is walked.
                                    if (ouoption.StartsWith("Only OU") && inSubOU)
                                    {
                                        bnoaltetia = true;
                                    }

                                    if (bnoaltetia)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 28025, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found.");
                                    }
                                    else
                                    {

                                        // Every child gets inSubOU = true and the same OU option.
                                        // This is what lets "Only SubOU" keep deeper objects and
                                        // "Only OU" stop at nested containers.
                                        foreach (DirectoryEntry de in directoryEntry.Children)
                                        {
                                            // Cancel is checked before each child; once it is set,
                                            // the remaining children are not visited. Children
                                            // lists only direct children, and deeper levels are
                                            // reached because each child container or OU runs this
                                            // same case in turn.
                                            if (DataFileHandler.bCancel)
                                            {
                                                break;
                                            }
                                            System.Windows.Forms.Application.DoEvents();

                                            if (!DataFileHandler.bCancel)
                                            {
                                                // The parent does not wait for children started on
                                                // threads. It moves on to the next child and may
                                                // finish before they do.
                                                if (DataFileHandler.AlteTiaThreading)
                                                {
                                                    if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                    {
                                                        ADObjectCounter worker = new ADObjectCounter(de, false, this.ouoption, true);
                                                        worker.run();
                                                    }
                                                    else
                                                    {
                                                        ADObjectCounter worker = new ADObjectCounter(de, true, this.ouoption, true);
                                                        Thread grpworker = new Thread(new ThreadStart(worker.run));
                                                        DataFileHandler.listThread.Add(grpworker);
                                                        grpworker.Start();
                                                    }
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.Application.DoEvents();
                                                    ADObjectCounter worker = new ADObjectCounter(de, false, this.ouoption, true);
                                                    System.Windows.Forms.Application.DoEvents();
                                                    worker.run();
                                                    System.Windows.Forms.Application.DoEvents();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure while opening the entry or enumerating children ends
                                // the walk of this container, is logged and counted as an error.
                                Logger.Log(LogEintragTyp.Error, threadID, 28017, "ADObjectCounter->run->case ADObjectClass.Container", "Error creating ADObjectCounter.", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    // Same rules as for containers: the "Only OU" option stops the descent, and
                    // children inherit the option with inSubOU true.
                    case "organizationalUnit":
                        {
                            try
                            {
                                // OUs follow the container case, except that children are handed
                                // out only while the limit flag is unset.
                                if (!DataFileHandler.bCancel)
                                {
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    // Example with "Only OU" started at OU X with inSubOU false: X
                                    // is walked, and its users and contacts are counted because
                                    // their cases do not test "Only OU". Every nested OU or
                                    // container is built with inSubOU true and is skipped with its
                                    // whole subtree.
                                    if (ouoption.StartsWith("Only OU") && inSubOU)
                                    {
                                        bnoaltetia = true;
                                    }

                                    if (bnoaltetia)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 28026, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found.");
                                    }
                                    else
                                    {

                                        foreach (DirectoryEntry de in directoryEntry.Children)
                                        {
                                            if (DataFileHandler.bCancel)
                                            {
                                                break;
                                            }
                                            System.Windows.Forms.Application.DoEvents();

                                            // Once the limit is set, the loop keeps running
                                            // through the remaining children but creates no more
                                            // counters for them.
                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                            {
                                                if (DataFileHandler.AlteTiaThreading)
                                                {
                                                    if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                    {
                                                        ADObjectCounter worker = new ADObjectCounter(de, false, this.ouoption, true);
                                                        worker.run();
                                                    }
                                                    else
                                                    {
                                                        ADObjectCounter worker = new ADObjectCounter(de, true, this.ouoption, true);
                                                        Thread grpworker = new Thread(new ThreadStart(worker.run));
                                                        DataFileHandler.listThread.Add(grpworker);
                                                        grpworker.Start();
                                                    }
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.Application.DoEvents();
                                                    ADObjectCounter worker = new ADObjectCounter(de, false, this.ouoption, true);
                                                    System.Windows.Forms.Application.DoEvents();
                                                    worker.run();
                                                    System.Windows.Forms.Application.DoEvents();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 28018, "ADObjectCounter->run->case ADObjectClass.Container", "Error creating ADObjectCounter.", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    case "publicFolder":
                        {
                            try
                            {
                                // Public folders check only cancel and are then counted like
                                // contacts, with the same "Only SubOU" skip rule.
                                if (!DataFileHandler.bCancel)
                                {
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }

                                    Boolean bnoaltetia = false;
                                    try
                                    {
                                        foreach (String sMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[sMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                {
                                                    bnoaltetia = true;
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

                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                    {
                                        bnoaltetia = true;
                                    }

                                    if (bnoaltetia)
                                    {
                                        // Reuses log number 28021 from the user case, and the
                                        // catch below reuses 28004, so these numbers alone do not
                                        // tell the two classes apart.
                                        Logger.Log(LogEintragTyp.Information, threadID, 28021, "ADObjectCounter->run", "This object " + adobject.name + " will not exported, because noaltetia found.");
                                    }
                                    else
                                    {
                                        try
                                        {
                                            System.Windows.Forms.Application.DoEvents();
                                            DataFileHandler.iAddedRows = DataFileHandler.iAddedRows + 1;
                                            DataFileHandler.iAddedObjects = DataFileHandler.iAddedObjects + 1;
                                            System.Windows.Forms.Application.DoEvents();
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 28004, "ADObjectCounter->run->case ADObjectClass.PublicFolder", "Error creating ObjectSaveWorker.", ex);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        }
                    // Classes not handled above are neither counted nor walked.
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Catches anything the cases let through, including a null adobject at the class
                // switch. It is logged as 28019 and counted as an error.
                Logger.Log(LogEintragTyp.Error, threadID, 28019, "ADObjectCounter->run", "Fatal error analysing object for export.", ex);
                DataFileHandler.iErrors++;
            }

            // Gives back the thread slot the constructor counted. This runs once the class switch
            // has completed or its failure has been caught.
            if (startingNewThread)
            {
                DataFileHandler.iThreadCount = DataFileHandler.iThreadCount - 1;
            }

            try
            {
                // The entry is disposed on the thread that ran this counter. That includes entries
                // the parent handed in, so the parent must not use them afterwards; Dispose errors
                // are ignored.
                if (directoryEntry != null)
                {
                    directoryEntry.Dispose();
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
