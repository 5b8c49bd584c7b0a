using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Xml;
using System.Management.Automation;
using nsLicense;
using Microsoft.Exchange.WebServices.Data;
using System.Threading;
using System.IO.Compression;

namespace AlteTiaLibrary
{
    /// <summary>
    /// The PolicyHandler Class loads, validates and saves policies and import/export configurations.
    /// </summary>
    public partial class PolicyHandler
    {
        private static int iMessageType = 3;

        /// <summary>
        /// Searches Active Directory and returns a list of results.
        /// </summary>
        /// <param name="strSearch">Search value</param>
        /// <param name="strRetValue">Return value</param>
        /// <param name="bOnlyGetOne">Only need one result</param>
        /// <param name="strObjectClass">The return object must be of this object class</param>
        /// <param name="strSearchprofile">The search query</param>
        /// <returns>A list of found values.</returns>
        public static List<string> resAD(string strSearch, string strRetValue, bool bOnlyGetOne, string strObjectClass, string strSearchprofile)
        {
            // Results from all domains go into this one list; a failure in one domain is logged or
            // swallowed and the loop moves on, so the caller can receive a partial list.
            List<string> retval = new List<string>();
            System.DirectoryServices.DirectoryEntry rootDSE = null;
            // The comparison is case-sensitive. For example "user" becomes
            // "(&(objectClass=user)(objectCategory=Person))", while "group" (or "User") becomes
            // "(objectClass=group)" (or "(objectClass=User)").
            if (strObjectClass.Equals("user"))
            {
                strObjectClass = "(&(objectClass=" + strObjectClass + ")(objectCategory=Person))";
            }
            else
            {
                strObjectClass = "(objectClass=" + strObjectClass + ")";
            }

            // Example: strSearchprofile "mail", strSearch "x@y", class "group" gives
            // "(&(mail=x@y)(objectClass=group))". strSearch is inserted as is, so characters such
            // as * or parentheses act as LDAP filter syntax.
            string strFilter = "(&(" + strSearchprofile + "=" + strSearch + ")" + strObjectClass + ")";
            
            // A search value of exactly "*" drops the attribute clause, and strSearchprofile is
            // ignored, so every object of the class matches.
            if (strSearch.Equals("*"))
            {
                strFilter = strObjectClass;
            }
            
            // The forest lookup sits outside both try blocks, so a failure there leaves resAD
            // through an exception instead of returning an empty list.
            foreach (System.DirectoryServices.ActiveDirectory.Domain dom in System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().Domains)
            {
                try
                {
                    // The search is rooted at this domain's entry; strdc is the string
                    // getLDAPconnection returns for the domain name and is used only to trim
                    // result paths below.
                    rootDSE = dom.GetDirectoryEntry();
                    string strdc = getLDAPconnection(dom.Name.ToString());
                    System.DirectoryServices.DirectorySearcher searcher = new System.DirectoryServices.DirectorySearcher(rootDSE, strFilter);
                    // Only the requested attribute is loaded, so result.Properties is indexed by
                    // strRetValue and no other attribute of the hit can be read from it.
                    searcher.PropertiesToLoad.Clear();
                    searcher.PropertiesToLoad.Add(strRetValue);
                    searcher.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                    // A nonzero PageSize turns on paged searching, so results are fetched in pages
                    // rather than cut off at one server response; the server can still cap the
                    // page size it accepts.
                    searcher.SizeLimit = 10000000;
                    searcher.PageSize = 10000000;
                    try
                    {
                        // FindAll returns every match in the domain; the else branch takes only
                        // the first match per domain, so with several domains bOnlyGetOne can
                        // still yield several values.
                        if (!bOnlyGetOne)
                        {
                            System.DirectoryServices.SearchResultCollection results = searcher.FindAll();

                            int intCount = results.Count;
                            foreach (System.DirectoryServices.SearchResult result in results)
                            {
                                if (strRetValue.Equals("distinguishedName"))
                                {
                                    System.DirectoryServices.DirectoryEntry entry = result.GetDirectoryEntry();
                                    // The first attribute value is read before trimming; if a hit
                                    // lacks the attribute this throws into the outer catch, which
                                    // logs an error and abandons the remaining results of that
                                    // domain.
                                    string retValue = result.Properties[strRetValue][0].ToString();
                                    #region Remove additional LDAP informations from DistinguishedName
                                    try
                                    {
                                        // The entry's ADsPath holds the server prefix followed by
                                        // the DN. The steps below cut it down to the DN and use
                                        // that as the returned value.
                                        string tempValue = entry.Path;
                                        if (!string.IsNullOrEmpty(tempValue))
                                        {
                                            int i = 0;
                                            try
                                            {
                                                // Both sides are lower-cased, so the search for
                                                // strdc + "/" ignores case. LastIndexOf finds the
                                                // last occurrence, and the index is moved past it so
                                                // the substring starts at the DN.
                                                string tmpLower = tempValue.ToLower();
                                                string tmpCurrentConnection = strdc.ToLower() + "/";
                                                i = tmpLower.LastIndexOf(tmpCurrentConnection);
                                                if (i > -1)
                                                {
                                                    i = i + tmpCurrentConnection.Length;
                                                }
                                            }
                                            catch (Exception) { }
                                            // When strdc + "/" is missing, i stays -1 and the path
                                            // is kept whole. A match at position 0 still yields i
                                            // greater than 0 because the prefix length is added.
                                            if (i > 0)
                                            {
                                                tempValue = tempValue.Substring(i);
                                            }
                                            // A second, case-sensitive pass removes the prefix
                                            // getLDAPconnection() returns without an argument;
                                            // Replace removes every occurrence, not only the
                                            // leading one.
                                            if (tempValue.StartsWith(getLDAPconnection()))
                                            {
                                                tempValue = tempValue.Replace(getLDAPconnection(), "");
                                            }
                                            // The trimmed path replaces the attribute value only
                                            // when they differ ignoring case, so an equal value
                                            // keeps the attribute's own spelling; a path that
                                            // could not be trimmed replaces it as well.
                                            if (!retValue.ToLower().Equals(tempValue.ToLower()))
                                            {
                                                retValue = tempValue;
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                    #endregion
                                    // Any exception during trimming is swallowed and leaves
                                    // retValue as the plain attribute value.
                                    retval.Add(retValue);
                                }
                                else
                                {
                                    // For every other attribute only the first value is taken, so
                                    // further values of a multivalued attribute are dropped.
                                    retval.Add(result.Properties[strRetValue][0].ToString());
                                }
                                
                            }
                        }
                        else
                        {
                            // FindOne returns null when nothing matches; reading Properties from
                            // it then throws, so an empty domain is logged as an error and counted
                            // in DataFileHandler.iErrors.
                            System.DirectoryServices.SearchResult result = searcher.FindOne();
                            string retValue = result.Properties[strRetValue][0].ToString();
                            if (strRetValue.Equals("distinguishedName"))
                            {
                                System.DirectoryServices.DirectoryEntry entry = result.GetDirectoryEntry();
                                #region Remove additional LDAP informations from DistinguishedName
                                try
                                {
                                    string tempValue = entry.Path;
                                    if (!string.IsNullOrEmpty(tempValue))
                                    {
                                        if (strdc.StartsWith(strdc))
                                        {
                                            // Unlike the FindAll branch, this removal is
                                            // case-sensitive and drops every occurrence of strdc +
                                            // "/" in the path rather than cutting after the last
                                            // one.
                                            tempValue = tempValue.Replace(strdc + "/", "");
                                        }
                                        if (tempValue.StartsWith(getLDAPconnection()))
                                        {
                                            tempValue = tempValue.Replace(getLDAPconnection(), "");
                                        }
                                        if (!retValue.ToLower().Equals(tempValue.ToLower()))
                                        {
                                            retValue = tempValue;
                                        }
                                    }
                                }
                                catch (Exception) { }
                                #endregion
                            }
                            retval.Add(retValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error counter is a shared static in DataFileHandler, so errors from
                        // all callers add up there.
                        Logger.Log(LogEintragTyp.Error, threadID, 15267, "PolicyHandler->resAD", "Error to connect AD and find objects.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception) { }
            }
            return retval;
        }

        /// <summary>
        /// Value Name of the object structure
        /// </summary>
        public struct ADPropertyImport
        {
            /// <summary>
            /// All six fields are public, mutable strings and map one to one onto the attributes
            /// written by ToString.
            /// </summary>
            public string property;
            public string action;
            public string find;
            public string replace;
            public string order;
            public string classlist;

            /// <summary>
            /// Create a ADPropertyImport object
            /// </summary>
            public ADPropertyImport(string property, string action, string find, string strclasslist)
            {
                this.property = property;
                this.action = action;
                this.find = find;
                // This constructor leaves replace and order empty, so ToString writes them as
                // empty attributes.
                this.replace = string.Empty;
                this.order = string.Empty;
                if (string.IsNullOrEmpty(strclasslist))
                {
                    // A null or empty class list falls back to these five object classes, comma
                    // separated; the same default is repeated in the other constructor and in
                    // ToString.
                    strclasslist = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                }
                this.classlist = strclasslist;
            }

            /// <summary>
            /// Create a ADPropertyImport object
            /// </summary>
            public ADPropertyImport(string property, string action, string find, string replace, string order, string strclasslist)
            {
                this.property = property;
                this.action = action;
                this.find = find;
                this.replace = replace;
                this.order = order;
                if (string.IsNullOrEmpty(strclasslist))
                {
                    strclasslist = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                }
                this.classlist = strclasslist;
            }

            /// <summary>
            /// Generate an xml-string from the ADPropertyImport object
            /// </summary>
            /// <returns>Generated xml-string</returns>
            public override string ToString()
            {
                // Repeating the default here covers instances made with the parameterless struct
                // constructor, whose fields are all null.
                if (string.IsNullOrEmpty(classlist))
                {
                    classlist = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                }
                // Each field is HTML-encoded so quotes, ampersands and angle brackets cannot break
                // the attribute syntax; for example find "a&b" is written as find="a&amp;b". A
                // null field is written as an empty attribute.
                return string.Format("<import property=\"{0}\" action=\"{1}\" find=\"{2}\" replace=\"{3}\" order=\"{4}\" classlist=\"{5}\" />", HttpUtility.HtmlEncode(this.property), HttpUtility.HtmlEncode(this.action), HttpUtility.HtmlEncode(this.find), HttpUtility.HtmlEncode(this.replace), HttpUtility.HtmlEncode(this.order), HttpUtility.HtmlEncode(this.classlist));
            }
        }

        /// <summary>
        /// Thread id of the calling thread
        /// </summary>
        private static long threadID = 0;
        /// <summary>
        /// Licence object
        /// </summary>
        private static nsLicense.nsLicense license = new nsLicense.nsLicense(Application.StartupPath.ToString());

        /// <summary>
        /// Hold the last Error message
        /// </summary>
        public static string ErrorMessage = string.Empty;
        /// <summary>
        /// Hold the last used LDAP connection
        /// </summary>
        private static string currentLDAPconnection = string.Empty;

        /// <summary>
        /// The application folder where config, data and key folders are located.
        /// </summary>
        public static string CommonAppDataPathFolder = Path.GetDirectoryName(Application.CommonAppDataPath);
        /// <summary>
        /// The policies folder in the application folder.
        /// </summary>
        public static string policiesfolder = CommonAppDataPathFolder + "\\policies";
        /// <summary>
        /// The data files folder in the application folder.
        /// </summary>
        public static string datafolder = CommonAppDataPathFolder + "\\data files";
        /// <summary>
        /// The key files folder in the application folder.
        /// </summary>
        public static string keyfolder = CommonAppDataPathFolder + "\\key files";
        /// <summary>
        /// The config folder in the application folder.
        /// </summary>
        public static string configfolder = CommonAppDataPathFolder + "\\config";

        /// <summary>
        /// FileFilter for xml files
        /// </summary>
        public static string xmlFilter = "XML-Files (*.xml)|*.xml|Zip-Files (*.zip)|*.zip|All Files (*.*)|*.*";
        /// <summary>
        /// FileFilter for licence files
        /// </summary>
        public static string licFilter = "License-Files (*.lic)|*.lic|All Files (*.*)|*.*";
        /// <summary>
        /// FileFilter for zip files
        /// </summary>
        public static string zipFilter = "Zip-Files (*.zip)|*.zip|XML-Files (*.xml)|*.xml|All Files (*.*)|*.*";
        /// <summary>
        /// FileFilter for all files
        /// </summary>
        public static string allFilter = "All Files (*.*)|*.*|XML-Files (*.xml)|*.xml|Zip-Files (*.zip)|*.zip";
    }

    /// <summary>
    /// ADObject structure to save information about object types and mail addresses
    /// </summary>
    public class ADObjectGroup
    {
        /// <summary>
        /// Stays empty when the object is built with the EOHashObject constructor.
        /// </summary>
        private string strdistinguishedName = string.Empty;
        private List<string> memberemaillist = new List<string>();
        private ADObjectNode adobjectnode;
        private EOHashObject eoHashObject;

        /// <summary>
        /// Get or set the distinguishedName of the object
        /// </summary>
        public string DistinguishedName
        { get { return this.strdistinguishedName; } set { this.strdistinguishedName = value; } }
        /// <summary>
        /// Get or set the ADObjectNode of the object
        /// </summary>
        public ADObjectNode ObjectNode
        {
            get { return this.adobjectnode; }
            set
            {
                this.adobjectnode = value;
                // Setting the node overwrites the member list with the node's "member" values, so
                // MemberEmails set earlier is lost; setting a null node throws because the node is
                // dereferenced here.
                memberemaillist = adobjectnode.getPropertiesValue("member", false);
            }
        }
        public EOHashObject EOHashObject
        { get { return this.eoHashObject; } set { this.eoHashObject = value; } }
        public List<string> MemberEmails
        { get { return this.memberemaillist; } set { this.memberemaillist = value; } }

        /// <summary>
        /// Create a ADObjectGroup object
        /// </summary>
        public ADObjectGroup()
        {
        }

        /// <summary>
        /// Create a ADObjectGroup object
        /// </summary>
        public ADObjectGroup(ADObjectNode adobject, string dn)
        {
            // Assigned through the property rather than the field, so the member list is filled
            // from the node as a side effect.
            this.ObjectNode = adobject;
            this.DistinguishedName = dn;
        }

        /// <summary>
        /// This constructor leaves DistinguishedName empty and stores the hash object directly in
        /// its field.
        /// </summary>
        public ADObjectGroup(ADObjectNode adobject, EOHashObject eoHashObject)
        {
            this.ObjectNode = adobject;
            this.eoHashObject = eoHashObject;
        }
    }

    /// <summary>
    /// ObjectSaveWorker class to handle the export of objects
    /// </summary>
    class ObjectSaveWorker
    {
        /// <summary>
        /// thread id of the calling thread
        /// </summary>
        private long threadID = 0;
        /// <summary>
        /// DirectoryEntity object
        /// </summary>
        private System.DirectoryServices.DirectoryEntry de;
        /// <summary>
        /// Boolean value which is true is starting new thread is requested
        /// </summary>
        private bool startingNewThread;
        /// <summary>
        /// Optional string value with memberemails
        /// </summary>
        private string memberemails;

        /// <summary>
        /// Create an ObjectSaveWorker object
        /// </summary>
        /// <param name="de">DirectoryEntity of the object</param>
        /// <param name="startingNewThread">Start a new thread for this request</param>
        public ObjectSaveWorker(System.DirectoryServices.DirectoryEntry de, bool startingNewThread)
            : this(de, startingNewThread, string.Empty)
        { }

        /// <summary>
        /// Create an ObjectSaveWorker object
        /// </summary>
        /// <param name="de">DirectoryEntity of the object</param>
        /// <param name="startingNewThread">Start a new thread for this request</param>
        /// <param name="memberemails">string value with memberemails</param>
        public ObjectSaveWorker(System.DirectoryServices.DirectoryEntry de, bool startingNewThread, string memberemails)
        {
            // When the run may only count objects, creating any worker raises both the cancel and
            // the limit flag, which makes save() of this and every later worker skip the export.
            try
            {
                if (DataFileHandler.onlyCount)
                {
                    DataFileHandler.bCancel = true;
                    DataFileHandler.bLimitReached = true;
                    Logger.Log(LogEintragTyp.Error, threadID, 23010, "ObjectSaveWorker->ObjectSaveWorker", "You can only count objects.", null);
                }
            }
            catch (Exception ex)
            {
                DataFileHandler.bCancel = true;
                DataFileHandler.bLimitReached = true;
                Logger.Log(LogEintragTyp.Error, threadID, 23011, "ObjectSaveWorker->ObjectSaveWorker", "You can only count objects.", ex);
            }
            try
            {
                // The field initializer is 0, so every new worker takes the next value of the
                // shared Logger.iThreadID counter as its log id.
                if (this.threadID == 0)
                {
                    Logger.iThreadID++;
                    this.threadID = Logger.iThreadID;
                }
                // The fields are assigned before the log call below, so a missing name or
                // distinguishedName, which throws into the empty catch, still leaves the worker
                // usable.
                this.de = de;
                this.memberemails = memberemails;
                this.startingNewThread = startingNewThread;
                // The count raised here is lowered only at the end of save(), so a worker built
                // with startingNewThread true must have save() called or
                // DataFileHandler.iThreadCount stays raised.
                if (startingNewThread)
                {
                    DataFileHandler.iThreadCount++;
                }

                Logger.Log(LogEintragTyp.ProcessData, threadID, 23003, "ObjectSaveWorker->ObjectSaveWorker", "Reading " + de.Properties["name"].Value.ToString() + " with DistinguishedName: " + de.Properties["distinguishedName"].Value.ToString() + " in a new Thread: " + startingNewThread.ToString(), null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Export the object to a xml-file.
        /// </summary>
        public void save()
        {
            // With the cancel or limit flag set, nothing is exported, but the thread count and
            // Dispose steps at the end of save() still run.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    List<string> exportedproplist = new List<string>();
                    #region Validation of DirectoryEntry
                    try
                    {
                        // Reading Name makes the entry bind to the directory; an object that no
                        // longer exists throws here, de becomes null, nothing is exported and the
                        // final Dispose is skipped.
                        de.Name.ToString();
                    }
                    catch (Exception)
                    {
                        de = null;
                        Logger.Log(LogEintragTyp.Information, threadID, 23004, "ObjectSaveWorker->save", "Object not found.", null);
                    }
                    #endregion
                    if (de != null)
                    {
                        #region Check objectstate
                        // bNomail becomes true once an SMTP address is seen, and export below
                        // requires it to be true; bHideinGAL and bNoAltetia each block export;
                        // bwknownSID blocks all processing.
                        bool bNomail = false;
                        bool bHideinGAL = false;
                        bool bNoAltetia = false;
                        bool bwknownSID = false;
                        #endregion
                        #region Check wellknown SIDs
                        try
                        {
                            byte[] SIDbyte = null;
                            // An entry without objectSid counts as not well-known. If the value
                            // cannot be read as a SID, the error is logged and counted, but the
                            // object is still processed because the flag stays false.
                            SIDbyte = (byte[])de.Properties["objectSid"].Value;
                            if (SIDbyte != null)
                            {
                                System.Security.Principal.SecurityIdentifier justSID = new System.Security.Principal.SecurityIdentifier(SIDbyte, 0);
                                // The SID is tested against every WellKnownSidType value, and any
                                // single match excludes the object.
                                foreach (System.Security.Principal.WellKnownSidType sidType in Enum.GetValues(typeof(System.Security.Principal.WellKnownSidType)))
                                {
                                    if (justSID.IsWellKnown(sidType))
                                    { bwknownSID = true; }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 23001, "ObjectSaveWorker->save", "Cannot detect WellKnownSid.", ex);
                            DataFileHandler.iErrors++;
                        }
                        #endregion
                        if (!bwknownSID)
                        {
                            #region Get all properties
                            #region Create XML
                            XmlDocument xmlDoc = new XmlDocument();
                            XmlElement xmlObjectNode = xmlDoc.CreateElement("object");
                            string mailaddress = string.Empty;
                            #endregion
                            #region get properties
                            // One pass over all loaded attributes both builds the XML and collects
                            // the skip flags: mail present, noaltetia and hidden.
                            foreach (string strPropertyName in de.Properties.PropertyNames)
                            {
                                try
                                {
                                    // oldPrimarySMTP is reset for every attribute, so it holds
                                    // only a "altetia:" value found in the attribute currently
                                    // being read.
                                    string oldPrimarySMTP = string.Empty;
                                    string xmlPropertyContent = string.Empty;
                                    //read multivalue properties
                                    foreach (object value in de.Properties[strPropertyName])
                                    {
                                        string propertyvalue = string.Empty;
                                        #region read properties
                                        // objectGUID arrives as a byte array and is written in
                                        // Guid string form; every other value uses ToString, so
                                        // other binary attributes are written as their type name
                                        // rather than as their bytes.
                                        if (strPropertyName.Equals("objectGUID"))
                                        {
                                            propertyvalue = new Guid((byte[])value).ToString();
                                        }
                                        else
                                        {
                                            propertyvalue = value.ToString();
                                        }
                                        if (!string.IsNullOrEmpty(propertyvalue))
                                        {
                                            if (strPropertyName.Equals("targetAddress") && de.SchemaClassName.Equals("contact"))
                                            {
                                                // StartsWith is case-sensitive, so "SMTP:" addresses
                                                // match and lower-case "smtp:" addresses do not; the
                                                // length check needs at least one character after
                                                // "SMTP:". The stored address keeps its prefix, for
                                                // example "SMTP:x@y".
                                                if (propertyvalue.StartsWith("SMTP") && propertyvalue.Length > 5)
                                                {
                                                    bNomail = true;
                                                    mailaddress = propertyvalue;
                                                }
                                            }
                                            if (strPropertyName.Equals("proxyAddresses"))
                                            {
                                                // Only these four classes take their address from
                                                // proxyAddresses; if several values match, the last
                                                // one read wins.
                                                if (de.SchemaClassName.Equals("user") || de.SchemaClassName.Equals("group") || de.SchemaClassName.Equals("publicFolder") || de.SchemaClassName.Equals("msExchDynamicDistributionList"))
                                                {
                                                    if (propertyvalue.StartsWith("SMTP") && propertyvalue.Length > 5)
                                                    {
                                                        bNomail = true;
                                                        mailaddress = propertyvalue;
                                                    }
                                                }
                                            }
                                            // "noaltetia" anywhere in any extensionAttribute, in
                                            // any letter case, excludes the object. A "altetia:"
                                            // prefix carries an earlier primary address, stored
                                            // lower-cased and trimmed.
                                            if (strPropertyName.StartsWith("extensionAttribute"))
                                            {
                                                if (propertyvalue.ToLower().Contains("noaltetia"))
                                                {
                                                    bNoAltetia = true;
                                                }
                                                if (propertyvalue.ToLower().StartsWith("altetia:") && string.IsNullOrEmpty(oldPrimarySMTP))
                                                    oldPrimarySMTP = propertyvalue.ToLower().Replace("altetia:", "").Trim();
                                            }
                                            // The hidden flag is only collected when hidden
                                            // objects are not to be transferred. The value is
                                            // compared ignoring case, so the Boolean's "True" text
                                            // matches.
                                            if (!DataFileHandler.bTransferHiddenObjects)
                                            {
                                                if (strPropertyName.Equals("msExchHideFromAddressLists"))
                                                {
                                                    if (propertyvalue.ToLower().Equals("true"))
                                                    { bHideinGAL = true; }
                                                }
                                            }
                                            // Every non-empty value becomes its own encoded value
                                            // element; two proxy addresses give
                                            // "<value>SMTP:x@y</value><value>smtp:z@y</value>".
                                            if (string.IsNullOrEmpty(xmlPropertyContent))
                                            {
                                                xmlPropertyContent = "<value>" + HttpUtility.HtmlEncode(propertyvalue) + "</value>";
                                            }
                                            else
                                            {
                                                xmlPropertyContent = xmlPropertyContent + "<value>" + HttpUtility.HtmlEncode(propertyvalue) + "</value>";
                                            }
                                        }
                                        #endregion
                                    }
                                    #region save properties
                                    // Only attributes named in DataFileHandler.proplist become
                                    // elements, although the flags above are collected from all
                                    // loaded attributes. InnerXml parses the content, which is why
                                    // each value was encoded.
                                    if (DataFileHandler.proplist.Contains(strPropertyName))
                                    {
                                        #region default properties
                                        XmlElement xmlPropertyNode = xmlDoc.CreateElement(strPropertyName);
                                        xmlPropertyNode.InnerXml = xmlPropertyContent;
                                        xmlObjectNode.AppendChild(xmlPropertyNode);
                                        exportedproplist.Add(strPropertyName);
                                        #endregion
                                    }
                                    //add oldPrimarySMTP
                                    if (!string.IsNullOrEmpty(oldPrimarySMTP))
                                    {
                                        #region oldPrimarySMTP
                                        string xmlPropName = "oldPrimarySMTP";
                                        XmlElement xmlPropertyNode = xmlDoc.CreateElement(xmlPropName);
                                        xmlPropertyNode.InnerXml = "<value>" + HttpUtility.HtmlEncode(oldPrimarySMTP) + "</value>";
                                        xmlObjectNode.AppendChild(xmlPropertyNode);
                                        exportedproplist.Add(xmlPropName);
                                        #endregion
                                    }
                                    #endregion
                                }
                                catch (Exception) { }
                            }
                            try
                            {
                                // Groups always get groupType and sAMAccountName, whether or not
                                // proplist names them. Both share one try, so a missing
                                // sAMAccountName also prevents the member element.
                                if (de.SchemaClassName.Equals("group"))
                                {
                                    #region groupMembers
                                    XmlElement xmlPropertyNode = xmlDoc.CreateElement("groupType");
                                    xmlPropertyNode.InnerXml = "<value>" + de.Properties["groupType"].Value.ToString() + "</value>";
                                    xmlObjectNode.AppendChild(xmlPropertyNode);
                                    exportedproplist.Add("groupType");
                                    xmlPropertyNode = xmlDoc.CreateElement("sAMAccountName");
                                    xmlPropertyNode.InnerXml = "<value>" + HttpUtility.HtmlEncode(de.Properties["sAMAccountName"].Value.ToString()) + "</value>";
                                    xmlObjectNode.AppendChild(xmlPropertyNode);
                                    exportedproplist.Add("sAMAccountName");
                                    if (!string.IsNullOrEmpty(memberemails))
                                    {
                                        xmlPropertyNode = xmlDoc.CreateElement("member");
                                        // memberemails is inserted as raw XML, not encoded, so the
                                        // caller must pass well-formed content such as a sequence
                                        // of value elements.
                                        xmlPropertyNode.InnerXml = memberemails;
                                        xmlObjectNode.AppendChild(xmlPropertyNode);
                                        exportedproplist.Add("member");
                                    }
                                    #endregion
                                }
                            }
                            catch (Exception) { }
                            try
                            {
                                if (DataFileHandler.bSyncManager)
                                {
                                    #region manager
                                    if (de.SchemaClassName.Equals("contact") || de.SchemaClassName.Equals("user"))
                                    {
                                        // A user or contact without a manager has a null value
                                        // here, so ToString throws into the outer catch and no
                                        // manager element is written.
                                        string strManagerDN = de.Properties["manager"].Value.ToString();
                                        if (!string.IsNullOrEmpty(strManagerDN))
                                        {
                                            bool bAddManager = false;
                                            // The manager is opened as a separate entry from the
                                            // path getLDAPconnection builds out of its DN, and its
                                            // class decides which address is written.
                                            System.DirectoryServices.DirectoryEntry deManager = new System.DirectoryServices.DirectoryEntry(PolicyHandler.getLDAPconnection(strManagerDN));
                                            try
                                            {
                                                // A contact manager contributes its targetAddress as
                                                // a single manager element.
                                                if (deManager.SchemaClassName.Equals("contact"))
                                                {
                                                    XmlElement xmlPropertyNode = xmlDoc.CreateElement("manager");
                                                    xmlPropertyNode.InnerXml = "<value>" + HttpUtility.HtmlEncode(deManager.Properties["targetAddress"].Value.ToString()) + "</value>";
                                                    xmlObjectNode.AppendChild(xmlPropertyNode);
                                                    exportedproplist.Add("manager");
                                                    bAddManager = true;
                                                }
                                            }
                                            catch (Exception) { }
                                            try
                                            {
                                                if (deManager.SchemaClassName.Equals("user"))
                                                {
                                                    System.DirectoryServices.PropertyValueCollection proxyAddresses = deManager.Properties["proxyAddresses"];
                                                    // A user manager contributes one manager element for
                                                    // each proxy address starting with "SMTP", so
                                                    // several matching addresses give several manager
                                                    // elements.
                                                    foreach (object proxyAddress in proxyAddresses)
                                                    {
                                                        if (proxyAddress.ToString().StartsWith("SMTP") && proxyAddress.ToString().Length > 5)
                                                        {
                                                            XmlElement xmlPropertyNode = xmlDoc.CreateElement("manager");
                                                            xmlPropertyNode.InnerXml = "<value>" + HttpUtility.HtmlEncode(proxyAddress.ToString()) + "</value>";
                                                            xmlObjectNode.AppendChild(xmlPropertyNode);
                                                            exportedproplist.Add("manager");
                                                            bAddManager = true;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception) { }
                                            // A manager that produced an element is exported
                                            // itself, unless the run has been cancelled or has hit
                                            // its limit in the meantime.
                                            if (bAddManager && !DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                                            {
                                                //ObjectNode to global objectlist
                                                Application.DoEvents();
                                                string strGUID = "";
                                                try
                                                {
                                                    // If the GUID cannot be read, strGUID stays empty
                                                    // and the manager is not exported.
                                                    strGUID = new Guid((byte[])deManager.Properties["objectGUID"].Value).ToString();
                                                }
                                                catch (Exception) { }
                                                if (!string.IsNullOrEmpty(strGUID))
                                                {
                                                    // The GUID is recorded before the nested export
                                                    // runs, so each manager is exported at most once per
                                                    // run, even when manager chains lead back to an
                                                    // object already being exported.
                                                    if (!DataFileHandler.listManagerGUID.Contains(strGUID))
                                                    {
                                                        Application.DoEvents();
                                                        DataFileHandler.listManagerGUID.Add(strGUID);
                                                        Application.DoEvents();
                                                        // ADObjectWorker is run synchronously here, so its
                                                        // export finishes before this object's own result is
                                                        // added.
                                                        ADObjectWorker adow = new ADObjectWorker(deManager, false, string.Empty, false);
                                                        Application.DoEvents();
                                                        adow.run();
                                                        Application.DoEvents();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                            catch (Exception) { }
                            if (de.SchemaClassName.Equals("contact") || de.SchemaClassName.Equals("user"))
                            {
                                if (DataFileHandler.bSyncPicture)
                                {
                                    #region thumbnailphoto
                                    try
                                    {
                                        // The first photo value is Base64-encoded; Base64 uses
                                        // only characters that need no XML escaping, so it can go
                                        // into InnerXml directly.
                                        if (de.Properties["thumbnailPhoto"].Value != null)
                                        {
                                            Byte[] bytes = (Byte[])de.Properties["thumbnailPhoto"][0];
                                            string thumbnailPhoto = Convert.ToBase64String(bytes, 0, bytes.Length);
                                            if (!string.IsNullOrEmpty(thumbnailPhoto))
                                            {
                                                XmlElement xmlPropertyNode = xmlDoc.CreateElement("thumbnailPhoto");
                                                xmlPropertyNode.InnerXml = thumbnailPhoto;
                                                xmlObjectNode.AppendChild(xmlPropertyNode);
                                                exportedproplist.Add("thumbnailPhoto");
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                    #endregion
                                }
                            }
                            // For users, when cross-forest delegation is supported, the SID and
                            // legacyExchangeDN are added. Unlike most other elements, these hold
                            // their text directly rather than inside a value element.
                            if (de.SchemaClassName.Equals("user") && DataFileHandler.bSupportCrossForestDelegation)
                            {
                                #region objectSid and legacyExchangeDN
                                try
                                {
                                    if (de.Properties["objectSid"].Value != null)
                                    {
                                        Byte[] bytes = (Byte[])de.Properties["objectSid"].Value;
                                        string thumbnailPhoto = Convert.ToBase64String(bytes, 0, bytes.Length);
                                        if (!string.IsNullOrEmpty(thumbnailPhoto))
                                        {
                                            XmlElement xmlPropertyNode = xmlDoc.CreateElement("objectSid");
                                            xmlPropertyNode.InnerXml = thumbnailPhoto;
                                            xmlObjectNode.AppendChild(xmlPropertyNode);
                                            exportedproplist.Add("objectSid");
                                        }
                                    }
                                }
                                catch (Exception) { }
                                try
                                {
                                    // legacyExchangeDN is skipped when proplist already exported
                                    // it in the attribute loop, so it is never written twice.
                                    if (!exportedproplist.Contains("legacyExchangeDN"))
                                    {
                                        if (de.Properties["objectSid"].Value != null)
                                        {

                                            string legacyExchangeDN = de.Properties["legacyExchangeDN"].Value.ToString();
                                            if (!string.IsNullOrEmpty(legacyExchangeDN))
                                            {
                                                XmlElement xmlPropertyNode = xmlDoc.CreateElement("legacyExchangeDN");
                                                xmlPropertyNode.InnerXml = HttpUtility.HtmlEncode(legacyExchangeDN);
                                                xmlObjectNode.AppendChild(xmlPropertyNode);
                                                exportedproplist.Add("legacyExchangeDN");
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                                #endregion
                            }
                            // An object is exported only when it has a mail address, is not marked
                            // noaltetia and is not hidden. Otherwise the reasons are logged as a
                            // warning.
                            if (bNomail && !bNoAltetia && !bHideinGAL)
                            {
                                // The limit flag is checked again here because it can change while
                                // the attributes and the manager are being read.
                                if (!DataFileHandler.bLimitReached)
                                {
                                    #region add empty elements for missing properties
                                    try
                                    {
                                        // Every proplist name not yet exported gets an empty
                                        // element. With proplist {mail, title} and no title on the
                                        // object, "<title />" is appended, so all exported objects
                                        // carry the same element names.
                                        foreach (string propname in DataFileHandler.proplist)
                                        {
                                            if (!exportedproplist.Contains(propname) && !string.IsNullOrEmpty(propname))
                                            {
                                                XmlElement xmlPropertyNode1 = xmlDoc.CreateElement(propname);
                                                xmlObjectNode.AppendChild(xmlPropertyNode1);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 23012, "ObjectSaveWorker->save", "Error exporting object.", ex);
                                        DataFileHandler.iErrors++;
                                    }
                                    #endregion
                                    // Duplicates are found by the full address string with its
                                    // "SMTP:" prefix, compared case-sensitively. A second object
                                    // with the same address is logged and not exported.
                                    if (!DataFileHandler.listExportedEmails.Contains(mailaddress))
                                    {
                                        DataFileHandler.addResult(xmlObjectNode.OuterXml.ToString());
                                        DataFileHandler.listExportedEmails.Add(mailaddress);
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.ProcessData, threadID, 23008, "ObjectSaveWorker->save", "Doubled " + de.Properties["name"].Value.ToString() + " with DistinguishedName: " + de.Properties["distinguishedName"].Value.ToString(), null);
                                    }
                                }
                            }
                            else
                            {
                                #region prepare logentry
                                // A path that cannot be read leaves the log text without a path
                                // rather than failing.
                                string strObjectPath = string.Empty;
                                try
                                {
                                    strObjectPath = de.Path.ToString();
                                }
                                catch (Exception) { }
                                // Several reasons can apply at once and are joined into one
                                // warning message.
                                string strSkipReasons = string.Empty;
                                try
                                {
                                    if (!bNomail)
                                    {
                                        strSkipReasons = strSkipReasons + "This object has no mail address. ";
                                    }
                                    if (bNoAltetia)
                                    {
                                        strSkipReasons = strSkipReasons + "This object is marked with noaltetia. ";
                                    }
                                    if (bHideinGAL)
                                    {
                                        strSkipReasons = strSkipReasons + "This object is hide from address lists. ";
                                    }
                                }
                                catch (Exception) { }
                                #endregion
                                Logger.Log(LogEintragTyp.Warning, threadID, 23006, "ObjectSaveWorker->save", "This object " + strObjectPath + " will not exported. " + strSkipReasons, null);
                            }
                            // Drops the reference to the built element; only its OuterXml string
                            // was passed to addResult.
                            xmlObjectNode = null;
                            #endregion
                            #endregion
                        }
                        else
                        {
                            #region prepare logentry
                            // Well-known SIDs get their own warning and skip all property reading.
                            string strObjectPath = string.Empty;
                            try
                            {
                                strObjectPath = de.Path.ToString();
                            }
                            catch (Exception) { }
                            #endregion
                            Logger.Log(LogEintragTyp.Warning, threadID, 23005, "ObjectSaveWorker->save", "This object " + strObjectPath + " will not exported, because it is a well-known sid.", null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error outside the inner try blocks ends the export of this object, is
                    // logged and is counted in the shared error counter.
                    Logger.Log(LogEintragTyp.Error, threadID, 23002, "ObjectSaveWorker->save", "Error exporting object.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            // This runs whether or not the object was exported, matching the increment made in the
            // constructor.
            if (startingNewThread)
            {
                DataFileHandler.iThreadCount--;
            }
            try
            {
                // The entry is disposed at the end of save(), so a worker serves a single save()
                // call; de is null here only when the bind check failed.
                if (de != null)
                {
                    de.Dispose();
                }
            }
            catch (Exception) { }
        }
    }
}
