/*
 * Holds one pair of an AD property name and an EO property name, as stored by EOPropertyMatrix;
 * either name may be null, and the matrix lookups then treat it as an empty string.
 */
namespace AlteTiaLibrary
{
    class EOPropertyMatrixElement
    {
        private string eoPropertyName;
        private string adPropertyName;

        public EOPropertyMatrixElement()
        {
        }

        public EOPropertyMatrixElement(string adPropertyName, string eoPropertyName)
        {
            EOPropertyName = eoPropertyName;
            ADPropertyName = adPropertyName;
        }

        public string EOPropertyName
        {
            get { return eoPropertyName; }
            set { eoPropertyName = value; }
        }

        public string ADPropertyName
        {
            get { return adPropertyName; }
            set { adPropertyName = value; }
        }
    }
}
