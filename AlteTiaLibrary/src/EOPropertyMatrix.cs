/*
 * Keeps an unordered list of pairs that link AD property names to EO property names, and looks
 * names up in either direction. addProperty appends pairs without checking for duplicates. The
 * plural lookups scan the whole list case-insensitively and return every partner name, or null
 * when nothing matches. The singular lookups call the plural ones and return a name only when
 * exactly one pair matches; otherwise they return null, logging a warning where more than one pair
 * matches. Exceptions are logged under their own message numbers and add one to the shared
 * DataFileHandler.iErrors counter instead of being thrown.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
    public class EOPropertyMatrix
    {
        /// <summary>
        /// Passed as the thread identifier to every Logger.Log call in this class.
        /// </summary>
        private long threadID;
        private List<EOPropertyMatrixElement> propertyList = new List<EOPropertyMatrixElement>();

        /// <summary>
        /// Standard Konstruktor der Matrix
        /// </summary>
        public EOPropertyMatrix()
        {
            propertyList = new List<EOPropertyMatrixElement>();
        }

        /// <summary>
        /// The AD name comes first, then the EO name; the same pair can be added more than once,
        /// and the singular lookups then report too many matches for it.
        /// </summary>
        public void addProperty(String ADProperty, string EOProperty)
        {
            propertyList.Add(new EOPropertyMatrixElement(ADProperty, EOProperty));
        }

        /// <summary>
        /// Sucht an Hand eines String-Inputs ob ein EO-Property mit diesem AD-Property verheiratete ist.
        /// </summary>
        /// <param name="ADProperty">AD-Property</param>
        /// <returns>EO-Property-Name</returns>
        public string getEOProperty(string ADProperty)
        {
            string eoProperty = null;
            try
            {
                List <string> list = this.getEOProperties(ADProperty);
                // A null list means no match, and here that case returns null without logging.
                // With elements ("mail","EMail") and ("Mail","Alias"), getEOProperty("MAIL") gets
                // two names, logs warning 37002 and returns null.
                if (list != null)
                {
                    if (list.Count > 1)
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 37002, "EOPropertyMatrix->getEOProperty", "Too many EOProperties found. - Searched for: " + ADProperty, null);
                    }
                    else
                    {
                        eoProperty = list[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 37003, "EOPropertyMatrix->getEOProperty", "Failed to get EOProperty. - Searched for: " + ADProperty, ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            }
            return eoProperty;
        }

        /// <summary>
        /// Sucht an Hand eines String-Inputs ob ein AD-Property mit diesem EO-Property verheiratete ist.
        /// </summary>
        /// <param name="EOProperty">EO-Property</param>
        /// <returns>AD-Property-Name</returns>
        public string getADProperty(string EOProperty)
        {
            string adProperty = null;
            try
            {
                List<string> list = this.getADProperties(EOProperty);
                // Unlike getEOProperty, a missing match is logged here as warning 37004 before
                // null is returned.
                if (list == null)
                {
                    Logger.Log(LogEintragTyp.Warning, threadID, 37004, "EOPropertyMatrix->getADProperty", "No ADProperties found. - Searched for: " + EOProperty, null);
                }
                else
                {
                    if (list.Count > 1)
                    {
                        Logger.Log(LogEintragTyp.Warning, threadID, 37005, "EOPropertyMatrix->getADProperty", "Too many ADProperties found. - Searched for: " + EOProperty, null);
                    }
                    else
                    {
                        adProperty = list[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 37006, "EOPropertyMatrix->getADProperty", "Failed to get getADProperty. - Searched for: " + EOProperty, ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            }
            return adProperty;
        }

        public List<String> getEOProperties(string ADProperty)
        {
            List<String> adPropertyList = null;
            try
            {
                // Compares lowercased names, so "Mail" matches "mail". An element whose AD name is
                // null is treated as the empty string, so it matches a search for "". A null
                // argument throws inside the predicate once the list has elements, and the catch
                // logs that as error 37007.
                List<EOPropertyMatrixElement> list = propertyList.FindAll(exoProp => {
                    string adProp = "";
                    if (exoProp.ADPropertyName != null)
                    {
                        adProp = exoProp.ADPropertyName.ToLower();
                    }
                        return adProp.Equals(ADProperty.ToLower());
                        });

                int counter = list.Count;
                // Leaves null instead of an empty list when nothing matched; the singular lookups
                // test for null, and an empty list would reach list[0] and throw. The variable
                // holds EO names.
                if (counter > 0)
                {
                    adPropertyList = new List<string>();
                    foreach (EOPropertyMatrixElement element in list)
                    {
                        adPropertyList.Add(element.EOPropertyName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 37007, "EOPropertyMatrix->getEOProperties", "Failed to get EOProperties. - Searched for: " + ADProperty, ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            }
            return adPropertyList;
        }

        public List<String> getADProperties(string EOProperty)
        {
            List<String> adPropertyList = null;
            try
            {
                // Works like getEOProperties with the roles swapped: it matches on the EO name
                // case-insensitively, collects the AD names and logs failures as 37008.
                List<EOPropertyMatrixElement> list = propertyList.FindAll(exoProp => {
                        string eoProp = "";
                        if (exoProp.EOPropertyName != null)
                        {
                            eoProp = exoProp.EOPropertyName.ToLower();
                        }
                        return eoProp.Equals(EOProperty.ToLower());
                    });

                int counter = list.Count;
                if (counter > 0)
                {
                    adPropertyList = new List<string>();
                    foreach (EOPropertyMatrixElement element in list)
                    {
                        adPropertyList.Add(element.ADPropertyName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 37008, "EOPropertyMatrix->getADProperties", "Failed to get ADProperties. - Searched for: " + EOProperty, ex);
                DataFileHandler.iErrors = DataFileHandler.iErrors + 1;
            }
            return adPropertyList;
        }
    }
}
