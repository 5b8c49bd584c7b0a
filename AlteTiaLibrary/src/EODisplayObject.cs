/*
 * Turns one recipient from a PowerShell result into a serializable record of its main address,
 * display name, object class, distinguished name, recipient type and group option, or fills that
 * record from explicit values. The PSObject constructor reads each property in its own try block,
 * so one missing or mistyped property is logged and leaves only that value empty. Each such
 * failure logs a distinct code, or 35003 for both names, and increments the shared counter
 * DataFileHandler.iErrors.
 */
using nsLicense;
using System;
using System.Collections;
using System.Management.Automation;

namespace AlteTiaLibrary
{
    [Serializable]
    public class EODisplayObject
    {
        /// <summary>
        /// String fields start as empty strings, so callers see "" rather than null for anything
        /// the constructors did not set.
        /// </summary>
        public string DistinguishedName = "";
        public string MainSMTPAddress = "";
        public string DisplayName = "";
        public string ObjectClass = "";

        /// <summary>
        /// Stays null with the parameterless constructor; the PSObject constructor replaces it
        /// unless its outer catch is reached.
        /// </summary>
        public EOObjectSettingsRecipientType RecipientType = null;
        public EOGroupOption GroupOption = null;
        /// <summary>
        /// Only initialised to 0 and never assigned here, so every log entry from this class
        /// carries thread ID 0.
        /// </summary>
        private long threadID = 0;

        //
        // Standardkonstruktor
        //
        public EODisplayObject()
        {
        }
        //
        // Konstruktor mit PSObject
        //
        public EODisplayObject(PSObject psObject)
        {
            try
            {
                ArrayList arl;
                string pSMTPAdresse = "";
                string pObjectClass = "";
                string pDisplayName = "";
                string pRecipientType = "";
                string pDistinguishedName = "";

                EOObjectSettingsRecipientType sRecipientType = new EOObjectSettingsRecipientType();
                EOGroupOption pGroupOption = new EOGroupOption();

                try
                {
                    string pSMTPAdresse2 = string.Empty;
                    try
                    {
                        // Any failure reading or casting ExternalEmailAddress is swallowed,
                        // leaving the empty string that triggers the fallback below.
                        pSMTPAdresse2 = (string)psObject.Properties["ExternalEmailAddress"].Value;
                    }
                    catch (Exception)
                    {
                    }

                    if (string.IsNullOrEmpty(pSMTPAdresse2))
                    {
                        // The value must be a PSObject wrapping an ArrayList; any other shape
                        // throws and is logged as 35001.
                        arl = (ArrayList)((PSObject)psObject.Properties["emailaddresses"].Value).BaseObject;
                        foreach (Object s in arl)
                        {
                            if (s.ToString().StartsWith("SMTP:"))
                            {
                                pSMTPAdresse = s.ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        pSMTPAdresse = pSMTPAdresse2.ToString();
                    }
                }
                catch (Exception Ex)
                {
                    AlteTiaLibrary.Logger.Log(AlteTiaLibrary.LogEintragTyp.Error, threadID, 35001, "EODisplayObject->EODisplayObject", "invalid because of missing email address.", Ex);
                    DataFileHandler.iErrors++;
                }

                try
                {
                    arl = (ArrayList)((PSObject)psObject.Properties["objectclass"].Value).BaseObject;
                    // Each pass overwrites the value, so the last element wins:
                    // ["top","person","user"] gives "user".
                    foreach (Object s in arl)
                    {
                        pObjectClass = s.ToString();
                    }
                }
                catch (Exception Ex)
                {
                    AlteTiaLibrary.Logger.Log(AlteTiaLibrary.LogEintragTyp.Error, threadID, 35002, "EODisplayObject->EODisplayObject", "invalid because of missing objectclass.", Ex);
                    DataFileHandler.iErrors++;
                }

                try
                {
                    pDistinguishedName = psObject.Properties["DistinguishedName"].Value.ToString();
                }
                catch (Exception Ex)
                {
                    AlteTiaLibrary.Logger.Log(AlteTiaLibrary.LogEintragTyp.Error, threadID, 35003, "EODisplayObject->EODisplayObject", "invalid because of missing distinguishedname.", Ex);
                    DataFileHandler.iErrors++;
                }

                try
                {
                    pDisplayName = psObject.Properties["displayname"].Value.ToString();
                }
                catch (Exception Ex)
                {
                    AlteTiaLibrary.Logger.Log(AlteTiaLibrary.LogEintragTyp.Error, threadID, 35003, "EODisplayObject->EODisplayObject", "invalid because of missing displayname.", Ex);
                    DataFileHandler.iErrors++;
                }
                try
                {
                    pRecipientType = psObject.Properties["recipienttype"].Value.ToString();
                    // If reading fails, sRecipientType keeps the default instance created above.
                    sRecipientType = EOObjectSettingsRecipientTypes.getTypeByName(pRecipientType);
                }
                catch (Exception Ex)
                {
                    AlteTiaLibrary.Logger.Log(AlteTiaLibrary.LogEintragTyp.Error, threadID, 35004, "EODisplayObject->EODisplayObject", "invalid because of missing recipienttype.", Ex);
                    DataFileHandler.iErrors++;
                }
                // Fields are assigned only after every read. If the outer catch is reached, all
                // fields keep their initial "" or null.
                MainSMTPAddress = pSMTPAdresse;
                DisplayName = pDisplayName;
                ObjectClass = pObjectClass;
                RecipientType = sRecipientType;
                // GroupOption is never read from the PowerShell object; it is always a fresh
                // default instance.
                GroupOption = pGroupOption;
                DistinguishedName = pDistinguishedName;
            }
            catch (Exception Ex)
            {
                AlteTiaLibrary.Logger.Log(AlteTiaLibrary.LogEintragTyp.Error, threadID, 35005, "EODisplayObject->EODisplayObject", "Error transforming PS Object - wrong get-function.", Ex);
                DataFileHandler.iErrors++;
            }
        }
        //
        // Konstruktor mit den wichtigsten Daten
        //
        public EODisplayObject(String mainSMTPAddress, String displayName, String objectClass, EOObjectSettingsRecipientType recipientType, EOGroupOption groupOption)
        {
            // DistinguishedName is not a parameter and stays "" with this constructor.
            this.MainSMTPAddress = mainSMTPAddress;
            this.DisplayName = displayName;
            this.ObjectClass = objectClass;
            this.RecipientType = recipientType;
            this.GroupOption = groupOption;
        }
    }
}
