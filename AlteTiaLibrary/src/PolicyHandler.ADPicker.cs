/*
 * Queries Active Directory through System.DirectoryServices to build lists of ADObject entries for
 * a picker and a tree view, and also offers a recursive file search helper. ADPicker runs one
 * resAD lookup per requested object class. It binds each returned entry, drops objects whose SID
 * is a well-known SID, and copies a few attributes into ADObject. ADRoot, ADForest and ADTree
 * describe the forest root, its domains, and one level of organizational units and containers
 * below a path. The AD methods catch most failures per attribute or per entry (logging them
 * through Logger and counting them in DataFileHandler.iErrors, or dropping them) and return
 * partial lists instead of throwing. The string from the parameterless getLDAPconnection() is
 * stripped from paths before they are stored, while getLDAPconnection(path) builds the bind path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.IO;
using System.DirectoryServices;

namespace AlteTiaLibrary
{
    public partial class PolicyHandler
    {
        ///<summary>
        ///Picker for Members in ACL (DACL and SACL)
        ///</summary>
        public static List<ADObject> ADPicker(string strSearch, bool user, bool contact, bool group, bool msExchDynamicDistributionList, bool container, bool organizationalUnit, bool publicFolder)
        {
            // Results are appended in a fixed class order: users, contacts, groups, dynamic
            // distribution lists, containers, organizational units, public folders. Each false
            // flag skips its class, so with every flag false the empty list is returned.
            List<ADObject> lstTreeData = new List<ADObject>();

            // Each class block uses the same two levels of error handling. The outer catch covers
            // the resAD lookup, so a failure there drops only this class and the later classes
            // still run. The inner catch covers one entry, so a bad entry is logged and the loop
            // moves on to the next.
            if (user)
            {
                try
                {
                    // The two-argument resAD overload forwards strSearch and the class with
                    // "distinguishedName" and "anr". Each returned string becomes the argument to
                    // getLDAPconnection below.
                    List<string> lstADEntrys = resAD(strSearch, "user");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            // Null or empty strings in the lookup result are skipped without
                            // logging or counting.
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                // DirectoryEntry binds lazily, so a failure to reach the object
                                // usually surfaces on the first Properties access. Here that
                                // access sits inside the SID check's own try block.
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                // WellKnown Filter----
                                bool bWellKnownObjects = false;
                                try
                                {
                                    // If objectSid has no value, the cast yields null and the
                                    // SecurityIdentifier constructor throws. The catch logs 15240
                                    // and leaves bWellKnownObjects false, so an object without a
                                    // readable SID is still listed. The 0 is the offset in the
                                    // byte array where the binary SID starts.
                                    System.Security.Principal.SecurityIdentifier account = new System.Security.Principal.SecurityIdentifier((byte[])dirEntry.Properties["objectSid"].Value, 0);

                                    // Every WellKnownSidType value is tested and the loop does not
                                    // stop at the first match. Because the flag only moves from
                                    // false to true, the outcome is the same as stopping early.
                                    foreach (System.Security.Principal.WellKnownSidType WellKnwonItem in Enum.GetValues(typeof(System.Security.Principal.WellKnownSidType)))
                                    {
                                        if (account.IsWellKnown(WellKnwonItem))
                                        {
                                            bWellKnownObjects = true;
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15240, "PolicyHandler->ADPicker", "Error to detect object as Well-Known-SID.", exc);
                                    DataFileHandler.iErrors += 1;
                                }
                                // Objects whose SID matched any well-known type are left out of
                                // the result entirely, and nothing is logged for them.
                                if (!bWellKnownObjects)
                                {
                                    // hide WellKnownObjects
                                    string dn = "";
                                    // An absent attribute makes Value null, so ToString throws
                                    // NullReferenceException. Each such case is logged with its
                                    // own code, adds one to DataFileHandler.iErrors and leaves the
                                    // field as the empty string. A user with no mail attribute
                                    // therefore still appears, with empty mail and one error
                                    // counted.
                                    try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15241, "PolicyHandler->ADPicker", "Error getting name of object.", exc); DataFileHandler.iErrors += 1; }

                                    string ddn = "";
                                    try { ddn = dirEntry.Properties["displayName"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15242, "PolicyHandler->ADPicker", "Error getting displayname of object.", exc); DataFileHandler.iErrors += 1; }

                                    string mail = "";
                                    try { mail = dirEntry.Properties["mail"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15243, "PolicyHandler->ADPicker", "Error getting mail property of object.", exc); DataFileHandler.iErrors += 1; }

                                    string samAccountName = "";
                                    try { samAccountName = dirEntry.Properties["sAMAccountName"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15244, "PolicyHandler->ADPicker", "Error getting samacountname of object.", exc); DataFileHandler.iErrors += 1; }

                                    string strGUID = "";
                                    // objectGUID is read as its raw byte array and formatted by
                                    // Guid.ToString in the default hyphenated 32-digit form.
                                    // getGUIDfromDN produces the same form for the same object.
                                    try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15531, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                    // Replace removes every occurrence of the parameterless
                                    // getLDAPconnection() string, so the stored path carries no
                                    // connection prefix. The type label is fixed per block and is
                                    // not read from objectClass.
                                    lstTreeData.Add(new ADObject("user", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, "", null, false, strGUID));
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15245, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15246, "PolicyHandler->ADPicker", "Error to find user object.", exc); DataFileHandler.iErrors += 1; }
            }
            if (contact)
            {
                try
                {
                    List<string> lstADEntrys = resAD(strSearch, "contact");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                // Unlike users, contacts skip the well-known SID check, so every
                                // contact returned by the lookup is kept.
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                string dn = "";
                                try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15247, "PolicyHandler->ADPicker", "Error getting name of object.", exc); DataFileHandler.iErrors += 1; }

                                string ddn = "";
                                try { ddn = dirEntry.Properties["displayName"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15248, "PolicyHandler->ADPicker", "Error getting displayname of object.", exc); DataFileHandler.iErrors += 1; }

                                string mail = "";
                                try { mail = dirEntry.Properties["mail"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15249, "PolicyHandler->ADPicker", "Error getting mail of object.", exc); DataFileHandler.iErrors += 1; }

                                // sAMAccountName is never read for contacts, so an empty string is
                                // always passed on for this class.
                                string samAccountName = "";

                                string strGUID = "";
                                try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15519, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                lstTreeData.Add(new ADObject("contact", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, "", null, false, strGUID));
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15250, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15251, "PolicyHandler->ADPicker", "Error to find contact object.", exc); DataFileHandler.iErrors += 1; }
            }
            if (group)
            {
                try
                {
                    List<string> lstADEntrys = resAD(strSearch, "group");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                // WellKnown Filter----
                                bool bWellKnownObjects = false;
                                try
                                {
                                    // Groups go through the same SID filter as users, with their
                                    // own log code on failure.
                                    System.Security.Principal.SecurityIdentifier account = new System.Security.Principal.SecurityIdentifier((byte[])dirEntry.Properties["objectSid"].Value, 0);

                                    foreach (System.Security.Principal.WellKnownSidType WellKnwonItem in Enum.GetValues(typeof(System.Security.Principal.WellKnownSidType)))
                                    {
                                        if (account.IsWellKnown(WellKnwonItem))
                                        {
                                            bWellKnownObjects = true;
                                        }
                                    }
                                }
                                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15252, "PolicyHandler->ADPicker", "Error to detect object as Well-Known-SID.", exc); DataFileHandler.iErrors += 1; }
                                if (!bWellKnownObjects)
                                {
                                    bool blnPresentInAlteTia = false;
                                    try
                                    {
                                        // An absent proxyAddresses attribute yields an empty value
                                        // collection, so the loop does not run and the flag stays
                                        // false. Any exception in this block is dropped without
                                        // logging or counting.
                                        foreach (var _proxyAddresses in dirEntry.Properties["proxyAddresses"])
                                        {
                                            string _proxyAddress = _proxyAddresses.ToString();
                                            if (!string.IsNullOrEmpty(_proxyAddress))
                                            {
                                                if (_proxyAddress.StartsWith("SMTP") && _proxyAddress.Length > 5)
                                                {
                                                    blnPresentInAlteTia = true;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception) { }

                                    // hide WellKnownObjects
                                    string dn = "";
                                    // Name, display name and mail are read as for users, and each
                                    // failure is logged and counted separately.
                                    try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15253, "PolicyHandler->ADPicker", "Error getting name of object.", exc); DataFileHandler.iErrors += 1; }

                                    string ddn = "";
                                    try { ddn = dirEntry.Properties["displayName"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15254, "PolicyHandler->ADPicker", "Error getting displayname of object.", exc); DataFileHandler.iErrors += 1; }

                                    string mail = "";
                                    try { mail = dirEntry.Properties["mail"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15255, "PolicyHandler->ADPicker", "Error getting mail property of object.", exc); DataFileHandler.iErrors += 1; }

                                    // As with contacts, groups are stored with an empty
                                    // sAMAccountName.
                                    string samAccountName = "";

                                    string strGUID = "";
                                    try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15520, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                    string strNotes = "";

                                    // A group without a qualifying address gets the note "Only
                                    // Membership"; a group with one gets an empty note.
                                    if (!blnPresentInAlteTia)
                                    {
                                        strNotes = "Only Membership";
                                    }

                                    lstTreeData.Add(new ADObject("group", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, strNotes, null, false, strGUID));
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15256, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15257, "PolicyHandler->ADPicker", "Error to find group object.", exc); DataFileHandler.iErrors += 1; }
            }
            if (msExchDynamicDistributionList)
            {
                try
                {
                    List<string> lstADEntrys = resAD(strSearch, "msExchDynamicDistributionList");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                // Dynamic distribution lists skip the SID filter and read only
                                // name and objectGUID. Display name, mail and sAMAccountName are
                                // passed as empty strings.
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                string dn = "";
                                try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15258, "PolicyHandler->ADPicker", "Error getting name of object.", exc); DataFileHandler.iErrors += 1; }

                                string ddn = "";
                                string mail = "";
                                string samAccountName = "";

                                string strGUID = "";
                                try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15521, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                lstTreeData.Add(new ADObject("msExchDynamicDistributionList", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, "", null, false, strGUID));
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15259, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15260, "PolicyHandler->ADPicker", "Error to find msExchDynamicDistributionList object.", exc); DataFileHandler.iErrors += 1; }
            }
            if (container)
            {
                try
                {
                    List<string> lstADEntrys = resAD(strSearch, "container");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                // WellKnown Filter----
                                bool bWellKnownObjects = false;
                                try
                                {
                                    System.Security.Principal.SecurityIdentifier account = new System.Security.Principal.SecurityIdentifier((byte[])dirEntry.Properties["objectSid"].Value, 0);

                                    foreach (System.Security.Principal.WellKnownSidType WellKnwonItem in Enum.GetValues(typeof(System.Security.Principal.WellKnownSidType)))
                                    {
                                        if (account.IsWellKnown(WellKnwonItem))
                                        {
                                            bWellKnownObjects = true;
                                        }
                                    }
                                }
                                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15261, "PolicyHandler->ADPicker", "Error to detect object as Well-Known-SID.", exc); DataFileHandler.iErrors += 1; }
                                if (!bWellKnownObjects)
                                {
                                    // hide WellKnownObjects
                                    string dn = "";
                                    // Here a missing name is swallowed without logging or
                                    // counting, and the entry is still added with an empty name.
                                    // The organizational unit and public folder blocks do the
                                    // same, while only the GUID failure is logged.
                                    try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception) { }

                                    string ddn = "";
                                    string mail = "";
                                    string samAccountName = "";

                                    string strGUID = "";
                                    try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15522, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                    lstTreeData.Add(new ADObject("container", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, "", null, false, strGUID));
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15262, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15263, "PolicyHandler->ADPicker", "Error to find container object.", exc); DataFileHandler.iErrors += 1; }
            }
            if (organizationalUnit)
            {
                try
                {
                    List<string> lstADEntrys = resAD(strSearch, "organizationalUnit");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                // WellKnown Filter----
                                bool bWellKnownObjects = false;
                                try
                                {
                                    System.Security.Principal.SecurityIdentifier account = new System.Security.Principal.SecurityIdentifier((byte[])dirEntry.Properties["objectSid"].Value, 0);

                                    foreach (System.Security.Principal.WellKnownSidType WellKnwonItem in Enum.GetValues(typeof(System.Security.Principal.WellKnownSidType)))
                                    {
                                        if (account.IsWellKnown(WellKnwonItem))
                                        {
                                            bWellKnownObjects = true;
                                        }
                                    }
                                }
                                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15264, "PolicyHandler->ADPicker", "Error to detect object as Well-Known-SID.", exc); DataFileHandler.iErrors += 1; }
                                if (!bWellKnownObjects)
                                {
                                    // hide WellKnownObjects
                                    string dn = "";
                                    try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception) { }

                                    string ddn = "";
                                    string mail = "";
                                    string samAccountName = "";

                                    string strGUID = "";
                                    try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15523, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                    // The label "organizationalUnit" is the same one ADTree gives
                                    // to every node it returns.
                                    lstTreeData.Add(new ADObject("organizationalUnit", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, "", null, false, strGUID));
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15265, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15266, "PolicyHandler->ADPicker", "Error to find organizationalUnit object.", exc); DataFileHandler.iErrors += 1; }
            }
            if (publicFolder)
            {
                try
                {
                    List<string> lstADEntrys = resAD(strSearch, "publicFolder");

                    foreach (string strADEntry in lstADEntrys)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(strADEntry))
                            {
                                // Public folders use the same SID filter and the same reduced
                                // attribute set as containers and organizational units.
                                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strADEntry));

                                // WellKnown Filter----
                                bool bWellKnownObjects = false;
                                try
                                {
                                    System.Security.Principal.SecurityIdentifier account = new System.Security.Principal.SecurityIdentifier((byte[])dirEntry.Properties["objectSid"].Value, 0);

                                    foreach (System.Security.Principal.WellKnownSidType WellKnwonItem in Enum.GetValues(typeof(System.Security.Principal.WellKnownSidType)))
                                    {
                                        if (account.IsWellKnown(WellKnwonItem))
                                        {
                                            bWellKnownObjects = true;
                                        }
                                    }
                                }
                                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15264, "PolicyHandler->ADPicker", "Error to detect object as Well-Known-SID.", exc); DataFileHandler.iErrors += 1; }
                                if (!bWellKnownObjects)
                                {
                                    // hide WellKnownObjects
                                    string dn = "";
                                    try { dn = dirEntry.Properties["name"].Value.ToString(); } catch (Exception) { }

                                    string ddn = "";
                                    string mail = "";
                                    string samAccountName = "";

                                    string strGUID = "";
                                    try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15524, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                                    lstTreeData.Add(new ADObject("publicFolder", strADEntry.Replace(getLDAPconnection(), ""), dn, ddn, mail, samAccountName, "", null, false, strGUID));
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15265, "PolicyHandler->ADPicker", "Error to connect AD.", exc);
                            DataFileHandler.iErrors += 1;
                        }
                    }
                }
                catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15266, "PolicyHandler->ADPicker", "Error to find publicFolder object.", exc); DataFileHandler.iErrors += 1; }
            }
            // The list may be partial. Any entry or class that failed is simply absent, and only
            // the log and the error counter record it.
            return lstTreeData;
        }

        public static string getObjectClass(object[] ocarray)
        {
            // Each objectClass value is matched by case-insensitive substring, and the checks run
            // in a fixed order with later matches overwriting earlier ones. The result is
            // therefore decided by the last element that matches any name, and within one element
            // by the last check it passes. {"top","person","organizationalPerson","user"} gives
            // "user" and {"top","group"} gives "group". There is no publicFolder check, so such
            // values give the empty string unless another element matches.
            string strObjectClass = "";
            // An empty array returns the empty string. A null array or a null element throws,
            // because Length and ToString are called without a check.
            if (ocarray.Length > 0)
            {
                foreach (object oc in ocarray)
                {
                    // Both sides are lower-cased, so case is ignored. Because this is Contains and
                    // not equality, any class name that includes "user" also yields "user".
                    if (oc.ToString().ToLower().Contains("user".ToLower()))
                    {
                        strObjectClass = "user";
                    }

                    if (oc.ToString().ToLower().Contains("group".ToLower()))
                    {
                        strObjectClass = "group";
                    }

                    if (oc.ToString().ToLower().Contains("contact".ToLower()))
                    {
                        strObjectClass = "contact";
                    }

                    if (oc.ToString().ToLower().Contains("msExchDynamicDistributionList".ToLower()))
                    {
                        strObjectClass = "msExchDynamicDistributionList";
                    }

                    if (oc.ToString().ToLower().Contains("organizationalUnit".ToLower()))
                    {
                        strObjectClass = "organizationalUnit";
                    }

                    // "container" is checked last, so an element that contains it overrides any
                    // earlier match within the same element.
                    if (oc.ToString().ToLower().Contains("container".ToLower()))
                    {
                        strObjectClass = "container";
                    }
                }
            }
            return strObjectClass;
        }

        public static ADObject ADRoot()
        {
            // This default-constructed ADObject is returned unchanged when any forest or
            // root-domain lookup fails.
            ADObject aDObjects = new ADObject();

            try
            {
                // The forest's root domain is bound only to read its objectGUID. A GUID failure is
                // logged and counted, and the object is still built with an empty GUID.
                DirectoryEntry rde = System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().RootDomain.GetDirectoryEntry();
                string strGUID = "";
                try { strGUID = (new Guid((byte[])rde.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15525, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                // Forest.GetCurrentForest() is called twice more here. The root domain's DNS name
                // is passed both as the path argument and as the name argument.
                aDObjects = new ADObject(null, System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().RootDomain.Name.ToString(), System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().RootDomain.Name.ToString(), null, null, null, null, null, false, strGUID);
            }
            catch (Exception exc)
            {
                // Failure is shown to the user in a message box titled with
                // Application.ProductName; nothing is logged or counted.
                System.Windows.Forms.MessageBox.Show(exc.Message, Application.ProductName);
            }

            return aDObjects;
        }

        public static List<ADObject> ADForest()
        {
            List<ADObject> lstForestData = new List<ADObject>();
            string ssForest = string.Empty;

            try
            {
                // A Forest-type DirectoryContext with no name targets the forest of the current
                // security context. Its name becomes the first list entry, passed as both path and
                // name, with a null GUID.
                System.DirectoryServices.ActiveDirectory.Forest currentForest = System.DirectoryServices.ActiveDirectory.Forest.GetForest(new System.DirectoryServices.ActiveDirectory.DirectoryContext(System.DirectoryServices.ActiveDirectory.DirectoryContextType.Forest));

                string ssRootForest = currentForest.Name.ToString();
                lstForestData.Add(new ADObject(null, ssRootForest, ssRootForest, null, null, null, null, null, false, null));

                // Each domain adds one entry from its distinguishedName and its
                // DirectoryEntry.Name, which is the relative name of the domain object. A domain
                // that fails anywhere in this block is skipped silently, while a GUID failure
                // alone is logged and the entry is still added.
                foreach (System.DirectoryServices.ActiveDirectory.Domain domainItem in currentForest.Domains)
                {
                    try
                    {
                        // ssForest is set before any call on the domain that could fail, so it
                        // names the last domain reached. Only failures outside the per-domain try
                        // reach the outer message. If that happens before the loop, ssForest is
                        // still empty and the text reads "Domain  not found." with a double space.
                        ssForest = domainItem.Name;

                        DirectoryEntry dirEntry = domainItem.GetDirectoryEntry();
                        string strGUID = "";
                        try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15530, "PolicyHandler->ADForest", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                        lstForestData.Add(new ADObject(null, dirEntry.Properties["distinguishedName"].Value.ToString(), dirEntry.Name, null, null, null, null, null, false, strGUID));
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception exc)
            {
                // The entries added before the failure are still returned after the message is
                // shown.
                System.Windows.Forms.MessageBox.Show("Domain " + ssForest + " not found. " + exc.Message, System.Windows.Forms.Application.ProductName);
            }

            return lstForestData;
        }

        public static string getGUIDfromDN(string strDN)
        {
            // Returns the GUID in Guid.ToString's default form, or the empty string when binding,
            // reading or converting fails. Nothing is logged, so a caller cannot tell a missing
            // object from any other error.
            string strGUID = "";
            try
            {
                DirectoryEntry dirEntry = new DirectoryEntry(getLDAPconnection(strDN));
                strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString());
            }
            catch (Exception) { }

            return strGUID;
        }

        public static List<ADObject> ADTree(string dn)
        {
            List<ADObject> lstTreeData = new List<ADObject>();
            try
            {
                // Searches only directly below dn (OneLevel) for organizational units and
                // containers. The server is asked to sort by name, so the nodes come back in name
                // order.
                DirectorySearcher searcher = new DirectorySearcher(new DirectoryEntry(getLDAPconnection(dn)), "(|(objectClass=organizationalUnit)(objectClass=container))");
                searcher.PropertiesToLoad.Clear();
                // Only distinguishedName is loaded into the search results. Name and objectGUID
                // are read later through GetDirectoryEntry, which binds each object again.
                searcher.PropertiesToLoad.Add("distinguishedName");
                searcher.SearchScope = SearchScope.OneLevel;
                searcher.Sort.PropertyName = "name";

                SearchResultCollection results = searcher.FindAll();
                foreach (SearchResult result in results)
                {
                    try
                    {
                        DirectoryEntry dirEntry = result.GetDirectoryEntry();

                        bool bWellKnownObjects = false;
                        if (!bWellKnownObjects)
                        {
                            bool hasChildren = false;
                            // hasChildren counts only organizational units one level down, so a
                            // node whose children are all containers reports false; any failure
                            // also gives false.
                            try { hasChildren = _hasChildren(dirEntry.Path.Replace(getLDAPconnection(), "")); } catch (Exception) { }

                            string strGUID = "";
                            try { strGUID = (new Guid((byte[])dirEntry.Properties["objectGUID"].Value).ToString()); } catch (Exception exc) { Logger.Log(LogEintragTyp.Error, threadID, 15527, "PolicyHandler->ADPicker", "Error getting objectguid of object.", exc); DataFileHandler.iErrors += 1; }

                            // If distinguishedName has no value, ToString throws and the
                            // per-result catch drops this node without logging.
                            string strDistinguishedName = dirEntry.Properties["distinguishedName"].Value.ToString();
                            try
                            {
                                string strPath = dirEntry.Path;
                                if (!string.IsNullOrEmpty(strPath))
                                {
                                    // The prefix is removed only when Path starts with it.
                                    // Otherwise Path is compared whole, differs from the
                                    // attribute, and is stored whole.
                                    if (strPath.StartsWith(getLDAPconnection()))
                                    {
                                        strPath = strPath.Replace(getLDAPconnection(), "");
                                    }
                                    // The stripped bind path wins whenever it differs from
                                    // distinguishedName ignoring case. When the two match apart
                                    // from case, the attribute's own spelling is kept.
                                    if (!strDistinguishedName.ToLower().Equals(strPath.ToLower()))
                                    {
                                        strDistinguishedName = strPath;
                                    }
                                }
                            }
                            catch (Exception) { }

                            // Every node, whether container or organizational unit, is labelled
                            // "organizationalUnit". A node whose name cannot be read is dropped by
                            // the catch below without logging.
                            lstTreeData.Add(new ADObject("organizationalUnit", strDistinguishedName, dirEntry.Properties["name"].Value.ToString(), null, null, null, null, null, hasChildren, strGUID));
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

            // A failure of the search itself, such as an unreachable dn, returns the empty list
            // with nothing logged.
            return lstTreeData;
        }

        private static bool _hasChildren(string strPath)
        {
            bool strBoot = false;
            try
            {
                // strPath arrives with the connection prefix already stripped, and
                // getLDAPconnection builds the bind path from it again.
                DirectorySearcher searcher = new DirectorySearcher(new DirectoryEntry(getLDAPconnection(strPath)), "(objectClass=organizationalUnit)");
                searcher.PropertiesToLoad.Clear();
                searcher.PropertiesToLoad.Add("distinguishedName");
                searcher.SearchScope = SearchScope.OneLevel;

                // FindOne returns null when no organizational unit lies directly below, so reading
                // Path throws NullReferenceException. The catch turns that, like any bind failure,
                // into false, so true means at least one child OU was found.
                if (!string.IsNullOrEmpty(searcher.FindOne().Path.ToString()))
                {
                    strBoot = true;
                }
            }
            catch (Exception) { }

            return strBoot;
        }

        public static ReadOnlyCollection<FileInfo> FindFiles(string startDirectory, string filePattern, bool recursive)
        {
            // The helper fills this list and it is then wrapped in a read-only view. Exceptions
            // such as a missing start directory or an unreadable subdirectory are not caught and
            // reach the caller.
            List<FileInfo> fileList = new List<FileInfo>();
            findFiles(new DirectoryInfo(startDirectory), filePattern, recursive, fileList);
            return new ReadOnlyCollection<FileInfo>(fileList);
        }

        private static void findFiles(DirectoryInfo directory, string filePattern, bool recursive, List<FileInfo> fileList)
        {
            if (filePattern != null && filePattern.Length > 0)
            {
                // Patterns are separated by ';' and each is run on its own, so a file that matches
                // two patterns is added twice. For example, "*.xml;report.*" lists report.xml
                // twice. An empty piece, such as the one after the trailing ';' in "*.xml;", is
                // passed to GetFiles unchanged.
                string[] filePatterns = filePattern.Split(';');

                for (int i = 0; i < filePatterns.Length; i++)
                {
                    foreach (FileInfo file in directory.GetFiles(filePatterns[i]))
                        fileList.Add(file);
                }
            }
            else
            {
                // A null or empty pattern lists every file in the directory.
                foreach (FileInfo file in directory.GetFiles())
                    fileList.Add(file);
            }

            // Recursion is depth-first: a directory's own files are added before any subdirectory
            // is visited, and pattern and flag are passed down unchanged.
            if (recursive)
            {
                foreach (DirectoryInfo childDirectory in directory.GetDirectories())
                    findFiles(childDirectory, filePattern, recursive, fileList);
            }
        }

        public static List<string> resAD(string strSearch)
        {
            // Forwards to the five-argument overload with "sAMAccountName", false, "user" and
            // "anr" fixed. It differs from the two-argument overload in the attribute passed and
            // in always using the user class.
            return resAD(strSearch, "sAMAccountName", false, "user", "anr");
        }

        public static List<string> resAD(string strSearch, string strObjectClass)
        {
            // ADPicker calls this overload once per selected class. Only the class varies, while
            // "distinguishedName", false and "anr" stay fixed.
            return resAD(strSearch, "distinguishedName", false, strObjectClass, "anr");
        }
    }
}
