/*
 * Exposes the AD import policy settings as properties backed by attributes on one XML element,
 * which getNodeProperty returns on every access. Each setter turns the value into text and
 * compares it with the stored attribute. Only when they differ does it create a new attribute
 * through xmlDoc, append it to the node and set Saved to false, so Saved changes only on real
 * edits. Errors in setters are logged with a numeric code and counted in DataFileHandler.iErrors.
 * Getters swallow every exception and return false, an empty string, or "distinguishedName" for
 * the OU attribute name. A static helper turns a GUID string into backslash-escaped hex bytes.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;
using Microsoft.Exchange.WebServices.Data;
namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        #region fields / properties

        /// <summary>
        /// Flag stored in the createsourcedomainou attribute. The getter treats a missing
        /// attribute, "true" in lower case or any other text as false.
        /// </summary>
        public bool adImportCreateSourceDomainOU
        {
            set
            {

                // bool.ToString() gives "True" or "False", and this exact text is both stored and
                // matched by the getter.
                string valueString = value.ToString();
                // The node is fetched outside both try blocks, so an exception from
                // getNodeProperty reaches the caller instead of being logged.
                XmlNode theNode = getNodeProperty();
                // Starts true so the attribute is written whenever the stored value differs or
                // cannot be read at all.
                bool setvalue = true;
                try
                {
                    // If the node lacks the attribute, the indexer yields null and reading Value
                    // throws. The catch then logs 15237 and counts an error, but setvalue stays
                    // true, so the first assignment on a fresh node still writes the attribute.
                    if (theNode.Attributes["createsourcedomainou"].Value.Equals(valueString))
                    {
                        // Identical text means no write, so assigning the current value leaves
                        // Saved and the node untouched.
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15237, "PolicyHandler->adImportCreateSourceDomainOU->set", "Error getting flag for creating OU with name of source domain.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Cleared before the attribute is built, so it stays false even if
                        // CreateAttribute or Append then throws into the catch below.
                        Saved = false;
                        // The attribute must come from the document that owns theNode, or Append
                        // throws and the catch logs 15238. Append also removes any existing
                        // attribute with the same name, so the node never holds two copies.
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createsourcedomainou");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15238, "PolicyHandler->adImportCreateSourceDomainOU->set", "Error setting flag for creating OU with source domain name.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                // Default returned when the node or attribute cannot be read. Unlike the setter,
                // read failures here are neither logged nor counted.
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // Case-sensitive match against "True", the text the setter writes, so
                    // hand-edited values such as "true" or "1" read as false.
                    if (theNode.Attributes["createsourcedomainou"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Free-text setting stored in createsourcedomainouattribute. Its getter substitutes
        /// "distinguishedName" when nothing usable is stored.
        /// </summary>
        public string adImportCreateSourceDomainOUAttribute
        {
            set
            {

                // For a string, ToString returns the same text. A null value throws here, outside
                // any try, so the exception reaches the caller.
                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                // An empty string stands for a missing attribute. So assigning "" to a node
                // without the attribute writes nothing and leaves Saved unchanged.
                string readValueString = string.Empty;
                try
                {
                    // A missing attribute makes Value throw on null. The empty catch keeps
                    // readValueString empty and, unlike the flag setters, counts no error.
                    readValueString = theNode.Attributes["createsourcedomainouattribute"].Value;
                }
                catch (Exception)
                {
                }
                try
                {
                    // Comparison lowers both sides, so a case-only change is ignored. For example,
                    // stored "DistinguishedName" and assigned "distinguishedname" writes nothing
                    // and keeps the old casing.
                    if (!valueString.ToLower().Equals(readValueString.ToLower()))
                    {
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createsourcedomainouattribute");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    // Only failures while creating or appending the attribute reach this catch,
                    // logged as 15432.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15432, "PolicyHandler->adImportCreateSourceDomainOUAttribute->set", "Error setting flag for creating OU with source domain name.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty ;

                try
                {
                    // Any exception, including a missing attribute, leaves rtnValue empty so the
                    // fallback below applies.
                    XmlNode theNode = getNodeProperty();
                    rtnValue = theNode.Attributes["createsourcedomainouattribute"].Value;
                }
                catch (Exception)
                {
                }

                try
                {
                    // Missing or empty text becomes "distinguishedName". The setter compares
                    // against the raw attribute, not this default, so assigning
                    // "distinguishedName" to a node without the attribute still writes it and
                    // clears Saved.
                    if (string.IsNullOrEmpty(rtnValue))
                        rtnValue = "distinguishedName";
                }
                catch (Exception)
                {
                }
                    
                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in createtargetaddress, using the same compare-then-append pattern with log
        /// codes 15433 and 15434.
        /// </summary>
        public bool adImportCreateTargetAddress
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // On a node without createtargetaddress, the first assignment logs 15433 and
                    // increments iErrors before the write below succeeds.
                    if (theNode.Attributes["createtargetaddress"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15433, "PolicyHandler->adImportCreateTargetAddress->set", "Error getting flag for creating target address.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Set only when the stored text differs from "True" or "False" as given,
                        // keeping repeated assignments from marking the document as changed.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createtargetaddress");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15434, "PolicyHandler->adImportCreateTargetAddress->set", "Error setting flag for creating target address.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();
                    // Anything other than exactly "True", including a missing attribute, yields
                    // false.
                    if (theNode.Attributes["createtargetaddress"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }


        /// <summary>
        /// Text paired with adImportCreateTargetAddress, stored in createtargetaddressvalue. There
        /// is no default, so an absent attribute reads as an empty string.
        /// </summary>
        public string adImportCreateTargetAddressValue
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                string readValueString = string.Empty;
                try
                {
                    // A failed read is silent here, and the comparison below then runs against the
                    // empty string.
                    readValueString = theNode.Attributes["createtargetaddressvalue"].Value;
                }
                catch (Exception)
                {
                }

                try
                {
                    // Case-insensitive check: stored "Abc" and assigned "ABC" leave the node and
                    // Saved unchanged.
                    if (!valueString.ToLower().Equals(readValueString.ToLower()))
                    {
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createtargetaddressvalue");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    // Logged as 15435 only when building or appending the attribute fails.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15435, "PolicyHandler->adImportCreateTargetAddressValue->set", "Error setting flag for creating targetaddress.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty;

                try
                {
                    XmlNode theNode = getNodeProperty();
                    // Returns the stored text exactly as written, with its original casing.
                    rtnValue = theNode.Attributes["createtargetaddressvalue"].Value;
                }
                catch (Exception)
                {
                }

                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in createsmtpaddress. It is read and written like the other boolean
        /// settings, with log codes 15491 and 15492.
        /// </summary>
        public bool adImportCreateSMTPAddress
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // The comparison is case-sensitive, so a hand-edited "true" differs from
                    // "True". Assigning true then rewrites it as "True" and clears Saved.
                    if (theNode.Attributes["createsmtpaddress"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15491, "PolicyHandler->adImportCreateSmtpAddress->set", "Error getting flag for creating smtp address.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // The document is marked unsaved only when the stored text actually
                        // changes.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createsmtpaddress");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15492, "PolicyHandler->adImportCreateSmtpAddress->set", "Error setting flag for creating smtp address.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();
                    // Matching only "True" keeps the getter consistent with the exact text the
                    // setter stores.
                    if (theNode.Attributes["createsmtpaddress"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Text stored in createsmtpaddressvalue. A missing attribute reads as empty, and case-only
        /// edits are not written.
        /// </summary>
        public string adImportCreateSMTPAddressValue
        {
            set
            {
                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                string readValueString = string.Empty;
                try
                {
                    // If this read fails, readValueString stays empty, so any non-empty value is
                    // written below.
                    readValueString = theNode.Attributes["createsmtpaddressvalue"].Value;
                }
                catch (Exception)
                {
                }

                try
                {
                    // Lower-casing both sides makes "X" and "x" equal, so the stored casing
                    // persists until some other character changes.
                    if (!valueString.ToLower().Equals(readValueString.ToLower()))
                    {
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createsmtpaddressvalue");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    // Failures while creating or appending the attribute are logged as 15493 and
                    // counted in iErrors.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15493, "PolicyHandler->adImportCreateTargetAddressValue->set", "Error setting flag for creating smtp address.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty;
                try
                {
                    XmlNode theNode = getNodeProperty();
                    // There is no fallback text, so callers get an empty string when the attribute
                    // is absent or unreadable.
                    rtnValue = theNode.Attributes["createsmtpaddressvalue"].Value;
                }
                catch (Exception)
                {
                }

                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in createmailaddress, with log codes 15436 and 15437. Like the other flags,
        /// it reads as false unless the attribute holds exactly "True".
        /// </summary>
        public bool adImportCreateMailAddress
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // A node without createmailaddress makes this throw, so the catch logs 15436
                    // and the attribute is then created.
                    if (theNode.Attributes["createmailaddress"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15436, "PolicyHandler->adImportCreateMailAddress->set", "Error getting flag for creating mail address.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Saved is cleared before the new attribute is appended.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createmailaddress");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15437, "PolicyHandler->adImportCreateMailAddress->set", "Error setting flag for creating mail address.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();
                    // Any exception is swallowed, so a missing node or attribute reads as false
                    // without logging.
                    if (theNode.Attributes["createmailaddress"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Text stored in createmailaddressvalue. It follows the same silent-read, case-insensitive
        /// comparison as the other value settings.
        /// </summary>
        public string adImportCreateMailAddressValue
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                string readValueString = string.Empty;
                try
                {
                    // An unreadable attribute leaves the comparison value empty, and the failure
                    // is not logged.
                    readValueString = theNode.Attributes["createmailaddressvalue"].Value;
                }
                catch (Exception)
                {
                }

                try
                {
                    // The new text is written only when it differs from the stored text ignoring
                    // case. For example, stored "" and assigned "a" writes "a".
                    if (!valueString.ToLower().Equals(readValueString.ToLower()))
                    {
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("createmailaddressvalue");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    // Logged as 15438 when building or appending the attribute fails.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15438, "PolicyHandler->adImportCreateMailAddressValue->set", "Error setting flag for creating mailaddress.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty;
                try
                {
                    XmlNode theNode = getNodeProperty();
                    // Returns the raw attribute text, or an empty string through the catch when it
                    // is absent.
                    rtnValue = theNode.Attributes["createmailaddressvalue"].Value;
                }
                catch (Exception)
                {
                }

                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in addsuffixmailnickname, with log codes 15808 and 15809.
        /// </summary>
        public bool adImportAddSuffixMailNickname
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // Missing attribute: Value on null throws, 15808 is logged, and setvalue stays
                    // true so the value is written.
                    if (theNode.Attributes["addsuffixmailnickname"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15808, "PolicyHandler->adImportAddSuffixMailNickname->set", "Error getting flag for suffix of mailnickname.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Set only for a genuine change of the stored "True" or "False" text.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("addsuffixmailnickname");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15809, "PolicyHandler->adImportAddSuffixMailNickname->set", "Error setting flag for suffix of mailnickname.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();
                    // Only the exact text "True" gives true.
                    if (theNode.Attributes["addsuffixmailnickname"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Text stored in addsuffixmailnicknamevalue. It is read and written like the other value
        /// settings.
        /// </summary>
        public string adImportAddSuffixMailNicknameValue
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                string readValueString = string.Empty;
                try
                {
                    // Read failures are ignored, leaving an empty string to compare against.
                    readValueString = theNode.Attributes["addsuffixmailnicknamevalue"].Value;
                }
                catch (Exception)
                {
                }

                try
                {
                    // Case-only differences do not count as changes, so neither the attribute nor
                    // Saved is touched.
                    if (!valueString.ToLower().Equals(readValueString.ToLower()))
                    {
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("addsuffixmailnicknamevalue");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    // Logged as 15810 and counted in iErrors when the attribute cannot be created
                    // or appended.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15810, "PolicyHandler->adImportCreateTargetAddressValue->set", "Error setting value for suffix of mailnickname.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty;

                try
                {
                    XmlNode theNode = getNodeProperty();
                    // No default substitution: an absent attribute yields an empty string.
                    rtnValue = theNode.Attributes["addsuffixmailnicknamevalue"].Value;
                }
                catch (Exception)
                {
                }

                return rtnValue;
            }
        }

        /// <summary>
        /// The XML attribute behind this flag is hidefromgal, not a name derived from the property.
        /// Searching the policy file must use that attribute name.
        /// </summary>
        public bool adImportHideFromAddressLists
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // Exact comparison with "True" or "False". A missing hidefromgal logs 15439
                    // before the attribute is created.
                    if (theNode.Attributes["hidefromgal"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15439, "PolicyHandler->adImportHideFromAddressLists->set", "Error getting flag for HideFromAddressLists.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Marks the document unsaved only when hidefromgal actually changes.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("hidefromgal");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15440, "PolicyHandler->adImportHideFromAddressLists->set", "Error setting flag for HideFromAddressLists.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // A missing or differently cased hidefromgal value reads as false.
                    if (theNode.Attributes["hidefromgal"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in syncgroup, written as "True" or "False" like the other flags.
        /// </summary>
        public bool adImportSyncGroup
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // A missing syncgroup throws here; the catch logs 15441 and the write below
                    // still happens.
                    if (theNode.Attributes["syncgroup"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15441, "PolicyHandler->adImportSyncGroup->set", "Error getting flag for sync group.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Cleared only when syncgroup changes.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("syncgroup");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15442, "PolicyHandler->adImportSyncGroup->set", "Error setting flag for sync group.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // Only the exact text "True" yields true, and any failure yields false.
                    if (theNode.Attributes["syncgroup"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Text setting stored in syncgrouptype. Unlike the other text settings, its setter uses
        /// the flag-style comparison: exact, case-sensitive, and logged when the attribute is
        /// missing.
        /// </summary>
        public string adImportSyncGroupType
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // Because Equals here respects case, assigning "Group" over "group" writes the
                    // new text and clears Saved. A missing attribute logs 15443 and increments
                    // iErrors.
                    if (theNode.Attributes["syncgrouptype"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15443, "PolicyHandler->adImportSyncGroupType->set", "Error getting grouptype.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Reached whenever the exact text differs or could not be read.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("syncgrouptype");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15444, "PolicyHandler->adImportSyncGroupType->set", "Error setting grouptype.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty ;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // Returns the stored text unchanged, or an empty string through the catch when
                    // the attribute is absent.
                    rtnValue  = theNode.Attributes["syncgrouptype"].Value;
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in syncgroupasgroup, written as "True" or "False".
        /// </summary>
        public bool adImportSyncGroupAsGroup
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // A missing syncgroupasgroup makes this throw and be logged under 15441, after
                    // which the attribute is created below.
                    if (theNode.Attributes["syncgroupasgroup"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15441, "PolicyHandler->adImportSyncGroupAsGroup->set", "Error getting flag for sync group as group.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Set only when the stored flag text changes.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("syncgroupasgroup");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15442, "PolicyHandler->adImportSyncGroupAsGroup->set", "Error setting flag for sync group as group.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // Exact match with "True". Read errors are swallowed and yield false.
                    if (theNode.Attributes["syncgroupasgroup"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Flag stored in usemapirichtextformat, with log codes 15460 and 15461.
        /// </summary>
        public bool adImportUseMAPIrichTextFormat
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // If usemapirichtextformat is absent, this throws, 15460 is logged, and the
                    // attribute is then written.
                    if (theNode.Attributes["usemapirichtextformat"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15460, "PolicyHandler->adImportUseMAPIrichTextFormat->set", "Error getting flag for Use MAPI rich text format.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Saved changes only when the stored text differs from the new "True" or
                        // "False".
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("usemapirichtextformat");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15461, "PolicyHandler->adImportUseMAPIrichTextFormat->set", "Error setting flag for Use MAPI rich text format.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                bool rtnValue = false;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // Only the exact text "True" reads as true.
                    if (theNode.Attributes["usemapirichtextformat"].Value.Equals(true.ToString()))
                    {
                        rtnValue = true;
                    }
                }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }
        /// <summary>
        /// Text stored in usemapirichtextformatvalue. Like adImportSyncGroupType, its setter
        /// compares exactly and case-sensitively, and logs 15462 when the attribute is missing.
        /// </summary>
        public string adImportUseMAPIrichTextFormatValue
        {
            set
            {

                string valueString = value.ToString();
                XmlNode theNode = getNodeProperty();
                bool setvalue = true;
                try
                {
                    // A case-only change such as "a" to "A" is treated as a change, so it is
                    // written and clears Saved.
                    if (theNode.Attributes["usemapirichtextformatvalue"].Value.Equals(valueString))
                    {
                        setvalue = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15462, "PolicyHandler->adImportUseMAPIrichTextFormatValue->set", "Error getting Use MAPI rich text format value.", ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    if (setvalue)
                    {
                        // Reached when the exact text differs or the old value could not be read.
                        Saved = false;
                        XmlAttribute attrKeepdel = xmlDoc.CreateAttribute("usemapirichtextformatvalue");
                        attrKeepdel.Value = valueString;
                        theNode.Attributes.Append(attrKeepdel);

                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15463, "PolicyHandler->adImportUseMAPIrichTextFormatValue->set", "Error setting Use MAPI rich text format value.", ex);
                    DataFileHandler.iErrors++;
                }
            }
            get
            {
                string rtnValue = string.Empty;

                try
                {
                    XmlNode theNode = getNodeProperty();

                    // Returns the stored text, or an empty string when the read throws.
                    rtnValue = theNode.Attributes["usemapirichtextformatvalue"].Value;
                    
                   }
                catch (Exception)
                {
                }
                return rtnValue;
            }
        }

        #endregion
        
        /// <summary>
        /// Converts a GUID string into its 16 bytes, each written as a backslash followed by two
        /// lower-case hex digits, so the result is always 48 characters.
        /// </summary>
        public static string Guid2OctetString(string objectGuid)
        {
            // The Guid constructor parses the text. Null or malformed input throws, and with no
            // try here the exception goes to the caller.
            System.Guid theGuid = new Guid(objectGuid);
            
            // ToByteArray reverses the byte order of the first three groups. So
            // "00112233-4455-6677-8899-aabbccddeeff" yields the bytes 33 22 11 00 55 44 77 66 88
            // 99 aa bb cc dd ee ff.
            byte[] indson = theGuid.ToByteArray();
            string returnString = "";
            foreach (byte indsonOne in indson)
            {

                // "x2" pads to two lower-case digits, so byte 0x0A becomes "\0a". The example
                // above becomes "\33\22\11\00\55\44\77\66\88\99\aa\bb\cc\dd\ee\ff".
                returnString += @"\" + indsonOne.ToString("x2");
            }
            return returnString;
        }
      
    }
}
