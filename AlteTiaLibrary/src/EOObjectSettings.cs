using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Klasse für die Auswahl von Exchange Online Objekten
    /// </summary>
    [Serializable]
    public class EOObjectSettings
    {
        /// <summary>
        /// Ausgewählte EO - Objekte
        /// </summary>
        public List<EODisplayObject> SpecificEOObjects;
        /// <summary>
        /// Ausgewählte Recipient - Typen
        /// </summary>
        public List<EOObjectSettingsRecipientType> RecipientTypes;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; both lists start empty, never
        /// null.
        /// </summary>
        public EOObjectSettings()
        {
            SpecificEOObjects = new List<EODisplayObject>();
            RecipientTypes = new List<EOObjectSettingsRecipientType>();
        }

        /// <param name="specificEOObjects">Ausgewählte EO Objekte</param>
        /// <param name="recipientTypes">Ausgewählte RecipientTypes</param>
        public EOObjectSettings(List<EODisplayObject> specificEOObjects, List<EOObjectSettingsRecipientType> recipientTypes)
        {
            // The lists are stored as passed, not copied, and may be null, unlike with the
            // parameterless constructor.
            SpecificEOObjects = specificEOObjects;
            RecipientTypes = recipientTypes;
        }

        /// <summary>
        /// Konvertiert den aktuellen Inhalt in einen String
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            try
            {
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(typeof(EOObjectSettings));
                serializer.Serialize(stringWriter, this);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(stringWriter.ToString());
                // ChildNodes[0] is the XML declaration StringWriter emits, so [1] is the root
                // element; only its inner content is returned, without the root tag or namespaces.
                result = doc.ChildNodes[1].InnerXml;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Überträgt den als xml string übergebenen inhalt in die EOObjectSettings class
        /// </summary>
        /// <param name="dataXML">string, valides xml</param>
        public EOObjectSettings FromString(string dataXML)
        {
            EOObjectSettings result = null;
            try
            {
                //muss auf object gemappt werden
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(typeof(EOObjectSettings));
                serializer.Serialize(stringWriter, this);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(stringWriter.ToString());
                // Replacing the root's inner content with dataXML rebuilds a full document
                // matching what ToString stripped off.
                doc.ChildNodes[1].InnerXml = dataXML;
                StringReader stringReader = new StringReader(doc.OuterXml);
                result = (EOObjectSettings)serializer.Deserialize(stringReader);
            }
            catch (Exception)
            {
            }
            return result;
        }
    }

}
