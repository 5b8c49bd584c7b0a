/*
 * Wraps one Exchange Online recipient returned as a PowerShell PSObject, copying selected
 * properties into EOObjectProperty string lists. The PSObject constructor calls fillProperties,
 * which reads Guid, DistinguishedName, ObjectClass, EmailAddresses, ExternalEmailAddress and the
 * property named by DataFileHandler.propsourcedomain through setPropertyValue. Assigning
 * SourceDomainProperty parses its pipe-separated value into source domain, source SMTP address and
 * hash. The getters read from these lists and return empty strings or false when data is missing,
 * and getSMTPAddress caches the primary address once found.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.DirectoryServices;
using System.Management.Automation;

namespace AlteTiaLibrary
{
    public class EOHashObject
    {
        long threadID;
        //properties
        private string sourcedomain = string.Empty;
        private string hash = string.Empty;
        private string strSMTPAddress = string.Empty;
        private string strSourceSMTPAddress = string.Empty;
        private EOObjectProperty sourceDomainProperty;
        public EOObjectProperty Guid;
        public EOObjectProperty DistinguishedName;
        public EOObjectProperty ObjectClass;
        public EOObjectProperty EmailAddresses;
        public EOObjectProperty ExternalEmailAddress;
        public EOObjectProperty Manager;
        /// <summary>
        /// Leaves every EOObjectProperty field null; the getters handle this and return empty
        /// strings or false.
        /// </summary>
        public EOHashObject()
        {
            sourcedomain = string.Empty;
            hash = string.Empty;
            strSMTPAddress = string.Empty;
        }

        //constructor
        public EOHashObject(PSObject psObject)
        {
            // When fillProperties fails it logs 38004 and returns false; this constructor then
            // logs 38001, throws, logs 38003 in its own catch and rethrows. A single failure
            // therefore raises iErrors three times before reaching the caller.
            try
            {
                sourcedomain = string.Empty;
                hash = string.Empty;
                strSMTPAddress = string.Empty;
                bool bfill = false;
                bfill = fillProperties(psObject);
                if (!bfill)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 38001, "EOHashObject->EOHashObject", "FillProperties failed - Follow up error to 38002.", null);
                    DataFileHandler.iErrors++;
                    throw new Exception("FillProperties is false");
                }
            }
            catch (Exception exp)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 38003, "EOHashObject->EOHashObject", "Error creating EOHashObject.", exp);
                DataFileHandler.iErrors++;
                throw exp;
            }
        }
        //properties
        public EOObjectProperty SourceDomainProperty
        {
            get { return sourceDomainProperty; }
            set
            {
                sourceDomainProperty = value;
                try
                {
                    sourcedomain = string.Empty;
                    hash = string.Empty;
                    List<string> proplist = sourceDomainProperty.PropertyValue;
                    // should be only on string
                    if (proplist.Count == 1)
                    {
                        string p = proplist[0];
                        if (!string.IsNullOrEmpty(p))
                        {
                            string[] split = p.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            if (split.Length > 1)
                            {
                                string sourcedomainlocal = split[0];
                                if (!string.IsNullOrEmpty(sourcedomainlocal))
                                {
                                    // Keeps the DN from the first "dc=" onward, matched
                                    // case-insensitively. Without "dc=" the index is -1, Substring
                                    // throws, and the catch leaves the domain, the SMTP address
                                    // and the hash unset.
                                    sourcedomain = sourcedomainlocal.Substring(sourcedomainlocal.ToLower().IndexOf("dc="));
                                }
                                strSourceSMTPAddress = split[1];
                                // Exactly three pieces are needed for a hash; two, or four and
                                // more, leave it empty.
                                if (split.Length == 3)
                                {
                                    hash = split[2];
                                }
                                else
                                {
                                    hash = string.Empty;
                                }
                            }
                        }
                    }
                }
                catch (Exception exp)
                { }
            }
        }

        public string getSourceSMTPAddress()
        {
            return strSourceSMTPAddress;
        }
        
        /// <summary>
        /// Returns the first entry with the upper-case "SMTP:" prefix, which by Exchange convention
        /// marks the primary address, with the prefix still attached, or an empty string if there
        /// is none. The result is cached, so later changes to EmailAddresses are not seen.
        /// </summary>
        public string getSMTPAddress()
        {
            try
            {
                if (string.IsNullOrEmpty(strSMTPAddress) && EmailAddresses != null && EmailAddresses.PropertyValue.Count > 0)
                {
                    foreach (string item in EmailAddresses.PropertyValue)
                    {
                        if (item.ToString().StartsWith("SMTP:"))
                        {
                            strSMTPAddress = item.ToString();
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            { }
            return strSMTPAddress;
        }
        public string getSourceDomain()
        {
            return sourcedomain;
        }

        public string getHash()
        {
            return hash;
        }

        /// <summary>
        /// Converts only when DistinguishedName holds exactly one value; any other count or an
        /// exception gives an empty string.
        /// </summary>
        public string getCanonicalName()
        {
            string strCN = string.Empty;
            try
            {
                List<string> strDN = DistinguishedName.PropertyValue;
                if (strDN.Count == 1)
                {
                    string dn = strDN[0];
                    strCN = EOProperties.getCanonicalName(dn);
                }
            }
            catch (Exception exp)
            { }
            return strCN;
        }
        public string getDistinguishedName()
        {
            string strDN = string.Empty;
            try
            {
                List<string> strClass = DistinguishedName.PropertyValue;
                if (strClass.Count == 1)
                {
                    strDN = strClass[0];
                    if (string.IsNullOrEmpty(strDN))
                    {
                        strDN = string.Empty;
                    }
                }
            }
            catch (Exception exp)
            {
                strDN = string.Empty;
            }
            return strDN;
        }
        /// <summary>
        /// Compares each ObjectClass value with "group" exactly and case-sensitively, so a class
        /// list such as top, group matches.
        /// </summary>
        public bool isGroup()
        {
            bool bIsGroup = false;
            try
            {
                string s = string.Empty;
                List<string> listObjectClass = ObjectClass.PropertyValue;
                foreach (string StringValue in listObjectClass)
                {
                    if (StringValue.Equals("group"))
                    {
                        bIsGroup = true;
                    }
                }
            }
            catch (Exception exp) 
            { }
            return bIsGroup;
        }
        
        public bool isContact()
        {
            bool bIsContact = false;
            try
            {
                string s = string.Empty;
                List<string> listObjectClass = ObjectClass.PropertyValue;
                foreach (string StringValue in listObjectClass)
                {
                    if (StringValue.Equals("contact"))
                    {
                        bIsContact = true;
                    }
                }
            }
            catch (Exception exp)
            { }
            return bIsContact;
        }

        //fill properties
        private bool fillProperties(PSObject psObject)
        {
            // The source-domain property is looked up by the name configured in
            // DataFileHandler.propsourcedomain, and assigning it runs the parsing setter above.
            bool b = false;
            try
            {
                this.Guid = setPropertyValue(psObject.Properties["Guid"]);
                this.DistinguishedName = setPropertyValue(psObject.Properties["DistinguishedName"]);
                this.ObjectClass = setPropertyValue(psObject.Properties["ObjectClass"]);
                this.EmailAddresses = setPropertyValue(psObject.Properties["EmailAddresses"]);
                this.ExternalEmailAddress = setPropertyValue(psObject.Properties["ExternalEmailAddress"]);
                this.SourceDomainProperty = setPropertyValue(psObject.Properties[DataFileHandler.propsourcedomain]);
                b = true;
            }
            catch (Exception exp)
            {
                b = false;
                Logger.Log(LogEintragTyp.Error, threadID, 38004, "EOHashObject->fillProperties", "Function failed.", exp);
                DataFileHandler.iErrors++;
            }
            return b;
        }

        /// <summary>
        /// Turns one PowerShell property into a list of strings. String, Boolean, Guid and DateTime
        /// values become a one-element list; anything else is unwrapped from its PSObject and cast
        /// to ArrayList, whose items are converted one by one. A null value yields an empty list.
        /// </summary>
        private EOObjectProperty setPropertyValue(PSPropertyInfo psObjectProperty)
        {
            EOObjectProperty objproperty = new EOObjectProperty();
            try
            {
                //properties are PSObject type - so cast it!
                objproperty.PropertyName = psObjectProperty.Name;
                objproperty.PropertyValue = new List<string>();
                ArrayList alist = new ArrayList();
                // Type.GetType resolves names like System.String without an assembly name; for
                // other types it returns null and the value goes down the ArrayList path.
                Type objType = Type.GetType(psObjectProperty.TypeNameOfValue);
                try
                {
                    if (psObjectProperty.Value != null)
                    {
                        if (objType != null)
                        {
                            //mapping ToString would not work - need BaseObject
                            switch (objType.Name)
                            {
                                case "String":
                                case "Boolean":
                                case "Guid":
                                case "DateTime":
                                    alist = new ArrayList();
                                    alist.Add(psObjectProperty.Value);
                                    break;
                                default:
                                    alist = (ArrayList)((PSObject)psObjectProperty.Value).BaseObject;
                                    break;
                            }

                        }
                        else
                        {
                            alist = (ArrayList)((PSObject)psObjectProperty.Value).BaseObject;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A failed cast falls back to the raw value, so a single non-list value still
                    // becomes one string.
                    alist = new ArrayList();
                    alist.Add(psObjectProperty.Value);
                }
                try
                {

                    foreach (object objvalue in alist)
                    {
                        // Convert.ToString turns a null item into an empty string.
                        objproperty.PropertyValue.Add(Convert.ToString(objvalue));
                    }
                }
                catch (Exception exp) { }
            }
            catch (Exception exp) { }
            return objproperty;
        }
    }
}
