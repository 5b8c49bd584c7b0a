/*
 * Keeps the program's settings in one XML document, config.xml in the folder given by
 * PolicyHandler.configfolder, and exposes each setting as a typed property that reads or writes
 * one element or attribute through an XPath lookup. The constructor loads the file or, when it is
 * missing, builds an empty root in memory; nothing reaches disk until save() is called. Setters
 * compare the new text with the stored text, using a per-key default in place of empty text. When
 * the two differ they write the node and set Saved to false, which raises SavedEvent; save() sets
 * it back to true. Missing elements are created on demand under the root or under the exchangeews
 * and exchangeonline groups, and exceptions are mostly caught and turned into a default value or a
 * skipped write.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Web;


namespace AlteTiaLibrary
{
    /// <summary>
    /// One instance holds one in-memory copy of the document. Two instances over the same folder
    /// each load their own copy, and whichever calls save() last overwrites the file with its copy.
    /// </summary>
    public class ConfigHandler
    {

        /// <summary>
        /// Null only when the constructor fails before a document exists, for example when the
        /// folder cannot be created; the accessors then hit a NullReferenceException inside their
        /// try, fall back to their defaults or skip the write, and save() returns false.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// Parent for the top-level elements the setters create. It stays null when the loaded file
        /// fails to parse or its document element is not xmlconfig; setters that must create an
        /// element then throw inside their try and change nothing.
        /// </summary>
        private XmlNode rootNode;
        /// <summary>
        /// Starts false, so even a freshly loaded, unmodified document reports unsaved until save()
        /// succeeds once.
        /// </summary>
        private Boolean bSaved = false;
        /// <summary>
        /// Written only by createConfig into the new root's attribute; a loaded file keeps whatever
        /// attribute it already has.
        /// </summary>
        private string version = "5.0";
        /// <summary>
        /// Taken once in the constructor; save() writes to this folder plus \config.xml, so a later
        /// change to PolicyHandler.configfolder does not move an existing instance's file.
        /// </summary>
        private string strconfigfolder;

        /// <summary>
        /// Creates the folder when absent, then either loads config.xml and finds its root or calls
        /// createConfig. Any exception is swallowed: a malformed file leaves xmlDoc as an empty
        /// document with rootNode null, and a folder that cannot be created leaves both fields
        /// null.
        /// </summary>
        public ConfigHandler()
        {
            try
            {
                strconfigfolder = PolicyHandler.configfolder;
                if (!Directory.Exists(strconfigfolder))
                {
                    Directory.CreateDirectory(strconfigfolder);
                }
                if (Directory.Exists(strconfigfolder))
                {
                    if (File.Exists(strconfigfolder + @"\config.xml"))
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.Load(strconfigfolder + @"\config.xml");
                        //loading root node
                        rootNode = null;
                        string xPath1 = "/xmlconfig";
                        // SelectSingleNode returns null when the document element is not named
                        // xmlconfig, which leaves rootNode null while xmlDoc is still usable for
                        // reads.
                        rootNode = xmlDoc.SelectSingleNode(xPath1);
                    }
                    else
                    {
                        // The new document exists only in memory; config.xml appears on the first
                        // successful save().
                        createConfig();
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Replaces xmlDoc and rootNode with a new document that holds only the root element.
        /// Calling it on a loaded instance therefore discards every setting held in memory, without
        /// touching Saved or the file on disk.
        /// </summary>
        public void createConfig()
        {
            try
            {
                //creating file and add node
                xmlDoc = new XmlDocument();
                rootNode = xmlDoc.CreateElement("xmlconfig");
                xmlDoc.AppendChild(rootNode);
                // The root's attribute is named xmlconfig, like the element itself, and carries
                // the version field, giving <xmlconfig xmlconfig="5.0"/>.
                XmlAttribute versionAttribute = xmlDoc.CreateAttribute("xmlconfig");
                versionAttribute.Value = version;
                rootNode.Attributes.Append(versionAttribute);
                string encoding = "unicode";
                // The declaration is created after the root and then inserted in front of it,
                // because an XML declaration has to be the first node of the document.
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", encoding, "yes");
                xmlDoc.InsertBefore(xmldecl, rootNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the whole in-memory document over config.xml. On success it sets Saved to true,
        /// which raises SavedEvent. On any failure, such as a null xmlDoc, a missing folder or
        /// denied access, it returns false and Saved keeps its value.
        /// </summary>
        public Boolean save()
        {
            Boolean bSucceeded = false;
            try
            {
                // The file written includes elements that were only created by reading properties,
                // such as an empty exchangeews group.
                xmlDoc.Save(strconfigfolder + @"\config.xml");
                bSucceeded = true;
                Saved = true;
            }
            catch (Exception)
            {
            }
            return bSucceeded;
        }

        /// <summary>
        /// Assignments come from save() with true and from the setters with false. One edit can
        /// assign false more than once, for example when the EWS URL or Exchange Online setters
        /// first create their element and then write it.
        /// </summary>
        public Boolean Saved
        {
            // Plain read of the flag; unlike the setter it raises nothing.
            get {return bSaved;}
            set 
            { 
                bSaved = value;
                try
                {
                    // With no handler attached the event field is null and this call throws; the
                    // catch swallows that, and bSaved has already been updated above it.
                    SavedEvent();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Raised with no arguments from the Saved setter after bSaved has changed, on each
        /// assignment, including one that keeps the same value.
        /// </summary>
        public event EventHandler2 SavedEvent;

        /// <summary>
        /// Element /xmlconfig/licensefile as plain text. An absent element reads as an empty
        /// string; unlike the three attribute-name properties, the getter supplies no default.
        /// </summary>
        public string LicenseFile
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/licensefile";
                try
                {
                    // SelectSingleNode with an absolute path returns the first match, so a
                    // hand-edited file with two licensefile elements is read and written through
                    // the first one only.
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;
            }
            set
            {
                // value.ToString() runs before the try, so assigning null throws
                // NullReferenceException to the caller instead of being ignored; the other setters
                // share this step.
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/licensefile";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        // A missing element is created and attached before the comparison. It
                        // stays in the document even when the value turns out unchanged, and its
                        // creation does not clear Saved.
                        xNode = xmlDoc.CreateElement("licensefile");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            // Empty stored text is compared as extensionAttribute9. Assigning
                            // exactly that string to an empty or new element leaves it empty and
                            // Saved untouched; any other string, including an empty one, is
                            // written.
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = "extensionAttribute9";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // String.Equals is ordinal and case-sensitive, so "Foo" replacing "foo"
                        // counts as a change and is written.
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Text of /xmlconfig/sourcedomain. An absent or empty element reads as
        /// extensionAttribute9.
        /// </summary>
        public string SourceDomainProperty
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/sourcedomain";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                // Absent and empty text both fall back to the default, so an explicitly stored
                // empty string cannot be told apart from an unset key.
                if (String.IsNullOrEmpty(strProperty))
                {
                    strProperty = "extensionAttribute9";
                }
                return strProperty;
            }
                set
                {
                    string strKeyValue = value.ToString();
                    string strOldKeyValue = "";
                    string strKeyPath = "/xmlconfig/sourcedomain";
                    try
                    {
                        XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                        if (xNode == null)
                        {
                            xNode = xmlDoc.CreateElement("sourcedomain");
                            rootNode.AppendChild(xNode);
                        }
                        if (xNode != null)
                        {
                            try
                            {
                                strOldKeyValue = xNode.InnerText;
                                // The same default as the getter, so the two agree: with an empty
                                // element the property reads extensionAttribute9, and assigning
                                // extensionAttribute9 writes nothing.
                                if (String.IsNullOrEmpty(strOldKeyValue))
                                {
                                    strOldKeyValue = "extensionAttribute9";
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // Only a real difference marks the document unsaved; assigning the
                            // value the getter already returns is a no-op apart from the element
                            // creation above.
                            if (!strKeyValue.Equals(strOldKeyValue))
                            {
                                Saved = false;
                                xNode.InnerText = strKeyValue;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
        }

        /// <summary>
        /// Passes the configured value, default included, to EOProperties.getEOProperty and returns
        /// its result. Each call rereads the document, so the result follows edits that have not
        /// been saved yet.
        /// </summary>
        public string getSourceDomainPropertyEO()
        {
            return EOProperties.getEOProperty(SourceDomainProperty);
        }


        /// <summary>
        /// Text of /xmlconfig/mark, with extensionAttribute10 as the default for absent or empty
        /// text. It follows the same read, compare and write steps as SourceDomainProperty.
        /// </summary>
        public string MarkProperty
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/mark";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                if (String.IsNullOrEmpty(strProperty))
                {
                    strProperty = "extensionAttribute10";
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/mark";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("mark");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            // Empty text compares as extensionAttribute10, matching the getter's
                            // default.
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = "extensionAttribute10";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The same lookup as getSourceDomainPropertyEO, applied to MarkProperty with its default.
        /// </summary>
        public string getMarkPropertyEO()
        {
            return EOProperties.getEOProperty(MarkProperty);
        }

        /// <summary>
        /// Boolean flag kept as text in /xmlconfig/markdelete. The setter writes bool.ToString(),
        /// so the stored text is "True" or "False".
        /// </summary>
        public Boolean MarkDelete
        {
            get
            {
                Boolean bProperty = false;
                string strKeyPath = "/xmlconfig/markdelete";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        String temp = xNode.InnerText;
                        // true.ToString() is "True" and this comparison is case-sensitive. Text
                        // written by this class reads back as true, but a hand-edited "true" reads
                        // as false; MarkChange and MarkCreate lower-case the text first and accept
                        // both.
                        if (temp.Equals(true.ToString()))
                        {
                            bProperty = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/markdelete";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("markdelete");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            // Empty text counts as "False". Assigning false to an absent key
                            // therefore creates an empty element and does not clear Saved, and the
                            // getter reads that empty element as false.
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = false.ToString();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Flag in /xmlconfig/markchange. Any text other than true, in any letter case, reads as
        /// false; that includes an absent element, an empty one and unparsable text.
        /// </summary>
        public Boolean MarkChange
        {
            get
            {
                Boolean bProperty = false;
                string strKeyPath = "/xmlconfig/markchange";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        String temp = xNode.InnerText;
                        // Lower-casing makes "True", "TRUE" and "true" count alike, so values
                        // written by the setter and values typed by hand are both recognised.
                        if (temp.ToLower().Equals("true"))
                        {
                            bProperty = true;
                        }

                    }
                }
                catch (Exception)
                {
                }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/markchange";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("markchange");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                // Empty text is treated as "False", so creating the element and
                                // assigning false is not reported as a change.
                                strOldKeyValue = false.ToString();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The same storage, parsing and empty-as-"False" rule as MarkChange, under
        /// /xmlconfig/markcreate.
        /// </summary>
        public Boolean MarkCreate
        {
            get
            {
                Boolean bProperty = false;
                string strKeyPath = "/xmlconfig/markcreate";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        String temp = xNode.InnerText;
                        if (temp.ToLower().Equals("true"))
                        {
                            bProperty = true;
                        }

                    }
                }
                catch (Exception)
                {
                }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/markcreate";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("markcreate");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = false.ToString();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // "True" or "False" from bool.ToString() is what lands in the file, and
                        // the getter lower-cases it on the way back.
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Text of /xmlconfig/exchangeonlineproperty, defaulting to extensionAttribute11. With all
        /// three unset, sourcedomain, mark and exchangeonlineproperty read as extensionAttribute9,
        /// 10 and 11.
        /// </summary>
        public string ExchangeOnlineProperty
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/exchangeonlineproperty";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                if (String.IsNullOrEmpty(strProperty))
                {
                    strProperty = "extensionAttribute11";
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/exchangeonlineproperty";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("exchangeonlineproperty");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                // The same default as the getter, so assigning
                                // extensionAttribute11 to an unset key writes nothing.
                                strOldKeyValue = "extensionAttribute11";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Looks up ExchangeOnlineProperty through EOProperties.getEOProperty, like the two other
        /// helpers ending in EO.
        /// </summary>
        public string getExchangeOnlinePropertyEO()
        {
            return EOProperties.getEOProperty(ExchangeOnlineProperty);
        }

        /// <summary>
        /// Returns the /xmlconfig/exchangeews element, creating and appending it when absent.
        /// Creation does not clear Saved, and the flag getters call this too, so merely reading an
        /// EWS flag can add an empty element that the next save() writes out. With xmlDoc null it
        /// returns null. With rootNode null, AppendChild throws after the element was created, so
        /// it returns a new element that is not attached to the document, and attributes set on it
        /// are lost.
        /// </summary>
        public XmlNode getNodeExchangeEWS()
        {
            XmlNode returnNode = null;
            string strKeyPath = "/xmlconfig/exchangeews";
            try
            {
                returnNode = xmlDoc.SelectSingleNode(strKeyPath);
                if (returnNode == null)
                {
                    returnNode = xmlDoc.CreateElement("exchangeews");
                    rootNode.AppendChild(returnNode);
                }
            }
            catch (Exception)
            { }
            return returnNode;
        }

        /// <summary>
        /// Stored as the autodiscovermanual attribute of the exchangeews element, not as an element
        /// of its own.
        /// </summary>
        public Boolean EWSAutodiscoverManual
        {
            get
            {
                Boolean bProperty = false;
                string strKeyValue = "";
                try
                {
                    XmlNode mynode = getNodeExchangeEWS();
                    if (mynode != null)
                    {
                        // An element with no attributes reads false directly. When other
                        // attributes exist but this one does not, the indexer returns null, .Value
                        // throws, and the catch leaves the result false.
                        if (mynode.Attributes.Count == 0)
                        {//Exists no Attributes
                            bProperty = false;
                        }
                        else
                        {
                            strKeyValue = mynode.Attributes["autodiscovermanual"].Value;
                            // Case-insensitive, so "True" written by the setter and a hand-edited
                            // "true" both read true.
                            if (strKeyValue.ToLower().Equals("true"))
                            {
                                bProperty = true;
                            }
                            else
                            {
                                bProperty = false;
                            }
                        }
                    }
                }
                catch (Exception)
                { }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                try
                {
                    XmlNode mynode = getNodeExchangeEWS();
                    if (mynode != null)
                    {
                        try
                        {
                            // An absent attribute throws here and leaves the old value empty, so
                            // both "True" and "False" then count as changes and get written.
                            strOldKeyValue = mynode.Attributes["autodiscovermanual"].Value;
                        }
                        catch (Exception) { }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            // Append with a name that is already present removes the old attribute
                            // and adds the new one at the end, so this replaces the value instead
                            // of duplicating it.
                            XmlAttribute myAtrribute = xmlDoc.CreateAttribute("autodiscovermanual");
                            myAtrribute.Value = strKeyValue.ToString();
                            mynode.Attributes.Append(myAtrribute);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Text of the autodiscoverurl child of exchangeews. An absent element reads as an empty
        /// string, with no default.
        /// </summary>
        public string EWSAutodiscoverURL
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/exchangeews/autodiscoverurl";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/exchangeews/autodiscoverurl";
                try
                {
                    XmlNode xNode = null;
                    xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        // Unlike the top-level keys, creating this element already clears Saved,
                        // even when the value then equals the empty old text. For example,
                        // assigning "" to a missing URL adds an empty element and still marks the
                        // document unsaved.
                        Saved = false;
                        // getNodeExchangeEWS may create the parent group as well, so both elements
                        // can be new after this step.
                        XmlNode myNode = getNodeExchangeEWS();
                        xNode = xmlDoc.CreateElement("autodiscoverurl");
                        myNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                        }
                        catch (Exception)
                        { }
                        // Compared as plain text with no encoding or default, so an empty URL and
                        // an absent one behave alike except for the element created above.
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Attribute noexchangeonlyadprep on the exchangeews element, read and written like
        /// EWSAutodiscoverManual. It also reads false when only the other attributes are present.
        /// </summary>
        public Boolean NoExchangeOnlyADPrep
        {
            get
            {
                Boolean bProperty = false;
                string strKeyValue = "";
                try
                {
                    XmlNode mynode = getNodeExchangeEWS();
                    if (mynode != null)
                    {
                        if (mynode.Attributes.Count == 0)
                        {//Exists no Attributes
                            bProperty = false;
                        }
                        else
                        {
                            strKeyValue = mynode.Attributes["noexchangeonlyadprep"].Value;
                            if (strKeyValue.ToLower().Equals("true"))
                            {
                                bProperty = true;
                            }
                            else
                            {
                                bProperty = false;
                            }
                        }
                    }
                }
                catch (Exception)
                { }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                try
                {
                    XmlNode mynode = getNodeExchangeEWS();
                    if (mynode != null)
                    {
                        try
                        {
                            strOldKeyValue = mynode.Attributes["noexchangeonlyadprep"].Value;
                        }
                        catch (Exception) { }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            // Replaces any earlier attribute of this name and leaves the
                            // autodiscovermanual and usingeoformailing attributes on the same
                            // element untouched.
                            XmlAttribute myAtrribute = xmlDoc.CreateAttribute("noexchangeonlyadprep");
                            myAtrribute.Value = strKeyValue.ToString();
                            mynode.Attributes.Append(myAtrribute);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Counterpart of getNodeExchangeEWS for the /xmlconfig/exchangeonline group, which holds
        /// the user id and password below. It creates the element in the same way, returns null
        /// when xmlDoc is null, and returns a detached element when rootNode is null.
        /// </summary>
        public XmlNode getNodeExchangeOnline()
        {
            XmlNode returnNode = null;
            string strKeyPath = "/xmlconfig/exchangeonline";
            try
            {
                returnNode = xmlDoc.SelectSingleNode(strKeyPath);
                if (returnNode == null)
                {
                    returnNode = xmlDoc.CreateElement("exchangeonline");
                    rootNode.AppendChild(returnNode);
                }
            }
            catch (Exception)
            { }
            return returnNode;
        }

        /// <summary>
        /// Plain text of exchangeonline/eouserid. Unlike UserName, no HTML encoding is applied
        /// here.
        /// </summary>
        public string EOUserId
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/exchangeonline/eouserid";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/exchangeonline/eouserid";
                try
                {
                    XmlNode xNode = null;
                    xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        // Clears Saved on creation, as the EWS URL setter does, so a new empty
                        // element is also reported as a change.
                        Saved = false;
                        XmlNode myNode = getNodeExchangeOnline();
                        xNode = xmlDoc.CreateElement("eouserid");
                        myNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                        }
                        catch (Exception)
                        { }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Stored encrypted: the UTF-8 bytes are protected with DPAPI at machine scope and saved as
        /// Base64. The stored text can be unprotected by processes on the same computer but not on
        /// another computer.
        /// </summary>
        public string EOPassword
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/exchangeonline/eopassword";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    // A failure in Base64 decoding or unprotecting is caught, and the getter
                    // returns an empty string. Examples are a file copied from another machine and
                    // hand-edited text.
                    if (xNode != null)
                    {
                        //Unverschlüsseln
                        strProperty = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(xNode.InnerText), null, DataProtectionScope.LocalMachine));
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/exchangeonline/eopassword";
                try
                {
                    XmlNode xNode = null;
                    xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        Saved = false;
                        XmlNode myNode = getNodeExchangeOnline();
                        xNode = xmlDoc.CreateElement("eopassword");
                        myNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            //Entschlüsseln
                            strOldKeyValue = xNode.InnerText;
                            // The comparison uses the decrypted old password. If decoding or
                            // decryption fails, strOldKeyValue keeps the raw stored text from the
                            // line above, and the new plaintext is compared with that.
                            strOldKeyValue = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(strOldKeyValue), null, DataProtectionScope.LocalMachine));
                        }
                        catch (Exception)
                        { }
                        // Comparing plaintext rather than stored text leaves the node untouched
                        // when the same password is assigned again.
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            // Protect and the getter's Unprotect both pass null entropy and
                            // LocalMachine scope; changing one without the other makes stored
                            // passwords unreadable, which the getter reports as an empty string.
                            byte[] b = ProtectedData.Protect(Encoding.UTF8.GetBytes(strKeyValue), null, DataProtectionScope.LocalMachine);
                            xNode.InnerText = Convert.ToBase64String(b);
                        }
                        // Clears the local that held the decrypted old password once the
                        // comparison is done.
                        strOldKeyValue = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Kept as attribute usingeoformailing on the exchangeews element, next to the two other
        /// EWS flags, not under exchangeonline.
        /// </summary>
        public Boolean UsingEOforMailing
        {
            get
            {
                Boolean bProperty = false;
                string strKeyValue = "";
                try
                {
                    XmlNode mynode = getNodeExchangeEWS();
                    if (mynode != null)
                    {
                        if (mynode.Attributes.Count == 0)
                        {//Exists no Attributes
                            bProperty = false;
                        }
                        else
                        {
                            // A missing attribute beside others makes .Value throw on null, and
                            // the catch returns false, as for the other two flags.
                            strKeyValue = mynode.Attributes["usingeoformailing"].Value;
                            if (strKeyValue.ToLower().Equals("true"))
                            {
                                bProperty = true;
                            }
                            else
                            {
                                bProperty = false;
                            }
                        }
                    }
                }
                catch (Exception)
                { }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                try
                {
                    XmlNode mynode = getNodeExchangeEWS();
                    if (mynode != null)
                    {
                        try
                        {
                            strOldKeyValue = mynode.Attributes["usingeoformailing"].Value;
                        }
                        catch (Exception) { }
                        // Equal text, such as "True" over "True", leaves the attribute and Saved
                        // alone.
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            XmlAttribute myAtrribute = xmlDoc.CreateAttribute("usingeoformailing");
                            myAtrribute.Value = strKeyValue.ToString();
                            mynode.Attributes.Append(myAtrribute);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }


        /// <summary>
        /// Whole number in /xmlconfig/archivmaildays. Absent, empty or unparsable text reads as 0.
        /// </summary>
        public int AlteTiaArchivMailsDays
        {
            get
            {
                int strProperty = 0;
                string strKeyValue = String.Empty;  
                string strKeyPath = "/xmlconfig/archivmaildays";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strKeyValue = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                if (!String.IsNullOrEmpty(strKeyValue))
                {
                    try
                    {
                        // Convert.ToInt32 parses with the current culture and throws on text such
                        // as "abc", "5.5" or values beyond the Int32 range; the catch keeps 0.
                        strProperty = Convert.ToInt32(strKeyValue);
                    }
                    catch (Exception)
                    {
                    }
                }
                return strProperty;
            }
            set
            {
                // int.ToString() gives the stored form, so 30 becomes "30". The comparison is on
                // these strings, so a hand-edited "030" replaced by 30 counts as a change even
                // though both parse to 30.
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/archivmaildays";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("archivmaildays");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            // Empty text compares as "0", matching the getter, so assigning 0 to
                            // an absent key only creates an empty element.
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = "0";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The same integer handling as AlteTiaArchivMailsDays, under /xmlconfig/lostpacketmaildays
        /// with 0 as the default.
        /// </summary>
        public int AlteTiaMailLostPacketDays
        {
            get
            {
                int strProperty = 0;
                string strKeyValue = String.Empty;  
                string strKeyPath = "/xmlconfig/lostpacketmaildays";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strKeyValue = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                if (!String.IsNullOrEmpty(strKeyValue))
                {
                    try
                    {
                        // Unparsable text falls back to 0 through the catch, the same value as an
                        // absent key.
                        strProperty = Convert.ToInt32(strKeyValue);
                    }
                    catch (Exception)
                    {
                    }
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/lostpacketmaildays";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("lostpacketmaildays");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                // Empty text compares as "0", so assigning 0 to an absent key
                                // writes nothing.
                                strOldKeyValue = "0";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        public Double AlteTiaMailAttachmentSize
        {
            get
            {
                Double strProperty = 0;
                string strKeyValue = String.Empty;  
                string strKeyPath = "/xmlconfig/mailattachmentsize";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strKeyValue = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                if (!String.IsNullOrEmpty(strKeyValue))
                {
                    try
                    {
                        // A parse failure is caught and leaves 0.
                        strProperty = Convert.ToDouble(strKeyValue);
                    }
                    catch (Exception)
                    {
                    }
                }
                return strProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/mailattachmentsize";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("mailattachmentsize");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            // Empty text compares as "0", and 0.0.ToString() is "0", so assigning
                            // 0 to an absent key writes nothing.
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = "0";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Whole number in /xmlconfig/logfiledays whose default is 7 rather than 0.
        /// </summary>
        public int LogfilesDays
        {
            get
            {
                // 7 is returned for absent, empty or unparsable text.
                int strProperty = 7; //Default Value
                string strKeyValue = String.Empty;   
                string strKeyPath = "/xmlconfig/logfiledays";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strKeyValue = xNode.InnerText;
                    }
                }
                catch (Exception)
                {
                }
                if (!String.IsNullOrEmpty(strKeyValue))
                {
                    try
                    {
                        // Parses with the current culture; text such as "seven" throws into the
                        // catch and leaves 7.
                        strProperty = Convert.ToInt32(strKeyValue);
                    }
                    catch (Exception)
                    {
                    }
                }
                return strProperty;
            }

            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/logfiledays";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("logfiledays");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                // Uses the same 7, so assigning 7 to an absent key changes
                                // nothing, while assigning 0 writes "0" and reads back as 0.
                                strOldKeyValue = "7";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = strKeyValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }


        }

        /// <summary>
        /// Folder path in /xmlconfig/logfiledirectory, HTML-encoded in the file. Absent or empty
        /// text yields a default built from Application.CommonAppDataPath.
        /// </summary>
        public string LogfileDirectory
        {
            get
            {
                String strProperty = "";
                string strKeyPath = "/xmlconfig/logfiledirectory";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        // Decoding undoes the HtmlEncode applied by the setter; text stored
                        // without encoding and containing sequences such as "&amp;" would be
                        // changed by this step.
                        strProperty = HttpUtility.HtmlDecode(xNode.InnerText);
                    }
                }
                catch (Exception)
                {
                }
                if (String.IsNullOrEmpty(strProperty))
                {
                    // GetDirectoryName drops the last segment of the common application data path,
                    // so the default log folder is a sibling of that folder named "log files".
                    strProperty = (Path.GetDirectoryName(Application.CommonAppDataPath) + @"\log files");
                }
                return strProperty;

            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/logfiledirectory";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("logfiledirectory");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            // Compared after decoding and against the same default, so assigning
                            // the default path to an absent key writes nothing and the getter
                            // keeps computing it.
                            strOldKeyValue = HttpUtility.HtmlDecode(xNode.InnerText);
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                strOldKeyValue = (Path.GetDirectoryName(Application.CommonAppDataPath) + @"\log files");
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            // HtmlEncode is applied on top of the XML escaping that InnerText
                            // already does. For example, "&" is stored as "&amp;amp;" in the file.
                            // Every reader of this key must HtmlDecode the text.
                            xNode.InnerText = HttpUtility.HtmlEncode(strKeyValue);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }


        }

        /// <summary>
        /// Server name in /xmlconfig/exchangeserver, HTML-encoded like LogfileDirectory. An absent
        /// key reads as an empty string.
        /// </summary>
        public string ExchangeServer
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/exchangeserver";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = HttpUtility.HtmlDecode(xNode.InnerText);
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;

            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/exchangeserver";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("exchangeserver");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            // Decoding first lets plain text be compared with plain text;
                            // comparing the raw encoded text would report "a&b" as changed on each
                            // assignment.
                            strOldKeyValue = HttpUtility.HtmlDecode(xNode.InnerText);
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            // Readers must decode this key, as the getter does.
                            xNode.InnerText = HttpUtility.HtmlEncode(strKeyValue);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }


        }
        /// <summary>
        /// Text of /xmlconfig/username with the same HtmlEncode and HtmlDecode pair as
        /// ExchangeServer. Unlike EOPassword, nothing is encrypted.
        /// </summary>
        public string UserName
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/username";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = HttpUtility.HtmlDecode(xNode.InnerText);
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;

            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/username";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("username");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            // Decoded before the comparison, so reassigning the same name is not
                            // counted as a change.
                            strOldKeyValue = HttpUtility.HtmlDecode(xNode.InnerText);
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            xNode.InnerText = HttpUtility.HtmlEncode(strKeyValue);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }


        }

        /// <summary>
        /// Flag in /xmlconfig/globalcatalog that depends on GlobalCatalogName. It reads true only
        /// when the text is "true" in any letter case and the name is non-empty.
        /// </summary>
        public Boolean GlobalCatalog
        {
            get
            {
                Boolean bProperty = false;
                string strKeyPath = "/xmlconfig/globalcatalog";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        String temp = xNode.InnerText;
                        // The name is reread from the document on each call. Clearing the name
                        // therefore turns this false without changing the globalcatalog element.
                        if (temp.ToLower().Equals("true") && !String.IsNullOrEmpty(GlobalCatalogName) )
                        {
                            bProperty = true;
                        }

                    }
                }
                catch (Exception)
                {
                }
                return bProperty;
            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/globalcatalog";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("globalcatalog");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            strOldKeyValue = xNode.InnerText;
                            if (String.IsNullOrEmpty(strOldKeyValue))
                            {
                                // Empty text compares as "False", so assigning false to an absent
                                // key changes nothing apart from creating the element.
                                strOldKeyValue = false.ToString();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // A change is written only while a name is set, so setting true before any
                        // name is stored is ignored; the element may still have been created empty
                        // above.
                        if (!strKeyValue.Equals(strOldKeyValue) && !String.IsNullOrEmpty(GlobalCatalogName))
                        {
                            // The node is written before Saved is cleared, so SavedEvent handlers
                            // that read this property already see the new text.
                            xNode.InnerText = strKeyValue;
                            Saved = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }


        }

        /// <summary>
        /// HTML-encoded text of /xmlconfig/globalcatalogname; an absent key reads as an empty
        /// string. A change to it also drives GlobalCatalog.
        /// </summary>
        public string GlobalCatalogName
        {
            get
            {
                string strProperty = "";
                string strKeyPath = "/xmlconfig/globalcatalogname";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode != null)
                    {
                        strProperty = HttpUtility.HtmlDecode(xNode.InnerText);
                    }
                }
                catch (Exception)
                {
                }
                return strProperty;

            }
            set
            {
                string strKeyValue = value.ToString();
                string strOldKeyValue = "";
                string strKeyPath = "/xmlconfig/globalcatalogname";
                try
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode(strKeyPath);
                    if (xNode == null)
                    {
                        xNode = xmlDoc.CreateElement("globalcatalogname");
                        rootNode.AppendChild(xNode);
                    }
                    if (xNode != null)
                    {
                        try
                        {
                            // Decoded before the comparison so the plain old name is compared with
                            // the plain new one.
                            strOldKeyValue = HttpUtility.HtmlDecode(xNode.InnerText);
                        }
                        catch (Exception)
                        {
                        }
                        if (!strKeyValue.Equals(strOldKeyValue))
                        {
                            Saved = false;
                            // The name is written before GlobalCatalog is assigned, because the
                            // GlobalCatalog setter only writes while the name is non-empty. For
                            // example, setting "gc01" on an empty config stores the name, and then
                            // GlobalCatalog = true finds it and stores "True".
                            xNode.InnerText = HttpUtility.HtmlEncode(strKeyValue);
                            if (!String.IsNullOrEmpty(strKeyValue))
                            {
                                GlobalCatalog = true;
                            }
                            else
                            {
                                // With the name now empty, the GlobalCatalog setter skips its
                                // write, so a stored "True" stays in the file; the getter still
                                // returns false because it checks the name.
                                GlobalCatalog = false;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }


        }


    }
}
