/*
 * Reads and writes policy settings held in an XML document under /xmlpolicy: the text of children
 * of a general element, attributes on the transfer, property, proxy-address and Exchange Online
 * nodes, and a list of address-list elements. Getters fall back to defaults when something is
 * missing: an empty string, false or a given number. Setters compare with the stored value first
 * and clear Saved only on a real change, so writing an unchanged value keeps the document marked
 * saved. Failures are logged with a per-accessor event number and counted in
 * DataFileHandler.iErrors instead of thrown, so callers get a default or a skipped write.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        #region general and transfer settings

        // ---------------------------------------------------------------------
        // returns the transfer setting node
        // ---------------------------------------------------------------------
        public XmlNode getNodeTransfer()
        {
            // Because getNode creates a missing element, merely reading a transfer setting can add
            // an empty transfer element without clearing Saved.
            return getNode("transfer", 15920);
        }

        /// <summary>
        /// Returns the element /xmlpolicy/name and creates it on first use, without clearing Saved.
        /// </summary>
        private XmlNode getNode(string name, int eventNr)
        {
            XmlNode node = null;
            try
            {
                node = xmlDoc.SelectSingleNode("/xmlpolicy/" + name);
                if (node == null)
                {
                    // An empty new element is not treated as a change; only a later setter that
                    // writes into it clears Saved.
                    node = xmlDoc.CreateElement(name);
                    rootNode.AppendChild(node);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, eventNr, "PolicyHandler->getNode", "Error reading " + name + " node.", ex);
                DataFileHandler.iErrors++;
            }
            // After an exception this may be null, or a created but unattached element; attribute
            // setters then throw inside their own try and log the error.
            return node;
        }

        /// <summary>
        /// Text of the child element of the general node; "" when it is missing.
        /// </summary>
        private string getGeneralValue(string name, int eventNr)
        {
            string value = String.Empty;
            try
            {
                // A missing general element or missing child both give "".
                XmlNode node = xmlDoc.SelectSingleNode("/xmlpolicy/general/" + name);
                if (node != null)
                {
                    value = node.InnerText;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, eventNr, "PolicyHandler->" + name + "->get", "Error getting " + name + ".", ex);
                DataFileHandler.iErrors++;
            }
            return value;
        }

        private void setGeneralValue(string name, string value, int eventNr)
        {
            try
            {
                XmlNode node = xmlDoc.SelectSingleNode("/xmlpolicy/general/" + name);
                if (node == null)
                {
                    node = xmlDoc.CreateElement(name);
                    // Saved is cleared here as well, because a newly created element with text ""
                    // would otherwise pass the equality test below unchanged. Example: setting
                    // Description to "" when it is missing still marks the document unsaved.
                    getNode("general", eventNr).AppendChild(node);
                    Saved = false;
                }
                if (!value.Equals(node.InnerText))
                {
                    Saved = false;
                    node.InnerText = value;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, eventNr, "PolicyHandler->" + name + "->set", "Error setting " + name + ".", ex);
                DataFileHandler.iErrors++;
            }
        }

        /// <summary>
        /// Value of an attribute of the node; null when the node or the attribute is missing.
        /// </summary>
        private string getAttributeValue(XmlNode node, string name)
        {
            if (node != null && node.Attributes[name] != null)
            {
                return node.Attributes[name].Value;
            }
            return null;
        }

        private void setAttributeValue(XmlNode node, string name, string value, int eventNr)
        {
            try
            {
                // A missing attribute reads as null, so any non-null value counts as a change.
                if (!value.Equals(getAttributeValue(node, name)))
                {
                    Saved = false;
                    XmlAttribute attrib = xmlDoc.CreateAttribute(name);
                    attrib.Value = value;
                    // Appending an attribute whose name already exists replaces the old one in the
                    // collection, so this both adds and overwrites.
                    node.Attributes.Append(attrib);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, eventNr, "PolicyHandler->" + name + "->set", "Error setting " + name + ".", ex);
                DataFileHandler.iErrors++;
            }
        }

        private bool getFlag(XmlNode node, string name)
        {
            string value = getAttributeValue(node, name);
            // Setters store bool.ToString(), i.e. "True" or "False"; lowering the case makes
            // "True" read as true, while anything else, including a missing attribute, reads as
            // false.
            return value != null && value.ToLower().Equals("true");
        }

        private int getNumber(XmlNode node, string name, int defaultValue)
        {
            int number;
            // Int32.TryParse fails on null or non-numeric text, so a missing attribute or "abc"
            // both give defaultValue; surrounding whitespace such as " 12 " still parses to 12.
            return Int32.TryParse(getAttributeValue(node, name), out number) ? number : defaultValue;
        }

        /// <summary>
        /// Direction of the policy as the name of a DirectionType value; "" when not set.
        /// </summary>
        public string Direction
        {
            get { return getGeneralValue("direction", 15921); }
            set { setGeneralValue("direction", value.ToString(), 15922); }
        }

        /// <summary>
        /// Direction as DirectionType; a missing or unknown value reads as export.
        /// </summary>
        public DirectionType getDirection()
        {
            DirectionType direction;
            // This overload is case-sensitive and also accepts numeric text; "" and names that
            // differ only in case fail and fall back to export.
            if (!Enum.TryParse(Direction, out direction))
            {
                direction = DirectionType.export;
            }
            return direction;
        }

        public string PolicyName
        {
            get { return getGeneralValue("name", 15923); }
            set { setGeneralValue("name", value.ToString(), 15924); }
        }

        public string Description
        {
            get { return getGeneralValue("description", 15925); }
            set { setGeneralValue("description", value.ToString(), 15926); }
        }

        public bool Enabled
        {
            // Stored as "True"/"False" by the setter and compared in lower case, so a missing
            // element reads as false.
            get { return getGeneralValue("enabled", 15927).ToLower().Equals("true"); }
            set { setGeneralValue("enabled", value.ToString(), 15928); }
        }

        /// <summary>
        /// Transfer type as the name of a TransferType value; "" when not set.
        /// </summary>
        public string TransferTyp
        {
            // The ?? turns a missing attribute into "" so callers never get null.
            get { return getAttributeValue(getNodeTransfer(), "type") ?? String.Empty; }
            set { setAttributeValue(getNodeTransfer(), "type", value.ToString(), 15929); }
        }

        public bool TransferHiddenObjects
        {
            get { return getFlag(getNodeTransfer(), "hiddenobjects"); }
            set { setAttributeValue(getNodeTransfer(), "hiddenobjects", value.ToString(), 15930); }
        }

        /// <summary>
        /// Maximum number of errors of an export before the transfer stops; -1 is off.
        /// </summary>
        public int TransferLimitErrors
        {
            // A missing or unparsable attribute gives -1.
            get { return getNumber(getNodeTransfer(), "limiterrors", -1); }
            set { setAttributeValue(getNodeTransfer(), "limiterrors", value.ToString(), 15931); }
        }

        /// <summary>
        /// Minimum number of exported objects for the transfer to go ahead; -1 is off.
        /// </summary>
        public int TransferMinimumObjects
        {
            // A missing or unparsable attribute gives -1.
            get { return getNumber(getNodeTransfer(), "minimumobjects", -1); }
            set { setAttributeValue(getNodeTransfer(), "minimumobjects", value.ToString(), 15932); }
        }

        #endregion

        #region property settings

        public bool SyncManager
        {
            get { return getFlag(getNodeProperty(), "syncmanager"); }
            set { setAttributeValue(getNodeProperty(), "syncmanager", value.ToString(), 15933); }
        }

        public bool SyncPicture
        {
            get { return getFlag(getNodeProperty(), "syncpicture"); }
            set { setAttributeValue(getNodeProperty(), "syncpicture", value.ToString(), 15934); }
        }

        public bool SupportCrossForestDelegation
        {
            get { return getFlag(getNodeProperty(), "crossforestdelegation"); }
            set { setAttributeValue(getNodeProperty(), "crossforestdelegation", value.ToString(), 15935); }
        }

        public bool ImportRetainTargetAddressOfUsers
        {
            get { return getFlag(getNodeProperty(), "retaintargetaddressofusers"); }
            set { setAttributeValue(getNodeProperty(), "retaintargetaddressofusers", value.ToString(), 15936); }
        }

        /// <summary>
        /// Value given to msExchPolicyEnabled on import; "" when not set.
        /// </summary>
        public string ImportMsExchPolicyEnabled
        {
            // Only a getter exists, so this value is changed only by editing the XML itself.
            get { return getAttributeValue(getNodeProperty(), "msexchpolicyenabled") ?? String.Empty; }
        }

        /// <summary>
        /// True when imported contacts go into the address lists of adImportAddressLists.
        /// </summary>
        public bool adImportAddressListsSetting
        {
            get { return getFlag(getNodeProperty(), "addresslistscustom"); }
            set { setAttributeValue(getNodeProperty(), "addresslistscustom", value.ToString(), 15937); }
        }

        /// <summary>
        /// Distinguished names of the address lists, kept as /xmlpolicy/addresslists/addresslist.
        /// </summary>
        public List<string> adImportAddressLists
        {
            get
            {
                List<string> lists = new List<string>();
                try
                {
                    // Every child node is read in document order; calling the getter can create an
                    // empty addresslists element.
                    foreach (XmlNode node in getNode("addresslists", 15938).ChildNodes)
                    {
                        lists.Add(node.InnerText);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15939, "PolicyHandler->adImportAddressLists->get", "Error getting address lists.", ex);
                    DataFileHandler.iErrors++;
                }
                return lists;
            }
            set
            {
                try
                {
                    // Lists are compared by joining with "\n", so order matters and ["a\nb"]
                    // equals ["a","b"]; a null list or null entry makes String.Join throw, which
                    // is logged below.
                    if (!String.Join("\n", value).Equals(String.Join("\n", adImportAddressLists)))
                    {
                        Saved = false;
                        XmlNode node = getNode("addresslists", 15940);
                        // RemoveAll drops the element's attributes as well as its children before
                        // the list is rebuilt.
                        node.RemoveAll();
                        foreach (string list in value)
                        {
                            // AppendChild returns the appended element, so InnerText is set on the
                            // new addresslist.
                            node.AppendChild(xmlDoc.CreateElement("addresslist")).InnerText = list;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15941, "PolicyHandler->adImportAddressLists->set", "Error setting address lists.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

        #endregion

        #region proxy addresses and Exchange Online

        public bool ImportX500Adresses
        {
            get { return getFlag(getNodeProxyAddresses(), "x500"); }
            set { setAttributeValue(getNodeProxyAddresses(), "x500", value.ToString(), 15942); }
        }

        public bool ImportSIPAdresses
        {
            get { return getFlag(getNodeProxyAddresses(), "sip"); }
            set { setAttributeValue(getNodeProxyAddresses(), "sip", value.ToString(), 15943); }
        }

        public bool ImportMainSMTPAdressesOnly
        {
            get { return getFlag(getNodeProxyAddresses(), "mainsmtponly"); }
            set { setAttributeValue(getNodeProxyAddresses(), "mainsmtponly", value.ToString(), 15944); }
        }

        public bool EOExportMasteredOnPremise
        {
            get { return getFlag(getNodeExchangeOnline(), "masteredonpremise"); }
            set { setAttributeValue(getNodeExchangeOnline(), "masteredonpremise", value.ToString(), 15945); }
        }

        #endregion
    }
}
