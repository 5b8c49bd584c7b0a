/*
 * Wraps one XML element that describes a directory object and answers questions about it. Each
 * child element is an attribute, and that child's own child nodes are its values. The class reads
 * attribute values, decides the object class, and derives primary, target and mail addresses and
 * parts of the distinguished name. It also builds a cached list of EOObjectProperty entries:
 * attribute names are mapped through EOProperties, values are reshaped by the policy rules in
 * modifyProperty, and a source-domain entry is appended holding the DN, the primary SMTP address
 * and an MD5 hash of the list. Most methods catch exceptions, log them and increment
 * DataFileHandler.iErrors, then return an empty or partial result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using System.Web;
using System.DirectoryServices;
using System.Text.RegularExpressions;
using System.Net.Sockets;

namespace AlteTiaLibrary
{
     /// <summary>
     /// Keeps per-object caches (eoPropertyList, nodeHash, oldPrimarySMTPAddress) that are filled
     /// lazily by the methods below. It also reads and writes static state on DataFileHandler, such
     /// as settings, error counters and the primary-address mapping table.
     /// </summary>
     public class ADObjectNode
    {
        /// <summary>
        /// The wrapped element. Every read walks only its direct ChildNodes. If it is null, those
        /// reads throw, and each method's catch turns that into an empty result.
        /// </summary>
        private XmlNode node = null;
        /// <summary>
        /// Cache of mapped properties filled by generateEOPropertyList. An empty list means it has
        /// not been built yet. setPropertyMark and changeEmailAddressForGroup edit it in place
        /// after it is built.
        /// </summary>
        private List<EOObjectProperty> eoPropertyList = new List<EOObjectProperty>();
        /// <summary>
        /// Filled as a side effect of building eoPropertyList. getHash treats an empty value as a
        /// sign that the build has not run.
        /// </summary>
        private String nodeHash = String.Empty;
        /// <summary>
        /// Default recipient type for imports, which callers can replace through
        /// ImportEORecipientType.
        /// </summary>
        private EOObjectSettingsRecipientType importEORecipientType = new EOObjectSettingsRecipientType("MailContact");
        /// <summary>
        /// Passed to every Logger.Log call. Because it is captured at construction, log entries
        /// carry the ID of the thread that created the node, even when another thread calls the
        /// methods later.
        /// </summary>
        private long threadID = 0;
        /// <summary>
        /// Set from outside. changeEmailAddressForGroup takes the domain part of this object's SMTP
        /// address.
        /// </summary>
        private EOHashObject eoHashObject;
        /// <summary>
        /// Written by getProxyAddresses when it demotes an existing primary address, and read back
        /// by getOldPrimarySMTPAddress. It holds the address without its prefix.
        /// </summary>
        private string oldPrimarySMTPAddress = string.Empty;

        /// <summary>
        /// Keeps a reference to the given element, so a later AppendChild changes the caller's XML
        /// as well. The lines below set the same starting values the field initializers already
        /// gave.
        /// </summary>
        public ADObjectNode(XmlNode node)
        {
            try
            {
                this.node = node;
                // Reads the logger's current thread ID at the moment of construction, not at the
                // moment of each later call.
                threadID = Logger.iThreadID;
                this.eoPropertyList = new List<EOObjectProperty>();
                this.nodeHash = String.Empty;
                this.importEORecipientType = new EOObjectSettingsRecipientType("MailContact");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the element's full XML markup. If node is null, the exception is swallowed and
        /// an empty string is returned.
        /// </summary>
        public override string ToString()
        {
            String nodeXML = String.Empty;
            try
            {
                nodeXML = node.OuterXml.ToString();
            }
            catch (Exception) { }
            return nodeXML;
        }

        /// <summary>
        /// Collects, in document order, the HTML-decoded text of every value node under each child
        /// element named propertyName. An attribute with three value nodes yields three strings,
        /// and repeated elements with the same name are concatenated. For proxyAddresses it may
        /// also append one generated secondary address. The result is an empty list when no element
        /// matches.
        /// </summary>
        public List<String> getPropertiesValue(String propertyName, bool bOriginal = false)
        {
            List<String> propertyValueList = new List<String>();

            try
            {
                foreach (XmlNode nodeChild in this.node.ChildNodes)
                {
                    try
                    {
                        // The match is ordinal and case-sensitive, so an element named
                        // ProxyAddresses is not returned for proxyAddresses.
                        if (nodeChild.Name.Equals(propertyName))
                        {
                            foreach (XmlNode childNode in nodeChild.ChildNodes)
                            {
                                try
                                {
                                    // Turns entities such as &amp; or &lt; in the stored text back
                                    // into characters.
                                    propertyValueList.Add(HttpUtility.HtmlDecode(childNode.InnerText));
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one value is logged and counted, and the
                                    // remaining values are still collected.
                                    Logger.Log(LogEintragTyp.Error, threadID, 27001, "ADObjectNode->getPropertiesValue", "Cannot add property value to list.", ex);
                                    DataFileHandler.iErrors++;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 27002, "ADObjectNode->getPropertiesValue", "Cannot read property from node.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27005, "ADObjectNode->getPropertiesValue", "Cannot read property from node.", ex);
                DataFileHandler.iErrors++;
            }
            try
            {
                // When this setting is on, the import rules for proxyAddresses are run through
                // modifyProperty, starting from an empty string, to build an extra address. For
                // example, a Build rule that evaluates to "A.B" adds "smtp:A.B", lowercase and
                // therefore secondary.
                if (propertyName.Equals("proxyAddresses") && DataFileHandler.bImportAddSecondarySmtpAddress)
                {
                    string newSMTP = modifyProperty("proxyAddresses", string.Empty, DataFileHandler.adImportAddSecondarySmtpAddressRules);
                    if (!string.IsNullOrEmpty(newSMTP))
                    {
                        string compareValue = newSMTP;
                        if (!string.IsNullOrEmpty(compareValue))
                        {
                            bool existsSecondarySMTP = false;
                            // The generated value carries no prefix, so the lowercase secondary
                            // prefix is added here before the duplicate check.
                            newSMTP = "smtp:" + compareValue;
                            foreach (string checkValue in propertyValueList)
                            {
                                // The comparison ignores case, so an existing "SMTP:A.B" primary
                                // also blocks adding "smtp:A.B" as a duplicate.
                                if (checkValue.ToLower().Equals(newSMTP.ToLower()))
                                {
                                    existsSecondarySMTP = true;
                                    break;
                                }
                            }
                            if (!existsSecondarySMTP)
                            {
                                propertyValueList.Add(newSMTP);
                            }
                        }
                        else
                        {
                            Logger.Log(LogEintragTyp.Warning, threadID, 27024, "ADObjectNode->getPropertiesValue", "Additional secondary smtp address is invalid: " + newSMTP, null);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27023, "ADObjectNode->getPropertiesValue", "Cannot add addional secondary smtp address to proxy addresses.", ex);
                DataFileHandler.iErrors++;
            }
            return propertyValueList;
        }

        /// <summary>
        /// Returns the name of every child element, with repeats kept and in document order. Each
        /// name from ADProperties.exportRequirement that is not already present is then appended at
        /// the end.
        /// </summary>
        public List<String> getProperties()
        {
            List<String> propertyList = new List<String>();
            try
            {
                foreach (XmlNode childNode in this.node.ChildNodes)
                {
                    try
                    {
                        propertyList.Add(childNode.Name);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27007, "ADObjectNode->getProperties", "Cannot read property from node.", ex);
                DataFileHandler.iErrors++;
            }
            try
            {
                // Required names are appended even when the element lacks them, so callers see a
                // fixed minimum set of attribute names.
                foreach (string s in ADProperties.exportRequirement)
                {
                    try
                    {
                        if (!propertyList.Contains(s))
                        {
                            propertyList.Add(s);
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            return propertyList;
        }

        /// <summary>
        /// Returns true when more than one proxy address carries the uppercase "SMTP:" prefix. The
        /// test is case-sensitive, so the lowercase secondary address that getPropertiesValue may
        /// add never counts.
        /// </summary>
        public bool checkMultiplePrimarySMTP()
        {
            bool multiple = false;
            try
            {
                List<String> propertyValue = getPropertiesValue("proxyAddresses");
                if ( propertyValue.Count > 0 )
                {
                    // StartsWith here is case-sensitive. "Smtp:X" or "smtp:X" is not counted as a
                    // primary address.
                    List<String> primarySMTP = propertyValue.FindAll(delegate(String s) { return s.StartsWith("SMTP:"); });
                    if (primarySMTP.Count > 1)
                    {
                        multiple = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27028, "ADObjectNode->checkMultiplePrimarySMTP", "Cannot check proxyAddresses of multiple primary SMTP addresses.", ex);
                DataFileHandler.iErrors++;
            }
            return multiple;
        }

        public EOHashObject EOHashObject
        {
            get
            {
                return this.eoHashObject;
            }
            set
            {
                this.eoHashObject = value;
            }
        }

        /// <summary>
        /// Order of steps: mapped child names, then required names, then policy additions and
        /// removals, then the source-domain name. Child elements that map to the same name can
        /// produce duplicates, because only the later steps check Contains.
        /// </summary>
        private List<String> getPropertiesEO(ref PolicyHandler policy)
        {
            //Alle vorhandene Eigenschaften des XMLDokumenten werden mit der hinterlegen EO-Property-Zuordnungstabelle abgeglichen 
            //und nur definierte Eigenschaften werden als vorhandene Eigenschaft des User- oder Gruppenobjekts zurück gegeben.
            List<String> propertyEOList = new List<String>();
            try
            {
                foreach (XmlNode childNode in this.node.ChildNodes)
                {
                    try
                    {
                        // getEOProperty yields an empty or null name for attributes that have no
                        // mapping, and those attributes are dropped.
                        String propertyName = EOProperties.getEOProperty(childNode.Name);
                        if (!String.IsNullOrEmpty(propertyName))
                        {
                            propertyEOList.Add(propertyName);
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27011, "ADObjectNode->getPropertiesEO", "Cannot read property from node.", ex);
                DataFileHandler.iErrors++;
            }
            try
            {
                foreach (string s in EOProperties.exportRequirement)
                {
                    try
                    {
                        if (!propertyEOList.Contains(s))
                        {
                            propertyEOList.Add(s);
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

            String strEOProperty = string.Empty;
            try
            {
                // For each import rule whose property maps to a name: a rule whose action is not
                // "Ignore" adds the name if it is missing, and an "Ignore" rule removes the name
                // if it is present. Rules run in list order, so a later non-Ignore rule can re-add
                // a name that an earlier Ignore rule removed.
                foreach (PolicyHandler.ADPropertyImport adProperty in policy.adPropertiesImport)
                {
                    try
                    {
                        strEOProperty = EOProperties.getEOProperty(adProperty.property.ToString());
                        if (!String.IsNullOrEmpty(strEOProperty))
                        {
                            if (!propertyEOList.Contains(strEOProperty))
                            {
                                if (!adProperty.action.ToString().Equals("Ignore"))
                                {
                                    propertyEOList.Add(strEOProperty);
                                }
                            }
                            else
                            {
                                if (adProperty.action.ToString().Equals("Ignore"))
                                {
                                    // List.Remove drops only the first occurrence, so a name that
                                    // appears twice keeps one copy.
                                    propertyEOList.Remove(strEOProperty);
                                }
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            try
            {
                // Added so that generateEOPropertyList visits this name. That method skips it in
                // its main loop and builds its value separately.
                if (!propertyEOList.Contains(DataFileHandler.propsourcedomain) && !string.IsNullOrEmpty(DataFileHandler.propsourcedomain))
                {
                    propertyEOList.Add(DataFileHandler.propsourcedomain);
                }
            }
            catch (Exception) { }
            return propertyEOList;
        }

        /// <summary>
        /// Resolves the value list for one mapped name. It maps the name back to the directory
        /// attribute and returns an empty list if there is none. Sources are tried in this order:
        /// the target address for ExternalEmailAddress, getProxyAddresses for EmailAddresses, the
        /// raw attribute values, and finally a rule-built value from modifyProperty. Single values
        /// are then reshaped by the rules, and multi-valued proxyAddresses are reduced or
        /// case-normalized.
        /// </summary>
        private List<String> getPropertiesValueEO(String propertyNameEO, ref PolicyHandler policy)
        {
            List<String> propertyValueEOList = new List<String>();
            try
            {
                String adProperty = EOProperties.getADProperty(propertyNameEO);
                if (!String.IsNullOrEmpty(adProperty))
                {
                    if (propertyNameEO.Equals("ExternalEmailAddress"))
                    {
                        // getTargetAddress falls back to the primary SMTP address, so this list is
                        // usually non-empty whenever the object has any address.
                        string targetAddress = this.getTargetAddress();
                        if (!String.IsNullOrEmpty(targetAddress))
                        {
                            propertyValueEOList.Add(targetAddress);
                        }
                    }
                    if (propertyNameEO.Equals("EmailAddresses"))
                    {
                        List<String> proxyEmailAddresses = getProxyAddresses();
                        // force to ProxyAddresses
                        // PrimarySMTP must be the first smtp of them
                        propertyValueEOList = proxyEmailAddresses;
                    }
                    if (propertyValueEOList.Count == 0)
                    {
                        propertyValueEOList = getPropertiesValue(adProperty, false);
                    }
                    if (propertyValueEOList.Count == 0)
                    {
                        // With nothing stored, modifyProperty starts from an empty string, so Add
                        // or Build rules can create a value for any attribute, not only addresses.
                        String primarySMTPAddress = this.modifyProperty(adProperty, string.Empty, policy.adPropertiesImport);
                        if (!String.IsNullOrEmpty(primarySMTPAddress))
                        {
                            propertyValueEOList.Add(primarySMTPAddress);
                        }
                    }
                    // A single value is passed through the import rules and replaced only when
                    // they change it. Multi-valued attributes are not passed through the rules.
                    if (propertyValueEOList.Count == 1)
                    {
                        String propertyvalue = propertyValueEOList[0];
                        // Turns a null entry into an empty string so that the Equals comparison
                        // below cannot throw.
                        if (String.IsNullOrEmpty(propertyvalue))
                        {
                            propertyvalue = string.Empty;
                        }
                        String propertyvalueNew = this.modifyProperty(adProperty, propertyvalue, policy.adPropertiesImport);
                        if (!propertyvalue.Equals(propertyvalueNew))
                        {
                            propertyValueEOList[0] = propertyvalueNew;
                        }
                    }
                    if (propertyValueEOList.Count > 1)
                    {
                        // Only proxyAddresses gets special handling when it is multi-valued. Other
                        // multi-valued attributes are returned as read.
                        if (adProperty.Equals("proxyAddresses"))
                        {
                            // With this setting on, the whole list collapses to the single
                            // "SMTP:"-prefixed result of getSMTPAddress, which may be an empty
                            // string.
                            if (DataFileHandler.bImportMainSMTPAdressesOnly)
                            {
                                try
                                {
                                    propertyValueEOList.Clear();
                                }
                                catch (Exception) { }
                                try
                                {
                                    string primarySMTPAddress = this.getSMTPAddress();
                                    propertyValueEOList.Add(primarySMTPAddress);
                                }
                                catch (Exception) { }
                            }
                            else
                            {
                                //Kleinschreibung im Proxyaddress-Attribut korrigieren
                                try
                                {
                                    // Otherwise the entry that equals the primary address,
                                    // ignoring case, is given the uppercase prefix, and every
                                    // other "SMTP:" entry is demoted. For example, ["smtp:A",
                                    // "SMTP:B"] with primary "SMTP:A" becomes ["SMTP:A",
                                    // "smtp:B"].
                                    string primarySMTPAddress = this.getSMTPAddress();
                                    if (!string.IsNullOrEmpty(primarySMTPAddress))
                                    {
                                        for (int c = 0; c < propertyValueEOList.Count; c++)
                                        {
                                            if (propertyValueEOList[c].ToLower().Equals(primarySMTPAddress.ToLower()))
                                            {
                                                if (!propertyValueEOList[c].StartsWith("SMTP:"))
                                                {
                                                    // The entry matched the prefixed primary while
                                                    // ignoring case, so its first five characters are a
                                                    // prefix such as "smtp:". Substring(5) drops them
                                                    // before the uppercase prefix is added.
                                                    propertyValueEOList[c] = "SMTP:" + propertyValueEOList[c].Substring(5);
                                                }
                                            }
                                            else
                                            {
                                                if (propertyValueEOList[c].StartsWith("SMTP:"))
                                                {
                                                    propertyValueEOList[c] = "smtp:" + propertyValueEOList[c].Substring(5);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27012, "ADObjectNode->getPropertiesValueEO", "Cannot read property from node.", ex);
                DataFileHandler.iErrors++;
            }
            return propertyValueEOList;
        }

        /// <summary>
        /// Builds the cache only while eoPropertyList is empty. It builds into a local list and
        /// stores the result only if it is non-empty, so a failed build leaves the cache empty and
        /// the next caller tries again. Once a build is stored, later calls never rebuild, even if
        /// a different policy is passed.
        /// </summary>
        private void generateEOPropertyList(ref PolicyHandler policy)
        {
            try
            {
                if (this.eoPropertyList.Count == 0)
                {
                    List<EOObjectProperty> nodeEOPropertyList = new List<EOObjectProperty>();
                    EOObjectProperty eoProperty;
                    try
                    {
                        List<String> propEOList = getPropertiesEO(ref policy);
                        foreach (String propEO in propEOList)
                        {
                            List<String> valueEOList = getPropertiesValueEO(propEO, ref policy);
                            // The source-domain value is not taken from the attributes. It is
                            // assembled below from the DN, the address and the hash.
                            if (!propEO.Equals(DataFileHandler.propsourcedomain))
                            {
                                eoProperty = new EOObjectProperty(propEO, valueEOList);
                                nodeEOPropertyList.Add(eoProperty);
                            }
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        string distinguishedName = string.Empty;
                        // The hash is computed before the source-domain entry, and before any mark
                        // from setPropertyMark, is added. It therefore covers only the mapped
                        // attribute values, and reordering those properties or their values
                        // changes it.
                        nodeHash = generateHash(nodeEOPropertyList);
                        // The DN is used only when exactly one value comes back. Otherwise the
                        // entry starts with an empty DN.
                        List<String> values = getPropertiesValueEO("DistinguishedName", ref policy);
                        if (values.Count == 1)
                        {
                            distinguishedName = values[0];
                        }
                        List<String> distinguishedNameList = new List<string>();
                        // The format is "DN|primarySMTP|hash", where primarySMTP keeps its "SMTP:"
                        // prefix.
                        String distinguishedNameValue = distinguishedName + "|" + getSMTPAddress() + "|" + nodeHash;
                        // The value is shortened when it exceeds 1020 characters. The DN is split
                        // at the first ",dc=": the leaf part p1 loses the overflow plus three
                        // characters, which are replaced by "...". For example, a total of 1050
                        // gives an overlap of 30, so p1 shrinks by 33 characters and gains 3, and
                        // the value ends at exactly 1020.
                        if (distinguishedNameValue.Length > 1020)
                        {
                            // If the DN contains no ",dc=", IndexOf returns -1 and Substring
                            // throws. The catch then skips the whole source-domain entry.
                            string p1 = distinguishedName.Substring(0, distinguishedName.ToLower().IndexOf(",dc="));
                            string p2 = distinguishedName.Substring(distinguishedName.ToLower().IndexOf(",dc="));
                            int overlap = distinguishedNameValue.Length - 1020;
                            int p1len = p1.Length - overlap;
                            // If the leaf part is too short to absorb the overlap, the full-length
                            // value is kept unchanged.
                            if (p1len > 3)
                            {
                                distinguishedNameValue = p1.Substring(0, p1len - 3) + "..." + p2 + "|" + getSMTPAddress() + "|" + nodeHash;
                            }
                        }
                        distinguishedNameList.Add(distinguishedNameValue);
                        eoProperty = new EOObjectProperty(DataFileHandler.propsourcedomain, distinguishedNameList);
                        nodeEOPropertyList.Add(eoProperty);
                    }
                    catch (Exception) { }
                    if (nodeEOPropertyList.Count > 0)
                    {
                        this.eoPropertyList = nodeEOPropertyList;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Serializes the property list with DataContractSerializer into memory and returns the MD5
        /// of those bytes. BitConverter gives a form like "AB-CD-..."; removing the dashes and
        /// lowering the case gives 32 lowercase hex characters. Any failure returns an empty
        /// string.
        /// </summary>
        private String generateHash(List<EOObjectProperty> listProperties)
        {
            string hashString = string.Empty;
            try
            {
                DataContractSerializer dcs = new DataContractSerializer(listProperties.GetType());
                MemoryStream memoryStream = new MemoryStream();
                XmlDictionaryWriter xmlWriter = XmlDictionaryWriter.CreateBinaryWriter(memoryStream);
                // The serializer writes straight into the memory stream, and the stream's full
                // contents are what get hashed.
                dcs.WriteObject(memoryStream, listProperties);
                byte[] bytes = memoryStream.ToArray();
                MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(bytes);
                hashString = BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
            catch (System.Exception) { }
            return hashString;
        }

        /// <summary>
        /// Builds the cache if needed, then returns the values of the first cached property whose
        /// name matches exactly. The result is an empty new list when the name is empty or not
        /// found.
        /// </summary>
        public List<String> getPropertyValueEO(String propertyNameEO, ref PolicyHandler policy)
        {
            List<String> propertyValueEOList = new List<string>();
            try
            {
                generateEOPropertyList(ref policy);
            }
            catch (System.Exception) { }
            try
            {
                if (!String.IsNullOrEmpty(propertyNameEO))
                {
                    // The null check on PropertyName keeps the comparison from running on entries
                    // that have no name.
                    EOObjectProperty eoProperty = this.eoPropertyList.Find(delegate(EOObjectProperty s) { return (s.PropertyName != null && s.PropertyName == propertyNameEO); });
                    if (eoProperty != null)
                    {
                        propertyValueEOList = eoProperty.PropertyValue;
                    }
                }
            }
            catch (Exception) { }
            return propertyValueEOList;
        }

        /// <summary>
        /// Returns the cache field itself, so changes a caller makes to this list also change the
        /// node's cached properties.
        /// </summary>
        public List<EOObjectProperty> getPropertyListEO(ref PolicyHandler policy)
        {
            try
            {
                generateEOPropertyList(ref policy);
            }
            catch (System.Exception) { }
            return this.eoPropertyList;
        }

        /// <summary>
        /// When a mark property name is configured, makes sure the cache is built, drops an
        /// existing mark entry, and appends a new entry whose only value is text. Because the hash
        /// was fixed at build time, marks never affect getHash.
        /// </summary>
        public void setPropertyMark(ref PolicyHandler policy, String text)
        {
            try
            {
                if (!String.IsNullOrEmpty(DataFileHandler.propmarks))
                {
                    try
                    {
                        generateEOPropertyList(ref policy);
                    }
                    catch (System.Exception) { }
                    try
                    {
                        EOObjectProperty exportPropertyMark = null;
                        try
                        {
                            // If the search throws, for example on an entry with a null name,
                            // exportPropertyMark stays null. Nothing is then removed before the
                            // new mark is appended.
                            exportPropertyMark = this.eoPropertyList.Find(delegate(EOObjectProperty eop) { return eop.PropertyName.Equals(DataFileHandler.propmarks); });
                        }
                        catch (Exception) { }
                        if (exportPropertyMark != null)
                        {
                            // Removes only the first entry with the mark name, so each call
                            // replaces one mark instead of piling them up.
                            this.eoPropertyList.Remove(exportPropertyMark);
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        List<String> values = new List<string>();
                        values.Add(text);
                        EOObjectProperty newPropertyMark = new EOObjectProperty(DataFileHandler.propmarks, values);
                        this.eoPropertyList.Add(newPropertyMark);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Triggers a build only when no hash is stored. generateEOPropertyList skips any list that
        /// is already built, so a hash that failed while the list itself was stored stays empty on
        /// every later call.
        /// </summary>
        public String getHash(ref PolicyHandler policy)
        {
            try
            {
                if (String.IsNullOrEmpty(this.nodeHash))
                {
                    generateEOPropertyList(ref policy);
                }
            }
            catch (System.Exception) { }
            return this.nodeHash;
        }

        public EOObjectSettingsRecipientType ImportEORecipientType
        {
            get
            {
                return this.importEORecipientType;
            }
            set
            {
                this.importEORecipientType = value;
            }
        }

        /// <summary>
        /// Requires an objectClass value exactly equal to "group". The result is true when the
        /// object also has at least one member value, or when bImportSyncGroupAsGroup is set, even
        /// with no members. A group with no members and the setting off returns false.
        /// </summary>
        public bool isGroup()
        {
            bool isGroup = false;
            try
            {
                bool group = false;
                string userClass = string.Empty;
                List<String> propObjectClass = getPropertiesValue("objectClass");
                foreach (String objClass in propObjectClass)
                {
                    if (objClass.Equals("group"))
                    {
                        group = true;
                    }
                }

                List<String> listPropValue = getPropertiesValue("member");
                // group != false is just the group flag, so both conditions must hold for this
                // branch.
                if ((listPropValue.Count > 0) && (group != false))
                {
                    isGroup = true;
                }
                // Synchronize distributionlist in group
                else
                {
                    if (DataFileHandler.bImportSyncGroupAsGroup)
                    {
                        if (group)
                        {
                            isGroup = true;
                        }
                    }

                }
            }
            catch (Exception) { }
            return isGroup;
        }

        /// <summary>
        /// True when any objectClass value equals "user" exactly and case-sensitively.
        /// </summary>
        public bool isUser()
        {
            bool isUser = false;
            try
            {
                string userClass = string.Empty;
                List<String> propObjectClass = getPropertiesValue("objectClass");
                foreach (String objClass in propObjectClass)
                {
                    if (objClass.Equals("user"))
                    {
                        isUser = true;
                    }
                }
            }
            catch (Exception) { }
            return isUser;
        }

        /// <summary>
        /// Scans objectClass values in order and keeps the last one that is one of five known
        /// classes. For example, ["top", "person", "user"] yields "user". The result is empty when
        /// none match.
        /// </summary>
        public String getADObjectClass()
        {
            String adObjectClass = String.Empty;
            try
            {
                string aclass = string.Empty;
                List<String> propObjectClass = getPropertiesValue("objectClass");
                foreach (String objClass in propObjectClass)
                {
                    if (objClass.Equals("user"))
                    {
                        adObjectClass = "user";
                    }
                    if (objClass.Equals("contact"))
                    {
                        adObjectClass = "contact";
                    }
                    if (objClass.Equals("group"))
                    {
                        adObjectClass = "group";
                    }
                    if (objClass.Equals("msExchDynamicDistributionList"))
                    {
                        adObjectClass = "msExchDynamicDistributionList";
                    }
                    if (objClass.Equals("publicFolder"))
                    {
                        adObjectClass = "publicFolder";
                    }
                }
            }
            catch (Exception) { }
            return adObjectClass;
        }

        /// <summary>
        /// Returns the raw proxy addresses. When bCreateSMTPAddress and propCreateSMTPAddress are
        /// set, the first lowercase "smtp:" entry containing that text, ignoring case, is promoted
        /// to primary. Uppercase primaries that do not contain the text are demoted, and the
        /// old-to-new pair is recorded in DataFileHandler.hashPrimarySMTPMapping. It also sets
        /// oldPrimarySMTPAddress.
        /// </summary>
        public List<String> getProxyAddresses()
        {
            List<String> proxyAddresses = this.getPropertiesValue("proxyAddresses");
            try
            {
                if (DataFileHandler.bCreateSMTPAddress && !string.IsNullOrEmpty(DataFileHandler.propCreateSMTPAddress))
                {
                    bool primarySMTPExists = false;
                    string primarySMTPAddress = string.Empty;
                    string oldSMTPAddress = string.Empty;
                    for (int i = 0; i < proxyAddresses.Count; i++)
                    {
                        // Any-case "smtp:" entries containing the configured text qualify, but
                        // only the first one is acted on, because primarySMTPExists blocks the
                        // rest.
                        if (proxyAddresses[i].ToLower().StartsWith("smtp:") && proxyAddresses[i].ToLower().Contains(DataFileHandler.propCreateSMTPAddress.ToLower()))
                        {
                            if (!primarySMTPExists)
                            {
                                // If the first qualifying entry is already uppercase "SMTP:", or
                                // uses another mix of case, the loop stops and nothing is promoted
                                // or demoted.
                                if (proxyAddresses[i].StartsWith("smtp:"))
                                {
                                    primarySMTPAddress = proxyAddresses[i].Replace("smtp:", "");
                                    proxyAddresses[i] = proxyAddresses[i].Replace("smtp:", "SMTP:");
                                    primarySMTPExists = true;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (primarySMTPExists)
                    {
                        for (int i = 0; i < proxyAddresses.Count; i++)
                        {
                            // Only entries that do not contain the configured text are demoted. If
                            // several are demoted, the last one becomes the recorded old address.
                            if (!proxyAddresses[i].ToLower().Contains(DataFileHandler.propCreateSMTPAddress.ToLower()))
                            {
                                if (proxyAddresses[i].StartsWith("SMTP:"))
                                {
                                    oldSMTPAddress = proxyAddresses[i].Replace("SMTP:", "");
                                    this.oldPrimarySMTPAddress = oldSMTPAddress;
                                    proxyAddresses[i] = proxyAddresses[i].Replace("SMTP:", "smtp:");
                                }
                            }
                        }
                    }
                    // A mapping is recorded only when both addresses were found and differ,
                    // compared case-sensitively. The first mapping for an old address wins; a
                    // later, different target is only logged as a warning.
                    if (!String.IsNullOrEmpty(primarySMTPAddress) && !String.IsNullOrEmpty(oldSMTPAddress) && !primarySMTPAddress.Equals(oldSMTPAddress))
                    {
                        if (!DataFileHandler.hashPrimarySMTPMapping.ContainsKey(oldSMTPAddress))
                        {
                            DataFileHandler.hashPrimarySMTPMapping.Add(oldSMTPAddress, primarySMTPAddress);
                            Logger.Log(LogEintragTyp.ProcessData, threadID, 27021, "ADObjectNode->getProxyAddresses", "Mapping old SMTP address: " + oldSMTPAddress + " to new SMTP address: " + primarySMTPAddress + ".", null);
                        }
                        else
                        {
                            if (!DataFileHandler.hashPrimarySMTPMapping[oldSMTPAddress].ToString().Equals(primarySMTPAddress))
                            {
                                Logger.Log(LogEintragTyp.Warning, threadID, 27022, "ADObjectNode->getProxyAddresses", "Old SMTP address: " + oldSMTPAddress + " has two values : " + DataFileHandler.hashPrimarySMTPMapping[oldSMTPAddress].ToString() + " and " + primarySMTPAddress + ".", null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27018, "ADObjectNode->getProxyAddresses", "Cannot detect proxy addresses.", ex);
                DataFileHandler.iErrors++;
            }
            return proxyAddresses;
        }

        /// <summary>
        /// Returns the primary address with its "SMTP:" prefix, without changing the stored values.
        /// With bCreateSMTPAddress set, the first lowercase "smtp:" entry containing
        /// propCreateSMTPAddress is returned in uppercase form and a mapping from the current
        /// primary is recorded. Otherwise the last "SMTP:" entry is returned, or an empty string if
        /// there is none.
        /// </summary>
        public String getSMTPAddress()
        {
            String primarySMTPAddress = "";

            try
            {
                if (String.IsNullOrEmpty(primarySMTPAddress))
                {
                    List<String> proxyAddresses = this.getPropertiesValue("proxyAddresses");
                    if (DataFileHandler.bCreateSMTPAddress && !string.IsNullOrEmpty(DataFileHandler.propCreateSMTPAddress))
                    {
                        bool primarySMTPExists = false;
                        string oldSMTPAddress = string.Empty;
                        string newSMTPAddress = string.Empty;
                        foreach (String proxyAddress in proxyAddresses)
                        {
                            if (proxyAddress.ToLower().StartsWith("smtp:") && proxyAddress.ToLower().Contains(DataFileHandler.propCreateSMTPAddress.ToLower()))
                            {
                                primarySMTPAddress = proxyAddress;
                                // If the first qualifying entry is not lowercase "smtp:", it is
                                // kept as found. That non-empty value then skips the fallback
                                // below and is returned as-is.
                                if (!primarySMTPAddress.StartsWith("smtp:"))
                                {
                                    break;
                                }
                                primarySMTPAddress = primarySMTPAddress.Replace("smtp:", "SMTP:");
                                newSMTPAddress = primarySMTPAddress.Replace("SMTP:", "");
                                primarySMTPExists = true;
                                break;
                            }
                        }
                        if (primarySMTPExists)
                        {
                            // oldSMTPAddress becomes the last uppercase primary that does not
                            // contain the configured text, with its prefix removed.
                            for (int i = 0; i < proxyAddresses.Count; i++)
                            {
                                if (!proxyAddresses[i].ToLower().Contains(DataFileHandler.propCreateSMTPAddress.ToLower()))
                                {
                                    if (proxyAddresses[i].StartsWith("SMTP:"))
                                    {
                                        oldSMTPAddress = proxyAddresses[i].Replace("SMTP:", "");
                                    }
                                }
                            }
                        }
                        // The same mapping rules as in getProxyAddresses apply: the first recorded
                        // pair wins and a conflicting one is only logged, under different log IDs.
                        if (!String.IsNullOrEmpty(newSMTPAddress) && !String.IsNullOrEmpty(oldSMTPAddress) && !newSMTPAddress.Equals(oldSMTPAddress))
                        {
                            if (!DataFileHandler.hashPrimarySMTPMapping.ContainsKey(oldSMTPAddress))
                            {
                                DataFileHandler.hashPrimarySMTPMapping.Add(oldSMTPAddress, newSMTPAddress);
                                Logger.Log(LogEintragTyp.ProcessData, threadID, 27019, "ADObjectNode->getProxyAddresses", "Mapping old SMTP address: " + oldSMTPAddress + " to new SMTP address: " + newSMTPAddress + ".", null);
                            }
                            else
                            {
                                if (!DataFileHandler.hashPrimarySMTPMapping[oldSMTPAddress].ToString().Equals(newSMTPAddress))
                                {
                                    Logger.Log(LogEintragTyp.Warning, threadID, 27020, "ADObjectNode->getProxyAddresses", "Old SMTP address: " + oldSMTPAddress + " has two values : " + DataFileHandler.hashPrimarySMTPMapping[oldSMTPAddress].ToString() + " and " + newSMTPAddress + ".", null);
                                }
                            }
                        }
                    }
                    // This fallback runs when the create setting is off or nothing qualified. If
                    // several entries start with "SMTP:", the last one wins.
                    if (string.IsNullOrEmpty(primarySMTPAddress))
                    {
                        foreach (String proxyAddress in proxyAddresses)
                        {
                            if (proxyAddress.StartsWith("SMTP:"))
                            {
                                primarySMTPAddress = proxyAddress;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27011, "ADObjectNode->getSMTPAddress", "Cannot detect email address.", ex);
                DataFileHandler.iErrors++;
            }
            return primarySMTPAddress;
        }

        /// <summary>
        /// Returns the previous primary address without a prefix. It prefers a stored
        /// oldPrimarySMTP element with exactly one value. Otherwise it derives the value by running
        /// getProxyAddresses, which sets oldPrimarySMTPAddress when it demotes a primary. The
        /// result is empty when neither applies.
        /// </summary>
        public string getOldPrimarySMTPAddress()
        {
            String oldSMTPAddress = "";
            try
            {
                if (String.IsNullOrEmpty(oldSMTPAddress))
                {
                    List<String> attrOldPrimarySMTPAddress = this.getPropertiesValue("oldPrimarySMTP");
                    // The stored value is used only when there is exactly one.
                    if (attrOldPrimarySMTPAddress.Count == 1)  // leaves if count is 0 or > 1
                    {
                        oldSMTPAddress = attrOldPrimarySMTPAddress[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27025, "ADObjectNode->getSMTPAddress", "Cannot detect old primary SMTP address.", ex);
                DataFileHandler.iErrors++;
            }
            try
            {
                if (String.IsNullOrEmpty(oldSMTPAddress))
                {
                    // The returned list is discarded. The call is made for its side effects: it
                    // sets oldPrimarySMTPAddress and may add a mapping entry.
                    this.getProxyAddresses();
                    oldSMTPAddress = this.oldPrimarySMTPAddress;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27026, "ADObjectNode->getSMTPAddress", "Cannot detect old primary SMTP address.", ex);
                DataFileHandler.iErrors++;
            }
            return oldSMTPAddress;
        }

        /// <summary>
        /// A plain flag with no logic here. It is set and read by callers.
        /// </summary>
        public bool OldPrimarySMTPAddressChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Picks a source address. For a contact it takes the last targetAddress value. Otherwise,
        /// or if that is empty, it takes the last "SMTP:" proxy address, and failing that the last
        /// non-empty mail value with "SMTP:" ensured. Values are returned with whatever prefix they
        /// already carry.
        /// </summary>
        public string getEmailSource()
        {
            String emailSource = "";
            try
            {
                string adObjectClass = string.Empty;
                List<String> propObjectClass = getPropertiesValue("objectClass");
                foreach (String objClass in propObjectClass)
                {
                    // If several of these classes appear, the last one in value order decides the
                    // class.
                    switch (objClass)
                    {
                        case "user":
                            adObjectClass = "user";
                            break;
                        case "group":
                            adObjectClass = "group";
                            break;
                        case "contact":
                            adObjectClass = "contact";
                            break;
                    }
                }

                if (adObjectClass.Equals("contact"))
                {
                    List<String> propTargetAddress = getPropertiesValue("targetAddress");
                    foreach (String value in propTargetAddress)
                    {
                        emailSource = value;
                    }
                }
                if (String.IsNullOrEmpty(emailSource))
                {
                    // Only entries with the case-sensitive uppercase prefix count here. The
                    // lowercase secondary address that getPropertiesValue may append is therefore
                    // ignored.
                    List<String> propProxyAddress = getPropertiesValue("proxyAddresses", true);
                    if (String.IsNullOrEmpty(emailSource))
                    {
                        foreach (String value in propProxyAddress)
                        {
                            if (value.StartsWith("SMTP:"))
                            {
                                emailSource = value;
                            }
                        }
                    }
                }
                if (String.IsNullOrEmpty(emailSource))
                {
                    List<String> propMail = getPropertiesValue("mail");
                    foreach (String value in propMail)
                    {
                        if (!String.IsNullOrEmpty(value))
                        {
                            // A bare mail value such as "A" becomes "SMTP:A". A value that already
                            // has the prefix is kept as is.
                            if (!value.StartsWith("SMTP:"))
                            {
                                emailSource = "SMTP:" + value;
                            }
                            else
                            {
                                emailSource = value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27008, "ADObjectNode->getEmailSource", "Cannot detect email address.", ex);
                DataFileHandler.iErrors++;
            }
            return emailSource;
        }

        /// <summary>
        /// Returns an address with no prefix. With bCreateMailAddress set, it takes the first proxy
        /// address whose "smtp:" prefix matches in any case and that contains
        /// propCreateMailAddress, dropping the first five characters. Otherwise it takes the first
        /// mail value, or returns an empty string.
        /// </summary>
        public String getMailAddress()
        {
            String emailAddress = "";
            try
            {
                if (String.IsNullOrEmpty(emailAddress))
                {
                    List<String> proxyAddresses = this.getPropertiesValue("proxyAddresses");
                    if (DataFileHandler.bCreateMailAddress && !string.IsNullOrEmpty(DataFileHandler.propCreateMailAddress))
                    {
                        foreach (String value in proxyAddresses)
                        {
                            if (value.ToLower().StartsWith("smtp:") && value.ToLower().Contains(DataFileHandler.propCreateMailAddress.ToLower()))
                            {
                                emailAddress = value;
                                if (!emailAddress.ToLower().StartsWith("smtp:"))
                                {
                                    break;
                                }
                                // The prefix is exactly five characters, so Substring(5) leaves
                                // the bare address.
                                emailAddress = emailAddress.Substring(5);
                                break;
                            }
                        }
                    }
                    if (String.IsNullOrEmpty(emailAddress))
                    {
                        List<String> addresses = getPropertiesValue("mail");
                        if (addresses.Count > 0)
                        {
                            emailAddress = addresses[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27010, "ADObjectNode->getMailAddress", "Cannot detect email address.", ex);
                DataFileHandler.iErrors++;
            }
            return emailAddress;
        }

        /// <summary>
        /// For a user, when bImportRetainTargetAddressOfUsers is set, returns the last stored
        /// targetAddress exactly as stored. Otherwise it takes the first proxy address containing
        /// propCreateTargetAddress (when bCreateTargetAddress is set), with a lowercase "smtp:"
        /// raised to "SMTP:". As a last resort it takes getSMTPAddress.
        /// </summary>
        public String getTargetAddress()
        {
            String emailAddress = "";
            try
            {
                try
                {
                    if (this.getADObjectClass().Equals("user") && DataFileHandler.bImportRetainTargetAddressOfUsers)
                    {
                        List<String> attrTargetAddress = this.getPropertiesValue("targetAddress");
                        foreach (String value in attrTargetAddress)
                        {
                            emailAddress = value;
                        }
                        // Logs the detected value even when it is empty, which happens when the
                        // user has no targetAddress.
                        Logger.Log(LogEintragTyp.ProcessData, threadID, 27027, "ADObjectNode->getTargetAddress", "Detected target address: " + emailAddress, null);
                    }
                }
                catch (Exception) { }
                // An empty retained value falls through to the address-based rules, so a user
                // without targetAddress still gets one.
                if (String.IsNullOrEmpty(emailAddress))
                {
                    List<String> proxyAddresses = this.getPropertiesValue("proxyAddresses");
                    if (DataFileHandler.bCreateTargetAddress && !string.IsNullOrEmpty(DataFileHandler.propCreateTargetAddress))
                    {
                        foreach (String value in proxyAddresses)
                        {
                            if (value.ToLower().StartsWith("smtp:") && value.ToLower().Contains(DataFileHandler.propCreateTargetAddress.ToLower()))
                            {
                                // Replace changes only a lowercase "smtp:". An entry already
                                // starting with "SMTP:" is returned unchanged.
                                emailAddress = value.Replace("smtp:", "SMTP:");
                                break;
                            }
                        }
                    }
                    if (String.IsNullOrEmpty(emailAddress))
                    {
                        emailAddress = getSMTPAddress();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27009, "ADObjectNode->getTargetAddress", "Cannot detect target address.", ex);
                DataFileHandler.iErrors++;
            }
            return emailAddress;
        }

        /// <summary>
        /// Returns the first FBKey value. With no value, indexing the empty list throws, which is
        /// logged only as a warning, does not count as an error, and gives an empty result.
        /// </summary>
        public String getLegacyExchangeDN()
        {
            String legacyExchangeDN = String.Empty;
            try
            {
                List<String> fbKeys = getPropertiesValue("FBKey");
                legacyExchangeDN = fbKeys[0];
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Warning, threadID, 27010, "ADObjectNode->getLegacyExchangeDN", "No LegacyExchangeDN found.", ex);
            }
            return legacyExchangeDN;
        }

        /// <summary>
        /// Returns the first distinguishedName value from its first "dc=", ignoring case, to the
        /// end. For example, "CN=A,OU=B,DC=x,DC=y" gives "DC=x,DC=y". A DN without "dc=", or a
        /// missing DN, throws, is logged and counted, and gives an empty result.
        /// </summary>
        public String getDomain()
        {
            String domain = "";
            try
            {
                List<String> distinguishedNames = getPropertiesValue("distinguishedName");
                String distinguishedName = distinguishedNames[0];
                if (!String.IsNullOrEmpty(distinguishedName))
                {
                    domain = distinguishedName.Substring(distinguishedName.ToLower().IndexOf("dc="));
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27004, "ADObjectNode->getDomain", "Cannot detect domain.", ex);
                DataFileHandler.iErrors++;
            }
            return domain;
        }

        /// <summary>
        /// Reduces the first distinguishedName value to its leading RDN. For example,
        /// "CN=A,OU=B,DC=x" is cut to "CN=A,OU=B,", then to "CN=A,", then loses the trailing comma
        /// to give "CN=A". The "CN=" prefix is kept in the result.
        /// </summary>
        public String getCNfromDN()
        {
            String cn = String.Empty;
            try
            {
                List<String> distinguishedNames = getPropertiesValue("distinguishedName");
                cn = distinguishedNames[0];
                // The test is > 0 rather than >= 0, so a DN that starts with "dc=" is not cut
                // here.
                if (cn.ToLower().IndexOf("dc=") > 0)
                {
                    cn = cn.Substring(0, cn.ToLower().IndexOf("dc="));
                    if (cn.ToLower().IndexOf("ou=") > 0)
                    {
                        cn = cn.Substring(0, cn.ToLower().IndexOf("ou="));
                        // Repeatedly cuts at the last "cn=" found after position 1, so nested
                        // containers are removed while the leading CN at position 0 stays. For
                        // example, "CN=A,CN=Users," becomes "CN=A,".
                        while (cn.ToLower().LastIndexOf("cn=") > 1)
                        {
                            cn = cn.Substring(0, cn.ToLower().LastIndexOf("cn="));
                        }
                    }
                    else
                    {
                        while (cn.ToLower().LastIndexOf("cn=") > 1)
                        {
                            cn = cn.Substring(0, cn.ToLower().LastIndexOf("cn="));
                        }
                    }
                }
                // Only one trailing comma is removed. Escaped commas inside the name are left
                // untouched.
                if (cn.EndsWith(","))
                {
                    cn = cn.Substring(0, cn.Length - 1);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27006, "ADObjectNode->getCNfromDN", "Cannot detect CN from DN.", ex);
                DataFileHandler.iErrors++;
            }
            return cn;
        }

        /// <summary>
        /// Returns the HTML-decoded text of the last FreeBusyEML child, taken as a whole rather
        /// than split into value nodes, or an empty string if there is none.
        /// </summary>
        public string getFreeBusyEML()
        {
            String freeBusyEML = string.Empty;
            try
            {
                foreach (XmlNode nodeChild in this.node.ChildNodes)
                {
                    try
                    {
                        if (nodeChild.Name.Equals("FreeBusyEML"))
                        {
                            freeBusyEML = HttpUtility.HtmlDecode(nodeChild.InnerText);
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            return freeBusyEML;
        }

        /// <summary>
        /// Adds the child straight to the wrapped element without catching exceptions. Later
        /// attribute reads see it, but an already built eoPropertyList is not refreshed.
        /// </summary>
        public void AppendChild(XmlNode xmlNode)
        {
            this.node.AppendChild(xmlNode);
        }

        /// <summary>
        /// Applies, in list order, every import rule whose property equals strADProperty ignoring
        /// case and whose classlist includes the object's class. Each rule transforms the value
        /// left by the previous one. The input is returned unchanged when no rule applies, and any
        /// exception stops further rules, with the partly transformed value returned.
        /// </summary>
        public string modifyProperty(string strADProperty, string strValue, List<PolicyHandler.ADPropertyImport> listADPropertyImport)
        {
            try
            {
                for (int i = 0; i < listADPropertyImport.Count; i++)
                {
                    if (listADPropertyImport[i].property.ToLower().Equals(strADProperty.ToLower()))
                    {
                        string[] objectClasses = getPropertiesValue("objectClass").ToArray();
                        string location = string.Empty;
                        for (int j = 0; j < objectClasses.Length; j++)
                        {
                            // Only five known classes set the location, and the last match wins.
                            // If none match, location stays empty.
                            if (objectClasses[j].ToLower().Equals("user".ToLower()) || objectClasses[j].ToLower().Equals("contact".ToLower()) || objectClasses[j].ToLower().Equals("group".ToLower()) || objectClasses[j].ToLower().Equals("msExchDynamicDistributionList".ToLower()) || objectClasses[j].ToLower().Equals("publicFolder".ToLower()))
                            {
                                location = objectClasses[j].ToLower();
                            }
                        }
                        // Because String.Contains("") is true, a rule applies to every object
                        // whose class is not among the five known ones.
                        if (listADPropertyImport[i].classlist.ToLower().Contains(location))
                        {
                            // Action names are matched case-sensitively. Unknown actions,
                            // including "Ignore", leave the value unchanged.
                            switch (listADPropertyImport[i].action)
                            {
                                // find is used as a prefix and replace as a suffix. For example,
                                // find "p-" and replace "-s" turn "v" into "p-v-s".
                                case "Add":
                                    if (!String.IsNullOrEmpty(listADPropertyImport[i].find))
                                    {
                                        strValue = listADPropertyImport[i].find + strValue;
                                    }
                                    if (!String.IsNullOrEmpty(listADPropertyImport[i].replace))
                                    {
                                        strValue = strValue + listADPropertyImport[i].replace;
                                    }
                                    break;
                                case "Replace":
                                    if (!String.IsNullOrEmpty(listADPropertyImport[i].find))
                                    {
                                        bool r = isGroup();
                                        // find is treated as a regular expression, and every match
                                        // is replaced with replace.
                                        strValue = Regex.Replace(strValue, listADPropertyImport[i].find, listADPropertyImport[i].replace);
                                    }
                                    break;
                                // Both Build actions are handled the same way here. find is a
                                // template with %attribute% placeholders, and its result replaces
                                // the whole value, so the incoming value is discarded.
                                case "Build":
                                case "Build smtp:":
                                    if (!String.IsNullOrEmpty(listADPropertyImport[i].find))
                                    {
                                        try
                                        {
                                            string find = listADPropertyImport[i].find;
                                            int findcounter = 0;
                                            foreach (char findchar in find)
                                            {
                                                if (findchar == '%')
                                                {
                                                    findcounter++;
                                                }
                                            }
                                            // An odd number of % signs empties the template, so
                                            // the value becomes an empty string.
                                            if ((findcounter % 2) == 0)
                                            {
                                                while (find.Contains("%"))
                                                {
                                                    // Takes the text between the first and second % as
                                                    // the attribute name. For example,
                                                    // "%givenName%.%sn%" with single values "A" and "B"
                                                    // becomes "A.B".
                                                    string temp = find.Substring(find.IndexOf("%") + 1);
                                                    string attributename = temp.Substring(0, temp.IndexOf("%"));
                                                    List<String> values = getPropertiesValue(attributename);
                                                    // Only a single-valued attribute is substituted. A
                                                    // missing or multi-valued attribute is replaced with
                                                    // nothing.
                                                    if (values.Count == 1)
                                                    {
                                                        if (!String.IsNullOrEmpty(values[0]))
                                                        {
                                                            find = find.Replace("%" + attributename + "%", values[0]);
                                                        }
                                                        else
                                                        {
                                                            find = find.Replace("%" + attributename + "%", "");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        find = find.Replace("%" + attributename + "%", "");
                                                    }
                                                }
                                            } else find = string.Empty;
                                            // The built template replaces the value only when no %
                                            // remains.
                                            if (!find.Contains("%"))
                                            {
                                                strValue = find;
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27015, "ADObjectNode->modifyProperty", "Error to modify property value.", ex);
                DataFileHandler.iErrors++;
            }
            return strValue;
        }

        /// <summary>
        /// Replaces the cached EmailAddresses values with one address built from the first "SMTP:"
        /// entry: its '@' becomes '.', and the domain of EOHashObject's address is appended. For
        /// example, "SMTP:g@d1" with root "SMTP:r@d2" gives "SMTP:g.d1@d2". The cache must already
        /// be built and EOHashObject set; otherwise the lookup throws and the failure is logged.
        /// </summary>
        public void changeEmailAddressForGroup()
        {
            try
            {
                EOObjectProperty eoProperty;
                string smtpRootAddress = string.Empty;
                string ProxyAddress = string.Empty;
                // FindIndex returns -1 when no EmailAddresses entry exists, and the indexer on the
                // next line then throws into the catch.
                int iPosEmailProperty = eoPropertyList.FindIndex(delegate (EOObjectProperty tempProperty) { return tempProperty.PropertyName == "EmailAddresses"; });
                eoProperty = this.eoPropertyList[iPosEmailProperty];
                smtpRootAddress = this.EOHashObject.getSMTPAddress();
                // The domain is kept from the '@' onward, including the '@', so it can be appended
                // directly after the dotted local address.
                smtpRootAddress = smtpRootAddress.Substring(smtpRootAddress.ToLower().IndexOf('@'));
                foreach (string v in eoProperty.PropertyValue)
                {
                    if (v.StartsWith("SMTP:"))
                    {
                        //ersetzt das @ der Mailadresse durch einen Punkt und haengt die Domain der Stammadresse an
                        ProxyAddress = v.Replace('@','.');
                        ProxyAddress += smtpRootAddress;
                        break;
                    }
                }
                // When no "SMTP:" value exists, the property is left unchanged and the case is
                // logged and counted as an error.
                if (!String.IsNullOrEmpty(ProxyAddress))
                {
                    // The value list is cleared and refilled in place, so any caller holding this
                    // property's list sees the new single address.
                    eoProperty.PropertyValue.Clear();
                    eoProperty.PropertyValue.Add(ProxyAddress);
                    // The same entry is removed and appended again, which moves EmailAddresses to
                    // the end of the cached list.
                    eoPropertyList.RemoveAt(iPosEmailProperty);
                    eoPropertyList.Add(eoProperty);
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 27016, "ADObjectNode->changeEmailAddressForGroup", "No primary smtp address has been found in objectnode", null);
                    DataFileHandler.iErrors++;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 27017, "ADObjectNode->changeEmailAddressForGroup", "Creating new email address for group failed on group: " + getSMTPAddress(), ex);
                DataFileHandler.iErrors++;
            }
        }

    }
}
