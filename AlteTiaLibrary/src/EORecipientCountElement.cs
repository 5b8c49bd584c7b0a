/*
 * Holds two counts for one Exchange Online recipient type, found objects and objects that can be
 * synchronized, as one entry of EORecipientCountResults. The default constructor creates a new
 * recipient type, the other stores the one it is given, and both counts start at 0.
 */
namespace AlteTiaLibrary
{
    public class EORecipientCountElement
    {
        private EOObjectSettingsRecipientType recType = new EOObjectSettingsRecipientType();
        public EOObjectSettingsRecipientType RecipientType
        {
            get { return recType; }
            set { recType = value; }
        }
        private int foundObjects;
        public int FoundObjects
        {
            get { return foundObjects; }
            set { foundObjects = value; }
        }
        private int synchronizeableObjects;
        public int SynchronizeableObjects
        {
            get { return synchronizeableObjects; }
            set { synchronizeableObjects = value; }
        }
        public EORecipientCountElement()
        { }
        public EORecipientCountElement(EOObjectSettingsRecipientType recType)
        {
            this.recType = recType;
        }
    }
}
