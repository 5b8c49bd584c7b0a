/*
 * Helper methods of PolicyHandler that read the import data file and query Active Directory
 * through System.DirectoryServices. They talk to each other mainly through static state on
 * DataFileHandler. GetGlobalCatalog stores the catalog path in strGCPath, which existsMailNickname
 * then searches, and readADConfigurationPartition and readExchangeAdministrativeGroup fill the
 * address-list and admin-group lists. bCancel, which readExchangeAdministrativeGroup can set,
 * makes searchContactsForDelete do nothing. Almost every failure is caught, logged with its own
 * event number and counted in DataFileHandler.iErrors instead of being thrown. getLDAPconnection
 * turns bare distinguished names into LDAP paths and supplies the prefix that other methods strip
 * from result paths.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Management.Automation;
using System.IO;
using System.Text;
using nsLicense;
using System.Xml;
using System.Web;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        /// <summary>
        /// Returns up to count lines, starting at the 1-based line number iLine. If iLine is zero
        /// or less, the file has fewer lines than iLine, or the starting line is empty, the result
        /// is an empty list. A missing file also gives an empty list. Only the starting line is
        /// tested for emptiness; empty lines after it are kept.
        /// </summary>
        public List<string> ReadLines(string sFilename, int iLine, int count)
        {
            List<string> contents = new List<string>();

            string sTemp = "";
            // Counts the lines read so far. After the skip loop it equals the number of the line
            // held in sTemp.
            float j = 0;

            if (File.Exists(sFilename))
            {
                // StreamReader falls back to Encoding.Default only when the file has no byte order
                // mark; a BOM at the start selects its own encoding instead.
                StreamReader r = new StreamReader(sFilename, Encoding.Default);
                while (!r.EndOfStream && j < iLine)
                {
                    j++;
                    sTemp = r.ReadLine();
                }
                // The file ran out before line iLine was reached. Clearing sTemp stops the last
                // line that was read from being returned as though it were line iLine.
                if (j < iLine) { sTemp = ""; }

                if (!string.IsNullOrEmpty(sTemp))
                {
                    // The start line goes in first and the loop below reads at most count - 1
                    // more, so a count of 0 or 1 still returns just this one line.
                    contents.Add(sTemp);
                    // Starts at 1 because the first line was already added. Stops early at end of
                    // file.
                    for (int i = 1; i < count; i++)
                    {
                        sTemp = r.ReadLine();
                        if (sTemp == null)
                        {
                            break;
                        }
                        contents.Add(sTemp);
                    }
                }
                r.Close();
                r.Dispose();
            }
            return contents;
        }

        /// <summary>
        /// Escapes LDAP filter special characters as hex pairs. The backslash has to be replaced
        /// first, otherwise the backslashes added for "*", "(", ")" and NUL would be escaped a
        /// second time. Null passes through unchanged.
        /// </summary>
        private static string escapeLdapFilterValue(string value)
        {
            if (value == null) { return value; }
            // For example, "a*(b)" becomes "a\2a\28b\29", and "x\y" becomes "x\5cy".
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// Returns true when the alias is already used by some other object in the global catalog.
        /// One hit whose path matches strObjectPath (ignoring case) is the object itself and counts
        /// as free. Two or more hits always count as taken. If the search fails, the error is
        /// logged and the method returns false.
        /// </summary>
        private bool existsMailNickname(string strMailNickname, string strObjectPath)
        {
            bool bResult = false;
            string strResultPath = String.Empty;

            try
            { 
                string[] props = new string[] { "distinguishedName" };

                // The search starts at DataFileHandler.strGCPath, the global catalog path that
                // GetGlobalCatalog stores, so the alias is looked up across the forest rather than
                // in one domain.
                DirectoryEntry root = new DirectoryEntry(DataFileHandler.strGCPath);
                // The alias is escaped before it goes into the filter, so a character such as "*"
                // matches itself instead of acting as a wildcard.
                DirectorySearcher adSearch = new DirectorySearcher(root, "(mailNickname=" + escapeLdapFilterValue(strMailNickname) + ")");
                adSearch.PropertiesToLoad.Clear();
                // Only distinguishedName is requested, which keeps the results small. The path
                // compared below comes from the bound entry, not from this property.
                adSearch.PropertiesToLoad.Add(props[0]);
                adSearch.SearchScope = System.DirectoryServices.SearchScope.Subtree;

                // Only the number of hits is used and, for a single hit, its path.
                SearchResultCollection adSearches = adSearch.FindAll();
                if (adSearches.Count > 0)
                {
                    // A single hit counts as taken until it turns out to be the object being
                    // checked.
                    if (adSearches.Count == 1)
                    {
                        bResult = true;

                        SearchResult adEntry = adSearches[0];
                        if (adEntry != null)
                        {
                            DirectoryEntry adObject = adEntry.GetDirectoryEntry();

                            strResultPath = adObject.Path.Replace(DataFileHandler.strGCPath, "");
                            if (strResultPath.StartsWith("/")) { strResultPath = strResultPath.Substring(1); }

                            if (strObjectPath.Replace(PolicyHandler.getLDAPconnection(), "").ToLower().Equals(strResultPath.ToLower()))
                            {
                                bResult = false;
                            }
                        }
                    }
                    else
                    {
                        bResult = true;
                    }
                }
            }         
            catch (Exception ex)
            {
                // A null strObjectPath makes the comparison above throw and also ends up here,
                // returning false.
                Logger.Log(LogEintragTyp.Error, threadID, 15424, "PolicyHandler->existsMailNickname", "Error conntecting GC. Cannot find object with mailNickname " + strMailNickname + ".", ex);
                DataFileHandler.iErrors++;
            }
            return bResult;

        }

        /// <summary>
        /// Searches only the direct children of the import OU for an ou with this name.
        /// </summary>
        private bool existsOU(string strOU, string strImportOUDistinguishedName)
        {
            bool bResult = false;

            DirectoryEntry entry = new DirectoryEntry(PolicyHandler.getLDAPconnection(strImportOUDistinguishedName));
            if (entry != null)
            {
                DirectorySearcher searcher = new DirectorySearcher(entry, "(ou=" + escapeLdapFilterValue(strOU) + ")");
                // OneLevel limits the search to direct children, so an ou of the same name deeper
                // in the tree is not found.
                searcher.SearchScope = SearchScope.OneLevel;
                searcher.PropertiesToLoad.Clear();
                searcher.PropertiesToLoad.Add("distinguishedName");

                try
                {
                    // FindOne returns null when nothing matches. A connection or bind error throws
                    // instead, and the result stays false.
                    SearchResult result = searcher.FindOne();
                    if (result != null)
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    // A failed search and an unmatched name both return false, so the result alone
                    // does not tell them apart; only the log and iErrors do.
                    Logger.Log(LogEintragTyp.Error, threadID, 15425, "ADObjectSeacher->existsOU", "Error conntecting. Cannot search for OU.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15426, "ADObjectSeacher->existsOU", "Cannot find import ou.", null);
                DataFileHandler.iErrors++;
            }

            return bResult;
        }

        /// <summary>
        /// Collects imported contacts under the import OU whose SMTP proxy addresses all fail to
        /// appear in the data file. It then marks those contacts or deletes them, depending on
        /// bmarksdelete. If the data file gives no addresses at all, every contact is treated as
        /// still present and nothing is touched. This keeps an empty or unreadable file from wiping
        /// the OU.
        /// </summary>
        public void searchContactsForDelete()
        {
            try
            {
                // The whole method is skipped when the run was cancelled or the license limit was
                // reached earlier, so no contact is marked or deleted.
                if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                {
                    List<string> listMailAddressesToImport = new List<string>();
                    
                    try
                    {
                        // strDataFile is read with StreamReader's default UTF-8 decoding, unlike
                        // ReadLines, which falls back to Encoding.Default.
                        StreamReader sr = new StreamReader(strDataFile);
                        // One XmlDocument is reused for every object, and each LoadXml call
                        // replaces its previous content.
                        XmlDocument xmlObjectDoc = new XmlDocument();

                        string strDataline = String.Empty;                          
                        try
                        {
                            string strObjectXMLData = String.Empty;
                            // Objects can span several lines. Text is collected from a line
                            // starting with "<object>" up to a line ending with "</object>", and
                            // only then parsed. Lines outside an object are ignored.
                            while ((strDataline = sr.ReadLine()) != null)
                            {
                                // Lets the Windows Forms message loop run on this thread during a
                                // long file read, so the UI stays responsive. Any event handlers
                                // that are pending also run at this point.
                                System.Windows.Forms.Application.DoEvents();

                                // A new "<object>" line always restarts collection, so an object
                                // that never reached its closing line is dropped.
                                if (strDataline.StartsWith("<object>"))
                                {
                                    strObjectXMLData = strDataline;
                                }
                                else if (!String.IsNullOrEmpty(strObjectXMLData) && strObjectXMLData.StartsWith("<object>"))
                                {
                                    strObjectXMLData = strObjectXMLData + "\n" + strDataline;
                                }
                                // For the lines "<object>", "<a/>" and "</object>", the buffer
                                // becomes "<object>\n<a/>\n</object>" and is parsed on the third
                                // line. A one-line "<object>...</object>" is parsed as soon as it
                                // is read.
                                if (!String.IsNullOrEmpty(strObjectXMLData) && strObjectXMLData.StartsWith("<object>") && strObjectXMLData.EndsWith("</object>"))
                                {
                                    // Malformed XML makes LoadXml throw. That leaves the read
                                    // loop, the outer catch empties the whole address list, and so
                                    // no contact is deleted on this run.
                                    xmlObjectDoc.LoadXml(strObjectXMLData);
                                    XmlNode objectDataNode = xmlObjectDoc.FirstChild;
                                    ADObjectNode objectEntryNode = new ADObjectNode(objectDataNode);
                                    // Addresses are stored in lower case so the comparison against
                                    // the proxy addresses further down ignores case.
                                    listMailAddressesToImport.Add(objectEntryNode.getSMTPAddress().ToLower());
                                    objectEntryNode = null;
                                    // Resetting the buffer means lines after "</object>" are
                                    // ignored until the next "<object>" line.
                                    strObjectXMLData = String.Empty;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Rethrowing lets the finally close the reader before the outer catch
                            // logs the error.
                            throw;
                        }
                        finally
                        {
                            sr.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15534, "PolicyHandler->searchContactsForDelete", "Cannot detect if import data file contains mail address.", ex);
                        // An empty list makes every contact below count as still present, so a
                        // failed read never leads to marking or deletion.
                        listMailAddressesToImport.Clear();
                        DataFileHandler.iErrors++;
                    }

                    // Matches are only collected here and deleted after all searches finish, so no
                    // entry is removed while a result set is still being enumerated.
                    List<SearchResult> SearchResults = new List<SearchResult>();

                    // Each source domain gets its own search under the import OU. Matches from all
                    // domains are gathered in the one SearchResults list.
                    foreach (string strSourceDomain in DataFileHandler.sourcedomainlist)
                    {
                        try
                        {
                            if (!DataFileHandler.bCancel)
                            {
                                // The search root is the import OU. For the source domain
                                // "DC=a,DC=b", the filter built next is
                                // "(&(objectclass=contact)(X=*DC=a,DC=b))", with X the attribute
                                // named by DataFileHandler.propsourcedomain.
                                DirectoryEntry entry = new DirectoryEntry(PolicyHandler.getLDAPconnection(DataFileHandler.importou));

                                // The trailing-match filter "=*domain" selects contacts whose
                                // source-domain attribute ends with this source domain.
                                DirectorySearcher directorysearcher1 = new DirectorySearcher(entry, "(&(objectclass=contact)(" + DataFileHandler.propsourcedomain + "=*" + escapeLdapFilterValue(strSourceDomain) + "))");
                                directorysearcher1.PropertiesToLoad.Clear();
                                directorysearcher1.PropertiesToLoad.Add("distinguishedName");
                                directorysearcher1.PropertiesToLoad.Add("targetAddress");
                                directorysearcher1.PropertiesToLoad.Add("proxyAddresses");
                                // The source-domain value is loaded so that the check below can
                                // read it from the search result without binding to each contact.
                                directorysearcher1.PropertiesToLoad.Add(DataFileHandler.propsourcedomain);
                                directorysearcher1.PropertiesToLoad.Add(adImportCreateSourceDomainOUAttribute);
                                directorysearcher1.SearchScope = System.DirectoryServices.SearchScope.Subtree;

                                if (DataFileHandler.licIsLimitedNumber)
                                {
                                    // The page size scales with the license limit. For example, a
                                    // limit of 200 gives pages of 1000 entries.
                                    directorysearcher1.PageSize = (DataFileHandler.licLimitNumber * 5);
                                }
                                else
                                {
                                    // Any non-zero PageSize turns on paged searching, so FindAll
                                    // returns every match across several pages rather than
                                    // stopping at the server's size limit.
                                    directorysearcher1.PageSize = 1000000;
                                }

                                SearchResultCollection results = directorysearcher1.FindAll();

                                Logger.Log(LogEintragTyp.Information, threadID, 15310, "PolicyHandler->searchContactsForDelete", "Objects to analyse for delete: " + results.Count.ToString() + ", SourceDomain: " + strSourceDomain, null);

                                foreach (SearchResult result in results)
                                {
                                    try
                                    {
                                        if (!DataFileHandler.bCancel)
                                        {
                                            // Counts every contact looked at, before any of the
                                            // checks below, whether or not it ends up selected.
                                            DataFileHandler.iSearchingDeleteObjects++;

                                            string strDistinguishedName = "";
                                            try
                                            {
                                                // The stripped path only serves to skip results with
                                                // no usable path. The later steps use result.Path
                                                // directly.
                                                strDistinguishedName = result.Path.Replace(PolicyHandler.getLDAPconnection(), "");
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                            if (!String.IsNullOrEmpty(strDistinguishedName))
                                            {
                                                bool b1 = true;

                                                if (b1)
                                                {
                                                    string strTargetDomain = String.Empty;
                                                    try 
                                                    {
                                                        if (result.Properties[DataFileHandler.propsourcedomain]!=null)
                                                        {
                                                            // Only the first value of the source-domain
                                                            // attribute is read.
                                                            string strOldSourPath = result.Properties[DataFileHandler.propsourcedomain][0].ToString();
                                                            if(!string.IsNullOrEmpty(strOldSourPath))
                                                            {
                                                                // Keeps the part from the first "dc=" onward, so
                                                                // "OU=x,DC=a,DC=b" gives "DC=a,DC=b". Without "dc=",
                                                                // IndexOf returns -1 and Substring throws. That is
                                                                // logged and strTargetDomain stays empty.
                                                                strTargetDomain = strOldSourPath.Substring(strOldSourPath.ToLower().IndexOf("dc="));
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // A source domain that cannot be parsed leaves
                                                        // strTargetDomain empty, and the check below treats
                                                        // that like a match.
                                                        Logger.Log(LogEintragTyp.Error, threadID, 15517, "PolicyHandler->searchContactsForDelete", "Cannot detect the source domain.", ex);
                                                        DataFileHandler.iErrors++;
                                                    }

                                                    // A contact with no readable source domain is still
                                                    // checked against the data file, the same as one
                                                    // whose domain matches.
                                                    if ((strTargetDomain.ToLower().Equals(strSourceDomain.ToLower())) || (String.IsNullOrEmpty(strTargetDomain)))
                                                    {
                                                        // Reached when the dc= part equals the source
                                                        // domain, ignoring case, or is empty. For example, a
                                                        // stored "OU=x,DC=a,DC=b" gives "DC=a,DC=b", which
                                                        // matches "dc=a,dc=b". The LDAP filter only needed
                                                        // the value to end with the domain, but this check
                                                        // needs the whole dc= part to be equal, so
                                                        // "DC=sub,DC=a,DC=b" is not checked under
                                                        // "DC=a,DC=b".
                                                        bool bMailAddressExists = false;
                                                        try
                                                        {
                                                            if (listMailAddressesToImport.Count > 0)
                                                            {
                                                                if (result.Properties["proxyAddresses"] != null)
                                                                {
                                                                    foreach (object objProxyAddress in result.Properties["proxyAddresses"])
                                                                    {
                                                                        string strProxyAddress = objProxyAddress.ToString();
                                                                        // Only values beginning with upper-case "SMTP" are
                                                                        // checked; lower-case "smtp:" values are skipped.
                                                                        // The whole value, prefix included, is lower-cased
                                                                        // before the lookup.
                                                                        if ((!String.IsNullOrEmpty(strProxyAddress)) && (strProxyAddress.StartsWith("SMTP") && strProxyAddress.Length > 5 && listMailAddressesToImport.Contains(strProxyAddress.ToLower())))
                                                                        {
                                                                            bMailAddressExists = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                bMailAddressExists = true;
                                                            }
                                                        }
                                                        catch (Exception ex) 
                                                        {
                                                            // If the check fails, the contact is treated as
                                                            // still present, so an error never causes a
                                                            // deletion.
                                                            bMailAddressExists = true;
                                                            Logger.Log(LogEintragTyp.Error, threadID, 15478, "PolicyHandler->searchContactsForDelete", "Cannot detect mail in data file.", ex);
                                                            DataFileHandler.iErrors++;
                                                        }

                                                        // Only contacts with no matching SMTP address become
                                                        // candidates.
                                                        if (!bMailAddressExists)
                                                        {
                                                            SearchResults.Add(result);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 15050, "PolicyHandler->searchContactsForDelete", "Error reading result.", ex);
                                        DataFileHandler.iErrors++;
                                    }

                                    // Cancelling stops the loop over this domain's results, and
                                    // the check at the top of the domain loop then skips the
                                    // remaining domains.
                                    if (DataFileHandler.bCancel)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed search for one source domain is logged, and the next domain
                            // is still searched.
                            Logger.Log(LogEintragTyp.Error, threadID, 15052, "PolicyHandler->searchContactsForDelete", "Error to connect AD.", ex);
                            DataFileHandler.iErrors++;
                        }
                    }

                    try
                    {
                        // Every collected candidate is processed here. bCancel is not checked in
                        // this loop, so cancelling during this phase does not stop it.
                        for (int i = 0; i < SearchResults.Count; i++)
                        {
                            try
                            {
                                // Binds to the contact by its full LDAP path, because a
                                // SearchResult cannot itself be changed.
                                DirectoryEntry oDE = new DirectoryEntry(SearchResults[i].Path.ToString());

                                try
                                {
                                    string strSourcePath = SearchResults[i].Path;
                                    // bmarksdelete decides between writing a marker attribute and
                                    // removing the object.
                                    if (DataFileHandler.bmarksdelete)
                                    {
                                        try
                                        {
                                            string strMarks = "";
                                            // An empty attribute is set with Add and an existing
                                            // one is overwritten through Value. Either way it ends
                                            // up holding a single "Can be deleted:" value with the
                                            // current local time.
                                            if (oDE.Properties[DataFileHandler.propmarks].Value != null) {
                                                // With several stored values, Value returns an array
                                                // whose ToString is its type name. That is still
                                                // non-empty, so the branch below overwrites all of
                                                // them with the one marker.
                                                strMarks = oDE.Properties[DataFileHandler.propmarks].Value.ToString();
                                            }
                                            
                                            if (String.IsNullOrEmpty(strMarks))
                                            {
                                                oDE.Properties[DataFileHandler.propmarks].Add("Can be deleted: " + DateTime.Now.ToString());
                                            }
                                            else
                                            {
                                                oDE.Properties[DataFileHandler.propmarks].Value = "Can be deleted: " + DateTime.Now.ToString();
                                            }

                                            // Without CommitChanges the new value stays in the
                                            // entry's local property cache and is never written to
                                            // the directory.
                                            oDE.CommitChanges();

                                            // iDeleteObjects counts marked contacts as well as
                                            // deleted ones.
                                            DataFileHandler.iDeleteObjects++;
                                            Logger.Log(LogEintragTyp.ProcessData, threadID, 15532, "PolicyHandler->SearchContactsForDelete", "Mark contact for deleting with DistinguishedName: " + strSourcePath, null);
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 15468, "PolicyHandler->SearchContactsForDelete", "Cannot mark to delete object.", ex);
                                            DataFileHandler.iErrors++;
                                        }
                                    }
                                    else
                                    {
                                        // DeleteTree also removes any child objects below the
                                        // contact.
                                        oDE.DeleteTree();
                                        DataFileHandler.iDeleteObjects++;
                                        Logger.Log(LogEintragTyp.ProcessData, threadID, 15469, "PolicyHandler->SearchContactsForDelete", "Contact is deleted with DistinguishedName: " + strSourcePath, null);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed bind or DeleteTree ends up here, and the loop goes
                                    // on with the next candidate.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15470, "PolicyHandler->SearchContactsForDelete", "Cannot delete object.", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15471, "PolicyHandler->SearchContactsForDelete", "Error detecting object for deleting.", ex);
                                DataFileHandler.iErrors++;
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
                Logger.Log(LogEintragTyp.Error, threadID, 15051, "PolicyHandler->SearchContactsForDelete", "Error to search for contacts to delete.", ex);
                DataFileHandler.iErrors++;
            }
            // Runs on every path through the method, including after a logged error.
            GC.Collect();
        }

        /// <summary>
        /// Builds an empty "xmlobjects" document with an XML declaration. If no encoding is set,
        /// the declaration says "unicode".
        /// </summary>
        private void createXMLData()
        {
            try
            {
                // Replaces any earlier document in xmlDataDoc and rootDataNode, so content built
                // before this call is dropped.
                xmlDataDoc = new XmlDocument();
                rootDataNode = xmlDataDoc.CreateElement("xmlobjects");
                xmlDataDoc.AppendChild(rootDataNode);

                string strEncodingStatement;
                if (encoding != null)
                {
                    // WebName gives the registered name of the encoding, for example "utf-8" for a
                    // UTF8Encoding. That is the form an XML declaration expects.
                    strEncodingStatement = encoding.WebName;
                }
                else
                {
                    strEncodingStatement = "unicode";
                }

                // The declaration has version 1.0, the chosen encoding name and standalone "yes".
                XmlDeclaration dec = xmlDataDoc.CreateXmlDeclaration("1.0", strEncodingStatement, "yes");
                // XmlDocument only accepts a declaration as its first node, so it is inserted
                // before the root element that was appended earlier.
                xmlDataDoc.InsertBefore(dec, rootDataNode);
            }
            catch (Exception ex)
            {
               Logger.Log(LogEintragTyp.Error, threadID, 15053, "PolicyHandler->createXMLData", "Error creating XML data header.", ex);
               DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Fills listADConfigGAL and listADConfigAAL from the Exchange services container in the
        /// configuration partition. When bNoExchangeOnlyADPrep is set, both lists are left
        /// untouched and only an information message is logged.
        /// </summary>
        public void readADConfigurationPartition()
        {
            string rootdse = string.Empty;
            string conf = string.Empty;
            string serv = string.Empty;

            try
            {

                if (!DataFileHandler.bNoExchangeOnlyADPrep)
                {
                    try
                    {
                        // Both lists are emptied before reading, so calling the method again does
                        // not duplicate entries. A failing Clear is ignored.
                        DataFileHandler.listADConfigGAL.Clear();
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        DataFileHandler.listADConfigAAL.Clear();
                    }
                    catch (Exception ex)
                    {
                    }
                    DirectoryEntry rootDSE = new DirectoryEntry("LDAP://RootDSE");
                    conf = rootDSE.Properties["configurationNamingContext"].Value.ToString();
                    serv = "LDAP://CN=Microsoft Exchange,CN=Services," + conf;

                    // The entry binds lazily, so a missing Exchange container only fails when its
                    // properties are read in the try below.
                    DirectoryEntry exAdmGrp = new DirectoryEntry(serv);

                    try
                    {
                        // A missing globalAddressList leaves listADConfigGAL empty without logging
                        // anything.
                        if (exAdmGrp.Properties["globalAddressList"].Value != null)
                        {
                            try
                            {
                                Object[] obGal = null;
                                // A single value comes back as a scalar and several come back as
                                // object[]. Both cases are normalised into one array before
                                // looping.
                                if (exAdmGrp.Properties["globalAddressList"].Count == 1)
                                {
                                    obGal = new Object[] { exAdmGrp.Properties["globalAddressList"].Value };
                                    Logger.Log(LogEintragTyp.Information, threadID, 15510, "PolicyHandler->readADConfigurationPartition", "GAL path: " + exAdmGrp.Properties["globalAddressList"].Value.ToString(), null);
                                }
                                if (exAdmGrp.Properties["globalAddressList"].Count > 1)
                                {
                                    obGal = (Object[])exAdmGrp.Properties["globalAddressList"].Value;
                                }
                                if (obGal != null)
                                {
                                    for (int y = 0; y < obGal.Length; y++)
                                    {
                                        // Entries whose path contains "CN=Deleted
                                        // Objects,CN=Configuration," are skipped, with a warning.
                                        if (!obGal[y].ToString().ToLower().Contains("CN=Deleted Objects,CN=Configuration,".ToLower()))
                                        {
                                            // Both sides of the check are lower-cased, so the
                                            // deleted-objects marker is caught whatever its case
                                            // in the stored path.
                                            DataFileHandler.listADConfigGAL.Add(obGal[y].ToString());
                                            Logger.Log(LogEintragTyp.Information, threadID, 15511, "PolicyHandler->readADConfigurationPartition", "GAL path: " + obGal[y].ToString(), null);
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Warning, threadID, 15737, "PolicyHandler->readADConfigurationPartition", "Deleted GAL entry found: " + obGal[y].ToString(), null);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15512, "PolicyHandler->readADConfigurationPartition", "Error reading GAL list value. RootDSE: " + rootdse + " | ConfigurationNamingContext: " + conf + " | ExchangeServer: " + serv, ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15513, "PolicyHandler->readADConfigurationPartition", "Error reading configuration partion of AD. RootDSE: " + rootdse + " | ConfigurationNamingContext: " + conf + " | ExchangeServer: " + serv, ex);
                        DataFileHandler.iErrors++;
                    }


                    // A fresh entry is bound for the address book roots, so a failure while
                    // reading the GAL does not prevent this read.
                    exAdmGrp = new DirectoryEntry(serv);

                    try
                    {
                        if (exAdmGrp.Properties["addressBookRoots"].Value != null)
                        {
                            try
                            {
                                Object[] obAAL = null;
                                // Single and multiple values are handled the same way as for the
                                // GAL, but entries under deleted objects are not filtered out
                                // here.
                                if (exAdmGrp.Properties["addressBookRoots"].Count == 1)
                                {
                                    obAAL = new Object[] { exAdmGrp.Properties["addressBookRoots"].Value };
                                    Logger.Log(LogEintragTyp.Information, threadID, 15568, "PolicyHandler->readADConfigurationPartition", "AAL path: " + exAdmGrp.Properties["addressBookRoots"].Value.ToString(), null);
                                }
                                if (exAdmGrp.Properties["addressBookRoots"].Count > 1)
                                {
                                    obAAL = (Object[])exAdmGrp.Properties["addressBookRoots"].Value;
                                }
                                if (obAAL != null)
                                {
                                    for (int y = 0; y < obAAL.Length; y++)
                                    {
                                        DataFileHandler.listADConfigAAL.Add(obAAL[y].ToString());
                                        // This log entry reuses event 15511, the same number as
                                        // the GAL entries above.
                                        Logger.Log(LogEintragTyp.Information, threadID, 15511, "PolicyHandler->readADConfigurationPartition", "AAL path: " + obAAL[y].ToString(), null);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15569, "PolicyHandler->readADConfigurationPartition", "Error reading AAL list value. RootDSE: " + rootdse + " | ConfigurationNamingContext: " + conf + " | ExchangeServer: " + serv, ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15570, "PolicyHandler->readADConfigurationPartition", "Error reading configuration partion of AD. RootDSE: " + rootdse + " | ConfigurationNamingContext: " + conf + " | ExchangeServer: " + serv, ex);
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15846, "PolicyHandler->readADConfigurationPartition", "Option: No Exchange available only AD preparation. No Global Address List or other Address Books available.", null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15516, "PolicyHandler->readADConfigurationPartition", "Cannot read the Active Directory Configuration Partition. RootDSE: " + rootdse + " | ConfigurationNamingContext: " + conf + " | ExchangeServer: " + serv, ex);
            }
        }

        /// <summary>
        /// Derives the administrative group from the current user's legacyExchangeDN and adds it to
        /// listADConfigExchAdminGroup. If the result does not contain the literal group marker
        /// checked below, it logs an error and sets bCancel, which stops the run.
        /// </summary>
        public void readExchangeAdministrativeGroup()
        {
            bool bEGGroupExists = false;
            try
            {
                // The list is emptied first, so one call adds at most one group.
                DataFileHandler.listADConfigExchAdminGroup.Clear();
            }
            catch(Exception ex)
            {
            }
            try
            {

                string legacyName = string.Empty;
                if (!DataFileHandler.bNoExchangeOnlyADPrep)
                {


                    // GetCurrent returns the identity the thread runs under, so the group is taken
                    // from the account that runs the process or is impersonated by it.
                    WindowsIdentity winIdentity = WindowsIdentity.GetCurrent();
                    Logger.Log(LogEintragTyp.System, threadID, 15825, "PolicyHandler->readExchangeAdministrativeGroup", "Current user SID: " + winIdentity.User.ToString(), null);

                    // Binding with the "<sid=...>" form finds the user's object without knowing
                    // its DN. A missing legacyExchangeDN makes Value null, ToString then throws,
                    // and the catch below logs 15515, after which the run is cancelled.
                    DirectoryEntry rootEntry = new DirectoryEntry("LDAP://<sid=" + winIdentity.User.ToString() + ">");
                    legacyName = rootEntry.Properties["legacyExchangeDN"].Value.ToString();
                    Logger.Log(LogEintragTyp.System, threadID, 15826, "PolicyHandler->readExchangeAdministrativeGroup", "Current user LegacyExchangeDN: " + legacyName, null);
                }
                else
                {
                    // With no Exchange present, a fixed default group is used and the check at the
                    // end passes.
                    legacyName = "/o=First Organization/ou=Exchange Administrative Group (FYDIBOHF23SPDLT)";
                    DataFileHandler.listADConfigExchAdminGroup.Add(legacyName);
                    Logger.Log(LogEintragTyp.Information, threadID, 15847, "PolicyHandler->readADConfigurationPartition", "Option: No Exchange available only AD preparation. AlteTia set the Exchange Administrative Group to default: " + legacyName, null);
                    bEGGroupExists = true;
                }

                if ((!String.IsNullOrEmpty(legacyName)) && (!bEGGroupExists))
                {
                    // Keeps everything before the last "/cn=Recipients/cn=". If that text is
                    // absent, LastIndexOf returns -1, Substring throws, and the outer catch logs
                    // the error with bEGGroupExists still false, so the run is cancelled.
                    string strAdmin_Group = legacyName.Substring(0, legacyName.LastIndexOf("/cn=Recipients/cn="));
                    // For "/o=Org/ou=Group/cn=Recipients/cn=x" the result is "/o=Org/ou=Group",
                    // which lacks the marker and so cancels the run. The result is empty only when
                    // the name starts with "/cn=Recipients/cn="; that case logs a warning and also
                    // cancels.
                    if (!String.IsNullOrEmpty(strAdmin_Group))
                    {
                        DataFileHandler.listADConfigExchAdminGroup.Add(strAdmin_Group);
                        Logger.Log(LogEintragTyp.System, threadID, 15403, "PolicyHandler->readExchangeAdministrativeGroup", "Exchange Administrative Group: " + strAdmin_Group, null);
                        // Contains is case-sensitive, so the marker written in any other casing
                        // does not count.
                        if (strAdmin_Group.Contains("ou=Exchange Administrative Group (FYDIBOHF23SPDLT)"))
                        {
                            bEGGroupExists = true;
                        }
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 15514, "PolicyHandler->readExchangeAdministrativeGroup", "No Exchange Administrative Group found. LegacyExchangeDN property is not set in current user.", null);
                    }
                }
                else
                {
                    // Reached only when legacyExchangeDN is an empty string, because a missing
                    // value throws earlier instead.
                    Logger.Log(LogEintragTyp.Warning, threadID, 15827, "PolicyHandler->readExchangeAdministrativeGroup", "Current user has no LegacyExchangeDN or not the permission to read his own properties.", null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15515, "PolicyHandler->readExchangeAdministrativeGroup", "Cannot read legacyExchangeDN property from current user.", ex);
                DataFileHandler.iErrors++;
            }
            try
            {
                // A group found above has already been added to the list, even when this check
                // cancels the run.
                if (!bEGGroupExists)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15838, "PolicyHandler->readExchangeAdministrativeGroup", "LegacyExchangeDN of service account refers to old syntax. Please update this by re-mailenabling the service account, or create a new service account.", null);
                    DataFileHandler.iErrors++;
                    // Setting bCancel makes searchContactsForDelete return without doing any work.
                    DataFileHandler.bCancel = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15839, "PolicyHandler->readExchangeAdministrativeGroup", "Cannot check legacyExchangeDN property from current user.", ex);
                DataFileHandler.iErrors++;
                DataFileHandler.bCancel = true;
            }
        }

        public System.DirectoryServices.ActiveDirectory.GlobalCatalog GetGlobalCatalog()
        {
            System.DirectoryServices.ActiveDirectory.GlobalCatalog myGlobalCatalog = null;
            try
            {
                try
                {
                    // The domain, forest and computer-domain lookups here only write to the log. A
                    // failure is logged as a warning and the search goes on.
                    Domain dom = Domain.GetCurrentDomain();
                    Logger.Log(LogEintragTyp.System, threadID, 15062, "PolicyHandler->GetGlobalCatalog", "Current Domain: " + dom.Name.ToString(), null);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 15588, "PolicyHandler->GetGlobalCatalog", "No Current Domain.", ex);
                }

                try
                {
                    Forest forest = Forest.GetCurrentForest();
                    Logger.Log(LogEintragTyp.System, threadID, 15063, "PolicyHandler->GetGlobalCatalog", "Current Forest: " + forest.Name.ToString(), null);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 15589, "PolicyHandler->GetGlobalCatalog", "No Current Forest.", ex);
                }
                
                try
                {
                    Domain dom = Domain.GetComputerDomain();
                    Logger.Log(LogEintragTyp.System, threadID, 15587, "PolicyHandler->GetGlobalCatalog", "Computer Domain: " + dom.Name.ToString(), null);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 15590, "PolicyHandler->GetGlobalCatalog", "No Computer Domain.", ex);
                }

                bool bGCFound = false;
                string gcpath = string.Empty;

                // A forest context without explicit credentials uses the identity the process runs
                // under.
                DirectoryContextType ct = DirectoryContextType.Forest;
                DirectoryContext context = new DirectoryContext(ct);

                try
                {
                    ActiveDirectorySite site = ActiveDirectorySite.GetComputerSite();
                    Logger.Log(LogEintragTyp.System, threadID, 15504, "PolicyHandler->GetGlobalCatalog", "Computer Site: " + site.Name.ToString(), null);
                    // site.ToString() supplies the site name, and WriteableRequired leaves out
                    // read-only catalogs.
                    myGlobalCatalog = System.DirectoryServices.ActiveDirectory.GlobalCatalog.FindOne(context, site.ToString(), LocatorOptions.WriteableRequired);

                    // The path of the catalog's own searcher root becomes the stored GC path.
                    gcpath = myGlobalCatalog.GetDirectorySearcher().SearchRoot.Path;
                    bGCFound = true;
                }
                catch (Exception ex)
                {
                    // gcpath is reset so that a value from a failed attempt is never stored.
                    gcpath = string.Empty;
                    Logger.Log(LogEintragTyp.Warning, threadID, 15591, "PolicyHandler->GetGlobalCatalog", "Error finding Global Catalog.", ex);
                }

                try
                {
                    if (!bGCFound)
                    {
                        // Second attempt: the same forest-wide lookup without the site
                        // restriction.
                        myGlobalCatalog = System.DirectoryServices.ActiveDirectory.GlobalCatalog.FindOne(context, LocatorOptions.WriteableRequired);
                        gcpath = myGlobalCatalog.GetDirectorySearcher().SearchRoot.Path;
                        bGCFound = true;
                    }
                }
                catch (Exception ex)
                {
                    gcpath = string.Empty;
                    Logger.Log(LogEintragTyp.Warning, threadID, 15592, "PolicyHandler->GetGlobalCatalog", "No GC found.", ex);
                }

                try
                {
                    if (!bGCFound)
                    {
                        myGlobalCatalog = null;
                        gcpath = "GC://" + Domain.GetCurrentDomain().Name;
                        Logger.Log(LogEintragTyp.System, threadID, 15803, "PolicyHandler->GetGlobalCatalog", "Trying " + gcpath, null);

                        DirectoryEntry dEntry = new DirectoryEntry(gcpath);
                                  DirectorySearcher searcher = new DirectorySearcher(dEntry, "(objectclass=computer)");

                                // Running a search forces the entry to bind, so an unreachable
                                // path throws here and the attempt fails. The computers found are
                                // only written to the console.
                                foreach (SearchResult result in searcher.FindAll())
                                {
                                    Console.WriteLine(result.Path.ToString());
                                }
                       

                        gcpath = dEntry.Path;
                        bGCFound = true;
                    }
                }
                catch (Exception ex)
                {
                    gcpath = string.Empty;
                    Logger.Log(LogEintragTyp.Error, threadID, 15805, "PolicyHandler->GetGlobalCatalog", "No GC found.", ex);
                    DataFileHandler.iErrors++;
                }

                // strGCPath is only overwritten on success. When every attempt fails, it keeps
                // whatever value it had before.
                if (bGCFound)
                {
                    DataFileHandler.strGCPath = gcpath;

                    if (myGlobalCatalog != null)
                    {
                        // These locals only feed the log line and are separate from
                        // DataFileHandler.strGCPath. Each property is read in its own try, so one
                        // failing read leaves that field empty instead of skipping the log.
                        String strGCName = string.Empty;
                        String strGCSiteName = string.Empty;
                        String strGCPath = string.Empty;
                        try
                        {
                            strGCName = myGlobalCatalog.Name.ToString();
                        } catch(Exception ex)
                        {
                        }
                        try
                        {
                            strGCSiteName = myGlobalCatalog.SiteName.ToString();
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            strGCPath = myGlobalCatalog.GetDirectorySearcher().SearchRoot.Path;
                        }
                        catch (Exception ex)
                        {
                        }
                        
                        try
                        {
                            Logger.Log(LogEintragTyp.System, threadID, 15832, "PolicyHandler->GetGlobalCatalog", "GC Path: " + gcpath, null);
                            Logger.Log(LogEintragTyp.System, threadID, 15505, "PolicyHandler->GetGlobalCatalog", "Global Catalog: " + strGCName + " | Path: " + strGCPath + " | Site: " + strGCSiteName, null);
                        } catch 
                        {
                            Logger.Log(LogEintragTyp.System, threadID, 15833, "PolicyHandler->GetGlobalCatalog", "GC Path: " + gcpath, null);
                        }

                    } else
                    {
                        // Reached after the third attempt, where no GlobalCatalog object exists to
                        // describe.
                        Logger.Log(LogEintragTyp.System, threadID, 15804, "PolicyHandler->GetGlobalCatalog", "GC Path: " + gcpath, null);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15066, "PolicyHandler->GetGlobalCatalog", "No Global Catalog found.", ex);
                DataFileHandler.iErrors++;
            }

            return myGlobalCatalog;
        }

        public static string getLDAPconnection(string dn)
        {
            try
            {
                string lastChar = string.Empty;
                for (int i = 0; i < dn.Length; i++)
                {
                    string currChar = dn[i].ToString();
                    if (currChar.Equals("/"))
                    {
                        // A slash already written as "\/" is left alone, so an escaped DN is not
                        // escaped again.
                        if (!lastChar.Equals("\\"))
                        {
                            // Inserting the backslash shifts the "/" one place to the right. The
                            // i++ steps past it so the same slash is not escaped again on the next
                            // pass.
                            dn = dn.Substring(0, i) + "\\" + dn.Substring(i);
                            i++;
                        }
                    }
                    // lastChar holds the previous character of the original text, because currChar
                    // was taken before any backslash was inserted.
                    lastChar = currChar;
                }

            }
            catch (Exception ex)
            {
            }
            try
            {
                if (!dn.StartsWith("LDAP://"))
                {
                    dn = getLDAPconnection() + dn;
                }
            }
            catch (Exception ex)
            {
            }
            return dn;
        }

        /// <summary>
        /// The one LDAP prefix used both to build paths and to strip them from search results, as
        /// existsMailNickname and searchContactsForDelete do with Replace.
        /// </summary>
        public static string getLDAPconnection()
        {
            return "LDAP://";
        }

        /// <summary>
        /// Removes every match of strRegEx from strEingabe. If the pattern is invalid or the input
        /// is null, an empty string is returned.
        /// </summary>
        public static string charOnly(string strEingabe, string strRegEx)
        {
            string strReturn = string.Empty;
            try
            {
                // For example, charOnly("a1b2", "[0-9]") returns "ab".
                strReturn = System.Text.RegularExpressions.Regex.Replace(strEingabe, strRegEx, string.Empty);
            }
            catch (Exception ex)
            {
            }
            return strReturn;
        }

        /// <summary>
        /// Turns text into a mail alias. German umlauts and ß are spelled out first so they survive
        /// the filter. Parentheses are dropped and spaces become dots. For example, "Jörg Müller
        /// (HR)" becomes "Joerg.Mueller.HR".
        /// </summary>
        public static string clearMailNickname(string text)
        {
            try
            {
                text = text.Replace("ä", "ae");
                text = text.Replace("ö", "oe");
                text = text.Replace("ü", "ue");
                text = text.Replace("Ä", "Ae");
                text = text.Replace("Ö", "Oe");
                text = text.Replace("Ü", "Ue");
                text = text.Replace("ß", "ss");
                text = text.Replace("(", "");
                text = text.Replace(")", "");
                text = text.Replace(" ", ".");


                // Any character not in this set is removed below, including accented letters other
                // than the umlauts handled above.
                string charTable = "abcdefghijklmnopqrstuvwxyz0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZ.+-";

                for (int i = 0; i < text.Length; i++)
                {
                    // For example, "Café" loses "é" and becomes "Caf".
                    if (!charTable.Contains(text[i].ToString()))
                    {
                        // Replace removes every occurrence of the character, not just this one.
                        // The i-- re-checks the position, which now holds the next character.
                        text = text.Replace(text[i].ToString(), "");
                        i--;
                    }
                }
            }
            catch (Exception ex)
            {
                // A null text makes the first Replace throw, so null is logged and returned. A
                // later failure returns the text as far as it was converted.
                Logger.Log(LogEintragTyp.Error, threadID, 15806, "PolicyHandler->clearMailNickname", "Error to replace text.", ex);
                DataFileHandler.iErrors++;
            }
            return text;
        }
    }    
}
