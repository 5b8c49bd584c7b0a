/*
 * Imports one exported data file of XML object blocks into a single selected directory OU, and
 * provides a helper that escapes values for LDAP filters. importData works through shared static
 * state on DataFileHandler: cancel and limit flags that every loop checks, progress flags and
 * counters for a display, an error count, and lists and tables of domains, sub-OUs, managers and
 * address-to-DN links. The file is read twice. The first read collects domains, sub-OUs and
 * manager links. The second read works in batches whose primary addresses become OR filters
 * against the global catalog, and each batch ends by handing objects to ADObjectSeacher2 to be
 * created or updated. After both reads, manager attributes are written and the member lists of
 * synchronized groups are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.DirectoryServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.Cryptography;
using System.ServiceProcess;
using Ionic.Zip;
using Microsoft.Exchange.WebServices.Data;
using System.Xml;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        /// <summary>
        /// Escapes the LDAP filter special characters backslash, asterisk, parentheses and NUL as
        /// \xx hex pairs, so mail addresses can be placed inside a proxyAddresses filter term.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            // The early return keeps null away from the chained Replace calls, which are instance
            // calls and would throw NullReferenceException on a null string; an empty string has
            // nothing to escape anyway.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Backslash is escaped first so the backslashes added for the other characters are not
            // escaped again. Example: "a*b" becomes "a\2ab", not "a\5c2ab". Null or empty input is
            // returned unchanged.
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// Imports one data file into the single selected OU in several phases: read the file once
        /// to collect domains, sub-OUs and managers; read it again in batches of 1000 objects and
        /// match them against the directory by primary and then former primary SMTP address; create
        /// the objects that were not found and update the ones found inside the OU; then update
        /// manager links; finally rebuild the member lists of synchronized groups. Every failure is
        /// logged and counted in iErrors, and most failure paths set bCancel back to false.
        /// </summary>
        private void importData()
        {
            // Outermost handler for the whole import. An exception that no inner handler catches
            // is logged under 15049, counted in iErrors and clears bCancel. One example is an
            // ArgumentException from FileInfo for a malformed path, which the IOException catch
            // below does not take.
            try
            {
                // Both progress flags start cleared, so a display that reads them does not show a
                // counting or searching phase left from an earlier data file; pass 1 and pass 2
                // set them again when they begin.
                DataFileHandler.bCountingObj = false;
                DataFileHandler.bSearchingObj = false;
                // fileSize stays 0 when the size lookup fails, and that zero then skips the whole
                // import, just as an empty file does.
                long fileSize = 0;
                try
                {
                    // A missing file makes FileInfo.Length throw FileNotFoundException, which
                    // derives from IOException, so it is logged as 15039 and counted here;
                    // getDataFileName is called again later to set strDataFile.
                    System.IO.FileInfo fi = new System.IO.FileInfo(getDataFileName());
                    fileSize = fi.Length;
                }
                catch (System.IO.IOException ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15039, "PolicyHandler->importData", "Error to detect file size.", ex);
                    // The size error is counted here, but nothing else is logged for this file,
                    // because fileSize stays 0 and the import branch is skipped.
                    DataFileHandler.iErrors++;
                }
                // An empty file, or one whose size could not be read, skips the whole import
                // without any further log entry.
                if (fileSize > 0)
                {
                    try
                    {
                        // The data-file counter rises before any further check, so a file later
                        // rejected for lack of a GAL configuration, a global catalog or a single
                        // selected OU still counts as one handled file.
                        DataFileHandler.iImportDataFiles++;
                        // importou is emptied at the start, so no target OU from an earlier data
                        // file is left in the shared field while this file is checked.
                        DataFileHandler.importou = string.Empty;
                        // The import goes on when at least one GAL configuration entry exists or
                        // when bNoExchangeOnlyADPrep is set; with neither, the matching else
                        // branch logs 15047, counts an error and clears bCancel.
                        if (DataFileHandler.listADConfigGAL.Count > 0 || DataFileHandler.bNoExchangeOnlyADPrep == true)
                        {
                            // strGCPath becomes the search root of the address searches in pass 2;
                            // null or an empty string sends control to the branch that logs 15046
                            // about a missing global catalog.
                            if (DataFileHandler.strGCPath != null && !DataFileHandler.strGCPath.Equals(""))
                            {
                                // SelectedObjects is read once into a local reference, and from
                                // here on only its count and its first element are used.
                                List<ADObject> importList = SelectedObjects;
                                // The import runs only when exactly one target OU is selected.
                                // With zero or several selected, nothing is imported and nothing
                                // is logged.
                                if (importList.Count == 1)
                                {
                                    // importou is emptied again right before the target OU is
                                    // resolved, so a failure in the lookup below never leaves a
                                    // value behind.
                                    DataFileHandler.importou = string.Empty;
                                    // actADObject supplies the target for the whole import. Its
                                    // distinguishedName may be overwritten by the lookup below,
                                    // and the sub-OU creation and every ADObjectSeacher2 call read
                                    // it after that point.
                                    ADObject actADObject = importList[0];
                                    // The DN logged here is the stored one, before the lookup by
                                    // objectGUID may replace it.
                                    Logger.Log(LogEintragTyp.Information, threadID, 15743, "PolicyHandler->importData", "Import OU: " + actADObject.distinguishedName, null);
                                    // Anything thrown while resolving or binding the import OU
                                    // that no inner handler takes is logged as 15045 "Import OU
                                    // not found!", counted, and clears bCancel.
                                    try
                                    {
                                    try
                                    {
                                        // The target OU is looked up again by objectGUID, so an OU
                                        // that was moved or renamed after it was selected still
                                        // resolves to its current DN. If this lookup fails for any
                                        // reason, the stored DN is kept.
                                        string ldapDomain = "";
                                        // The domain entry starts unbound and gets its Path only
                                        // once the domain part of the stored DN is known.
                                        DirectoryEntry directoryEntryDC = new DirectoryEntry();
                                        if (!string.IsNullOrEmpty(actADObject.distinguishedName))
                                        {
                                            // The domain part is everything from the first "dc=",
                                            // found without regard to case. Example:
                                            // "OU=Contacts,DC=corp,DC=local" gives
                                            // "DC=corp,DC=local". A DN without "dc=" makes
                                            // Substring throw, and the enclosing catch then keeps
                                            // the stored DN.
                                            ldapDomain = actADObject.distinguishedName.Substring(actADObject.distinguishedName.ToLower().IndexOf("dc="));
                                        }
                                        // When the stored DN is null or empty, ldapDomain stays
                                        // empty and getLDAPconnection receives the empty string as
                                        // the domain.
                                        directoryEntryDC.Path = getLDAPconnection(ldapDomain);
                                        // Guid2OctetString turns the objectGUID into the text
                                        // placed after "objectGUID=" in the search filter of the
                                        // next line.
                                        string objectGUIDString = Guid2OctetString(actADObject.objectGUID);
                                        DirectorySearcher directorySearcher = new DirectorySearcher("objectGUID=" + objectGUIDString);
                                        directorySearcher.SearchRoot = directoryEntryDC;
                                        // Subtree scope lets the GUID be found in any OU below the
                                        // domain root, wherever the OU has been moved to inside
                                        // that domain.
                                        directorySearcher.SearchScope = SearchScope.Subtree;
                                        // FindOne returns null when nothing matches. The property
                                        // access on the next line then throws, and the empty catch
                                        // of this block keeps the stored DN unchanged.
                                        SearchResult searchResult = directorySearcher.FindOne();
                                        // The DN from the search result is the first candidate;
                                        // the path of the bound entry below may still replace it.
                                        string distinguishedName = searchResult.Properties["distinguishedName"][0].ToString();
                                        // GetDirectoryEntry binds the found object, so its ADsPath
                                        // can be read and compared below.
                                        DirectoryEntry de = searchResult.GetDirectoryEntry();
                                        try
                                        {
                                            // de.Path is the ADsPath of the found entry; it starts
                                            // with the connection text that the following lines
                                            // strip.
                                            string distinguishedNameNew = de.Path;
                                            if (!string.IsNullOrEmpty(distinguishedNameNew))
                                            {
                                                // The ADsPath carries the connection prefix, so it
                                                // is removed to compare a bare DN with
                                                // distinguishedName. The comparison ignores case.
                                                if (distinguishedNameNew.StartsWith(getLDAPconnection()))
                                                {
                                                    // Replace removes every occurrence of the connection
                                                    // text, not only the leading one, and leaves the
                                                    // bare DN.
                                                    distinguishedNameNew = distinguishedNameNew.Replace(getLDAPconnection(), "");
                                                }
                                                // Example: a search value
                                                // "OU=Contacts,DC=corp,DC=local" and a stripped path
                                                // "ou=contacts,dc=corp,dc=local" count as equal, so
                                                // the search value stays; any other difference makes
                                                // the stripped path win.
                                                if (!distinguishedName.ToLower().Equals(distinguishedNameNew.ToLower()))
                                                {
                                                    distinguishedName = distinguishedNameNew;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        // Only a non-empty DN overwrites the stored one, so an
                                        // empty search value never blanks the selected target.
                                        if (!string.IsNullOrEmpty(distinguishedName))
                                        {
                                            actADObject.distinguishedName = distinguishedName;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    // The import OU is bound by the possibly refreshed DN.
                                    // Constructing a DirectoryEntry does not contact the server,
                                    // so an OU that does not exist shows up only at the first
                                    // property access or search that uses this entry.
                                    DirectoryEntry directoryEntryImportOU = new DirectoryEntry(getLDAPconnection(actADObject.distinguishedName));
                                    if (directoryEntryImportOU != null)
                                    {
                                        // Failures from here through the group phase that escape
                                        // every inner handler land in the catch that logs 15448
                                        // "Error reading data file.", counts an error and clears
                                        // bCancel.
                                        try
                                        {
                                            // importou is the bare DN of the target OU. Later
                                            // phases test whether a found object lies inside it by
                                            // a substring match on its DN.
                                            DataFileHandler.importou = directoryEntryImportOU.Path.Replace(getLDAPconnection(), "");
                                            // strDataFile is the path that both passes open. It is
                                            // set before entpacken runs, and the passes read it
                                            // only after that call returns.
                                            strDataFile = getDataFileName();
                                            entpacken();
                                            // GC here is the .NET garbage collector, forced to
                                            // collect once after entpacken and before the file is
                                            // read; it is unrelated to the global catalog path
                                            // strGCPath.
                                            GC.Collect();
                                            // entpacken sets bCancel or bLimitReached when the
                                            // file cannot be uncompressed or decrypted. In that
                                            // case the else branch logs the failure and clears
                                            // bCancel.
                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                            {
                                                try
                                                {
                                                    // These lists are shared statics, so they are
                                                    // cleared here to keep results from an earlier data
                                                    // file out of this one.
                                                    DataFileHandler.maillist.Clear();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                try
                                                {
                                                    DataFileHandler.sourcedomainlist.Clear();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                try
                                                {
                                                    DataFileHandler.sourcesuboulist.Clear();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                try
                                                {
                                                    // This method only clears and reads
                                                    // hashPrimarySMTPMapping. The group phase reads it
                                                    // after all batches, so it sees only entries added
                                                    // after this clear. hashManager and hashEmail2DN are
                                                    // not cleared anywhere in this method.
                                                    DataFileHandler.hashPrimarySMTPMapping.Clear();
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                Logger.Log(LogEintragTyp.Information, threadID, 15483, "PolicyHandler->importData", "Start reading data file.", null);
                                                try
                                                {
                                                    // This reader serves pass 1 and is closed in the
                                                    // finally after it; pass 2 opens a second reader on
                                                    // the same path. If the file cannot be opened, the
                                                    // exception goes to the catch that logs 15485.
                                                    StreamReader objReader = new StreamReader(strDataFile);
                                                    // One XmlDocument is reused for every object in both
                                                    // passes; each LoadXml call replaces the content of
                                                    // the previous object.
                                                    XmlDocument objParent = new XmlDocument();
                                                    List<string> smtpSourceList = new List<string>();
                                                    // h_MailAddresses maps the lower-cased primary
                                                    // address of each object in the current batch to its
                                                    // ADObjectNode. The first search moves matches
                                                    // inside the import OU to h_MailAddressesFound and
                                                    // deletes matches outside it.
                                                    Hashtable h_MailAddresses = new Hashtable();
                                                    // h_MailAddressesFound holds the data-file objects
                                                    // that will be updated. Each is keyed by the
                                                    // lower-cased "smtp:" address under which its
                                                    // directory object was found, either the current or
                                                    // the former primary address.
                                                    Hashtable h_MailAddressesFound = new Hashtable();
                                                    // h_MailAddressesFound2 holds unmatched objects
                                                    // keyed by "smtp:" plus their lower-cased former
                                                    // primary address. Unlike the other two tables, it
                                                    // is not emptied in the cleanup at the end of each
                                                    // batch.
                                                    Hashtable h_MailAddressesFound2 = new Hashtable();
                                                    // Pass 1 has its own handler, so a failure there
                                                    // still closes the reader in the finally and leaves
                                                    // pass 2 free to run.
                                                    try
                                                    {
                                                        // Pass 1 only collects information: source domains,
                                                        // sub-OUs and manager links. No contacts are created
                                                        // or changed in this pass. bCountingObj tells the
                                                        // progress display which phase is running.
                                                        DataFileHandler.bCountingObj = true;
                                                        // iCountingObj is held at zero while counting runs
                                                        // and receives the final total only once pass 1
                                                        // ends.
                                                        DataFileHandler.iCountingObj = 0;
                                                        string sInputLine = string.Empty;
                                                        string XMLstr = string.Empty;
                                                        // iCount counts every complete object block,
                                                        // including those skipped for multiple primary
                                                        // addresses, and is logged once as the first count
                                                        // when pass 1 ends.
                                                        int iCount = 0;
                                                        // In pass 1 a set cancel or limit flag does not end
                                                        // this loop. The test inside only skips the work, so
                                                        // the rest of the file is still read line by line.
                                                        // The break further down, taken when bCancel is set
                                                        // during an object's work, is the only early exit.
                                                        while ((sInputLine = objReader.ReadLine()) != null)
                                                        {
                                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                            {
                                                                try
                                                                {
                                                                    // DoEvents processes pending Windows messages on
                                                                    // this thread, so user interface events are handled
                                                                    // during the long read; it is called once per line
                                                                    // and again after each object.
                                                                    System.Windows.Forms.Application.DoEvents();
                                                                    // Objects are rebuilt from lines. A line starting
                                                                    // with "<object>" begins a new buffer, later lines
                                                                    // are appended, and the buffer is parsed once its
                                                                    // trimmed text ends with "</object>". A line outside
                                                                    // any object is ignored.
                                                                    if (sInputLine.Trim().StartsWith("<object>"))
                                                                    {
                                                                        // A line that starts a new object replaces the
                                                                        // buffer, so an earlier block still missing its
                                                                        // closing tag is dropped without a log entry.
                                                                        XMLstr = sInputLine;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (!string.IsNullOrEmpty(XMLstr) &&
                                                                             XMLstr.Trim().StartsWith("<object>"))
                                                                        {
                                                                            // The newline restores the break that ReadLine
                                                                            // removed, and the buffer keeps growing until its
                                                                            // trimmed text ends with the closing tag.
                                                                            XMLstr = XMLstr + "\n" + sInputLine;
                                                                        }
                                                                    }
                                                                    // Example: the lines "<object>", "<mail>x</mail>"
                                                                    // and "</object>" build one buffer that is parsed on
                                                                    // the third line, while a block written on a single
                                                                    // line is parsed on the line where it appears.
                                                                    if (!string.IsNullOrEmpty(XMLstr) &&
                                                                         XMLstr.Trim().StartsWith("<object>") &&
                                                                         XMLstr.Trim().EndsWith("</object>"))
                                                                    {
                                                                        // The buffer is not emptied after parsing; the next
                                                                        // line that starts an object replaces it.
                                                                        iCount++;
                                                                        // Malformed text makes LoadXml throw XmlException.
                                                                        // The per-line catch logs 15576 as a warning,
                                                                        // iErrors is not raised, and reading goes on with
                                                                        // the next line.
                                                                        objParent.LoadXml(XMLstr);
                                                                        // The first child of the loaded document is taken as
                                                                        // the object element and wrapped in an ADObjectNode
                                                                        // for all later reads.
                                                                        XmlNode nodeForAD = objParent.FirstChild;

                                                                        ADObjectNode objectforAD = new ADObjectNode(nodeForAD);
                                                                        bool multiplePrimarySMTP = false;
                                                                        try
                                                                        {
                                                                            // An object that has more than one primary SMTP
                                                                            // address is never imported. It is only logged in
                                                                            // the else branch. An exception raised by the check
                                                                            // counts as "not multiple".
                                                                            if (objectforAD.checkMultiplePrimarySMTP())
                                                                            {
                                                                                multiplePrimarySMTP = true;
                                                                            }
                                                                        }
                                                                        catch (Exception ex){}
                                                                        if (multiplePrimarySMTP == false)
                                                                        {
                                                                            try
                                                                            {
                                                                                // getSMTPAddress gives the object's primary address.
                                                                                // An empty result is logged as a warning, and the
                                                                                // object still goes on to the manager and domain
                                                                                // steps below.
                                                                                string pAddress = objectforAD.getSMTPAddress();
                                                                                if (!string.IsNullOrEmpty(pAddress))
                                                                                {
                                                                                    smtpSourceList.Add(pAddress);
                                                                                }
                                                                                else
                                                                                {
                                                                                    Logger.Log(LogEintragTyp.Warning, threadID, 15758, "PolicyHandler->importData", "No primary SMTP address found: " + objectforAD.getPropertiesValue("distinguishedName", false)[0], null);
                                                                                }
                                                                            }
                                                                            catch (Exception ex) { }
                                                                            try
                                                                            {
                                                                                // SyncManager gates both this collection in pass 1
                                                                                // and the phase that writes manager attributes after
                                                                                // pass 2.
                                                                                if (SyncManager == true)
                                                                                {
                                                                                    if (objectforAD.getProperties().Contains("manager"))
                                                                                    {
                                                                                        // A manager value may carry an "smtp:" prefix, which
                                                                                        // is removed before it is used as the key. A manager
                                                                                        // already in hashManager makes Add throw; the empty
                                                                                        // catch swallows that, so the first entry for that
                                                                                        // key is the one kept.
                                                                                        string userSourceDN = objectforAD.getPropertiesValue("manager", false)[0].ToString();
                                                                                        // An empty manager value is skipped, so no entry
                                                                                        // with an empty key is ever added to hashManager.
                                                                                        if (!string.IsNullOrEmpty(userSourceDN))
                                                                                        {
                                                                                            if (userSourceDN.ToLower().StartsWith("smtp:"))
                                                                                            {
                                                                                                // Example: "smtp:boss@x" becomes "boss@x". The
                                                                                                // prefix test ignores case, so an uppercase "SMTP:"
                                                                                                // prefix is removed too.
                                                                                                userSourceDN = userSourceDN.Substring(5);
                                                                                            }
                                                                                            // The ADManagerProperty is built from the manager
                                                                                            // value alone. This method never adds to its UserDN
                                                                                            // list; the manager phase only reads that list.
                                                                                            DataFileHandler.hashManager.Add(userSourceDN, new ADManagerProperty(userSourceDN));
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch (Exception ex){}
                                                                            try
                                                                            {
                                                                                // getDomain gives the object's domain as DN text.
                                                                                // Each distinct value is kept once in
                                                                                // sourcedomainlist in first-seen order, and in the
                                                                                // domain mode it also names the sub-OU.
                                                                                string p_localDomain = objectforAD.getDomain();
                                                                                bool b_localDomain = false;
                                                                                // The domain comparison ignores case. b_localDomain
                                                                                // is true only when the domain was already seen
                                                                                // earlier in this file.
                                                                                foreach (string domain in DataFileHandler.sourcedomainlist)
                                                                                {
                                                                                    if (domain.ToLower().Equals(p_localDomain.ToLower()))
                                                                                    {
                                                                                        b_localDomain = true;
                                                                                    }
                                                                                }
                                                                                // Objects from a domain already seen skip the add,
                                                                                // which also keeps the domain-based sub-OU below
                                                                                // from being tried more than once per file.
                                                                                if (b_localDomain == false)
                                                                                {
                                                                                    DataFileHandler.sourcedomainlist.Add(p_localDomain);
                                                                                }
                                                                                // ldapConnectionString is the refreshed DN of the
                                                                                // import OU and is passed to existsOU as the place
                                                                                // where the sub-OU is looked for.
                                                                                string ldapConnectionString = actADObject.distinguishedName;
                                                                                // With adImportCreateSourceDomainOU off, pass 1 only
                                                                                // records domains, addresses and manager links, and
                                                                                // no sub-OU is created.
                                                                                if (adImportCreateSourceDomainOU == true)
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        // There are two sub-OU modes. In the
                                                                                        // extensionAttribute mode the OU name comes from
                                                                                        // that attribute of each object. In the other mode
                                                                                        // the OU name comes from the object's source domain,
                                                                                        // and an OU is created only the first time that
                                                                                        // domain appears in this file.
                                                                                        if (adImportCreateSourceDomainOUAttribute.StartsWith("extensionAttribute"))
                                                                                        {
                                                                                            // The name starts empty, so a missing or unreadable
                                                                                            // attribute leaves it empty and the OU creation
                                                                                            // below is skipped.
                                                                                            string sDomainName = string.Empty;
                                                                                            try
                                                                                            {
                                                                                                sDomainName = objectforAD.getPropertiesValue(adImportCreateSourceDomainOUAttribute, false)[0];
                                                                                                // The attribute value is passed through clearText2
                                                                                                // before it is used as an OU name. A missing
                                                                                                // attribute leaves the name empty, and then no OU is
                                                                                                // created.
                                                                                                sDomainName = clearText2(sDomainName);
                                                                                            }
                                                                                            catch (Exception ex){}
                                                                                            if (!string.IsNullOrEmpty(sDomainName))
                                                                                            {
                                                                                                // sourcesuboulist records each attribute-derived OU
                                                                                                // name once; in this method it is filled only in the
                                                                                                // extensionAttribute mode.
                                                                                                if (!DataFileHandler.sourcesuboulist.Contains(sDomainName))
                                                                                                {
                                                                                                    DataFileHandler.sourcesuboulist.Add(sDomainName);
                                                                                                }
                                                                                                // existsOU runs for every object that carries the
                                                                                                // attribute, not only for new names, so a name
                                                                                                // created earlier in this pass is found and logged
                                                                                                // as existing under 15418.
                                                                                                if (!existsOU(sDomainName, ldapConnectionString))
                                                                                                {
                                                                                                    // A fresh entry for the import OU is bound for each
                                                                                                    // creation. Children.Add prepares the child entry in
                                                                                                    // memory, and CommitChanges writes it to the
                                                                                                    // directory.
                                                                                                    DirectoryEntry directoryEntryRoot2 = new DirectoryEntry(getLDAPconnection(actADObject.distinguishedName));
                                                                                                    if (directoryEntryRoot2 != null)
                                                                                                    {
                                                                                                        DirectoryEntry directoryEntry = new DirectoryEntry();
                                                                                                        try
                                                                                                        {
                                                                                                            // The RDN is "OU=" plus the name exactly as given,
                                                                                                            // so "Sales" becomes "OU=Sales" directly under the
                                                                                                            // import OU. A failed creation is logged as 15417
                                                                                                            // and counted, and the next object with that name
                                                                                                            // reaches this step again if existsOU still returns
                                                                                                            // false.
                                                                                                            directoryEntry = directoryEntryRoot2.Children.Add("OU=" + sDomainName, "organizationalUnit");
                                                                                                            directoryEntry.CommitChanges();
                                                                                                            Logger.Log(LogEintragTyp.Information, threadID, 15416, "PolicyHandler->importData", sDomainName + " successfully created.", null);
                                                                                                        }
                                                                                                        catch (Exception ex)
                                                                                                        {
                                                                                                            Logger.Log(LogEintragTyp.Error, threadID, 15417, "PolicyHandler->importData", sDomainName + " failed to create.", ex);
                                                                                                            DataFileHandler.iErrors++;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                    Logger.Log(LogEintragTyp.Information, threadID, 15418, "PolicyHandler->importData", sDomainName + " exists.", null);
                                                                                            }
                                                                                        }
                                                                                        else if (b_localDomain == false)
                                                                                        {
                                                                                            // The domain DN is turned into a dotted name.
                                                                                            // Example: "DC=corp,DC=local" becomes "corp.local",
                                                                                            // which gives a sub-OU "OU=corp.local" under the
                                                                                            // import OU.
                                                                                            string sDomainName = objectforAD.getDomain().Replace("DC=", "").Replace(",", ".");
                                                                                            // In the domain mode, existsOU and the creation run
                                                                                            // only for the first object of each new domain,
                                                                                            // because b_localDomain is true for every later
                                                                                            // object of that domain.
                                                                                            if (!existsOU(sDomainName, ldapConnectionString))
                                                                                            {
                                                                                                DirectoryEntry directoryEntryRoot2 = new DirectoryEntry(getLDAPconnection(actADObject.distinguishedName));
                                                                                                if (directoryEntryRoot2 != null)
                                                                                                {
                                                                                                    DirectoryEntry directoryEntry = new DirectoryEntry();
                                                                                                    try
                                                                                                    {
                                                                                                        // Example: "DC=corp,DC=local" gives the child
                                                                                                        // "OU=corp.local". A failed creation is logged as
                                                                                                        // 15420 and counted, and later objects of that
                                                                                                        // domain do not try again in this file.
                                                                                                        directoryEntry = directoryEntryRoot2.Children.Add("OU=" + sDomainName, "organizationalUnit");
                                                                                                        directoryEntry.CommitChanges();
                                                                                                        Logger.Log(LogEintragTyp.Information, threadID, 15419, "PolicyHandler->importData", sDomainName + " successfully created.", null);
                                                                                                    }
                                                                                                    catch (Exception ex)
                                                                                                    {
                                                                                                        Logger.Log(LogEintragTyp.Error, threadID, 15420, "PolicyHandler->importData", sDomainName + " failed to create.", ex);
                                                                                                        DataFileHandler.iErrors++;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15421, "PolicyHandler->importData", sDomainName + " exists.", null);
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        // Exceptions from the mode test itself are logged
                                                                                        // here as 15422 and counted. One example is a null
                                                                                        // adImportCreateSourceDomainOUAttribute, which makes
                                                                                        // StartsWith throw.
                                                                                        Logger.Log(LogEintragTyp.Error, threadID, 15422, "PolicyHandler->importData", "Error creating OU for import.", ex);
                                                                                        DataFileHandler.iErrors++;
                                                                                    }
                                                                                }
                                                                                // The message pump runs once more after the domain
                                                                                // step, which may have contacted the directory.
                                                                                System.Windows.Forms.Application.DoEvents();
                                                                            }
                                                                            catch (Exception ex)
                                                                            {
                                                                                // A failure in the domain step, for example one
                                                                                // raised by getDomain, is logged as 15423 and
                                                                                // counted, and the object still counts as analysed.
                                                                                Logger.Log(LogEintragTyp.Error, threadID, 15423, "PolicyHandler->importData", "Error to detect source domain.", ex);
                                                                                DataFileHandler.iErrors++;
                                                                            }
                                                                            // This is the only early exit from pass 1. It is
                                                                            // reached only after an object without multiple
                                                                            // primary addresses has been handled.
                                                                            if (DataFileHandler.bCancel)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // The source DN for the warning is read defensively;
                                                                            // if reading it throws, the exception message takes
                                                                            // its place in the log line.
                                                                            string sourceDN = string.Empty;
                                                                            try
                                                                            {
                                                                                if (objectforAD.getPropertiesValue("distinguishedName", false).Count > 0)
                                                                                {
                                                                                    sourceDN = objectforAD.getPropertiesValue("distinguishedName", false)[0].ToString();
                                                                                }
                                                                            }
                                                                            catch (Exception ex)
                                                                            {
                                                                                sourceDN = ex.Message;
                                                                            }
                                                                            // The object is only reported here. It adds nothing
                                                                            // to the address list, the domain list or the
                                                                            // manager table.
                                                                            Logger.Log(LogEintragTyp.Warning, threadID, 15917, "PolicyHandler->importData", "Multiple primary SMTP address in the proxyAddresses: " + objectforAD.getSMTPAddress() + " - AlteTia will not import the object! - Source DN: " + sourceDN, null);
                                                                        }
                                                                        // iAnalysedObjects counts every parsed object,
                                                                        // skipped ones included, and becomes the progress
                                                                        // total for pass 2.
                                                                        DataFileHandler.iAnalysedObjects++;
                                                                        System.Windows.Forms.Application.DoEvents();
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // A failure on one line is a warning only; iErrors
                                                                    // is not raised and the loop goes on with the next
                                                                    // line.
                                                                    Logger.Log(LogEintragTyp.Warning, threadID, 15576, "PolicyHandler->importData", "Error reading line.", ex);
                                                                }
                                                            }
                                                        }
                                                        // The count is logged even when pass 1 was shortened
                                                        // by a break.
                                                        Logger.Log(LogEintragTyp.Information, threadID, 15914, "PolicyHandler->importData", "1. Counting data record: " + iCount.ToString(), null);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Failures outside the per-line handler, such as
                                                        // ReadLine throwing, end pass 1 here. Pass 2 still
                                                        // follows unless a cancel or limit flag is set.
                                                        Logger.Log(LogEintragTyp.Warning, threadID, 15577, "PolicyHandler->importData", "Error", ex);
                                                    }
                                                    finally
                                                    {
                                                        // Closing in finally releases the file before pass 2
                                                        // opens it again.
                                                        objReader.Close();
                                                    }
                                                    DataFileHandler.bCountingObj = false;
                                                    // The object count from pass 1 becomes the total for
                                                    // the progress display, and the analysed counter
                                                    // starts again at zero for pass 2.
                                                    DataFileHandler.iCountingObj = DataFileHandler.iAnalysedObjects;
                                                    DataFileHandler.iAnalysedObjects = 0;
                                                    // One more message pump lets the display pick up the
                                                    // new total before searching starts.
                                                    System.Windows.Forms.Application.DoEvents();
                                                    // Pass 2 is wrapped the same way as pass 1, with its
                                                    // reader closed in the finally whatever happens
                                                    // inside.
                                                    try
                                                    {
                                                        try
                                                        {
                                                            // The table is emptied before pass 2, so the first
                                                            // batch starts from an empty work table; the same
                                                            // cleanup follows every batch.
                                                            h_MailAddresses.Clear();
                                                        }
                                                        catch (Exception ex)
                                                        { }
                                                        // When pass 1 ended by cancel or limit, pass 2 and
                                                        // its count log are skipped; the manager and group
                                                        // phases test the same flags.
                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                        {
                                                            // Pass 2 searches the global catalog, so objects in
                                                            // any domain are found. Addresses are collected into
                                                            // one OR filter and searched in batches of up to
                                                            // i_ADSearchPageSize objects.
                                                            DataFileHandler.bSearchingObj = true;
                                                            // This global catalog entry is the root of the first
                                                            // two searches of each batch; the last search uses
                                                            // the import OU entry instead.
                                                            DirectoryEntry myLDAPDirectory = new DirectoryEntry(DataFileHandler.strGCPath);
                                                            // objReader is reassigned to the second reader, so
                                                            // the finally of this block closes the pass-2
                                                            // reader.
                                                            objReader = new StreamReader(strDataFile);
                                                            // i_ADSearchPageSize is both the batch size in
                                                            // objects and half of the search page size used
                                                            // below.
                                                            int i_ADSearchPageSize = 1000;
                                                            string line = string.Empty;
                                                            string actLine = string.Empty;
                                                            // i_ADSearchCounter counts the objects whose address
                                                            // terms are in the current filter; it is reset
                                                            // together with the filter after each batch.
                                                            int i_ADSearchCounter = 0;
                                                            // The filter opens an OR with "(|". Terms are
                                                            // appended per object, and the closing ")" is added
                                                            // just before the search.
                                                            string filter = "(|";
                                                            // iObjects counts the object blocks parsed in pass 2
                                                            // and is logged as the second count at the end.
                                                            int iObjects = 0;
                                                            // find objects (by primary smtp address) in ad and save objects, remove found objects from list
                                                            while ((line = objReader.ReadLine()) != null)
                                                            {
                                                                // Unlike pass 1, a set flag ends reading at once
                                                                // here. A partly filled batch is then never
                                                                // searched, so its objects are neither created nor
                                                                // updated.
                                                                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                {
                                                                    break;
                                                                }
                                                                try
                                                                {
                                                                    // bSearchingObj is set again on every line, because
                                                                    // the batch steps below clear it.
                                                                    DataFileHandler.bSearchingObj = true;
                                                                    System.Windows.Forms.Application.DoEvents();
                                                                    // Object blocks are rebuilt from lines just as in
                                                                    // pass 1, with actLine as the buffer.
                                                                    if (line.Trim().StartsWith("<object>"))
                                                                    {
                                                                        actLine = line;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (!string.IsNullOrEmpty(actLine) &&
                                                                             actLine.Trim().StartsWith("<object>"))
                                                                        {
                                                                            actLine = actLine + "\n" + line;
                                                                        }
                                                                    }
                                                                    // The closing "</xmlobjects>" line also triggers the
                                                                    // last search, so the final partial batch is not
                                                                    // lost. That line is never parsed as an object.
                                                                    if (!string.IsNullOrEmpty(actLine) ||
                                                                         line.Trim().Equals("</xmlobjects>"))
                                                                    {
                                                                        // The outer test lets the closing line through even
                                                                        // when actLine is still empty, for example in a file
                                                                        // that has no object blocks at all.
                                                                        if ((actLine.Trim().StartsWith("<object>") &&
                                                                              actLine.Trim().EndsWith("</object>")) ||
                                                                             line.Trim().Equals("</xmlobjects>"))
                                                                        {
                                                                            // The closing line is never loaded as XML; it only
                                                                            // triggers the search of the last partial batch.
                                                                            if (!line.Trim().Equals("</xmlobjects>"))
                                                                            {
                                                                                iObjects++;
                                                                                // A malformed block throws here. The per-line catch
                                                                                // logs 15578, and that object never enters any
                                                                                // batch.
                                                                                objParent.LoadXml(actLine);
                                                                                XmlNode nodeForAD2 = objParent.FirstChild;

                                                                                ADObjectNode objectForAD2 = new ADObjectNode(nodeForAD2);
                                                                                bool multiplePrimarySMTP = false;
                                                                                try
                                                                                {
                                                                                    if (objectForAD2.checkMultiplePrimarySMTP())
                                                                                    {
                                                                                        multiplePrimarySMTP = true;
                                                                                    }
                                                                                }
                                                                                catch (Exception ex) { }
                                                                                // Objects with several primary addresses add no
                                                                                // filter terms and do not count toward the batch.
                                                                                if (multiplePrimarySMTP == false)
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        // The key is the lower-cased address exactly as
                                                                                        // getSMTPAddress gives it. The first search looks it
                                                                                        // up with the lower-cased "SMTP:" entry from
                                                                                        // proxyAddresses, so only an address in that same
                                                                                        // prefixed form can match.
                                                                                        string pAddress = objectForAD2.getSMTPAddress();
                                                                                        if (!string.IsNullOrEmpty(pAddress))
                                                                                        {
                                                                                            // Hashtable.Add throws ArgumentException on a
                                                                                            // duplicate key, and it runs before the filter terms
                                                                                            // are added. A second object with the same primary
                                                                                            // address, ignoring case, is therefore skipped by
                                                                                            // the empty catch, and only the first stays in the
                                                                                            // batch.
                                                                                            h_MailAddresses.Add(pAddress.ToLower(), objectForAD2);
                                                                                            // Each object adds two terms, one with "SMTP:" and
                                                                                            // one with "smtp:". The search should therefore find
                                                                                            // the address whether it is stored in the directory
                                                                                            // as primary or as secondary. A batch of 1000
                                                                                            // objects gives a filter of up to 2000 terms.
                                                                                            filter += "(proxyAddresses=" +
                                                                                                        EscapeLdapFilterValue(pAddress) +
                                                                                                        ")(proxyAddresses=" +
                                                                                                        EscapeLdapFilterValue(pAddress.Replace(
                                                                                                            "SMTP:",
                                                                                                            "smtp:")) + ")";
                                                                                            // The counter rises only for objects that added
                                                                                            // terms, so skipped objects never fill a batch.
                                                                                            i_ADSearchCounter++;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Objects without a primary address get no terms and
                                                                                            // are neither created nor updated in pass 2.
                                                                                            Logger.Log(LogEintragTyp.Warning, threadID, 15742, "PolicyHandler->importData", "No primary SMTP address found: " + objectForAD2.getPropertiesValue("distinguishedName", false)[0], null);
                                                                                            pAddress =
                                                                                                objectForAD2.getSMTPAddress();
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    string sourceDN = string.Empty;
                                                                                    try
                                                                                    {
                                                                                        if (objectForAD2.getPropertiesValue("distinguishedName", false).Count > 0)
                                                                                        {
                                                                                            sourceDN = objectForAD2.getPropertiesValue("distinguishedName", false)[0].ToString();
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        sourceDN = ex.Message;
                                                                                    }
                                                                                    // As in pass 1, the object is only reported and
                                                                                    // never enters a batch.
                                                                                    Logger.Log(LogEintragTyp.Warning, threadID, 15918, "PolicyHandler->importData", "Multiple primary SMTP address in the proxyAddresses: " + objectForAD2.getSMTPAddress() + " - AlteTia will not import the object! - Source DN: " + sourceDN, null);
                                                                                }
                                                                            }
                                                                            // The message pump runs after each block and before
                                                                            // a possible batch search.
                                                                            System.Windows.Forms.Application.DoEvents();
                                                                            // When a batch is full or the file ends, the filter
                                                                            // is closed and up to four searches run in order:
                                                                            // match by primary address; match by former primary
                                                                            // address for what is left over; create what is
                                                                            // still left over; update the matches inside the
                                                                            // import OU. The address tables and the filter are
                                                                            // then reset for the next batch.
                                                                            if (i_ADSearchCounter >=
                                                                                 i_ADSearchPageSize ||
                                                                                 line.Trim().Equals("</xmlobjects>"))
                                                                            {
                                                                                // Example: with 2500 usable objects, searches run
                                                                                // after the 1000th and the 2000th, and the remaining
                                                                                // 500 are searched when the closing "</xmlobjects>"
                                                                                // line arrives.
                                                                                filter += ")";
                                                                                Logger.Log(LogEintragTyp.ProcessData, threadID, 15741, "PolicyHandler->importData", "LDAP search filter: " + filter, null);
                                                                                // read ldap search result
                                                                                try
                                                                                {
                                                                                    // The first search runs against the global catalog
                                                                                    // root, so matches in every domain are seen, both
                                                                                    // inside and outside the import OU.
                                                                                    DirectorySearcher ds =
                                                                                        new DirectorySearcher(
                                                                                            myLDAPDirectory, filter);
                                                                                    //Specifies which properties the search will retrieve. Load only properties required to identify.
                                                                                    ds.PropertiesToLoad.Clear();
                                                                                    ds.PropertiesToLoad.Add("distinguishedName");
                                                                                    ds.PropertiesToLoad.Add("proxyAddresses");
                                                                                    ds.PropertiesToLoad.Add("targetAddress");
                                                                                    ds.PropertiesToLoad.Add("objectClass");
                                                                                    // The page size is twice the batch size because each
                                                                                    // object adds two filter terms, so one batch can
                                                                                    // return up to that many directory entries.
                                                                                    ds.PageSize = i_ADSearchPageSize * 2;

                                                                                    try
                                                                                    {
                                                                                        // With PageSize set, FindAll returns the results of
                                                                                        // all pages. They are walked once, and each result
                                                                                        // is sorted as inside or outside the import OU.
                                                                                        SearchResultCollection resultCollection = ds.FindAll();
                                                                                        // Results arrive in no set order, and each one is
                                                                                        // checked against the shared flags before any table
                                                                                        // is changed.
                                                                                        foreach (SearchResult items in resultCollection)
                                                                                        {
                                                                                            string objectDN = items.Properties["distinguishedName"][0].ToString();
                                                                                            // An object counts as "inside" the import OU when
                                                                                            // its DN contains importou, compared without case
                                                                                            // and with escaped "\/" turned back into "/". An
                                                                                            // object in a child OU therefore also counts as
                                                                                            // inside.
                                                                                            if (objectDN.ToLower().Contains(DataFileHandler.importou.ToLower().Replace("\\/", "/")))
                                                                                            {
                                                                                                // A flag set in the middle of the results empties
                                                                                                // both tables and leaves the loop, so nothing of
                                                                                                // this batch is created or updated.
                                                                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                {
                                                                                                    List<string> emailAddressList = new List<string>();
                                                                                                    string primarySMTPAddress = string.Empty;
                                                                                                    if (items.Properties.Contains("proxyAddresses"))
                                                                                                    {
                                                                                                        for (int i = 0; i < items.Properties["proxyAddresses"].Count; i++)
                                                                                                        {
                                                                                                            if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                                                            {
                                                                                                                break;
                                                                                                            }
                                                                                                            // StartsWith here is case-sensitive, so only the
                                                                                                            // uppercase "SMTP:" entry counts as primary; if a
                                                                                                            // result has several such entries, the last one read
                                                                                                            // wins.
                                                                                                            if (items.Properties["proxyAddresses"][i].ToString().StartsWith("SMTP:"))
                                                                                                            {
                                                                                                                primarySMTPAddress = items.Properties["proxyAddresses"][i].ToString();
                                                                                                            }
                                                                                                            // This list takes every smtp entry in either case,
                                                                                                            // the primary entry included.
                                                                                                            if (items.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp:"))
                                                                                                            {
                                                                                                                emailAddressList.Add(items.Properties["proxyAddresses"][i].ToString());
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                    // Only the primary "SMTP:" entry of the directory
                                                                                                    // object is used as the lookup key. An object that
                                                                                                    // holds the address only as a secondary entry is not
                                                                                                    // moved to the found table here.
                                                                                                    if (h_MailAddresses.ContainsKey(primarySMTPAddress.ToLower()))
                                                                                                    {
                                                                                                        ADObjectNode tmpDataObject = (ADObjectNode)h_MailAddresses[primarySMTPAddress.ToLower()];
                                                                                                        // The found key keeps the lower-cased "smtp:" form
                                                                                                        // that the final search uses as a filter term.
                                                                                                        // Because the key is then removed from
                                                                                                        // h_MailAddresses, a second directory object with
                                                                                                        // the same primary address finds nothing and is
                                                                                                        // ignored.
                                                                                                        h_MailAddressesFound.Add(primarySMTPAddress.ToLower(), tmpDataObject);
                                                                                                        h_MailAddresses.Remove(primarySMTPAddress.ToLower());
                                                                                                    }

                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Cancel during the results drops both tables, and
                                                                                                    // the break leaves the result loop; the later steps
                                                                                                    // of the batch then run on empty tables.
                                                                                                    h_MailAddressesFound.Clear();
                                                                                                    h_MailAddresses.Clear();
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // A directory object outside the import OU removes
                                                                                                // both its primary address and all its other smtp
                                                                                                // addresses from the work table. Those data-file
                                                                                                // objects are then neither created nor updated in
                                                                                                // the import OU.
                                                                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                {
                                                                                                    // iAnalysedObjectsValue counts directory results
                                                                                                    // outside the import OU, one per result, whatever
                                                                                                    // their addresses.
                                                                                                    DataFileHandler.iAnalysedObjectsValue++;
                                                                                                    List<string> emailAddressList = new List<string>();
                                                                                                    string primarySMTPAddress = string.Empty;
                                                                                                    if (items.Properties.Contains("proxyAddresses"))
                                                                                                    {
                                                                                                        for (int i = 0; i < items.Properties["proxyAddresses"].Count; i++)
                                                                                                        {
                                                                                                            if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                                                            {
                                                                                                                break;
                                                                                                            }
                                                                                                            if (items.Properties["proxyAddresses"][i].ToString().StartsWith("SMTP:"))
                                                                                                            {
                                                                                                                primarySMTPAddress = items.Properties["proxyAddresses"][i].ToString();
                                                                                                            }
                                                                                                            if (items.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp:"))
                                                                                                            {
                                                                                                                emailAddressList.Add(items.Properties["proxyAddresses"][i].ToString());
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                    // Example: a data-file object "SMTP:a@x" sits in the
                                                                                                    // batch under the key "smtp:a@x". A directory object
                                                                                                    // elsewhere with primary "SMTP:b@x" and secondary
                                                                                                    // "smtp:a@x" misses on this primary test. The loop
                                                                                                    // below then removes "smtp:a@x", so the data-file
                                                                                                    // object is neither created nor updated.
                                                                                                    if (h_MailAddresses.ContainsKey(primarySMTPAddress.ToLower()))
                                                                                                    {
                                                                                                        h_MailAddresses.Remove(primarySMTPAddress.ToLower());
                                                                                                    }
                                                                                                    // also remove the other mail addresses of objects outside the selected OU
                                                                                                    try
                                                                                                    {
                                                                                                        // Each address is lower-cased before the lookup, so
                                                                                                        // the test matches the keys whatever case is stored
                                                                                                        // in the directory.
                                                                                                        for (int g = 0; g < emailAddressList.Count; g++)
                                                                                                        {
                                                                                                            try
                                                                                                            {
                                                                                                                string actMail = emailAddressList[g];
                                                                                                                if (h_MailAddresses.ContainsKey(actMail.ToLower()))
                                                                                                                {
                                                                                                                    h_MailAddresses.Remove(actMail.ToLower());
                                                                                                                }
                                                                                                            }
                                                                                                            catch (Exception ex) { }
                                                                                                        }
                                                                                                    }
                                                                                                    catch (Exception ex) { }
                                                                                                    // The log names the directory object and its primary
                                                                                                    // address, which is empty when the object has none.
                                                                                                    Logger.Log(LogEintragTyp.Information, threadID, 15536, "PolicyHandler->importData", "Object "+ objectDN + " of mail address outside the import ou: " + primarySMTPAddress, null);
                                                                                                    // import group with mapping of non existing objects
                                                                                                    if (DataFileHandler.bImportSyncGroup == true)
                                                                                                    {
                                                                                                        // Any getLDAPconnection text in the DN is removed,
                                                                                                        // so a bare DN is stored for the member list.
                                                                                                        string pDN = objectDN.Replace(getLDAPconnection(), "");
                                                                                                        string pMail = primarySMTPAddress;
                                                                                                        if (pMail.ToLower().StartsWith("smtp:"))
                                                                                                        {
                                                                                                            pMail = pMail.Substring(5);
                                                                                                        }
                                                                                                        // The key is the primary address without its prefix,
                                                                                                        // with its case kept. The first DN stored for an
                                                                                                        // address stays, and later ones are ignored.
                                                                                                        if (!DataFileHandler.hashEmail2DN.ContainsKey(pMail))
                                                                                                        {
                                                                                                            DataFileHandler.hashEmail2DN.Add(pMail, pDN);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    h_MailAddressesFound.Clear();
                                                                                                    h_MailAddresses.Clear();
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        // The message mentions an empty data file because a
                                                                                        // batch with no terms has the filter "(|)", which
                                                                                        // the search rejects. Both tables are dropped, and
                                                                                        // the later steps of this batch then find nothing to
                                                                                        // do.
                                                                                        Logger.Log(LogEintragTyp.Warning, threadID, 15502, "PolicyHandler->importData", "End of data file. If nothing was analysed, please check if the data file contains at least one object and the export policy really exported the objects. Error at Resultcollection.", ex);
                                                                                        h_MailAddresses.Clear();
                                                                                        h_MailAddressesFound.Clear();
                                                                                        DataFileHandler.bSearchingObj = false;
                                                                                    }
                                                                                    DataFileHandler.bSearchingObj = false;
                                                                                    try
                                                                                    {
                                                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                        {
                                                                                            DataFileHandler.bSearchingObj = false;
                                                                                            // iSearchingDeleteObjects is reset to zero for every
                                                                                            // batch before the old-address step.
                                                                                            DataFileHandler.iSearchingDeleteObjects = 0;
                                                                                            string filter2 = "(|";
                                                                                            // iSearchingCouner counts the old-address objects
                                                                                            // added to filter2; with none, the second search is
                                                                                            // skipped entirely.
                                                                                            int iSearchingCouner = 0;
                                                                                            // Only objects still unmatched after the first
                                                                                            // search are considered, and of those only the ones
                                                                                            // that carry a former primary address.
                                                                                            foreach (DictionaryEntry entry in h_MailAddresses)
                                                                                            {
                                                                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                {
                                                                                                    try
                                                                                                    {
                                                                                                        ADObjectNode tmpDataObject = (ADObjectNode)entry.Value;
                                                                                                        // Data-file objects that were not matched get a
                                                                                                        // second chance through their former primary
                                                                                                        // address. Found objects are flagged with
                                                                                                        // OldPrimarySMTPAddressChanged so that the update
                                                                                                        // can handle the change of address.
                                                                                                        string sOldPrimaryMail = tmpDataObject.getOldPrimarySMTPAddress();
                                                                                                        if (!string.IsNullOrEmpty(sOldPrimaryMail))
                                                                                                        {
                                                                                                            string sOldPrimaryMailAddress = sOldPrimaryMail;
                                                                                                            if (!string.IsNullOrEmpty(sOldPrimaryMailAddress))
                                                                                                            {
                                                                                                                try
                                                                                                                {
                                                                                                                    // The "SMTP:" prefix is added so that the key has
                                                                                                                    // the same form as the primary entry read from
                                                                                                                    // proxyAddresses. Only the lower-cased key is
                                                                                                                    // stored.
                                                                                                                    string searchMailSMTPAddress = "SMTP:" + sOldPrimaryMailAddress;
                                                                                                                    // Example: a former address "Old@x" gives the key
                                                                                                                    // "smtp:old@x" and the terms "SMTP:Old@x" and
                                                                                                                    // "smtp:Old@x". If the key already exists, Add
                                                                                                                    // throws before the terms are appended, and the
                                                                                                                    // empty catch skips that object.
                                                                                                                    h_MailAddressesFound2.Add(searchMailSMTPAddress.ToLower(), tmpDataObject);
                                                                                                                    filter2 += "(proxyAddresses=" + EscapeLdapFilterValue(searchMailSMTPAddress) + ")(proxyAddresses=" + EscapeLdapFilterValue(searchMailSMTPAddress.Replace("SMTP:", "smtp:")) + ")";
                                                                                                                    iSearchingCouner++;
                                                                                                                }
                                                                                                                catch (Exception ex) { }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                try
                                                                                                                {
                                                                                                                    Logger.Log(LogEintragTyp.Error, threadID, 15842, "PolicyHandler->importData", "Old primary SMTP address is not valid: " + sOldPrimaryMail + " in the data file object with primary SMTP address: " + tmpDataObject.getSMTPAddress(), null);
                                                                                                                    DataFileHandler.iErrors++;
                                                                                                                }
                                                                                                                catch (Exception ex) { }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                    catch (Exception ex) { }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // A flag set while filter2 is built drops all three
                                                                                                    // tables and leaves this loop. The flag test that
                                                                                                    // follows then breaks out of the line loop, ending
                                                                                                    // pass 2.
                                                                                                    h_MailAddressesFound.Clear();
                                                                                                    h_MailAddresses.Clear();
                                                                                                    h_MailAddressesFound2.Clear();
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                            // read ldap search result
                                                                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                            {
                                                                                                try
                                                                                                {
                                                                                                    // Only a filter with at least one term is closed and
                                                                                                    // searched; otherwise control goes straight to
                                                                                                    // creating the unmatched objects.
                                                                                                    if (iSearchingCouner > 0)
                                                                                                    {
                                                                                                        filter2 += ")";
                                                                                                        Logger.Log(LogEintragTyp.ProcessData, threadID, 15844, "PolicyHandler->importData", "LDAP search filter: " + filter2, null);
                                                                                                        try
                                                                                                        {
                                                                                                            // The old-address search also runs over the global
                                                                                                            // catalog, loading the same four properties with the
                                                                                                            // same page size as the first search.
                                                                                                            DirectorySearcher ds2 =
                                                                                                            new DirectorySearcher
                                                                                                                (myLDAPDirectory,
                                                                                                                    filter2);
                                                                                                            //Specifies which properties the search will retrieve. Load only properties required to identify.
                                                                                                            ds2.PropertiesToLoad.Clear();
                                                                                                            ds2.PropertiesToLoad.Add("distinguishedName");
                                                                                                            ds2.PropertiesToLoad.Add("proxyAddresses");
                                                                                                            ds2.PropertiesToLoad.Add("targetAddress");
                                                                                                            ds2.PropertiesToLoad.Add("objectClass");
                                                                                                            ds2.PageSize = i_ADSearchPageSize * 2;
                                                                                                            try
                                                                                                            {
                                                                                                                SearchResultCollection resultCollection2 = ds2.FindAll();
                                                                                                                foreach (SearchResult items in resultCollection2)
                                                                                                                {
                                                                                                                    string objectDN = items.Properties["distinguishedName"][0].ToString();
                                                                                                                    // Results outside the import OU are ignored here, so
                                                                                                                    // their data-file objects stay in h_MailAddresses
                                                                                                                    // and are created in the next step.
                                                                                                                    if (objectDN.ToLower().Contains(DataFileHandler.importou.ToLower().Replace("\\/", "/")))
                                                                                                                    {
                                                                                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                                        {
                                                                                                                            List<string> emailAddressList = new List<string>();
                                                                                                                            string primarySMTPAddress = string.Empty;
                                                                                                                            if (items.Properties.Contains("proxyAddresses"))
                                                                                                                            {
                                                                                                                                for (int i = 0; i < items.Properties["proxyAddresses"].Count; i++)
                                                                                                                                {
                                                                                                                                    if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                                                                                    {
                                                                                                                                        break;
                                                                                                                                    }
                                                                                                                                    if (items.Properties["proxyAddresses"][i].ToString().StartsWith("SMTP:"))
                                                                                                                                    {
                                                                                                                                        primarySMTPAddress = items.Properties["proxyAddresses"][i].ToString();
                                                                                                                                    }
                                                                                                                                    if (items.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp:"))
                                                                                                                                    {
                                                                                                                                        emailAddressList.Add(items.Properties["proxyAddresses"][i].ToString());
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                // A match moves the object into the found table
                                                                                                                                // under its old address and removes its new address
                                                                                                                                // from the table of unmatched objects, so it will
                                                                                                                                // not be created as a second object.
                                                                                                                                if (h_MailAddressesFound2.ContainsKey(primarySMTPAddress.ToLower()))
                                                                                                                                {
                                                                                                                                    // The lookup uses the uppercase primary entry of the
                                                                                                                                    // directory object, lower-cased. That is the same
                                                                                                                                    // form as the keys built from "SMTP:" plus the
                                                                                                                                    // former address.
                                                                                                                                    ADObjectNode tmpDataObject = (ADObjectNode)h_MailAddressesFound2[primarySMTPAddress.ToLower()];
                                                                                                                                    // This flag is the only sign the update gets that
                                                                                                                                    // the match came through the former address rather
                                                                                                                                    // than the current one.
                                                                                                                                    tmpDataObject.OldPrimarySMTPAddressChanged = true;
                                                                                                                                    // The found key is the former address, so the final
                                                                                                                                    // search looks for the object in the import OU by
                                                                                                                                    // that former address.
                                                                                                                                    h_MailAddressesFound.Add(primarySMTPAddress.ToLower(), tmpDataObject);
                                                                                                                                    h_MailAddressesFound2.Remove(primarySMTPAddress.ToLower());
                                                                                                                                    string dAddress = tmpDataObject.getSMTPAddress();
                                                                                                                                    if (!string.IsNullOrEmpty(dAddress))
                                                                                                                                    {
                                                                                                                                        // The current primary address, lower-cased, is the
                                                                                                                                        // key under which this object waited in
                                                                                                                                        // h_MailAddresses; removing it keeps the object out
                                                                                                                                        // of the creation step.
                                                                                                                                        h_MailAddresses.Remove(dAddress.ToLower());
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            h_MailAddressesFound.Clear();
                                                                                                                            h_MailAddresses.Clear();
                                                                                                                            h_MailAddressesFound2.Clear();
                                                                                                                            break;
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                            catch (Exception ex)
                                                                                                            {
                                                                                                                // The warning text points at invalid former
                                                                                                                // addresses in the source data as one reason for
                                                                                                                // this failure.
                                                                                                                Logger.Log(LogEintragTyp.Warning, threadID, 15845, "PolicyHandler->importData", "No more objects with old primary SMTP addresses available. If synced contacts were recreated, sometimes old primary SMTP addresses are not valid, please check that the old primary SMTP addresses in the extensionalAttribute of the source object are valid. Error at Resultcollection.", ex);
                                                                                                                // Only the old-address table is dropped here. The
                                                                                                                // unmatched objects stay in h_MailAddresses and are
                                                                                                                // created in the next step.
                                                                                                                h_MailAddressesFound2.Clear();
                                                                                                            }
                                                                                                        }
                                                                                                        catch (Exception ex) { }
                                                                                                    }
                                                                                                }
                                                                                                catch (Exception ex) { }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // A flag set during the old-address step empties all
                                                                                                // three tables and leaves the line loop, so this
                                                                                                // batch is neither created nor updated.
                                                                                                h_MailAddressesFound.Clear();
                                                                                                h_MailAddresses.Clear();
                                                                                                h_MailAddressesFound2.Clear();
                                                                                                break;
                                                                                            }
                                                                                            try
                                                                                            {
                                                                                                // Creation runs only while both flags are clear, and
                                                                                                // the flag test inside the loop can stop it between
                                                                                                // two objects.
                                                                                                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                {
                                                                                                    // Objects still unmatched here are passed with a
                                                                                                    // null search result, which marks them as objects to
                                                                                                    // create.
                                                                                                    foreach (DictionaryEntry entry in h_MailAddresses)
                                                                                                    {
                                                                                                        if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                                                        {
                                                                                                            break;
                                                                                                        }
                                                                                                        try
                                                                                                        {
                                                                                                            ADObjectNode tmpDataObject = (ADObjectNode)entry.Value;
                                                                                                            h_MailAddresses.Remove(entry);
                                                                                                            // Each remaining object gets its own
                                                                                                            // ADObjectSeacher2 with the same import settings and
                                                                                                            // actADObject as the target. run is called at once,
                                                                                                            // so objects are created one after another on this
                                                                                                            // thread.
                                                                                                            ADObjectSeacher2 ADOS2 = new ADObjectSeacher2(tmpDataObject, actADObject, adImportCreateSourceDomainOU, adImportCreateSourceDomainOUAttribute, adImportAddSuffixMailNickname, adImportAddSuffixMailNicknameValue, adPropertiesImport, false, null);
                                                                                                            ADOS2.run();
                                                                                                        }
                                                                                                        catch (Exception ex) { }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Cancel before creation drops all three tables and
                                                                                                    // leaves the line loop.
                                                                                                    h_MailAddressesFound.Clear();
                                                                                                    h_MailAddresses.Clear();
                                                                                                    h_MailAddressesFound2.Clear();
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                            catch (Exception ex) { }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            h_MailAddressesFound.Clear();
                                                                                            h_MailAddresses.Clear();
                                                                                            h_MailAddressesFound2.Clear();
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex) { }
                                                                                    // The final step of the batch updates the objects
                                                                                    // found inside the import OU. It reads
                                                                                    // h_MailAddressesFound only after the creation step
                                                                                    // has run.
                                                                                    try
                                                                                    {
                                                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                        {
                                                                                            DataFileHandler.bSearchingObj = false;
                                                                                            DataFileHandler.iSearchingDeleteObjects = 0;
                                                                                            int iSearchingCouner = 0;
                                                                                            string filter2 = "(|";
                                                                                            // Every found key becomes one term, and an object
                                                                                            // matched through its former address contributes
                                                                                            // that former address.
                                                                                            foreach (DictionaryEntry entry in h_MailAddressesFound)
                                                                                            {
                                                                                                string prAddress = entry.Key.ToString();
                                                                                                if (!string.IsNullOrEmpty(prAddress))
                                                                                                {
                                                                                                    // The found keys already carry the lower-cased
                                                                                                    // "smtp:" prefix. This last search is rooted at the
                                                                                                    // import OU, not at the global catalog.
                                                                                                    filter2 += "(proxyAddresses=" + EscapeLdapFilterValue(prAddress) + ")";
                                                                                                    // iSearchingCouner counts the terms. The logged
                                                                                                    // filter can be "(|)" when nothing was found, but
                                                                                                    // the search then does not run.
                                                                                                    iSearchingCouner++;
                                                                                                }
                                                                                            }
                                                                                            filter2 += ")";
                                                                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 15740, "PolicyHandler->importData", "LDAP search filter: " + filter2, null);
                                                                                            if (iSearchingCouner > 0)
                                                                                            {
                                                                                                try
                                                                                                {
                                                                                                    // This search is rooted at the import OU entry with
                                                                                                    // DirectorySearcher's default subtree scope. Child
                                                                                                    // OUs, such as the sub-OUs created in pass 1, are
                                                                                                    // included, and objects elsewhere are not returned.
                                                                                                    DirectorySearcher ds3 =
                                                                                            new DirectorySearcher(directoryEntryImportOU, filter2);
                                                                                                    //Specifies which properties the search will retrieve. Load only properties required to identify.
                                                                                                    ds3.PropertiesToLoad.Clear();
                                                                                                    ds3.PropertiesToLoad.Add("distinguishedName");
                                                                                                    ds3.PropertiesToLoad.Add("proxyAddresses");
                                                                                                    ds3.PropertiesToLoad.Add("targetAddress");
                                                                                                    ds3.PropertiesToLoad.Add("objectClass");
                                                                                                    // legacyExchangeDN is loaded only in this search, so
                                                                                                    // only the update calls receive it in their search
                                                                                                    // result.
                                                                                                    ds3.PropertiesToLoad.Add("legacyExchangeDN");
                                                                                                    // The page size matches the two earlier searches,
                                                                                                    // even though this filter has only one term per
                                                                                                    // object.
                                                                                                    ds3.PageSize = i_ADSearchPageSize * 2;
                                                                                                    // Besides the properties needed to identify an
                                                                                                    // object, this search loads every configured
                                                                                                    // synchronized property. Optional photo and
                                                                                                    // cross-forest properties are added too, so the
                                                                                                    // update can compare the values without binding each
                                                                                                    // object again.
                                                                                                    for (int i = 0; i < DataFileHandler.adsi.AllPropertiesList.Count; i++)
                                                                                                    {
                                                                                                        try
                                                                                                        {
                                                                                                            // A property name whose Add throws is skipped
                                                                                                            // without a log entry, and the rest of the list is
                                                                                                            // still added.
                                                                                                            string actProperty = DataFileHandler.adsi.AllPropertiesList[i];
                                                                                                            ds3.PropertiesToLoad.Add(actProperty);
                                                                                                        }
                                                                                                        catch (Exception ex)
                                                                                                        {
                                                                                                        }
                                                                                                    }
                                                                                                    // sync thumbnailPhoto
                                                                                                    if (DataFileHandler.bSyncPicture == true)
                                                                                                    {
                                                                                                        // thumbnailPhoto is loaded only when photo sync is
                                                                                                        // on, so the update sees it in the search result
                                                                                                        // only in that case.
                                                                                                        ds3.PropertiesToLoad.Add("thumbnailPhoto");
                                                                                                    }
                                                                                                    if (DataFileHandler.bSupportCrossForestDelegation == true)
                                                                                                    {
                                                                                                        // These five properties are loaded only when
                                                                                                        // bSupportCrossForestDelegation is set.
                                                                                                        ds3.PropertiesToLoad.Add("msExchMasterAccountSid");
                                                                                                        ds3.PropertiesToLoad.Add("mAPIRecipient");
                                                                                                        ds3.PropertiesToLoad.Add("msExchOriginatingForest");
                                                                                                        ds3.PropertiesToLoad.Add("msExchRecipientDisplayType");
                                                                                                        ds3.PropertiesToLoad.Add("msExchRecipientTypeDetails");
                                                                                                    }
                                                                                                    try
                                                                                                    {
                                                                                                        // Each result in the import OU is handled at most
                                                                                                        // once here. It is matched by targetAddress first
                                                                                                        // and by its uppercase primary proxy entry
                                                                                                        // otherwise.
                                                                                                        SearchResultCollection resultCollection = ds3.FindAll();
                                                                                                        foreach (SearchResult items in resultCollection)
                                                                                                        {
                                                                                                            // A set flag empties h_MailAddresses and leaves the
                                                                                                            // result loop; updates already done in this batch
                                                                                                            // stay.
                                                                                                            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                            {
                                                                                                                try
                                                                                                                {
                                                                                                                    string object_dn = items.Properties["distinguishedName"][0].ToString();
                                                                                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                                                                                    {
                                                                                                                        // An existing object is matched first by its
                                                                                                                        // targetAddress and then by its primary proxy
                                                                                                                        // address. Only a match passes the object together
                                                                                                                        // with its search result for updating. An entry
                                                                                                                        // without targetAddress throws, and the empty catch
                                                                                                                        // then skips that entry.
                                                                                                                        string searchMailSMTPAddress = items.Properties["targetAddress"][0].ToString();
                                                                                                                        // Example: when targetAddress holds "SMTP:a@x", the
                                                                                                                        // key "smtp:a@x" matches after lower-casing. Keys
                                                                                                                        // are not removed after a match, so every result in
                                                                                                                        // the import OU with that address is passed the same
                                                                                                                        // data-file object.
                                                                                                                        if (h_MailAddressesFound.ContainsKey(searchMailSMTPAddress.ToLower()))
                                                                                                                        {
                                                                                                                            ADObjectNode tmpDataObject = (ADObjectNode)h_MailAddressesFound[searchMailSMTPAddress.ToLower()];
                                                                                                                            ADObjectSeacher2 ADOS2 = new ADObjectSeacher2(tmpDataObject, actADObject, adImportCreateSourceDomainOU, adImportCreateSourceDomainOUAttribute, adImportAddSuffixMailNickname, adImportAddSuffixMailNicknameValue, adPropertiesImport, false, items);
                                                                                                                            // run is called at once for each match, so updates
                                                                                                                            // happen one by one while the result collection is
                                                                                                                            // being enumerated.
                                                                                                                            ADOS2.run();
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            List<string> emailAddressList = new List<string>();
                                                                                                                            string primarySMTPAddress = string.Empty;
                                                                                                                            if (items.Properties.Contains("proxyAddresses"))
                                                                                                                            {
                                                                                                                                for (int i = 0; i < items.Properties["proxyAddresses"].Count; i++)
                                                                                                                                {
                                                                                                                                    if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                                                                                    {
                                                                                                                                        break;
                                                                                                                                    }
                                                                                                                                    if (items.Properties["proxyAddresses"][i].ToString().StartsWith("SMTP:"))
                                                                                                                                    {
                                                                                                                                        primarySMTPAddress = items.Properties["proxyAddresses"][i].ToString();
                                                                                                                                    }
                                                                                                                                    if (items.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp:"))
                                                                                                                                    {
                                                                                                                                        emailAddressList.Add(items.Properties["proxyAddresses"][i].ToString());
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                // The fallback compares the uppercase primary proxy
                                                                                                                                // entry, lower-cased, in the same way as the first
                                                                                                                                // search.
                                                                                                                                if (h_MailAddressesFound.ContainsKey(primarySMTPAddress.ToLower()))
                                                                                                                                {
                                                                                                                                    ADObjectNode tmpDataObject = (ADObjectNode)h_MailAddressesFound[primarySMTPAddress.ToLower()];
                                                                                                                                    ADObjectSeacher2 ADOS2 = new ADObjectSeacher2(tmpDataObject, actADObject, adImportCreateSourceDomainOU, adImportCreateSourceDomainOUAttribute, adImportAddSuffixMailNickname, adImportAddSuffixMailNicknameValue, adPropertiesImport, false, items);
                                                                                                                                    ADOS2.run();
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // Cancel while a result is handled drops all three
                                                                                                                        // tables and leaves the result loop.
                                                                                                                        h_MailAddressesFound.Clear();
                                                                                                                        h_MailAddresses.Clear();
                                                                                                                        h_MailAddressesFound2.Clear();
                                                                                                                        break;
                                                                                                                    }
                                                                                                                }
                                                                                                                catch (Exception ex)
                                                                                                                {
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Here only h_MailAddresses is cleared before
                                                                                                                // leaving; h_MailAddressesFound is emptied in the
                                                                                                                // batch cleanup that follows.
                                                                                                                h_MailAddresses.Clear();
                                                                                                                break;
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
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // A set flag at the start of the update step breaks
                                                                                            // out of the line loop, so pass 2 ends with this
                                                                                            // batch and the batch cleanup is skipped.
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                    }
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                    // A failure while setting up the first search clears
                                                                                    // the search flag, and the batch cleanup still runs.
                                                                                    DataFileHandler.bSearchingObj = false;
                                                                                }
                                                                                try
                                                                                {
                                                                                    // Both work tables are emptied after every batch,
                                                                                    // whether its steps finished or ended in a caught
                                                                                    // exception.
                                                                                    h_MailAddressesFound.Clear();
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                }
                                                                                try
                                                                                {
                                                                                    h_MailAddresses.Clear();
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                }
                                                                                // Resetting the counter and the filter starts the
                                                                                // next batch of up to 1000 objects.
                                                                                i_ADSearchCounter = 0;
                                                                                filter = "(|";
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // A failing line, for example a malformed block, is
                                                                    // logged as a warning, and reading goes on with the
                                                                    // next line.
                                                                    Logger.Log(LogEintragTyp.Warning, threadID, 15578, "PolicyHandler->importData", "Error reading line.", ex);
                                                                }
                                                            }
                                                            // iObjects can be lower than the first count when
                                                            // pass 2 stopped early.
                                                            Logger.Log(LogEintragTyp.Information, threadID, 15915, "PolicyHandler->importData", "2. Counting data record: " + iObjects.ToString(), null);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Failures outside the per-line handler, such as the
                                                        // second reader failing to open, end pass 2 here as
                                                        // a warning without raising iErrors.
                                                        Logger.Log(LogEintragTyp.Warning, threadID, 15579, "PolicyHandler->importData", "Error", ex);
                                                    }
                                                    finally
                                                    {
                                                        // The finally closes whichever reader objReader
                                                        // refers to at this point.
                                                        objReader.Close();
                                                    }
                                                    // The manager phase runs once, after all batches, on
                                                    // everything pass 1 collected into hashManager.
                                                    try
                                                    {
                                                        // Manager links are written only after every contact
                                                        // exists, so that the manager DNs can be resolved.
                                                        // Each ADManagerProperty holds one manager DN and
                                                        // the DNs of the users that should point to it.
                                                        if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached && SyncManager == true)
                                                        {
                                                            // Both manager counters restart for this file:
                                                            // iManagerAnalysed rises once per user entry
                                                            // processed, and iManagerObjects once per manager
                                                            // value written.
                                                            DataFileHandler.iManagerAnalysed = 0;
                                                            DataFileHandler.iManagerObjects = 0;
                                                            // The logged count is the number of managers in
                                                            // hashManager. This method fills that table in pass
                                                            // 1 but does not clear it, so it can also hold
                                                            // managers from earlier data files handled in the
                                                            // same process.
                                                            Logger.Log(LogEintragTyp.Information, threadID, 15484, "PolicyHandler->importData->syncmanager", "Start updating Manager property: " + DataFileHandler.hashManager.Values.Count.ToString(), null);
                                                            if (DataFileHandler.hashManager.Values.Count > 0)
                                                            {
                                                                // Each ADManagerProperty gives a ManagerDN and a
                                                                // UserDN list. Only the user entries are bound and
                                                                // written, never the manager's own entry.
                                                                foreach (ADManagerProperty mp in DataFileHandler.hashManager.Values)
                                                                {
                                                                    if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                    {
                                                                        break;
                                                                    }
                                                                    try
                                                                    {
                                                                        for (int i = 0; i < mp.UserDN.Count; i++)
                                                                        {
                                                                            // A null UserDN entry makes ToString throw. The
                                                                            // catch for the whole manager then logs 15586,
                                                                            // counts an error and skips the rest of that
                                                                            // manager's users.
                                                                            string sUser = mp.UserDN[i].ToString();

                                                                            if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                            {
                                                                                break;
                                                                            }

                                                                            try
                                                                            {
                                                                                DataFileHandler.iManagerAnalysed++;
                                                                                // Each user is bound by DN. Constructing the entry
                                                                                // does not contact the server, so a missing or
                                                                                // unreachable user fails at the first property
                                                                                // access and is logged as 15488.
                                                                                DirectoryEntry directoryEntryManager = new DirectoryEntry(getLDAPconnection(sUser));
                                                                                if (directoryEntryManager != null)
                                                                                {
                                                                                    string newValueManager = mp.ManagerDN;
                                                                                    // The escaped "\/" sequences are turned back into
                                                                                    // "/" so that the value matches the stored DN.
                                                                                    // Otherwise an unchanged manager would be written
                                                                                    // again on every run.
                                                                                    newValueManager = newValueManager.Replace("\\/", "/");
                                                                                    // A null Value means the user has no manager yet,
                                                                                    // which takes the add branch; otherwise the stored
                                                                                    // value is compared with the new one.
                                                                                    if (directoryEntryManager.Properties["manager"].Value != null)
                                                                                    {
                                                                                        string oldValueManager = directoryEntryManager.Properties["manager"].Value.ToString();

                                                                                        // Equals is an exact, case-sensitive comparison, so
                                                                                        // "CN=Boss,OU=X" and "cn=Boss,OU=X" count as
                                                                                        // different and the value is written again.
                                                                                        if (!newValueManager.Equals(oldValueManager))
                                                                                        {
                                                                                            try
                                                                                            {
                                                                                                if (!string.IsNullOrEmpty(newValueManager))
                                                                                                {
                                                                                                    // Setting Value replaces the single stored manager,
                                                                                                    // and CommitChanges below writes it.
                                                                                                    directoryEntryManager.Properties["manager"].Value = newValueManager;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // An empty manager value clears the existing link.
                                                                                                    // When no link exists, an empty value is left alone.
                                                                                                    directoryEntryManager.Properties["manager"].RemoveAt(0);
                                                                                                }
                                                                                                // There is one commit per user, so a failure affects
                                                                                                // only that user and is logged as 15482.
                                                                                                directoryEntryManager.CommitChanges();
                                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15481, "PolicyHandler->importData->syncmanager", "By " + directoryEntryManager.Name.ToString() + " edit property manager", null);
                                                                                                DataFileHandler.iManagerObjects++;
                                                                                            }
                                                                                            catch (Exception ex)
                                                                                            {
                                                                                                Logger.Log(LogEintragTyp.Error, threadID, 15482, "PolicyHandler->importData->syncmanager", "Cannot add property value. " + mp.UserDN, ex);
                                                                                                DataFileHandler.iErrors++;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            // With no stored manager and an empty new value,
                                                                                            // nothing is written and nothing is counted.
                                                                                            if (!string.IsNullOrEmpty(newValueManager))
                                                                                            {
                                                                                                // Add sets the first manager value; the commit, the
                                                                                                // log entry and the counter follow in the same
                                                                                                // branch.
                                                                                                directoryEntryManager.Properties["manager"].Add(newValueManager);
                                                                                                directoryEntryManager.CommitChanges();
                                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15490, "PolicyHandler->importData->syncmanager", "By " + directoryEntryManager.Name.ToString() + " add property manager", null);
                                                                                                DataFileHandler.iManagerObjects++;
                                                                                            }
                                                                                        }
                                                                                        catch (Exception ex)
                                                                                        {
                                                                                            Logger.Log(LogEintragTyp.Error, threadID, 15483, "PolicyHandler->importData->syncmanager", "Cannot add property value. manager", ex);
                                                                                            DataFileHandler.iErrors++;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch (Exception ex)
                                                                            {
                                                                                Logger.Log(LogEintragTyp.Error, threadID, 15488, "PolicyHandler->importData->syncmanager", "Cannot bind DirectoryEntry. manager", ex);
                                                                                DataFileHandler.iErrors++;
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        Logger.Log(LogEintragTyp.Error, threadID, 15586, "PolicyHandler->importData->syncmanager", "Cannot read ADManagerProperty", ex);
                                                                        DataFileHandler.iErrors++;
                                                                    }
                                                                }
                                                                // The final count covers only values added or
                                                                // changed, not users whose manager was already
                                                                // correct.
                                                                Logger.Log(LogEintragTyp.Information, threadID, 15489, "PolicyHandler->importData->syncmanager", "Finished updating Manager property: " + DataFileHandler.iManagerObjects.ToString(), null);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Log(LogEintragTyp.Error, threadID, 15487, "PolicyHandler->importData->syncmanager", "Cannot read Hashtable.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Failures outside the pass handlers, such as the
                                                    // first reader failing to open, are logged here as
                                                    // 15485 and counted; the group phase still follows.
                                                    Logger.Log(LogEintragTyp.Error, threadID, 15485, "PolicyHandler->importData", "Error to reading the xml nodes of the objects.", ex);
                                                    DataFileHandler.iErrors++;
                                                }
                                                try
                                                {
                                                    // The group phase needs both flags clear, which
                                                    // includes a cancel raised during pass 2 or the
                                                    // manager phase.
                                                    if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                                    {
                                                        // listImportSyncGroup is only read in this method.
                                                        // Each ADObjectGroup supplies a DN and the member
                                                        // addresses its member list should mirror.
                                                        if (DataFileHandler.listImportSyncGroup.Count > 0)
                                                        {
                                                            Logger.Log(LogEintragTyp.Information, threadID, 15811, "PolicyHandler->importData", "Checking memberlist of " + DataFileHandler.listImportSyncGroup.Count.ToString() + " groups.", null);
                                                            // The five-second pause comes before the group
                                                            // phase, which reads the objects that were just
                                                            // written.
                                                            Thread.Sleep(5000);
                                                            for (int i = 0; i < DataFileHandler.listImportSyncGroup.Count; i++)
                                                            {
                                                                if (DataFileHandler.bCancel || DataFileHandler.bLimitReached)
                                                                {
                                                                    break;
                                                                }
                                                                // Groups are handled in list order, and the flag
                                                                // test at the top of each iteration can stop between
                                                                // two groups.
                                                                ADObjectGroup actADGroup = DataFileHandler.listImportSyncGroup[i];
                                                                Logger.Log(LogEintragTyp.Information, threadID, 15812, "PolicyHandler->importData", "Analysing group: " + actADGroup.DistinguishedName, null);
                                                                try
                                                                {
                                                                    // newDNList becomes the complete wanted member list
                                                                    // for this group, and the add and remove loops below
                                                                    // both compare against it.
                                                                    List<string> newDNList = new List<string>();
                                                                    List<string> memberEmailAdresssen = actADGroup.MemberEmails;
                                                                    foreach (string mEmail in memberEmailAdresssen)
                                                                    {
                                                                        try
                                                                        {
                                                                            string tmpEmail = mEmail;
                                                                            // Member addresses are compared without the "smtp:"
                                                                            // prefix and are first translated through the
                                                                            // primary-address mapping. A member whose address
                                                                            // has changed is then still found under its new
                                                                            // address.
                                                                            if (tmpEmail.ToLower().StartsWith("smtp:"))
                                                                            {
                                                                                // Example: the member "smtp:a@x" becomes "a@x"; if
                                                                                // the mapping gives "b@x", the lookup below uses
                                                                                // "b@x".
                                                                                tmpEmail = tmpEmail.Substring(5);
                                                                            }
                                                                            // replace with new primary smtp address
                                                                            try
                                                                            {
                                                                                // An empty mapped value leaves the original address
                                                                                // in place.
                                                                                if (DataFileHandler.hashPrimarySMTPMapping.ContainsKey(tmpEmail))
                                                                                {
                                                                                    string newPrimarySMTPAddress = DataFileHandler.hashPrimarySMTPMapping[tmpEmail].ToString();
                                                                                    if (!string.IsNullOrEmpty(newPrimarySMTPAddress))
                                                                                    {
                                                                                        tmpEmail = newPrimarySMTPAddress;
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch (Exception ex) { }
                                                                            // Only addresses known in hashEmail2DN become
                                                                            // members. In this method the table gets entries
                                                                            // only for directory objects found outside the
                                                                            // import OU, and only while bImportSyncGroup is set.
                                                                            if (DataFileHandler.hashEmail2DN.ContainsKey(tmpEmail))
                                                                            {
                                                                                string mDN = DataFileHandler.hashEmail2DN[tmpEmail].ToString();
                                                                                // The unescaped DN is the value that both the
                                                                                // Contains test and the removal comparison below
                                                                                // check against.
                                                                                mDN = mDN.Replace("\\/", "/");
                                                                                newDNList.Add(mDN);
                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15813, "PolicyHandler->importData", "Translate member with email " + mEmail + " as object with distingishedName " + mDN, null);
                                                                            }
                                                                            else
                                                                            {
                                                                                // An address with no DN is only a warning. That
                                                                                // member is missing from newDNList and is removed
                                                                                // from the group below if it is present.
                                                                                Logger.Log(LogEintragTyp.Warning, threadID, 15814, "PolicyHandler->importData", "Member with email " + mEmail + " is not listed.", null);
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            Logger.Log(LogEintragTyp.Warning, threadID, 15815, "PolicyHandler->importData", "Error finding object for member with email " + mEmail, ex);
                                                                        }
                                                                    }
                                                                    // The group's entry is bound once by its DN and
                                                                    // reused for every add and remove, except where a
                                                                    // failed commit causes a new binding.
                                                                    DirectoryEntry directoryEntryManager = new DirectoryEntry(getLDAPconnection(actADGroup.DistinguishedName));

                                                                    // add members
                                                                    for (int t = 0; t < newDNList.Count; t++)
                                                                    {
                                                                        // A null value means the group has no members yet.
                                                                        // Each member is added and committed on its own, so
                                                                        // one failure does not undo the members already
                                                                        // added.
                                                                        if (directoryEntryManager.Properties["member"].Value == null)
                                                                        {
                                                                            try
                                                                            {
                                                                                // The DN is logged before the add, so the log shows
                                                                                // the attempt even when the commit then fails.
                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15816, "PolicyHandler->importData", "Adding distingishedName " + newDNList[t].ToString() + " to member property.", null);
                                                                                directoryEntryManager.Properties["member"].Add(newDNList[t]);
                                                                                directoryEntryManager.CommitChanges();
                                                                            }
                                                                            catch (Exception ex)
                                                                            {
                                                                                Logger.Log(LogEintragTyp.Error, threadID, 15535, "PolicyHandler->importData", "Cannot add property value.", ex);
                                                                                // After a failed commit the entry is bound again,
                                                                                // which drops the pending change that failed before
                                                                                // the next member is tried.
                                                                                directoryEntryManager = new DirectoryEntry(getLDAPconnection(actADGroup.DistinguishedName));
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Contains compares the DN as given, so a member
                                                                            // already present is logged under 15818 and not
                                                                            // written again.
                                                                            if (!directoryEntryManager.Properties["member"].Contains(newDNList[t]))
                                                                            {
                                                                                try
                                                                                {
                                                                                    Logger.Log(LogEintragTyp.Information, threadID, 15817, "PolicyHandler->importData", "Adding distingishedName " + newDNList[t].ToString() + " to member property.", null);
                                                                                    directoryEntryManager.Properties["member"].Add(newDNList[t]);
                                                                                    directoryEntryManager.CommitChanges();
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                    Logger.Log(LogEintragTyp.Error, threadID, 15449, "PolicyHandler->importData", "Cannot add property value.", ex);
                                                                                    directoryEntryManager = new DirectoryEntry(getLDAPconnection(actADGroup.DistinguishedName));
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15818, "PolicyHandler->importData", "DistingishedName " + newDNList[t].ToString() + " existing in member property.", null);
                                                                            }
                                                                        }
                                                                    }

                                                                    // remove member
                                                                    int v_iTmpListCount = directoryEntryManager.Properties["member"].Count;
                                                                    // The loop walks backwards so that RemoveAt does not
                                                                    // shift the indexes still to be visited. Any member
                                                                    // not present in newDNList is removed, so a group
                                                                    // whose members cannot be resolved at all ends up
                                                                    // empty.
                                                                    while (v_iTmpListCount > 0)
                                                                    {
                                                                        // The count was read after all additions, so members
                                                                        // just added are checked too and stay, since they
                                                                        // are in newDNList. Decrementing first turns the
                                                                        // count into the last valid index: with 3 members
                                                                        // the loop visits indexes 2, 1 and 0.
                                                                        v_iTmpListCount--;
                                                                        try
                                                                        {
                                                                            // The value read is a member DN, compared with
                                                                            // newDNList by exact string match, so a difference
                                                                            // only in case counts as not wanted.
                                                                            object v_oMailAddress = directoryEntryManager.Properties["member"][v_iTmpListCount];
                                                                            Logger.Log(LogEintragTyp.Information, threadID, 15819, "PolicyHandler->importData", "Checking distingishedName " + v_oMailAddress.ToString() + " for removing from the member property.", null);
                                                                            if (!newDNList.Contains(v_oMailAddress.ToString()))
                                                                            {
                                                                                // Each removal is committed at once. A failure is
                                                                                // logged as warning 15821, and the loop goes on with
                                                                                // the lower indexes.
                                                                                directoryEntryManager.Properties["member"].RemoveAt(v_iTmpListCount);
                                                                                directoryEntryManager.CommitChanges();
                                                                                Logger.Log(LogEintragTyp.Information, threadID, 15820, "PolicyHandler->importData", "Remove object with distingishedName " + v_oMailAddress.ToString() + " from the member property.", null);
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            Logger.Log(LogEintragTyp.Warning, threadID, 15821, "PolicyHandler->importData", "Error removing groupmember.", ex);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // Errors outside the per-member handlers, such as a
                                                                    // group whose member attribute cannot be read, are
                                                                    // logged as 15446 and counted, and the next group is
                                                                    // tried.
                                                                    Logger.Log(LogEintragTyp.Error, threadID, 15446, "PolicyHandler->importData", "Error finding groupmember object in target.", ex);
                                                                    DataFileHandler.iErrors++;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // With an empty group list, this information entry
                                                            // is the only thing the phase does.
                                                            Logger.Log(LogEintragTyp.Information, threadID, 15822, "PolicyHandler->importData", "No group is present, whose memberlist have to be checked.", null);
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The cancel flag is cleared on this error path so
                                                    // that later runs are not stopped by it.
                                                    DataFileHandler.bCancel = false;
                                                    Logger.Log(LogEintragTyp.Error, threadID, 15486, "PolicyHandler->importData", "Error to reading the list of the groups.", ex);
                                                    DataFileHandler.iErrors++;
                                                }

                                            }
                                            else
                                            {
                                                DataFileHandler.bCancel = false;
                                                Logger.Log(LogEintragTyp.Error, threadID, 15736, "PolicyHandler->importData", "Cannot uncompress or uncrypt data file.", null);
                                                DataFileHandler.iErrors++;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Exceptions from setting importou, from entpacken, or
                                            // from any later step that no inner handler catches
                                            // end here.
                                            DataFileHandler.bCancel = false;
                                            Logger.Log(LogEintragTyp.Error, threadID, 15448, "PolicyHandler->importData", "Error reading data file.", ex);
                                            DataFileHandler.iErrors++;
                                        }
                                    }
                                    else
                                    {
                                        // This branch and the catch below both report "Import OU
                                        // not found!"; 15044 carries no exception, and 15045
                                        // carries the one that was thrown.
                                        DataFileHandler.bCancel = false;
                                        Logger.Log(LogEintragTyp.Error, threadID, 15044, "PolicyHandler->importData", "Import OU not found!", null);
                                        DataFileHandler.iErrors++;
                                    }
                                    }
                                    catch (Exception ex)
                                    {
                                        DataFileHandler.bCancel = false;
                                        Logger.Log(LogEintragTyp.Error, threadID, 15045, "PolicyHandler->importData", "Import OU not found!", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                            }
                            else
                            {
                                DataFileHandler.bCancel = false;
                                Logger.Log(LogEintragTyp.Error, threadID, 15046, "PolicyHandler->importData", "No GlobalCatalog available.", null);
                                DataFileHandler.iErrors++;
                            }
                        }
                        else
                        {
                            DataFileHandler.bCancel = false;
                            Logger.Log(LogEintragTyp.Error, threadID, 15047, "PolicyHandler->importData", "Cannot import to global address list.", null);
                            DataFileHandler.iErrors++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading the GAL configuration list or the selection ends
                        // the import of this file and is counted once.
                        DataFileHandler.bCancel = false;
                        Logger.Log(LogEintragTyp.Error, threadID, 15048, "PolicyHandler->importData", "Error getting GAL list.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception ex)
            {
                DataFileHandler.bCancel = false;
                Logger.Log(LogEintragTyp.Error, threadID, 15049, "PolicyHandler->importData", "Error to import data.", ex);
                DataFileHandler.iErrors++;
            }
        }
    }
}
