/*
 * Walks a part of the directory one object at a time. A caller builds a worker for an object and
 * then calls run(), either inline or as a thread start. run() sorts the object by class and either
 * gives a recipient to ObjectSaveWorker or builds further workers for its children, its group
 * members or the hits of a dynamic list, so the walk recurses through run(). Workers share static
 * state in DataFileHandler: the cancel and limit flags checked before each step, the thread
 * counter and thread list, the error and analysed-object counters, the list of group GUIDs marked
 * as exported and the e-mail addresses it looks up. Scope choices travel down as option text
 * together with a sub-OU mark, and each child worker applies the filters to itself.
 */
using System;
using System.DirectoryServices;
using System.Threading;
using System.Windows.Forms;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Works on one directory object: a user, contact, group, dynamic distribution list, container,
    /// organizational unit or public folder. Recipients go to an ObjectSaveWorker, and containers
    /// and groups hand their children or members to new ADObjectWorker instances. The work runs
    /// inline or on a new thread, depending on DataFileHandler.AlteTiaThreading and the current
    /// thread count.
    /// </summary>
    class ADObjectWorker
    {
        /// <summary>
        /// Used only as an id in log entries, so lines from parallel workers can be told apart.
        /// </summary>
        long threadID;
        /// <summary>
        /// Set when this worker runs on its own thread, so the thread count raised in the
        /// constructor is lowered again at the end of run().
        /// </summary>
        bool startingNewThread;
        /// <summary>
        /// The object under analysis. The ADObject constructor takes it from the caller. The
        /// DirectoryEntry constructor builds it from the entry's schema class, and leaves it null
        /// when that class is not one of the handled kinds or when reading it fails. run() reads
        /// its objectClass, name, distinguishedName, objectGUID and groupOption.
        /// </summary>
        ADObject adobject;
        /// <summary>
        /// Scope option text passed down from the parent. Matching is by substring ("Nested", "OU",
        /// "Only SubOU", "Only OU", "Membership"), so renaming an option changes behaviour.
        /// </summary>
        string ouoption;
        /// <summary>
        /// Tells whether this object lies below a sub-OU. It drives the "Only SubOU" and "Only OU"
        /// filters in run().
        /// </summary>
        bool inSubOU;
        /// <summary>
        /// The bound entry. run() disposes it when finished, so one worker must not share it with
        /// another worker that outlives it.
        /// </summary>
        DirectoryEntry directoryEntry;
        /// <summary>
        /// Set for groups and dynamic lists whose objectGUID was already in
        /// DataFileHandler.listExportedGroups when this worker was built. run() then skips them.
        /// </summary>
        bool bExported;

        /// <summary>
        /// Builds a worker from an ADObject without a bound entry. run() binds it later by
        /// searching for objectGUID.
        /// </summary>
        public ADObjectWorker(ADObject adobject, bool startingNewThread)
        {
            // No exception leaves this constructor. If adobject is null, reading groupOption
            // throws right after the assignment, ouoption stays empty and the thread count is not
            // raised.
            try
            {
                // The defaults are set first, so an exception further down leaves known values: no
                // bound entry, an empty scope text and no sub-OU mark.
                directoryEntry = null;
                ouoption = string.Empty;
                // False here, so an object reached this way counts as lying directly in the top OU
                // for the "Only SubOU" filter. With such a scope text its users, contacts and
                // public folders are skipped.
                inSubOU = false;
                // threadID is always 0 on a new instance, so every worker takes the next value of
                // the shared counter as its log id.
                if (threadID == 0)
                {
                    Logger.iThreadID++;
                    threadID = Logger.iThreadID; 
                }

                this.adobject = adobject;
                // The group option doubles as the scope text, so the substring tests in run() are
                // made against it.
                ouoption = adobject.groupOption;
                this.startingNewThread = startingNewThread;
                // Every increment here must be matched by the decrement at the end of run(). A
                // worker built with true but never run keeps the count raised.
                if (startingNewThread) DataFileHandler.iThreadCount++;

                // Logged with code 22001. The DN is the one stored in the ADObject, and run() may
                // replace it after searching by objectGUID.
                Logger.Log(LogEintragTyp.ProcessData, threadID, 22001, "ADObjectWorker->ADObjectWorker",
                    "Analyzing " + adobject.name + ", ObjectClass " + adobject.objectClass + " with DistinguishedName: " + adobject.distinguishedName + " in a new Thread: " + startingNewThread.ToString(),
                    null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Defaults to an empty scope option, with the object treated as below a sub-OU.
        /// </summary>
        public ADObjectWorker(DirectoryEntry de , bool startingNewThread)
            : this(de, startingNewThread , string.Empty , true)
        {
        }

        /// <summary>
        /// Keeps the sub-OU flag true, so "Only SubOU" does not filter out objects reached through
        /// this overload.
        /// </summary>
        public ADObjectWorker(DirectoryEntry de, bool startingNewThread , string ouoption )
            : this(de, startingNewThread, ouoption, true)
        {
        }

        /// <summary>
        /// Binds to an existing entry and turns its schema class into an ADObject. Groups and
        /// dynamic lists also get their export option here.
        /// </summary>
        public ADObjectWorker(DirectoryEntry de, bool startingNewThread, string ouoption, bool inSubOU)
        {
            // Every exception below ends in the empty catch at the end, including the one thrown
            // on purpose for a null entry. Construction then returns normally, and a failure shows
            // only in the log, the error count and a null adobject.
            try
            {
                // A null entry is logged as 22040, counted as an error and thrown into this
                // constructor's own catch. startingNewThread is still false at that point, so the
                // thread count stays unchanged and run() lowers nothing.
                if (de == null)
                {
                    string strDeError = string.Empty;
                    try
                    {
                        strDeError = de.Path;
                    }
                    catch (Exception)
                    {
                    }
                    // threadID is still 0 here because the id is assigned further down, so this
                    // log entry carries id 0.
                    Logger.Log(LogEintragTyp.Error, threadID, 22040, "ADObjectWorker->ADObjectWorker", "No object can bind for export: " + strDeError,
                        null);
                    DataFileHandler.iErrors++;
                    throw new Exception("DirectoryEntry is null. ADObjectWorker->ADObjectWorker. Follow up error to 22040.");
                }

                // Starts empty, so the 22002 log below still works when the path cannot be read.
                string strSchemaClassName = string.Empty;
                try
                {
                    // Read only so the error log below can show which entry failed.
                    strSchemaClassName = de.Path;
                }
                catch (Exception)
                {
                }

                // Stored before the class switch because the group cases read ouoption to pick the
                // group option.
                this.ouoption = ouoption;
                // Kept for run(). Users, contacts, groups and public folders test it against "Only
                // SubOU", and containers and OUs test it against "Only OU".
                this.inSubOU = inSubOU;
                if (threadID == 0)
                {
                    Logger.iThreadID++;
                    threadID = Logger.iThreadID; 
                }
                // Keeping the entry means run() skips the objectGUID rebind that the ADObject
                // constructor needs.
                directoryEntry = de;
                
                try
                {
                    // Any failure from here on, for example a missing name or distinguishedName,
                    // is logged as 22002. adobject can then stay null, and run() checks for that.
                    string distinguishedName = de.Properties["distinguishedName"].Value.ToString();
                    // Stays empty if the objectGUID read below fails. The empty text is then
                    // stored in the ADObject and, for groups and dynamic lists, used as the key in
                    // listExportedGroups.
                    string strobjectGUID = "";

                    // The DN is taken from the entry's path when, after the LDAP connection prefix
                    // is stripped, the path differs from the distinguishedName attribute. Any
                    // failure here keeps the attribute value.
                    string pathDistinguishedName;
                    try
                    {
                        pathDistinguishedName = de.Path;
                        if (!string.IsNullOrEmpty(pathDistinguishedName))
                        {
                            // Only a path that begins with the configured prefix has it removed.
                            if (pathDistinguishedName.StartsWith(PolicyHandler.getLDAPconnection()))
                            {
                                pathDistinguishedName = pathDistinguishedName.Replace(PolicyHandler.getLDAPconnection(), "");
                            }
                            // The comparison ignores case, so a path that differs only in letter
                            // case keeps the attribute's spelling.
                            if (!distinguishedName.ToLower().Equals(pathDistinguishedName.ToLower()))
                            {
                                distinguishedName = pathDistinguishedName;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Classes not listed here have no case, so adobject stays null. The log at the
                    // end then throws into the outer catch, and run() only lowers the thread count
                    // and disposes the entry.
                    switch (de.SchemaClassName)
                    {
                        case "user":
                            try
                            {
                                // objectGUID comes back as a 16-byte array. A missing or malformed
                                // value is logged, counted as an error and leaves the GUID string
                                // empty, and the object is still built.
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eUserGuid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22029, "ADObjectWorker->ADObjectWorker", "Error getting objectguid of object.", eUserGuid);
                                DataFileHandler.iErrors++;
                            }
                            // Non-group objects get no group option. run() reads groupOption only
                            // for groups and dynamic lists.
                            adobject = new ADObject("user", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, strobjectGUID);
                            break;
                        case "contact":
                            try
                            {
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eContactGuid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22030, "ADObjectWorker->ADObjectWorker", "Error getting objectguid of object.", eContactGuid);
                                DataFileHandler.iErrors++;
                            }
                            adobject = new ADObject("contact", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, strobjectGUID);
                            break;
                        // Besides the GUID and the exported check, groups get a group option
                        // chosen from ouoption. run() uses it to decide whether to save the group,
                        // resolve its members, or both.
                        case "group":
                            try
                            {
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eGroupGuid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22031, "ADObjectWorker->ADObjectWorker", "Error getting objectguid of object.", eGroupGuid);
                                DataFileHandler.iErrors++;
                            }
                            // Check and add on the shared list happen together, so only the first
                            // worker built for a group GUID gets bExported false and exports it.
                            // Later workers for the same group, for example through several
                            // parents, are skipped in run().
                            bExported = false;
                            // A failed GUID read leaves the key empty. All groups and dynamic
                            // lists whose GUID cannot be read then share one key, and only the
                            // first of them is exported.
                            if (DataFileHandler.listExportedGroups.Contains(strobjectGUID))
                            {
                                bExported = true;
                            }
                            else
                            {
                                DataFileHandler.listExportedGroups.Add(strobjectGUID);
                                bExported = false;
                            }
                            // Builds the group option from the scope. Nested scopes that also name
                            // an OU become "Nested Group + Membership" only for the three exact
                            // option texts listed, and any other OU text becomes "Only Group".
                            // Nested scopes without "OU" pass through as they are, so the option
                            // propagates down a nested-group chain.
                            if (ouoption.Contains("Nested"))
                            {
                                // Contains is case-sensitive here, so only an uppercase "OU" in
                                // the scope text counts. Option texts such as "Only Nested
                                // Membership" do not contain it and pass through unchanged.
                                if (ouoption.Contains("OU"))
                                {
                                    string strGroupOption = "Only Group";
                                    // For example, "OU + SubOU include Nested Groups include
                                    // Membership" becomes "Nested Group + Membership", while any
                                    // other text with both "Nested" and "OU" stays "Only Group".
                                    switch (ouoption)
                                    {
                                        case "Only OU include Nested Groups include Membership":
                                            strGroupOption = "Nested Group + Membership";
                                            break;
                                        case "Only SubOU include Nested Groups include Membership":
                                            strGroupOption = "Nested Group + Membership";
                                            break;
                                        case "OU + SubOU include Nested Groups include Membership":
                                            strGroupOption = "Nested Group + Membership";
                                            break;
                                    }
                                    // run() switches on this group option, not on ouoption, when
                                    // it handles the group.
                                    adobject = new ADObject("group", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, strGroupOption, null, false, strobjectGUID);
                                }
                                else
                                {
                                    // For example, a member worker created with "Nested Group +
                                    // Membership" keeps that option. Its own members are then
                                    // resolved too, and the nesting goes on downward.
                                    adobject = new ADObject("group", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, ouoption, null, false, strobjectGUID);
                                }
                            }
                            else
                            {
                                // Scopes without "Nested" reduce to two modes. Any option ending
                                // in "Membership" resolves members one level deep, and everything
                                // else exports only the group itself.
                                if (ouoption.EndsWith("Membership"))
                                {
                                    // For example, "Group + Membership" and "Only Membership" both
                                    // end in "Membership" and both become "Group + Membership"
                                    // here. An "Only Membership" scope that reaches a group this
                                    // way therefore still saves the group.
                                    adobject = new ADObject("group", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Group + Membership", null, false, strobjectGUID);
                                }
                                else
                                {
                                    // Covers the empty scope text of the two-argument constructor
                                    // and the "Only Group" text that member workers receive. Such
                                    // groups are saved without their members.
                                    adobject = new ADObject("group", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Only Group", null, false, strobjectGUID);
                                }
                            }
                            break;
                        // Handled like a group for the duplicate check and the option mapping.
                        // run() later finds its members by search instead of reading a member
                        // attribute.
                        case "msExchDynamicDistributionList":
                            try
                            {
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eExGroupguid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22032, "ADObjectWorker->ADObjectWorker", "Error getting objectguid of object.", eExGroupguid);
                                DataFileHandler.iErrors++;
                            }
                            // Shares listExportedGroups with ordinary groups, so a GUID is
                            // exported once across both kinds.
                            bExported = false;
                            if (DataFileHandler.listExportedGroups.Contains(strobjectGUID))
                            {
                                bExported = true;
                            }
                            else
                            {
                                DataFileHandler.listExportedGroups.Add(strobjectGUID);
                                bExported = false;
                            }
                            // Same option mapping as for groups, so both kinds react the same way
                            // to a scope option.
                            if (ouoption.Contains("Nested"))
                            {
                                if (ouoption.Contains("OU"))
                                {
                                    string strGroupOption = "Only Group";
                                    switch (ouoption)
                                    {
                                        case "Only OU include Nested Groups include Membership":
                                            strGroupOption = "Nested Group + Membership";
                                            break;
                                        case "Only SubOU include Nested Groups include Membership":
                                            strGroupOption = "Nested Group + Membership";
                                            break;
                                        case "OU + SubOU include Nested Groups include Membership":
                                            strGroupOption = "Nested Group + Membership";
                                            break;
                                    }
                                    adobject = new ADObject("msExchDynamicDistributionList", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, strGroupOption, null, false, strobjectGUID);
                                }
                                else
                                {
                                    adobject = new ADObject("msExchDynamicDistributionList", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, ouoption, null, false, strobjectGUID);
                                }
                            }
                            else
                            {
                                // As with groups, any scope text ending in "Membership" makes
                                // run() handle the list's search hits and also save the list
                                // itself.
                                if (ouoption.EndsWith("Membership"))
                                {
                                    adobject = new ADObject("msExchDynamicDistributionList", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Group + Membership", null, false, strobjectGUID);
                                }
                                else
                                {
                                    adobject = new ADObject("msExchDynamicDistributionList", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, "Only Group", null, false, strobjectGUID);
                                }
                            }
                            break;
                        // Containers and OUs get no group option. run() only opens them and builds
                        // a worker for each child.
                        case "container":
                            try
                            {
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eContainerGuid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22033, "ADObjectWorker->ADObjectWorker", "Error getting objectguid of object.", eContainerGuid);
                                DataFileHandler.iErrors++;
                            }
                            adobject = new ADObject("container", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, strobjectGUID);
                            break;
                        case "organizationalUnit":
                            try
                            {
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eOrgunitGuid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22034, "ADObjectWorker->ADObjectWorker", "Error getting objectguid of object.", eOrgunitGuid);
                                DataFileHandler.iErrors++;
                            }
                            adobject = new ADObject("organizationalUnit", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, strobjectGUID);
                            break;
                        case "publicFolder":
                            try
                            {
                                strobjectGUID = new Guid((byte[])de.Properties["objectGUID"].Value).ToString();
                            }
                            catch (Exception eObjectGuid)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 22035, "ADObjectWorker->ADObjectWorker", "Error getting publicFolder of object.", eObjectGuid);
                                DataFileHandler.iErrors++;
                            }
                            adobject = new ADObject("publicFolder", distinguishedName, de.Properties["name"].Value.ToString(), null, null, null, null, null, false, strobjectGUID);
                            break;
                    }
                }
                catch (Exception eSSC) 
                {
                    // The text shown is the entry's path, which was read into strSchemaClassName
                    // before the switch, not the class name.
                    Logger.Log(LogEintragTyp.Error, threadID, 22002, "ADObjectWorker->ADObjectWorker", "Error to analyze SchemaClassName: " + strSchemaClassName, eSSC);
                    DataFileHandler.iErrors++;
                }
               
                // Counted even when the class analysis above failed. run() still decrements it.
                this.startingNewThread = startingNewThread;
                if (startingNewThread) DataFileHandler.iThreadCount++;

                // adobject or SchemaClassName can be null here. The resulting exception is
                // swallowed by the outer catch, so a failed log does not stop construction.
                Logger.Log(LogEintragTyp.ProcessData, threadID, 22003, "ADObjectWorker->ADObjectWorker",
                    "Analyzing " + adobject.name + ", SchemaClassName " + de.SchemaClassName.ToString() + " with DistinguishedName: " + adobject.distinguishedName + " in a new Thread: " + startingNewThread.ToString(),
                    null);
            }
            catch (Exception) 
            {
             
            }
        }

        /// <summary>
        /// Entry point, also used as a thread start. Every early exit still reaches the thread
        /// count decrement and the Dispose at the end, so neither may be moved inside the try.
        /// </summary>
        public void run()
        {
            // Everything up to the final decrement and Dispose is inside this try. A failure that
            // no case's own catch handles is logged as 22019 and counted.
            try
            {
                // Cancel and licence limit are checked again before every expensive step below,
                // because other threads can set them at any time.
                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                {
                    // Only workers built from an ADObject arrive here unbound. The entry is found
                    // again by objectGUID under the domain part of the DN, which gives the current
                    // DN even if the object has moved.
                    if (directoryEntry == null)
                    {
                        // Any failure in the rebind, such as no match or no "dc=" in the DN, is
                        // swallowed. The case below then binds with the stored DN.
                        try
                        {
                            // Stays empty when the stored DN is empty, and is then passed to
                            // getLDAPconnection as it is.
                            string netPart = "";
                            DirectoryEntry de = new DirectoryEntry();
                            if (!string.IsNullOrEmpty(adobject.distinguishedName))
                            {
                                // Keeps everything from the first "dc=" on, ignoring case. For
                                // "CN=A,OU=B,DC=x,DC=y" the search root becomes "DC=x,DC=y". With
                                // no "dc=" the index is -1, Substring throws and the empty catch
                                // below keeps the old DN.
                                netPart = adobject.distinguishedName.Substring(adobject.distinguishedName.ToLower().IndexOf("dc="));
                            }
                            de.Path = PolicyHandler.getLDAPconnection(netPart);
                            string hexstrGuid = PolicyHandler.Guid2OctetString(adobject.objectGUID);
                            // Searches by the octet-string form of the GUID, because objectGUID
                            // cannot be matched by its text form.
                            DirectorySearcher ds = new DirectorySearcher("objectGUID=" + hexstrGuid);
                            // A subtree search from the domain root finds the object wherever it
                            // now sits in that domain.
                            ds.SearchRoot = de;
                            ds.SearchScope = SearchScope.Subtree;
                            // FindOne returns null when nothing matches. The next line then throws
                            // into the empty catch, and the original DN is kept.
                            SearchResult sr = ds.FindOne();
                            // The DN from the result can still be replaced by the path of the
                            // bound entry below, just as in the DirectoryEntry constructor.
                            string strDistinguishedName = sr.Properties["distinguishedName"][0].ToString();
                            // objectEntry is used only to read its path. It is not kept in
                            // directoryEntry, so the case below binds again with the refreshed DN.
                            DirectoryEntry objectEntry = sr.GetDirectoryEntry();
                            try
                            {
                                string pathDistinguishedName = objectEntry.Path;
                                if (!string.IsNullOrEmpty(pathDistinguishedName))
                                {
                                    if (pathDistinguishedName.StartsWith(PolicyHandler.getLDAPconnection()))
                                    {
                                        pathDistinguishedName = pathDistinguishedName.Replace(PolicyHandler.getLDAPconnection(), "");
                                    }
                                    if (!strDistinguishedName.ToLower().Equals(pathDistinguishedName.ToLower()))
                                    {
                                        strDistinguishedName = pathDistinguishedName;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // An empty result never overwrites the existing DN.
                            if (!string.IsNullOrEmpty(strDistinguishedName))
                            {
                                adobject.distinguishedName = strDistinguishedName;
                            }
                        }
                        catch (Exception) { }
                    }
                    // adobject stays null when the constructor's class analysis failed. Such
                    // workers only update the counter and dispose.
                    if (adobject != null)
                    {
                        // objectClass comes from the ADObject. For workers built from an entry, it
                        // is the schema class mapped in the constructor. Any other value reaches
                        // the default and nothing is done.
                        switch (adobject.objectClass)
                        {
                            #region "user"
                            // Users pass three filters in order: the noaltetia import marks, the
                            // "Only SubOU" scope rule and an objectCategory that begins with
                            // "CN=Person". Only then are they counted and saved.
                            case ("user"):
                                try
                                {
                                    // Null only for workers built from an ADObject. The entry is
                                    // bound from the DN, which the search above may have
                                    // refreshed.
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }
                                    // abarbeiten
                                    bool noImport = false;
                                    try
                                    {
                                        // Any import-mark attribute whose value contains
                                        // "noaltetia", ignoring case, opts the object out. A
                                        // failure reading one mark is ignored, and the remaining
                                        // marks are still checked.
                                        foreach (string strImportMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                // A missing mark has a null value and is skipped.
                                                if (directoryEntry.Properties[strImportMark].Value != null)
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                    {
                                                        noImport = true;
                                                    }
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    catch (Exception) { }
                                    // With an "Only SubOU" scope, leaf objects directly in the top
                                    // OU are skipped. Only objects reached through a child OU,
                                    // where inSubOU is true, are exported.
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU) noImport = true;
                                    // The message names noaltetia even when the scope rule caused
                                    // the skip.
                                    if (noImport)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 22021, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found.", null);
                                    }
                                    else
                                    {
                                        // A failure in this block, for example an entry without
                                        // objectCategory, is swallowed without a log entry or an
                                        // error count.
                                        try
                                        {
                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                            {
                                                // Only objects whose objectCategory starts with
                                                // "CN=Person" are counted and saved. Other
                                                // user-class objects are dropped without a log
                                                // entry.
                                                if (directoryEntry.Properties["objectCategory"].Value.ToString().StartsWith("CN=Person"))
                                                {
                                                    // Users are counted only after every filter has
                                                    // passed, unlike contacts and groups, which are
                                                    // counted before the opt-out check.
                                                    DataFileHandler.iAnalysedObjects++;

                                                    // The same three-way choice appears at every
                                                    // hand-off in run(). With threading off the work
                                                    // runs inline. When the count has reached
                                                    // iMaxThreads it also runs inline. Otherwise it runs
                                                    // on a new thread, whose worker is built with true
                                                    // and so raises the count.
                                                    if (DataFileHandler.AlteTiaThreading)
                                                    {
                                                        // Reading and changing the count are not one atomic
                                                        // step, so the limit is a guide rather than a hard
                                                        // cap. Work over the limit runs inline on the
                                                        // current thread.
                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                        {
                                                            // in dem gleichen Thread durchlaufen
                                                            ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                            // Runs to its end before run() goes on, so this
                                                            // worker's time includes the save.
                                                            osw.save();
                                                        }
                                                        else
                                                        {
                                                            // neuer Thread
                                                            ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, true);
                                                            // Every started thread is added to listThread so the
                                                            // caller can wait for all of them.
                                                            Thread td = new Thread(new ThreadStart(osw.save));
                                                            // Added before Start, so the thread is already in
                                                            // the list when it begins running.
                                                            DataFileHandler.listThread.Add(td);
                                                            td.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // In single-threaded mode the work runs on the
                                                        // calling thread. DoEvents keeps the window
                                                        // responsive between the long directory calls.
                                                        Application.DoEvents();
                                                        ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                        Application.DoEvents();
                                                        osw.save();
                                                        Application.DoEvents();
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                catch (Exception eucase)
                                {
                                    // Failures outside the inner try, such as creating the entry,
                                    // end here as 22004 and are counted. Failures inside the inner
                                    // try are swallowed without a log entry.
                                    Logger.Log(LogEintragTyp.Error, threadID, 22004, "ADObjectWorker->run->case ADObjectClass.User", "Error creating ObjectSaveWorker.", eucase);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            #region "contact"
                            // Contacts pass the import marks and the "Only SubOU" rule. Unlike
                            // users, they have no objectCategory check.
                            case ("contact"):
                                try
                                {
                                    // Contacts are counted before the opt-out and scope checks, so
                                    // skipped contacts are included in the count.
                                    DataFileHandler.iAnalysedObjects++;
                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }
                                    // abarbeiten;
                                    bool noImport = false;
                                    try
                                    {
                                        foreach (string strImportMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[strImportMark].Value != null)
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                    {
                                                        noImport = true;
                                                    }
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    catch (Exception) { }
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU) noImport = true;
                                    if (noImport)
                                    {
                                        Logger.Log(LogEintragTyp.Information, threadID, 22022, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found.", null);
                                    }
                                    else
                                    {
                                        // There is no inner catch here, so a failure while
                                        // creating or running the save inline reaches the 22005
                                        // catch below and is counted.
                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            if (DataFileHandler.AlteTiaThreading)
                                            {
                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                {
                                                    // in dem gleichen Thread durchlaufen
                                                    ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                    osw.save();
                                                }
                                                else
                                                {
                                                    // neuer Thread
                                                    ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, true);
                                                    Thread td = new Thread(new ThreadStart(osw.save));
                                                    DataFileHandler.listThread.Add(td);
                                                    td.Start();
                                                }
                                            }
                                            else
                                            {
                                                Application.DoEvents();
                                                ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                Application.DoEvents();
                                                osw.save();
                                                Application.DoEvents();
                                            }
                                        }
                                    }
                                }
                                catch (Exception ecase)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 22005, "ADObjectWorker->run->case ADObjectClass.Contact", "Error creating ObjectSaveWorker.", ecase);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            #region "group"
                            // Groups pass the import marks, the already-exported check and the
                            // "Only SubOU" rule. They then act on the group option: save the group
                            // only, resolve the members only, or both.
                            case ("group"):
                                try
                                {
                                    // Groups are counted before the opt-out, already-exported and
                                    // scope checks.
                                    DataFileHandler.iAnalysedObjects++;

                                    if (directoryEntry == null)
                                    {
                                        directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                    }
                                    // abarbeiten;
                                    bool noImport = false;
                                    try
                                    {
                                        foreach (string strImportMark in ADProperties.importMarks)
                                        {
                                            try
                                            {
                                                if (directoryEntry.Properties[strImportMark].Value != null)
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                    {
                                                        noImport = true;
                                                    }
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    catch (Exception) { }

                                    // Collects the extra reasons for the skip, so one log line
                                    // names all of them.
                                    string ngsExportedText = string.Empty;
                                    // A duplicate group is treated like an opt-out, and the log
                                    // text is extended so the cause can be read from it.
                                    if (bExported)
                                    {
                                        noImport = true;
                                        ngsExportedText = " or the group has already been exported";
                                    }
                                    if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                    {
                                        noImport = true;
                                        // Appended, so with both reasons the text reads " or the
                                        // group has already been exported or it is not in a
                                        // Sub-OU".
                                        ngsExportedText += " or it is not in a Sub-OU";
                                    }
                                    if (noImport)
                                    {
                                        // Logged as 22023 for every kind of skip, with the extra
                                        // reasons after the noaltetia text.
                                        Logger.Log(LogEintragTyp.Information, threadID, 22023, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found" + ngsExportedText + ".", null);
                                    }
                                    else
                                    {
                                        // When the group's first SMTP address was already
                                        // exported, members are not resolved again for either
                                        // membership mode. The group object itself is still saved
                                        // in "Group + Membership".
                                        bool bEmailExported = false;

                                        // A failure while reading addresses is swallowed and
                                        // bEmailExported stays false, so the members are resolved
                                        // as usual.
                                        try
                                        {
                                            // Stays empty when no SMTP entry is found.
                                            string GalLookupString = string.Empty;

                                            // The attribute read depends on the entry's schema
                                            // class: targetAddress for contacts, and
                                            // proxyAddresses for the other recipient classes.
                                            if (directoryEntry.SchemaClassName.Equals("contact"))
                                            {
                                                foreach (object oProxyAddress in directoryEntry.Properties["targetAddress"])
                                                {
                                                    string proxyAddress = oProxyAddress.ToString();
                                                    // Requires more than the five characters of the
                                                    // "SMTP:" prefix. StartsWith is case sensitive, so
                                                    // only uppercase "SMTP" entries match, which is the
                                                    // primary address.
                                                    if (proxyAddress.StartsWith("SMTP") && proxyAddress.Length > 5)
                                                    {
                                                        GalLookupString = proxyAddress;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (directoryEntry.SchemaClassName.Equals("user") || directoryEntry.SchemaClassName.Equals("group") || directoryEntry.SchemaClassName.Equals("publicFolder") || directoryEntry.SchemaClassName.Equals("msExchDynamicDistributionList"))
                                            {
                                                foreach (object oProxyAddress in directoryEntry.Properties["proxyAddresses"])
                                                {
                                                    string proxyAddress = oProxyAddress.ToString();
                                                    if (proxyAddress.StartsWith("SMTP") && proxyAddress.Length > 5)
                                                    {
                                                        GalLookupString = proxyAddress;
                                                        break;
                                                    }
                                                }
                                            }
                                            // An empty lookup string is also looked up in
                                            // listExportedEmails, so a group without an SMTP
                                            // address behaves according to what that list holds.
                                            if (DataFileHandler.listExportedEmails.Contains(GalLookupString ))
                                            {
                                                bEmailExported = true;
                                            }
                                        }
                                        catch (Exception) { }

                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                        {
                                            // The nested options reduce to their plain form here.
                                            // bForceGroupOnly then tells the member workers to
                                            // inherit this group's nested option, so nesting
                                            // continues downward. Without it, members get "Only
                                            // Group" and are exported without their own members.
                                            string groupOption = adobject.groupOption;
                                            bool  bForceGroupOnly = false;
                                            // Only exact matches are reduced. Any other option is
                                            // switched on as it stands.
                                            if (adobject.groupOption == "Only Nested Membership")
                                            {
                                                groupOption = "Only Membership";
                                                bForceGroupOnly = true;
                                            }
                                            if (adobject.groupOption == "Nested Group + Membership")
                                            {
                                                groupOption = "Group + Membership";
                                                bForceGroupOnly = true;
                                            }
                                            // Options other than the three cases reach the
                                            // default. The group is then neither saved nor
                                            // expanded, although it was already counted.
                                            switch (groupOption)
                                            {
                                                // Saves the group without an address list and
                                                // without reading its members.
                                                case "Only Group":
                                                    try
                                                    {
                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                        {
                                                            if (DataFileHandler.AlteTiaThreading)
                                                            {
                                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                {
                                                                    // in dem gleichen Thread durchlaufen
                                                                    ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                                    osw.save();
                                                                }
                                                                else
                                                                {
                                                                    // neuer Thread
                                                                    ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, true);
                                                                    Thread td = new Thread(new ThreadStart(osw.save));
                                                                    DataFileHandler.listThread.Add(td);
                                                                    td.Start();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Application.DoEvents();
                                                                ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                                Application.DoEvents();
                                                                osw.save();
                                                                Application.DoEvents();
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 22006, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.OnlyGroup",
                                                            "Error creating ObjectSaveWorker.",
                                                            ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;
                                                // Exports the members only. The group object itself
                                                // is not saved.
                                                case "Only Membership":
                                                    // Membership lesen
                                                    try
                                                    {
                                                        // When the address was already exported, nothing
                                                        // happens at all in this mode, because the group
                                                        // itself is not saved either.
                                                        if (!bEmailExported)
                                                        {
                                                            try
                                                            {
                                                                // Members are read in slices because the directory
                                                                // returns large multi-valued attributes only in
                                                                // ranges.
                                                                DirectorySearcher dsearcher = new DirectorySearcher(directoryEntry);
                                                                // The filter matches any object. The search only
                                                                // serves to read the requested member range from the
                                                                // group entry at its root.
                                                                dsearcher.Filter = "(objectClass=*)";
                                                                // The first request is "member;range=0-999", the
                                                                // next is "member;range=1000-1999", and so on.
                                                                UInt32 rangeStep = 1000;
                                                                UInt32 rangeLow = 0;
                                                                // With a step of 1000, the first window runs from 0
                                                                // to 999.
                                                                UInt32 rangeHigh = rangeLow + (rangeStep - 1);

                                                                // continueDo marks that the open-ended request is
                                                                // next or has already been made. breakDo ends the
                                                                // loop.
                                                                bool continueDo = false;
                                                                bool breakDo = false;

                                                                // Each pass asks for one range and handles its
                                                                // values before moving on.
                                                                do
                                                                {
                                                                    // A cancel or limit between ranges ends the loop
                                                                    // without reading further ranges.
                                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                    {

                                                                        string propToRetrieve;
                                                                        // Once a slice is missing under its exact name, the
                                                                        // same low bound is asked for again with an open end
                                                                        // ("range=N-*"). The last slice comes back under
                                                                        // that name, not under N-(N+999).
                                                                        if (!continueDo)
                                                                        {
                                                                            propToRetrieve = string.Format("member;range={0}-{1}", rangeLow, rangeHigh);
                                                                        }
                                                                        else
                                                                        {
                                                                            propToRetrieve = string.Format("member;range={0}-*", rangeLow);
                                                                        }

                                                                        // Cleared on every pass, so the search loads only
                                                                        // the current range and not the previous one.
                                                                        dsearcher.PropertiesToLoad.Clear();
                                                                        dsearcher.PropertiesToLoad.Add(propToRetrieve);
                                                                        // If nothing is found, the result is null and the
                                                                        // next line throws into the catch that logs 22038.
                                                                        SearchResult sr = dsearcher.FindOne();
                                                                        // The result holds the slice under the requested
                                                                        // name only while a full 1000 values remain. For
                                                                        // example, with 2500 members the slices 0-999 and
                                                                        // 1000-1999 are read, 2000-2999 is missing, and
                                                                        // 2000-* returns the last 500.
                                                                        if (sr.Properties.Contains(propToRetrieve))
                                                                        {
                                                                            foreach (object objLdapItem in sr.Properties[propToRetrieve])
                                                                            {
                                                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                {
                                                                                    // Only DN strings are followed. Values of any other
                                                                                    // type are written to the console and skipped.
                                                                                    if (objLdapItem.GetType().Equals(typeof(string)))
                                                                                    {
                                                                                        // string
                                                                                        try
                                                                                        {
                                                                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                            {
                                                                                                // The two branches differ only in the scope text
                                                                                                // given to the member worker.
                                                                                                if (bForceGroupOnly)
                                                                                                {
                                                                                                    // Each member DN gets its own entry. The member
                                                                                                    // worker owns it and disposes it at the end of its
                                                                                                    // run().
                                                                                                    DirectoryEntry objectEntry = new DirectoryEntry((PolicyHandler.getLDAPconnection(objLdapItem.ToString())));
                                                                                                    if (DataFileHandler.AlteTiaThreading)
                                                                                                    {
                                                                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                                        {
                                                                                                            // in dem gleichen Thread durchlaufen
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, adobject.groupOption);
                                                                                                            // Runs the member inline, so a nested group's
                                                                                                            // members are resolved before the next member of
                                                                                                            // this group.
                                                                                                            objectWorker.run();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // neuer Thread
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, adobject.groupOption);
                                                                                                            // The member worker raises the thread count in its
                                                                                                            // constructor and lowers it when its run() ends.
                                                                                                            Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                                                            DataFileHandler.listThread.Add(td);
                                                                                                            td.Start();
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        Application.DoEvents();
                                                                                                        ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, adobject.groupOption);
                                                                                                        Application.DoEvents();
                                                                                                        objectWorker.run();
                                                                                                        Application.DoEvents();
                                                                                                        // Drops the reference after the inline run. The
                                                                                                        // worker has already disposed its entry at the end
                                                                                                        // of run().
                                                                                                        objectWorker = null;
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Members reached through this branch are analysed
                                                                                                    // with the scope text "Only Group". Member groups
                                                                                                    // are saved but not expanded, and the "Only SubOU"
                                                                                                    // rule does not apply to them.
                                                                                                    DirectoryEntry objectEntry = new DirectoryEntry((PolicyHandler.getLDAPconnection(objLdapItem.ToString())));
                                                                                                    if (DataFileHandler.AlteTiaThreading)
                                                                                                    {
                                                                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                                        {
                                                                                                            // in dem gleichen Thread durchlaufen
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, "Only Group");
                                                                                                            objectWorker.run();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // neuer Thread
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, "Only Group");
                                                                                                            Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                                                            DataFileHandler.listThread.Add(td);
                                                                                                            td.Start();
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        Application.DoEvents();
                                                                                                        ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, "Only Group");
                                                                                                        Application.DoEvents();
                                                                                                        objectWorker.run();
                                                                                                        Application.DoEvents();
                                                                                                        objectWorker = null;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        catch (Exception ex)
                                                                                        {
                                                                                            // A failure for one member is logged as 22007 and
                                                                                            // counted, and the loop goes on with the next
                                                                                            // member.
                                                                                            Logger.Log(LogEintragTyp.Error, threadID, 22007, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.OnlyMembership",
                                                                                                "Error creating ObjectSaveWorker.",
                                                                                                ex);
                                                                                            DataFileHandler.iErrors++;
                                                                                        }
                                                                                    }
                                                                                    // Runs for every value in the slice, string or not,
                                                                                    // after the member has been handled.
                                                                                    Console.WriteLine(objLdapItem.ToString());
                                                                                }
                                                                                else
                                                                                {
                                                                                    // On cancel, both flags stop the outer loop after
                                                                                    // this slice.
                                                                                    breakDo = true;
                                                                                    // Setting continueDo also stops the low bound from
                                                                                    // advancing below.
                                                                                    continueDo = true;
                                                                                    break;
                                                                                }
                                                                            }
                                                                            // After the open-ended slice has been read there is
                                                                            // nothing more to fetch.
                                                                            if (continueDo)
                                                                            {
                                                                                // For the exact-range slices continueDo is still
                                                                                // false, so the loop goes on to the next window.
                                                                                breakDo = true;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // A missing exact-range slice switches to the
                                                                            // open-ended request. A missing open-ended slice
                                                                            // means there are no more members, and the loop
                                                                            // stops. A group with no members makes two requests
                                                                            // and stops.
                                                                            if (!continueDo)
                                                                            {
                                                                                // raus
                                                                                continueDo = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                breakDo = true;
                                                                            }
                                                                        }
                                                                        // The low bound moves only while exact ranges are
                                                                        // requested, so the open-ended request repeats the
                                                                        // last low bound.
                                                                        if (!continueDo)
                                                                        {
                                                                            // For example, after the window 0 to 999, the next
                                                                            // window is 1000 to 1999.
                                                                            rangeLow = rangeHigh + 1;
                                                                            rangeHigh = rangeLow + (rangeStep - 1);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        breakDo = true;
                                                                    }
                                                                } while (!breakDo);
                                                                // Disposes the searcher after the range loop ends.
                                                                dsearcher.Dispose();
                                                            }
                                                            catch (Exception membres)
                                                            {
                                                                // Logged as information, not counted as an error,
                                                                // because an unreadable member attribute is an
                                                                // expected case here.
                                                                Logger.Log(LogEintragTyp.Information, threadID, 22038, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.OnlyMembership",
                                                                    "Cannot read member property of the group.",
                                                                    membres);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Reached only by failures outside the member-range
                                                        // try. These are logged as 22008 and counted.
                                                        Logger.Log(LogEintragTyp.Error, threadID, 22008, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.OnlyMembership",
                                                            "Error to resolve groupmembership.",
                                                            ex);
                                                        DataFileHandler.iErrors++;

                                                    }
                                                    break;
                                                // Resolves members like "Only Membership", and also
                                                // saves the group with a list of the members' SMTP
                                                // addresses.
                                                case "Group + Membership":
                                                    // Filled while the members are read and handed to
                                                    // the ObjectSaveWorker of the group afterwards. A
                                                    // failed member read leaves it partly filled or
                                                    // empty, and the group is saved anyway.
                                                    string strProxyAddressCache = string.Empty;
                                                    // Membership lesen
                                                    try
                                                    {
                                                        // When the address is already known, or cancel or
                                                        // limit is set, the members are not read. The group
                                                        // is still saved below with an empty address list,
                                                        // unless cancel or limit is set.
                                                        if (!bEmailExported && !DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                        {
                                                            try
                                                            {
                                                                DirectorySearcher dsearcher = new DirectorySearcher(directoryEntry);
                                                                dsearcher.Filter = "(objectClass=*)";
                                                                // Same range walk as in the "Only Membership" case
                                                                // above.
                                                                UInt32 rangeStep = 1000;
                                                                UInt32 rangeLow = 0;
                                                                UInt32 rangeHigh = rangeLow + (rangeStep - 1);

                                                                bool continueDo = false;
                                                                bool breakDo = false;

                                                                do
                                                                {
                                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                    {

                                                                        string propToRetrieve;
                                                                        if (!continueDo)
                                                                        {
                                                                            propToRetrieve = string.Format("member;range={0}-{1}", rangeLow, rangeHigh);
                                                                        }
                                                                        else
                                                                        {
                                                                            propToRetrieve = string.Format("member;range={0}-*", rangeLow);
                                                                        }

                                                                        dsearcher.PropertiesToLoad.Clear();
                                                                        dsearcher.PropertiesToLoad.Add(propToRetrieve);
                                                                        SearchResult sr = dsearcher.FindOne();
                                                                        if (sr.Properties.Contains(propToRetrieve))
                                                                        {
                                                                            foreach (object objLdapItem in sr.Properties[propToRetrieve])
                                                                            {
                                                                                // A cancel here leaves only the current slice. The
                                                                                // loop then ends on the next pass, when the flag
                                                                                // check at its top sets breakDo, or at once if the
                                                                                // open-ended range was being read.
                                                                                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached) break;
                                                                                // Writes the value's type to the console. The value
                                                                                // itself is written at the end of the pass.
                                                                                Console.WriteLine(objLdapItem.GetType());

                                                                                if (objLdapItem.GetType().Equals(typeof(string)))
                                                                                {
                                                                                    // string
                                                                                    try
                                                                                    {
                                                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                        {
                                                                                            // The member entry is used both to read the member's
                                                                                            // address and as the entry for the member's worker.
                                                                                            DirectoryEntry objectEntry = new DirectoryEntry((PolicyHandler.getLDAPconnection(objLdapItem.ToString())));
                                                                                            // store Proxyadresses
                                                                                            try
                                                                                            {
                                                                                                // Holds the member's SMTP entry, and stays empty
                                                                                                // when none is found.
                                                                                                string odProxyAddress = string.Empty;
                                                                                                // The loop has no break, so when a member has
                                                                                                // several matching addresses the last one is kept.
                                                                                                // The group's own lookup above keeps the first.
                                                                                                if (objectEntry.SchemaClassName.Equals("contact"))
                                                                                                {
                                                                                                    foreach (object oProxyAddress in objectEntry.Properties["targetAddress"])
                                                                                                    {
                                                                                                        // Null entries are skipped. The same "SMTP" prefix
                                                                                                        // and length rule as for the group's own address
                                                                                                        // applies.
                                                                                                        if (oProxyAddress != null && oProxyAddress.ToString().StartsWith("SMTP") && oProxyAddress.ToString().Length > 5)
                                                                                                        {
                                                                                                            odProxyAddress = oProxyAddress.ToString();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                // This test reads the group entry, not the member
                                                                                                // entry. Any member of a group, whatever its class,
                                                                                                // is therefore checked for proxyAddresses.
                                                                                                if (objectEntry.SchemaClassName.Equals("user") || directoryEntry.SchemaClassName.Equals("group"))
                                                                                                {
                                                                                                    // For a contact member this also runs, so a match in
                                                                                                    // its proxyAddresses replaces the value found in
                                                                                                    // targetAddress.
                                                                                                    foreach (object oProxyAddress in objectEntry.Properties["proxyAddresses"])
                                                                                                    {
                                                                                                        if (oProxyAddress != null && oProxyAddress.ToString().StartsWith("SMTP") && oProxyAddress.ToString().Length > 5)
                                                                                                        {
                                                                                                            odProxyAddress = oProxyAddress.ToString();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                // Members without an SMTP entry are left out of the
                                                                                                // list but are still exported below.
                                                                                                if (!string.IsNullOrEmpty(odProxyAddress))
                                                                                                {
                                                                                                    if (string.IsNullOrEmpty(strProxyAddressCache))
                                                                                                    {
                                                                                                        // The "SMTP:" prefix is removed and the rest is
                                                                                                        // HTML-encoded, so "SMTP:x&y" is stored as
                                                                                                        // "<value>x&amp;y</value>".
                                                                                                        strProxyAddressCache = "<value>" + System.Web.HttpUtility.HtmlEncode(odProxyAddress.Replace("SMTP:", "")) + "</value>";
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Later members are appended in the order they are
                                                                                                        // read, with no separator other than the tags.
                                                                                                        strProxyAddressCache += "<value>" + System.Web.HttpUtility.HtmlEncode(odProxyAddress.Replace("SMTP:", "")) + "</value>";
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            catch (Exception) { }

                                                                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                            {
                                                                                                // The address is collected before the member worker
                                                                                                // runs, so the list holds the member even if
                                                                                                // exporting that member fails.
                                                                                                if (bForceGroupOnly)
                                                                                                {
                                                                                                    if (DataFileHandler.AlteTiaThreading)
                                                                                                    {
                                                                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                                        {
                                                                                                            // in dem gleichen Thread durchlaufen
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, adobject.groupOption);
                                                                                                            objectWorker.run();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // neuer Thread
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, adobject.groupOption);
                                                                                                            Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                                                            DataFileHandler.listThread.Add(td);
                                                                                                            td.Start();
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        Application.DoEvents();
                                                                                                        ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, adobject.groupOption);
                                                                                                        Application.DoEvents();
                                                                                                        objectWorker.run();
                                                                                                        Application.DoEvents();
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (DataFileHandler.AlteTiaThreading)
                                                                                                    {
                                                                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                                        {
                                                                                                            // in dem gleichen Thread durchlaufen
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, "Only Group");
                                                                                                            objectWorker.run();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // neuer Thread
                                                                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, "Only Group");
                                                                                                            Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                                                            DataFileHandler.listThread.Add(td);
                                                                                                            td.Start();
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        Application.DoEvents();
                                                                                                        ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, "Only Group");
                                                                                                        Application.DoEvents();
                                                                                                        objectWorker.run();
                                                                                                        Application.DoEvents();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else { break; }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        // A failure for one member is logged as 22010 and
                                                                                        // counted, and the walk goes on with the next
                                                                                        // member.
                                                                                        Logger.Log(LogEintragTyp.Error, threadID, 22010, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership",
                                                                                            "Error creating ObjectSaveWorker.",
                                                                                            ex);
                                                                                        DataFileHandler.iErrors++;

                                                                                    }
                                                                                }
                                                                                Console.WriteLine(objLdapItem.ToString());
                                                                            }
                                                                            if (continueDo)
                                                                            {
                                                                                breakDo = true;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (!continueDo)
                                                                            {
                                                                                // raus
                                                                                continueDo = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                breakDo = true;
                                                                            }
                                                                        }
                                                                        if (!continueDo)
                                                                        {
                                                                            rangeLow = rangeHigh + 1;
                                                                            rangeHigh = rangeLow + (rangeStep - 1);
                                                                        }
                                                                    }
                                                                    else { breakDo = true; }
                                                                } while (!breakDo);
                                                                dsearcher.Dispose();
                                                            }
                                                            catch (Exception membres)
                                                            {
                                                                Logger.Log(LogEintragTyp.Information, threadID, 22039, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership",
                                                                    "Cannot read member property of the group.",
                                                                    membres);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Logged as 22011 only for failures outside the
                                                        // range walk. The save below still runs.
                                                        Logger.Log(LogEintragTyp.Error, threadID, 22011, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership",
                                                            "Error creating ObjectSaveWorker.",
                                                            ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    // The group is saved only after its members have
                                                    // been read, because the address list must be
                                                    // complete first.
                                                    try
                                                    {
                                                        // The group is saved even when the member walk
                                                        // failed or was skipped, as long as cancel and limit
                                                        // are unset.
                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                        {
                                                            if (DataFileHandler.AlteTiaThreading)
                                                            {
                                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                {
                                                                    // in dem gleichen Thread durchlaufen
                                                                    ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false, strProxyAddressCache);
                                                                    osw.save();
                                                                }
                                                                else
                                                                {
                                                                    // neuer Thread
                                                                    ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, true, strProxyAddressCache);
                                                                    Thread td = new Thread(new ThreadStart(osw.save));
                                                                    DataFileHandler.listThread.Add(td);
                                                                    td.Start();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Application.DoEvents();
                                                                ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false, strProxyAddressCache);
                                                                Application.DoEvents();
                                                                osw.save();
                                                                Application.DoEvents();
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Uses the same text as the membership failure
                                                        // 22008, so only the code tells the two apart.
                                                        Logger.Log(LogEintragTyp.Error, threadID, 22009, "ADObjectWorker->run->case ADObjectClass.Group->case ADObjectClass.GroupMembership",
                                                            "Error to resolve groupmembership.",
                                                            ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures in this case that the inner tries do not catch are
                                    // logged as 22012 and counted.
                                    Logger.Log(LogEintragTyp.Error, threadID, 22012, "ADObjectWorker->run->case ADObjectClass.Group", "Error to analyze group option.", ex);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            #region "msExchDynamicDistributionList"
                            // Dynamic lists are not added to iAnalysedObjects here, unlike groups.
                            // Hits that are users, contacts or groups are counted by their own
                            // workers.
                            case ("msExchDynamicDistributionList"):
                                try
                                {
                                    // The whole case is skipped on cancel or limit, before the
                                    // entry is bound.
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        if (directoryEntry == null)
                                        {
                                            directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                        }
                                        // abarbeiten;
                                        bool noImport = false;
                                        try
                                        {
                                            foreach (string strImportMark in ADProperties.importMarks)
                                            {
                                                try
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value != null)
                                                    {
                                                        if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                        {
                                                            noImport = true;
                                                        }
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                        catch (Exception) { }
                                        string ngsExportedText = string.Empty;
                                        if (bExported)
                                        {
                                            noImport = true;
                                            ngsExportedText = " or the group has already been exported";
                                        }
                                        if (ouoption.StartsWith("Only SubOU") && !inSubOU)
                                        {
                                            noImport = true;
                                            ngsExportedText += " or it is not in a Sub-OU";
                                        }
                                        if (noImport)
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 22024, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found" + ngsExportedText + ".", null);
                                        }
                                        else
                                        {
                                            // Without a recognised option, the defaults resolve
                                            // the members and skip saving the list object itself.
                                            bool bGetMember = true;
                                            bool bGetGroup = false;
                                            string groupOption = adobject.groupOption;
                                            bool bForceGroupOnly = false;
                                            if (adobject.groupOption == "Only Nested Membership")
                                            {
                                                groupOption = "Only Membership";
                                                bForceGroupOnly = true;
                                            }
                                            if (adobject.groupOption == "Nested Group + Membership")
                                            {
                                                groupOption = "Group + Membership";
                                                bForceGroupOnly = true;
                                            }
                                            // For example, "Nested Group + Membership" has become
                                            // "Group + Membership" above, so both the hits and the
                                            // list itself are handled.
                                            switch (groupOption)
                                            {
                                                case "Only Group":
                                                    bGetMember = false;
                                                    bGetGroup = true;
                                                    break;
                                                case "Only Membership":
                                                    bGetMember = true;
                                                    bGetGroup = false;
                                                    break;
                                                case "Group + Membership":
                                                    bGetMember = true;
                                                    bGetGroup = true;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            if (bGetMember)
                                            {
                                                #region "get member"
                                                // Dynamic lists have no member attribute. Each
                                                // stored filter is run as a search, and each hit is
                                                // handled like a group member.
                                                foreach (object oQuery in directoryEntry.Properties["msExchDynamicDLFilter"])
                                                {
                                                    // A failure with one filter is logged as 22015 and
                                                    // counted, and the next filter is tried.
                                                    try
                                                    {
                                                        // On cancel or limit the filter loop is left
                                                        // entirely, not just the current filter.
                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                        {
                                                            // Each filter is logged as 22013 before it runs.
                                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 22013, "ADObjectWorker->run->case ADObjectClass.MsExchDynamicDistributionList",
                                                                "DirectorySearcher Filter: " + oQuery.ToString(),
                                                                null);
                                                            DirectoryEntry searchRoot;
                                                            // Without a base DN, the search starts at the domain
                                                            // of the running account.
                                                            if (directoryEntry.Properties["msExchDynamicDLBaseDN"].Value == null)
                                                            {
                                                                searchRoot = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry();
                                                            }
                                                            else
                                                            {
                                                                // The base DN is trimmed before it is turned into a
                                                                // connection string.
                                                                searchRoot = new DirectoryEntry(PolicyHandler.getLDAPconnection(directoryEntry.Properties["msExchDynamicDLBaseDN"].Value.ToString().Trim()));
                                                            }
                                                            // The stored filter text is used unchanged as the
                                                            // LDAP filter.
                                                            DirectorySearcher ds = new DirectorySearcher(searchRoot, oQuery.ToString());
                                                            if (DataFileHandler.licIsLimitedNumber)
                                                            {
                                                                // With a limited licence, the page size is twice the
                                                                // limit. For example, a limit of 500 gives pages of
                                                                // 500 × 2 = 1000. Otherwise a single very large page
                                                                // is requested.
                                                                ds.PageSize = DataFileHandler.licLimitNumber * 2;
                                                            }
                                                            else
                                                            {
                                                                ds.PageSize = 1000000;
                                                            }
                                                            ds.PropertiesToLoad.Clear();
                                                            // Only the DN is loaded, because each hit is bound
                                                            // again with GetDirectoryEntry and analysed by its
                                                            // own worker.
                                                            ds.PropertiesToLoad.Add("distinguishedName");
                                                            // With a page size set, FindAll pages through all
                                                            // hits instead of stopping after the first page.
                                                            foreach (SearchResult sr in ds.FindAll())
                                                            {
                                                                try
                                                                {
                                                                    // A cancel or limit leaves the hit loop, and the
                                                                    // filter loop then stops at its own check.
                                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                    {
                                                                        // Each hit is bound again and handed to a worker,
                                                                        // which disposes the entry when its run() ends.
                                                                        DirectoryEntry objectEntry = sr.GetDirectoryEntry();
                                                                        if (bForceGroupOnly)
                                                                        {
                                                                            if (DataFileHandler.AlteTiaThreading)
                                                                            {
                                                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                {
                                                                                    // in dem gleichen Thread durchlaufen
                                                                                    ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, adobject.groupOption);
                                                                                    objectWorker.run();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // neuer Thread
                                                                                    ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, adobject.groupOption);
                                                                                    Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                                    DataFileHandler.listThread.Add(td);
                                                                                    td.Start();
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                Application.DoEvents();
                                                                                ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, adobject.groupOption);
                                                                                Application.DoEvents();
                                                                                objectWorker.run();
                                                                                Application.DoEvents();
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (DataFileHandler.AlteTiaThreading)
                                                                            {
                                                                                if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                                                {
                                                                                    // in dem gleichen Thread durchlaufen
                                                                                    ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, "Only Group");
                                                                                    objectWorker.run();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // neuer Thread
                                                                                    ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, "Only Group");
                                                                                    Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                                    DataFileHandler.listThread.Add(td);
                                                                                    td.Start();
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                Application.DoEvents();
                                                                                ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, "Only Group");
                                                                                Application.DoEvents();
                                                                                objectWorker.run();
                                                                                Application.DoEvents();
                                                                            }
                                                                        }
                                                                    }
                                                                    else { break; }
                                                                }
                                                                catch (Exception eRecipient)
                                                                {
                                                                    // A failure with one hit is logged as 22014 and
                                                                    // counted, and the next hit is taken.
                                                                    Logger.Log(LogEintragTyp.Error, threadID, 22014, "ADObjectWorker->run->case ADObjectClass.MsExchDynamicDistributionList",
                                                                        "Error creating ADObjectWorker.",
                                                                        eRecipient);
                                                                    DataFileHandler.iErrors++;
                                                                }
                                                            }
                                                        }
                                                        else { break; }
                                                    }
                                                    catch (Exception eFilter)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 22015, "ADObjectWorker->run->case ADObjectClass.MsExchDynamicDistributionList", "Error at directory searcher.", eFilter);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                }
                                                #endregion
                                            }
                                            if (bGetGroup)
                                            {
                                                // kein Membership lesen, denn es handelt sich um eine msExchDynamicDistributionList
                                                try
                                                {
                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                    {
                                                        if (DataFileHandler.AlteTiaThreading)
                                                        {
                                                            if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                            {
                                                                // in dem gleichen Thread durchlaufen
                                                                ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false, "Only Group");
                                                                osw.save();
                                                            }
                                                            else
                                                            {
                                                                // neuer Thread
                                                                ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, true, "Only Group");
                                                                Thread td = new Thread(new ThreadStart(osw.save));
                                                                DataFileHandler.listThread.Add(td);
                                                                td.Start();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Application.DoEvents();
                                                            ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false, "Only Group");
                                                            Application.DoEvents();
                                                            osw.save();
                                                            Application.DoEvents();
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Logger.Log(LogEintragTyp.Error, threadID, 22027, "ADObjectWorker->run->case ADObjectClass.MsExchDynamicDistributionList->case ADObjectClass.OnlyGroup",
                                                        "Error creating ObjectSaveWorker.",
                                                        ex);
                                                    DataFileHandler.iErrors++;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Logged as 22016 for failures outside the per-filter and save
                                    // blocks, for example while reading the filter attribute.
                                    Logger.Log(LogEintragTyp.Error, threadID, 22016, "ADObjectWorker->run->case ADObjectClass.MsExchDynamicDistributionList", "Error reading MsExchDynamicDistributionList object", ex);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            #region "container"
                            // Containers are neither saved nor counted. They only pass their
                            // children on, each with the sub-OU mark set.
                            case ("container"):
                                try
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        if (directoryEntry == null)
                                        {
                                            directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                        }
                                        // abarbeiten;
                                        bool noImport = false;
                                        try
                                        {
                                            foreach (string strImportMark in ADProperties.importMarks)
                                            {
                                                try
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value != null)
                                                    {
                                                        if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                        {
                                                            noImport = true;
                                                        }
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                        catch (Exception) { }
                                        // With an "Only OU" scope, a container already below a
                                        // sub-OU is not opened, so the walk stays at the first
                                        // level.
                                        if (ouoption.StartsWith("Only OU") && inSubOU) noImport = true;
                                        if (noImport)
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 22025, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found.", null);
                                        }
                                        else
                                        {
                                            // The items of Children are handed to child workers,
                                            // which dispose them at the end of their run().
                                            foreach (DirectoryEntry objectEntry in directoryEntry.Children)
                                            {
                                                // Cancel or limit stops handing out further
                                                // children. Workers that are already running check
                                                // the flags themselves.
                                                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    if (DataFileHandler.AlteTiaThreading)
                                                    {
                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                        {
                                                            // in dem gleichen Thread durchlaufen
                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, ouoption, true);
                                                            objectWorker.run();
                                                        }
                                                        else
                                                        {
                                                            // neuer Thread
                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, ouoption, true);
                                                            Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                            DataFileHandler.listThread.Add(td);
                                                            td.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // in dem gleichen Thread durchlaufen
                                                        ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, ouoption, true);
                                                        // Unlike the other inline branches, this one has no
                                                        // DoEvents calls around it.
                                                        objectWorker.run();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Logged as 22017 and counted.
                                    Logger.Log(LogEintragTyp.Error, threadID, 22017, "ADObjectWorker->run->case ADObjectClass.Container",
                                        "Error creating ADObjectWorker.",
                                        ex);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            #region "organizationalUnit"
                            // OUs, like containers, are neither saved nor counted. They set each
                            // child's sub-OU mark before handing it on.
                            case ("organizationalUnit"):
                                try
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        if (directoryEntry == null)
                                        {
                                            directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                        }
                                        // abarbeiten;
                                        bool noImport = false;
                                        try
                                        {
                                            foreach (string strImportMark in ADProperties.importMarks)
                                            {
                                                try
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value != null)
                                                    {
                                                        if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                        {
                                                            noImport = true;
                                                        }
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                        catch (Exception) { }
                                        // Same rule as for containers: with "Only OU", sub-OUs are
                                        // not descended into.
                                        if (ouoption.StartsWith("Only OU") && inSubOU) noImport = true;
                                        if (noImport)
                                        {
                                            Logger.Log(LogEintragTyp.Information, threadID, 22026, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found.", null);
                                        }
                                        else
                                        {
                                            foreach (DirectoryEntry objectEntry in directoryEntry.Children)
                                            {
                                                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    bool childInSubOU = false;
                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                    {
                                                        if (DataFileHandler.AlteTiaThreading)
                                                        {
                                                            if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                            {
                                                                // A child OU is marked as a sub-OU. Other children
                                                                // inherit this OU's flag, so leaves inside a sub-OU
                                                                // pass the "Only SubOU" filter.
                                                                if (objectEntry.SchemaClassName.Equals("organizationalUnit"))
                                                                {
                                                                    // For example, a child OU of the top OU gets true.
                                                                    // With "Only OU" it is then not opened, and with
                                                                    // "Only SubOU" the users inside it are exported.
                                                                    childInSubOU = true;
                                                                }
                                                                else
                                                                {
                                                                    // A user directly in a top OU whose own mark is
                                                                    // false gets false and is skipped under "Only
                                                                    // SubOU". A container there also passes false on,
                                                                    // but the container then gives its own children
                                                                    // true.
                                                                    childInSubOU = inSubOU;
                                                                }
                                                                // in dem gleichen Thread durchlaufen
                                                                ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, ouoption, childInSubOU);
                                                                objectWorker.run();
                                                            }
                                                            else
                                                            {
                                                                if (objectEntry.SchemaClassName.Equals("organizationalUnit"))
                                                                {
                                                                    childInSubOU = true;
                                                                }
                                                                else
                                                                {
                                                                    childInSubOU = inSubOU;
                                                                }
                                                                ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, true, ouoption, childInSubOU);
                                                                Thread td = new Thread(new ThreadStart(objectWorker.run));
                                                                DataFileHandler.listThread.Add(td);
                                                                td.Start();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Application.DoEvents();
                                                            if (objectEntry.SchemaClassName.Equals("organizationalUnit"))
                                                            {
                                                                childInSubOU = true;
                                                            }
                                                            else
                                                            {
                                                                childInSubOU = inSubOU;
                                                            }
                                                            ADObjectWorker objectWorker = new ADObjectWorker(objectEntry, false, ouoption, childInSubOU);
                                                            Application.DoEvents();
                                                            objectWorker.run();
                                                            Application.DoEvents();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception eO)
                                {
                                    // Logged as 22018 and counted.
                                    Logger.Log(LogEintragTyp.Error, threadID, 22018, "ADObjectWorker->run->case ADObjectClass.Container",
                                        "Error creating ADObjectWorker.",
                                        eO);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            #region publicFolder
                            // Public folders pass the import marks and the "Only SubOU" rule. They
                            // are then saved without an address list, like users but without the
                            // objectCategory check.
                            case ("publicFolder"):
                                try
                                {
                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                    {
                                        // Public folders are counted before the opt-out and scope
                                        // checks.
                                        DataFileHandler.iAnalysedObjects++;
                                        if (directoryEntry == null)
                                        {
                                            directoryEntry = new DirectoryEntry(PolicyHandler.getLDAPconnection(adobject.distinguishedName));
                                        }
                                        // abarbeiten;
                                        bool noImport = false;
                                        try
                                        {
                                            foreach (string strImportMark in ADProperties.importMarks)
                                            {
                                                try
                                                {
                                                    if (directoryEntry.Properties[strImportMark].Value != null)
                                                    {
                                                        if (directoryEntry.Properties[strImportMark].Value.ToString().ToLower().Contains("noaltetia"))
                                                        {
                                                            noImport = true;
                                                        }
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                        catch (Exception) { }
                                        // Public folders follow the same "Only SubOU" rule as
                                        // users and contacts.
                                        if (ouoption.StartsWith("Only SubOU") && !inSubOU) noImport = true;
                                        if (noImport)
                                        {
                                            // Shares code 22021 with the user case, so only the
                                            // object name tells the two apart.
                                            Logger.Log(LogEintragTyp.Information, threadID, 22021, "ADObjectWorker->run", "This object " + adobject.name + " will not exported, because noaltetia found.", null);
                                        }
                                        else
                                        {
                                            // Save failures here are swallowed without a log entry
                                            // or an error count.
                                            try
                                            {
                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                {
                                                    if (DataFileHandler.AlteTiaThreading)
                                                    {
                                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                                        {
                                                            // in dem gleichen Thread durchlaufen
                                                            ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                            osw.save();
                                                        }
                                                        else
                                                        {
                                                            // neuer Thread
                                                            ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, true);
                                                            Thread td = new Thread(new ThreadStart(osw.save));
                                                            DataFileHandler.listThread.Add(td);
                                                            td.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Application.DoEvents();
                                                        ObjectSaveWorker osw = new ObjectSaveWorker(directoryEntry, false);
                                                        Application.DoEvents();
                                                        osw.save();
                                                        Application.DoEvents();
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                                catch (Exception eucase)
                                {
                                    // Shares code 22004 with the user case. The method text in the
                                    // log names the public-folder case.
                                    Logger.Log(LogEintragTyp.Error, threadID, 22004, "ADObjectWorker->run->case ADObjectClass.PublicFolder", "Error creating ObjectSaveWorker.", eucase);
                                    DataFileHandler.iErrors++;
                                }
                                break;
                            #endregion
                            // Any other objectClass value is ignored, and the worker only does the
                            // final steps below.
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // Logged as 22020 when cancel or limit was already set when run() began.
                    // Nothing is analysed.
                    Logger.Log(LogEintragTyp.Information, threadID, 22020, "ADObjectWorker->run", "Flag for canceling is set.", null);
                }
            }
            catch (Exception eO)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 22019, "ADObjectWorker->run", "Fatal error analysing object for export.", eO);
                DataFileHandler.iErrors++;
            }
            // Outside the try, so the count is lowered even after a fatal error in run().
            if (startingNewThread) DataFileHandler.iThreadCount--;
            try
            {
                // Disposes the bound entry on every path. An entry passed into the constructor
                // must not be used by the caller after run().
                if (directoryEntry != null) directoryEntry.Dispose();
            }
            catch (Exception) { }
        }
    }
}
