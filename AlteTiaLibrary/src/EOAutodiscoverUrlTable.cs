/*
 * Keeps a per-user cache of autodiscover URLs in an XML file inside PolicyHandler.configfolder.
 * The whole table is written and read with XmlSerializer, so the public Liste property goes into
 * the file while the folder and file name fields do not. Both addAutodiscoverUrl and
 * getAutodiscoverUrl reload the file before touching the list, and add writes it back at once, so
 * the file rather than memory is the state shared between instances. Every method swallows
 * exceptions, so callers get an empty string, false or an unchanged list instead of an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace AlteTiaLibrary
{
public  class EOAutodiscoverUrlTable
    {
        private string strconfigfolder;
        private String configName = "EOAutodiscoverUrlTable.xml";
        private List<EOAutodiscoverUrlEntry> liste = new List<EOAutodiscoverUrlEntry>();

        /// <summary>
        /// Creates the config folder when it is missing; if this throws, the error is dropped and
        /// later loads and saves work with whatever path was set.
        /// </summary>
        public EOAutodiscoverUrlTable()
        {
            try
            {
                strconfigfolder = PolicyHandler.configfolder;
                if (!Directory.Exists(strconfigfolder))
                {
                    Directory.CreateDirectory(strconfigfolder);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads only when the folder exists; a missing file leaves the current list unchanged.
        /// </summary>
        public void load()
        {
            try
            {
                if (Directory.Exists(strconfigfolder))
                {
                    loadFromFile();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The getter never returns null, recreating an empty list if the setter was given null;
        /// XmlSerializer writes and reads the entries through this property.
        /// </summary>
        public List<EOAutodiscoverUrlEntry> Liste
        {
            get
            {
                if (liste == null)
                {
                    liste = new List<EOAutodiscoverUrlEntry>();
                }
                return liste;
            }
            set { liste = value; }
        }

        public void addAutodiscoverUrl(string username, string autodiscoverUrl)
        {
            try
            {
                loadFromFile();
                EOAutodiscoverUrlEntry eOAutodiscoverUrlEntry;
                try
                {
                    // Matching ignores case by lowering both names, so "User1" replaces an earlier
                    // "user1"; Find returns only the first match, so at most one existing entry is
                    // removed per call.
                    eOAutodiscoverUrlEntry = liste.Find(entry => entry.Username.ToLower().Equals(username.ToLower()));
                    if (eOAutodiscoverUrlEntry != null)
                    {
                        liste.Remove(eOAutodiscoverUrlEntry);
                    }
                }
                catch (Exception)
                {

                }
                // This runs even when the lookup above failed, so the new entry is added anyway
                // before the whole list is saved.
                liste.Add(new EOAutodiscoverUrlEntry(username,autodiscoverUrl));
                saveInFile();
            }
            catch (Exception)
            {

            }
        }

        public string getAutodiscoverUrl(string username)
        {
            string ret = string.Empty;
            try
            {
                loadFromFile();
                var eOAutodiscoverUrlEntry = liste.Find(entry => entry.Username.ToLower().Equals(username.ToLower()));
                if (eOAutodiscoverUrlEntry !=null)
                {
                    DateTime now = DateTime.Now;
                    TimeSpan diffDates = now - eOAutodiscoverUrlEntry.Timestamp;
                    // Entries are served only while under an hour old: with a Timestamp of 10:00,
                    // a lookup at 10:45 gives 0.75 hours and returns the URL, while one at 11:05
                    // gives about 1.08 and returns the empty string.
                    if (diffDates.TotalHours < 1)
                    {
                        ret = eOAutodiscoverUrlEntry.AutoDiscoverUrl;
                    }
                }

            }
            catch (Exception)
            {
                
            }
            return ret;
        }

        public bool saveInFile()
        {
            bool ret = false;
            try
            {
                XmlSerializer xmlSer = null;
                xmlSer = new XmlSerializer(typeof (EOAutodiscoverUrlTable));
                // FileMode.Create overwrites any existing file, so a successful save leaves only
                // the current list in it.
                FileStream fs = new FileStream(strconfigfolder + Path.DirectorySeparatorChar + configName, FileMode.Create);

                xmlSer.Serialize(fs, this);
                fs.Close();
                fs.Dispose();
                // True is returned only when serialization finished without throwing.
                ret = true;
                fs.Dispose();
                xmlSer = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception)
            {

            }

            return ret;
        }

        private void loadFromFile()
        {
            try
            {
                string filename = strconfigfolder + Path.DirectorySeparatorChar + configName;
                if (File.Exists(filename))
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(EOAutodiscoverUrlTable));
                    StreamReader fs = new StreamReader(filename);
                    // Deserializing builds a separate table through the parameterless constructor;
                    // only its list is taken over, replacing the current one wholesale rather than
                    // merging.
                    EOAutodiscoverUrlTable loadedTable = (EOAutodiscoverUrlTable)xmlSer.Deserialize(fs);
                    xmlSer = null;

                    fs.Close();
                    fs.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    try
                    {
                        // A null result keeps the current list.
                        if (loadedTable != null)
                        {
                            liste = loadedTable.liste;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception)
            {
              
            }
        }
    }
}
