/*
 * Keeps one count element per recipient type from EOObjectSettingsRecipientTypes.getTypes, added
 * in that order by the constructor; a type that fails to add is skipped.
 * getAllSynchronizableObjects sums SynchronizeableObjects across the list, and
 * getCountElementByRecipientType returns the entry whose Type equals the given one.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
    public class EORecipientCountResults
    {
        private List<EORecipientCountElement> recipientStatisticList = new List<EORecipientCountElement>();
        public List<EORecipientCountElement> RecipientStatisticList
        {
            get { return recipientStatisticList; }
            set { recipientStatisticList = value; }
        }
        public EORecipientCountResults()
        {
            foreach (EOObjectSettingsRecipientType recType in EOObjectSettingsRecipientTypes.getTypes())
            {
                try
                {
                    recipientStatisticList.Add(new EORecipientCountElement(recType));
                }
                catch (Exception exp)
                { }
            }
        }
        public int getAllSynchronizableObjects()
        {
            int iValue = 0;
            foreach (EORecipientCountElement element in RecipientStatisticList)
            {
                iValue = iValue + element.SynchronizeableObjects;
            }
            return iValue;
        }
        public EORecipientCountElement getCountElementByRecipientType(EOObjectSettingsRecipientType recType)
        {
            EORecipientCountElement element = new EORecipientCountElement();
            try
            {
                // List.Find returns null when nothing matches, which replaces the placeholder
                // above. An exception, such as a null recType, keeps the placeholder with zero
                // counts.
                element = RecipientStatisticList.Find(element_delegate => element_delegate.RecipientType.Type.Equals(recType.Type));
            }
            catch (Exception exp)
            { }
            return element;
        }
    }
}
