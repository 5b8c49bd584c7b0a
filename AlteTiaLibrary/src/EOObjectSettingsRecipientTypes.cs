/*
 * Defines three recipient type keys and builds a list pairing each key with a readable label.
 * Lookups by key search a freshly built copy of that list.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
    public static class EOObjectSettingsRecipientTypes
    {


        public static readonly string UserMailbox = "UserMailbox";
        public static readonly string MailContact = "MailContact";
        public static readonly string MailUniversalDistributionGroup = "MailUniversalDistributionGroup";


        /// <summary>
        /// Builds a new list on every call, in the fixed order mailbox, contact, group. A caller
        /// can change the returned list without affecting later calls or getTypeByName.
        /// </summary>
        public static List<EOObjectSettingsRecipientType> getTypes()
        {

            List<EOObjectSettingsRecipientType> recTypes = new List<EOObjectSettingsRecipientType>();
            try
            {
                recTypes.Add(new EOObjectSettingsRecipientType(EOObjectSettingsRecipientTypes.UserMailbox, "User with Mailbox"));
                recTypes.Add(new EOObjectSettingsRecipientType(EOObjectSettingsRecipientTypes.MailContact, "Contact pointing to external address"));
                recTypes.Add(new EOObjectSettingsRecipientType(EOObjectSettingsRecipientTypes.MailUniversalDistributionGroup, "Distribution Group"));
            }
            catch (Exception) { }

            return recTypes;
        }


        /// <summary>
        /// The match uses string ==, which is exact and case-sensitive. For example, "usermailbox"
        /// or null finds nothing and returns null.
        /// </summary>
        public static EOObjectSettingsRecipientType getTypeByName(string recipientTypeName)
        {
            EOObjectSettingsRecipientType foundRecType = null;
            try
            {
                List<EOObjectSettingsRecipientType> recTypes = getTypes();
                foundRecType = recTypes.Find(rectype => rectype.Type == recipientTypeName);
            }
            catch (Exception) { }


            return foundRecType;
        }

    }
}
