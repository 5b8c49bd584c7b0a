/*
 * Keeps a policy's schedule settings in the handler's XML document and packs or unpacks the policy
 * data file with gzip. Each property reads one node under /xmlpolicy/schedule by XPath and turns a
 * missing or unreadable value into a default (0, "", "no" or "24h"). Each setter creates its
 * element on demand through getNodeSchedule, compares the new value's string form with the stored
 * one, and only on a difference writes it and sets Saved to false. All members share xmlDoc,
 * rootNode, the Saved flag and the counter DataFileHandler.iErrors, and exceptions raised inside
 * their try blocks are logged with a numeric code and counted rather than thrown. gpacken writes
 * the file named by getDataFileName into a .gz beside it, and gentpacken restores that file from
 * such an archive.
 */
using System;
using System.DirectoryServices;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Exchange.WebServices.Data;
using nsLicense;

namespace AlteTiaLibrary
{
	public partial class PolicyHandler
	{
        // ---------------------------------------------------------------------
        // zip file gpacken for setting files
        // ---------------------------------------------------------------------
        private string gpacken()
        {
            // zipFile holds the path of the uncompressed data file, and gzFile stays "" until the
            // archive name is built, so a failure in getDataFileName or in the name step makes the
            // method return "".
            string zipFile = "";
            string gzFile = "";

            // Copies the data file through a GZipStream into a sibling file whose name replaces
            // the last four characters with ".gz". For "c:\p\a.policy.xml" that gives
            // "c:\p\a.policy.gz". FileMode.Create makes a new file or truncates an existing one. A
            // path shorter than four characters makes Substring throw, which is caught below.
            try
            {
                // get filename of data file "....policy.xml"
                zipFile = getDataFileName();

                // source file
                System.IO.FileStream sourcefile = new System.IO.FileStream(zipFile, System.IO.FileMode.Open);

                // data file gz
                gzFile = zipFile.Substring(0, zipFile.Length - 4) + ".gz";

                // destination file
                System.IO.FileStream destfile = new System.IO.FileStream(gzFile, System.IO.FileMode.Create);

                // compression mode
                System.IO.Compression.GZipStream compmod = new System.IO.Compression.GZipStream(destfile, System.IO.Compression.CompressionMode.Compress);

                // byte array for compression
                byte[] bytcomp = new byte[1024];
                // count is how many bytes the last Read delivered, from 1 to 1024. Only that many
                // bytes of the buffer are valid, which is why Write takes count and not the buffer
                // length. Read returns 0 only at end of file, and that ends the loop.
                int count;

                // write data
                while ((count = sourcefile.Read(bytcomp, 0, bytcomp.Length)) > 0)
                {
                    // For a 2500-byte data file the loop runs three times and feeds 1024, 1024 and
                    // 452 bytes into the compressor.
                    compmod.Write(bytcomp, 0, count);
                }
                // close files
                sourcefile.Close();
                // Closing the GZipStream flushes the remaining compressed data and the gzip
                // trailer, and it also closes destfile beneath it. Until this call the .gz file on
                // disk is incomplete, so nothing should read it earlier.
                compmod.Close();
            }
            catch (Exception ex)
            {
                // Failures are logged with code 15188 and counted instead of thrown, so the caller
                // only sees the return value and the error counter.
                Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15188, "PolicyHandler->gpacken", "Error zipping the file.", ex);
                // Incrementing the shared counter is the only failure signal besides the log
                // entry.
                DataFileHandler.iErrors++;
            }

            // If the failure happened after gzFile was assigned, the path is still returned, so a
            // non-empty result alone does not show that compression finished;
            // DataFileHandler.iErrors does.
            return gzFile;
        }


        // ---------------------------------------------------------------------
        // unzip file gentpacken for setting files
        // ---------------------------------------------------------------------
        private void gentpacken(string gzDataFile)
        {
            // Unpacks a .gz file over the policy data file. The data is decompressed into memory
            // first, so an existing data file is only replaced once decompression has succeeded.
            try
            {
                // data file gz
                string gzFile = gzDataFile;
                // The archive path comes from the caller. FileMode.Open requires the file to
                // exist, and a missing file jumps to the catch before any output is produced.
                System.IO.FileStream sourcefile = new System.IO.FileStream(gzFile, System.IO.FileMode.Open);

                // get filename of data file "....policy.xml"
                string dataFile = getDataFileName();

                // destination buffer
                System.IO.MemoryStream destfile = new System.IO.MemoryStream();

                // compression mode
                System.IO.Compression.GZipStream compmod = new System.IO.Compression.GZipStream(sourcefile, System.IO.Compression.CompressionMode.Decompress);

                // byte array for decompression 
                byte[] decompdata = new byte[1024];

                // write data
                int data;
                // Read returns how many decompressed bytes it placed in the buffer, and 0 once the
                // gzip stream is exhausted. A damaged archive throws here, which also ends in the
                // catch.
                while ((data = compmod.Read(decompdata, 0, decompdata.Length)) != 0)
                {
                    // The MemoryStream grows as needed, so the whole decompressed content is held
                    // in memory before being written. An archive that expands to 3000 bytes gives
                    // writes of 1024, 1024 and 952 bytes.
                    destfile.Write(decompdata, 0, data);
                }

                // write the data file
                System.IO.File.WriteAllBytes(dataFile, destfile.ToArray());

                // close files
                destfile.Close();
                // Closing the GZipStream also closes sourcefile and releases the handle on the .gz
                // file.
                compmod.Close();
            }
            catch (Exception ex)
            {
                // Logged with code 15189. The method-name text matches the one in gpacken, so the
                // code number is what tells the two entries apart.
                Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15189, "PolicyHandler->gpacken", "Error unzipping the file.", ex);
                // The method returns nothing, so this counter is the only way a caller can detect
                // that unpacking failed.
                DataFileHandler.iErrors++;
            }
        }


        // ---------------------------------------------------------------------
        // returns the schedule setting node
        // ---------------------------------------------------------------------
        public XmlNode getNodeSchedule()
        {
            // Returns the schedule element, creating and appending an empty one when none exists.
            // Every setter below calls this before adding its own child, so the parent is in place
            // first. The Schedule getter also calls it, so merely reading can add an element to
            // the document without clearing Saved.
            XmlNode node = null;
            // The absolute path only matches when the document element is named xmlpolicy.
            string xPath = "/xmlpolicy/schedule";

            try
            {
                // SelectSingleNode returns the first match or null, so a document with two
                // schedule elements keeps using the first.
                node = xmlDoc.SelectSingleNode(xPath);

                // Creation happens only when the lookup returns null, so an existing element and
                // its children are never replaced.
                if (node == null)
                {
                    node = xmlDoc.CreateElement("schedule");
                    // The new element goes under rootNode, not under the XPath's parent. Later
                    // lookups of /xmlpolicy/schedule find it only when rootNode is the xmlpolicy
                    // document element.
                    rootNode.AppendChild(node);
                }
            }
            catch (Exception ex)
            {
                // Logged with code 15190. After this the returned node is null, or a created
                // element that was never attached if AppendChild failed.
                Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15190, "PolicyHandler->getNodeSchedule", "Error reading schedule node.", ex);
                DataFileHandler.iErrors++;
            }
            

            // Callers must be ready for null here after an error.
            return node;
        }


        // ---------------------------------------------------------------------
        // schedule
        // ---------------------------------------------------------------------
        public string Schedule
        {
            // The schedule status lives in the "status" attribute of the schedule element itself,
            // unlike the other settings, which are child elements.
            get
            {
                // Starts empty so that any failure or missing value falls through to the "no"
                // default below.
                String sSchedule = "";

                try
                {

                    // This call can create an empty schedule element as a side effect of reading.
                    XmlNode node = getNodeSchedule();

                    // Attributes.Count > 0 only rules out an element with no attributes. If other
                    // attributes exist but none is named status, the indexer returns null and
                    // .Value throws, which goes to the catch and counts an error.
                    if (node != null && node.Attributes.Count > 0)
                    {
                        sSchedule = node.Attributes["status"].Value;
                    }

                }
                catch (Exception ex)
                {
                    // Logged with code 15193; the default below still applies after an error.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15193, "PolicyHandler->Schedule->get", "Error getting schedule.", ex);
                    DataFileHandler.iErrors++;
                }
                // Missing, empty and unreadable status all come out as "no", so the getter never
                // returns "".
                if (String.IsNullOrEmpty(sSchedule))
                {
                    sSchedule = "no";
                }

                return sSchedule;
            }

            // Writes status only when the new string differs from the current one, so repeated
            // identical assignments leave Saved alone.
            set
            {
                // value.ToString() runs outside the try, so a null value throws to the caller
                // instead of being logged and counted.
                string value_ = value.ToString();
                // Stays "" when there is no status attribute yet, so any non-empty value counts as
                // a change.
                String sSchedule = "";

                try
                {

                    // Ensures the schedule element exists before the attribute is read or written.
                    XmlNode node = getNodeSchedule();

                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // On a fresh element without a status attribute this throws. The inner
                            // catch logs code 15191 and counts one error, and then the set
                            // continues. Trace: setting "yes" on a new document logs one error and
                            // then writes status="yes".
                            sSchedule = node.Attributes["status"].Value;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15191, "PolicyHandler->Schedule->set", "Error getting schedule.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sSchedule))
                        {
                            // The comparison above is ordinal and case-sensitive, so "Yes" over
                            // "yes" counts as a change. Setting "" on an element without status
                            // matches the empty default, so nothing is written and the getter
                            // keeps returning "no".
                            Saved = false;

                            // The attribute is created by the owning document so that it can be
                            // attached to node.
                            XmlAttribute attrib = xmlDoc.CreateAttribute("status");
                            attrib.Value = value_;

                            // XmlAttributeCollection.Append replaces an existing attribute with
                            // the same name, so status is overwritten rather than duplicated.
                            node.Attributes.Append(attrib);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged with code 15192 for failures outside the inner read, such as the
                    // schedule lookup or the append.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15192, "PolicyHandler->Schedule->set", "Error setting schedule.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule weekly
        // ---------------------------------------------------------------------
        public string ScheduleWeekly
        {
            // Returns the raw markup inside the weekly element, not its text. Entities come back
            // escaped, for example "&amp;". It returns "" when the element is missing.
            get
            {
                // Starts empty; this is what a missing weekly element or a caught failure returns.
                String sWeekly = "";
                string xPath = "/xmlpolicy/schedule/weekly";

                try
                {
                    // Unlike the setter, the getter does not create the element; it only reads.
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        sWeekly = node.InnerXml.ToString();
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15196, "PolicyHandler->ScheduleWeekly->get", "Error getting schedule weekly.", ex);
                    DataFileHandler.iErrors++;
                }

                return sWeekly;
            }

            set
            {
                // value_ is compared with and assigned to the element's inner markup, not its
                // plain text.
                string value_ = value.ToString();
                String sWeekly = "";
                string xPath = "/xmlpolicy/schedule/weekly";

                // The weekly element is created and appended before the value is compared. An
                // unchanged or failing set therefore still leaves an empty weekly element behind,
                // and creating it does not clear Saved.
                try
                {
                    XmlNode node = null;

                    // get weekly node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        // weekly is appended as the last child of schedule.
                        node = xmlDoc.CreateElement("weekly");
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Comparing against InnerXml, the same form the getter returns, means
                            // that passing back what the getter gave is recognised as unchanged.
                            sWeekly = node.InnerXml.ToString();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15194, "PolicyHandler->ScheduleWeekly->set", "Error getting schedule weekly.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sWeekly))
                        {
                            // Saved is cleared before InnerXml is parsed, so a value that fails to
                            // parse still marks the document unsaved.
                            Saved = false;
                            // Assigning InnerXml parses value_ as an XML fragment and replaces all
                            // children. Plain text such as "mon" becomes a single text node. A
                            // string like "mon&tue" is not well-formed and throws XmlException,
                            // which is caught with code 15195.
                            node.InnerXml = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15195, "PolicyHandler->ScheduleWeekly->set", "Error setting schedule weekly.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // returns the schedule setting node weekly
        // ---------------------------------------------------------------------
        public XmlNode getNodeScheduleWeekly()
        {
            // Unlike getNodeSchedule, this lookup never creates anything. It returns null until
            // the ScheduleWeekly setter has added the weekly element.
            XmlNode node = null;
            string xPath = "/xmlpolicy/schedule/weekly";

            try
            {
                // The first weekly element is returned if the document holds several.
                node = xmlDoc.SelectSingleNode(xPath);
            }
            catch (Exception ex)
            {
                // Logged with code 15197; the result stays null after an error.
                Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15197, "PolicyHandler->getNodeScheduleWeekly", "Error getting schedule weekly node.", ex);
                DataFileHandler.iErrors++;
            }


            return node;
        }


        // ---------------------------------------------------------------------
        // schedule weekly hour
        // ---------------------------------------------------------------------
        public int ScheduleWeeklyHour
        {
            // Stored as the text of a weeklyhour element directly under schedule, a sibling of
            // weekly rather than a child of it.
            get
            {
                // 0 is returned for a missing element, so an unset hour and a stored 0 cannot be
                // told apart.
                int iHour = 0;
                string xPath = "/xmlpolicy/schedule/weeklyhour";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // Convert.ToInt32 parses the text with the current culture. Empty or
                        // non-numeric text such as "" or "7h" throws FormatException, which is
                        // caught, logged as 15200 and gives 0, while a missing element gives 0
                        // with no error.
                        iHour = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15200, "PolicyHandler->ScheduleWeeklyHour->get", "Error getting schedule weekly hour.", ex);
                    DataFileHandler.iErrors++;
                }

                return iHour;
            }

            set
            {
                // The int becomes its decimal string, so 7 is stored as "7". No range check is
                // applied: 25 or -1 are stored as given.
                string value_ = value.ToString();
                String sHour = "";
                string xPath = "/xmlpolicy/schedule/weeklyhour";

                try
                {
                    // The weekly hour element is looked up directly, so it does not depend on the
                    // weekly element existing.
                    XmlNode node = null;

                    // get weekly hour node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("weeklyhour");
                        // The element is appended before the comparison, so a set on a document
                        // without it always adds the element.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // A freshly created element has empty text, so any number, including
                            // 0, differs from it and gets written.
                            sHour = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15198, "PolicyHandler->ScheduleWeeklyHour->set", "Error getting schedule weekly hour.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sHour))
                        {
                            // The comparison is on text, so a stored "07" differs from the new "7"
                            // although both read back as 7. Saved is cleared and the text becomes
                            // "7".
                            Saved = false;
                            // Assigning InnerText replaces all children with one text node.
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged with code 15199; a failure here can leave a newly created empty
                    // element, which the getter reads as 0 after a FormatException.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15199, "PolicyHandler->ScheduleWeeklyHour->set", "Error setting schedule weekly hour.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule weekly minutes
        // ---------------------------------------------------------------------
        public int ScheduleWeeklyMinutes
        {
            // Same pattern as ScheduleWeeklyHour, applied to a weeklyminutes element under
            // schedule.
            get
            {
                // Missing element and stored 0 both read as 0.
                int iMinutes = 0;
                string xPath = "/xmlpolicy/schedule/weeklyminutes";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // Text like "30" gives 30; "" or "thirty" throws, is logged as 15203 and
                        // gives 0.
                        iMinutes = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15203, "PolicyHandler->ScheduleWeeklyMinutes->get", "Error getting schedule weekly minutes.", ex);
                    DataFileHandler.iErrors++;
                }

                return iMinutes;
            }

            set
            {
                // No range check: 75 minutes is stored as "75".
                string value_ = value.ToString();
                String sMinutes = "";
                string xPath = "/xmlpolicy/schedule/weeklyminutes";

                try
                {
                    XmlNode node = null;

                    // get weekly minutes node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("weeklyminutes");
                        // Appended to schedule even if the weekly element has never been created.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Fresh elements have empty text, so any value differs from it.
                            sMinutes = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15201, "PolicyHandler->ScheduleWeeklyMinutes->set", "Error getting schedule weekly minutes.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMinutes))
                        {
                            // Trace: stored "30" and set to 30 means the strings are equal,
                            // nothing is written and Saved stays as it was. Set to 45 means "45"
                            // differs, Saved becomes false and the text becomes "45".
                            Saved = false;
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged with code 15202 for failures outside the inner read.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15202, "PolicyHandler->ScheduleWeeklyMinutes->set", "Error setting schedule weekly minutes.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule weekly hour endtime
        // ---------------------------------------------------------------------
        public int ScheduleWeeklyHourEndTime
        {
            // Read from weeklyhourendtime under schedule, with the same parsing and defaults as
            // the start hour.
            get
            {
                int iHour = 0;
                string xPath = "/xmlpolicy/schedule/weeklyhourendtime";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // Unparsable text is caught below, and the result is 0.
                        iHour = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    // Log code 15200 is also used by the ScheduleWeeklyHour getter, so the
                    // method-name text is what separates these entries.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15200, "PolicyHandler->ScheduleWeeklyHourEndTime->get", "Error getting schedule weekly hour.", ex);
                    DataFileHandler.iErrors++;
                }

                return iHour;
            }

            set
            {
                // No check relates the end time to the start hour: an end hour of 3 with a start
                // hour of 22 is stored as is.
                string value_ = value.ToString();
                String sHour = "";
                string xPath = "/xmlpolicy/schedule/weeklyhourendtime";

                try
                {
                    XmlNode node = null;

                    // get weekly hour endtime node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("weeklyhourendtime");
                        // The element is created as a child of schedule on the first set.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Empty on a freshly created element, so the first set always writes.
                            sHour = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            // Codes 15198 here and 15199 below match the ScheduleWeeklyHour
                            // setter's codes.
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15198, "PolicyHandler->ScheduleWeeklyHourEndTime->set", "Error getting schedule weekly hour.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sHour))
                        {
                            Saved = false;
                            // Written as plain decimal text, for example "18".
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15199, "PolicyHandler->ScheduleWeeklyHourEndTime->set", "Error setting schedule weekly hour.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule weekly minutes endtime
        // ---------------------------------------------------------------------
        public int ScheduleWeeklyMinutesEndTime
        {
            // Read from weeklyminutesendtime under schedule; missing reads as 0 without error,
            // unparsable as 0 with a logged error.
            get
            {
                int iMinutes = 0;
                string xPath = "/xmlpolicy/schedule/weeklyminutesendtime";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // Non-numeric text throws FormatException here and falls to the catch.
                        iMinutes = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    // Shares code 15203 with the ScheduleWeeklyMinutes getter.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15203, "PolicyHandler->ScheduleWeeklyMinutesEndTime->get", "Error getting schedule weekly minutes.", ex);
                    DataFileHandler.iErrors++;
                }

                return iMinutes;
            }

            set
            {
                // The minutes end value is stored independently of the hour end value; nothing
                // combines or checks the two.
                string value_ = value.ToString();
                String sMinutes = "";
                string xPath = "/xmlpolicy/schedule/weeklyminutesendtime";

                try
                {
                    XmlNode node = null;

                    // get weekly minutes endtime node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("weeklyminutesendtime");
                        // First set adds the element under schedule.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Existing text is compared as a string with the new decimal form.
                            sMinutes = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15201, "PolicyHandler->ScheduleWeeklyMinutesEndTime->set", "Error getting schedule weekly minutes.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMinutes))
                        {
                            // Cleared only on an actual textual change.
                            Saved = false;
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shares code 15202 with the ScheduleWeeklyMinutes setter.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15202, "PolicyHandler->ScheduleWeeklyMinutesEndTime->set", "Error setting schedule weekly minutes.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule weekly multi time export
        // ---------------------------------------------------------------------
        public string ScheduleWeeklyMultiTimes
        {
            // Read from the text of weeklymultitimes under schedule.
            get
            {
                // "24h" applies only when the element is absent or the lookup fails. An existing
                // but empty element returns "".
                String sMultiTimes = "24h";
                string xPath = "/xmlpolicy/schedule/weeklymultitimes";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // InnerText returns the unescaped text, so a stored "a&amp;b" reads back
                        // as "a&b".
                        sMultiTimes = node.InnerText;
                    }

                }
                catch (Exception ex)
                {
                    // Code 15213 is also used by several monthly getters.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15213, "PolicyHandler->ScheduleWeeklyMultiTimes->get", "Error getting schedule weekly multitimes.", ex);
                    DataFileHandler.iErrors++;
                }

                return sMultiTimes;
            }

            set
            {
                // value_ is compared with the element's text. Trace: on a document without the
                // element, setting "24h" creates an empty element, "24h" differs from "", so it is
                // written and Saved is cleared even though the getter already reported "24h".
                string value_ = value.ToString();
                String sMultiTimes = "";
                string xPath = "/xmlpolicy/schedule/weeklymultitimes";

                try
                {
                    XmlNode node = null;

                    // get weekly multitimes node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("weeklymultitimes");
                        // Created under schedule through getNodeSchedule, which may also create
                        // schedule itself.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // A freshly created element reads as "", so the first non-empty value
                            // is always written.
                            sMultiTimes = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15211, "PolicyHandler->ScheduleWeeklyMultiTimes->set", "Error getting schedule weekly multitimes.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMultiTimes))
                        {
                            Saved = false;
                            // InnerText escapes markup characters, so any string can be stored
                            // without a parse error, unlike the InnerXml setters.
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged with code 15212, which the monthly minutes setters share.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15212, "PolicyHandler->ScheduleWeeklyMultiTimes->set", "Error setting schedule weekly multitimes.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule monthly
        // ---------------------------------------------------------------------
        public string ScheduleMonthly
        {
            // Returns the inner markup of the monthly element, in the same form as ScheduleWeekly,
            // with entities kept escaped.
            get
            {
                String sMonthly = "";
                string xPath = "/xmlpolicy/schedule/monthly";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // "" remains the result when the element is missing or the lookup fails.
                        sMonthly = node.InnerXml.ToString();
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15206, "PolicyHandler->ScheduleMonthly->get", "Error getting schedule monthly.", ex);
                    DataFileHandler.iErrors++;
                }

                return sMonthly;
            }

            set
            {
                // value_ is written as markup, so it must form a well-formed XML fragment.
                string value_ = value.ToString();
                String sMonthly = "";
                string xPath = "/xmlpolicy/schedule/monthly";

                try
                {
                    XmlNode node = null;

                    // get monthly node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("monthly");
                        // Appended to schedule before the comparison, so even a failing set leaves
                        // an empty monthly element.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // The current value is read as plain text here, while the getter and
                            // the write below use inner markup. For values without tags or
                            // entities the two forms are equal.
                            sMonthly = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15204, "PolicyHandler->ScheduleMonthly->set", "Error getting schedule monthly.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMonthly))
                        {
                            // Cleared before the markup is parsed, so a value that fails to parse
                            // still marks the document unsaved.
                            Saved = false;
                            // Parses value_ as an XML fragment and replaces all children. A
                            // malformed fragment throws XmlException, which is caught with code
                            // 15205.
                            node.InnerXml = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15205, "PolicyHandler->ScheduleMonthly->set", "Error setting schedule monthly.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // returns the schedule setting node monthly
        // ---------------------------------------------------------------------
        public XmlNode getNodeScheduleMonthly()
        {
            // Lookup only; returns null until the ScheduleMonthly setter has created the monthly
            // element.
            XmlNode node = null;
            string xPath = "/xmlpolicy/schedule/monthly";

            try
            {
                // The first monthly element is returned if there are several.
                node = xmlDoc.SelectSingleNode(xPath);
            }
            catch (Exception ex)
            {
                // Logged with code 15207; the result stays null.
                Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15207, "PolicyHandler->getNodeScheduleMonthly", "Error getting schedule monthly node.", ex);
                DataFileHandler.iErrors++;
            }


            return node;
        }


        // ---------------------------------------------------------------------
        // schedule monthly hour
        // ---------------------------------------------------------------------
        public int ScheduleMonthlyHour
        {
            // Read from monthlyhour under schedule, a sibling of monthly rather than its child.
            get
            {
                int iHour = 0;
                string xPath = "/xmlpolicy/schedule/monthlyhour";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // Parsed with Convert.ToInt32. "" or "9am" throws, is logged as 15210 and
                        // gives 0; a missing element gives 0 without an error.
                        iHour = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15210, "PolicyHandler->ScheduleMonthlyHour->get", "Error getting schedule monthly hour.", ex);
                    DataFileHandler.iErrors++;
                }

                return iHour;
            }

            set
            {
                // Stored as the plain decimal string, for example 23 as "23", with no range check.
                string value_ = value.ToString();
                String sHour = "";
                string xPath = "/xmlpolicy/schedule/monthlyhour";

                try
                {
                    XmlNode node = null;

                    // get monthly hour node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("monthlyhour");
                        // The element is appended to schedule on first use.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Empty on a newly created element, so the first set always writes.
                            sHour = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15208, "PolicyHandler->ScheduleMonthlyHour->set", "Error getting schedule monthly hour.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sHour))
                        {
                            // The comparison is textual: a stored "09" against a new 9 counts as a
                            // change and becomes "9".
                            Saved = false;
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged with code 15209 for failures outside the inner read.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15209, "PolicyHandler->ScheduleMonthlyHour->set", "Error setting schedule monthly hour.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule monthly minutes
        // ---------------------------------------------------------------------
        public int ScheduleMonthlyMinutes
        {
            // Read from monthlyminutes under schedule, with the same defaults as the other integer
            // settings.
            get
            {
                int iMinutes = 0;
                string xPath = "/xmlpolicy/schedule/monthlyminutes";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // Unparsable text throws FormatException and gives 0.
                        iMinutes = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    // Code 15213 is shared with other getters, so the method-name text identifies
                    // the source.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15213, "PolicyHandler->ScheduleMonthlyMinutes->get", "Error getting schedule monthly minutes.", ex);
                    DataFileHandler.iErrors++;
                }

                return iMinutes;
            }

            set
            {
                // No range check: 90 minutes is stored as "90".
                string value_ = value.ToString();
                String sMinutes = "";
                string xPath = "/xmlpolicy/schedule/monthlyminutes";

                try
                {
                    XmlNode node = null;

                    // get monthly minutes node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("monthlyminutes");
                        // Created under schedule, independent of the monthly element.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Existing text is compared with the new decimal string.
                            sMinutes = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15211, "PolicyHandler->ScheduleMonthlyMinutes->set", "Error getting schedule monthly minutes.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMinutes))
                        {
                            // Trace: stored "15" and set to 15 means no write and Saved unchanged;
                            // set to 0 means "0" differs, so it is written and Saved cleared.
                            Saved = false;
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Code 15212 is shared with other setters.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15212, "PolicyHandler->ScheduleMonthlyMinutes->set", "Error setting schedule monthly minutes.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule monthly hour endtime
        // ---------------------------------------------------------------------
        public int ScheduleMonthlyHourEndTime
        {
            // Read from monthlyhourendtime under schedule; parsing and defaults match the start
            // hour.
            get
            {
                int iHour = 0;
                string xPath = "/xmlpolicy/schedule/monthlyhourendtime";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // A non-numeric value is caught below and gives 0.
                        iHour = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    // Code 15210 matches the ScheduleMonthlyHour getter.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15210, "PolicyHandler->ScheduleMonthlyHourEndTime->get", "Error getting schedule monthly hour.", ex);
                    DataFileHandler.iErrors++;
                }

                return iHour;
            }

            set
            {
                // No check relates this end hour to the monthly start hour.
                string value_ = value.ToString();
                String sHour = "";
                string xPath = "/xmlpolicy/schedule/monthlyhourendtime";

                try
                {
                    XmlNode node = null;

                    // get monthly hour endtime node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("monthlyhourendtime");
                        // First set adds the element under schedule.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Fresh elements read as "", so the first set always writes.
                            sHour = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15208, "PolicyHandler->ScheduleMonthlyHourEndTime->set", "Error getting schedule monthly hour.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sHour))
                        {
                            // Saved changes only on a textual difference.
                            Saved = false;
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Codes 15208 and 15209 match the ScheduleMonthlyHour setter, and the
                    // method-name text here also reads as that setter's.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15209, "PolicyHandler->ScheduleMonthlyHour->set", "Error setting schedule monthly hour.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule monthly minutes endtime
        // ---------------------------------------------------------------------
        public int ScheduleMonthlyMinutesEndTime
        {
            // Read from monthlyminutesendtime under schedule; missing reads as 0 without error,
            // unparsable as 0 with an error.
            get
            {
                int iMinutes = 0;
                string xPath = "/xmlpolicy/schedule/monthlyminutesendtime";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // FormatException or OverflowException from parsing falls to the catch.
                        iMinutes = Convert.ToInt32(node.InnerText);
                    }

                }
                catch (Exception ex)
                {
                    // Shares code 15213 with other getters.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15213, "PolicyHandler->ScheduleMonthlyMinutesEndTime->get", "Error getting schedule monthly minutes.", ex);
                    DataFileHandler.iErrors++;
                }

                return iMinutes;
            }

            set
            {
                // Stored independently of the monthly end hour; nothing combines the two values.
                string value_ = value.ToString();
                String sMinutes = "";
                string xPath = "/xmlpolicy/schedule/monthlyminutesendtime";

                try
                {
                    XmlNode node = null;

                    // get monthly minutes endtime node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("monthlyminutesendtime");
                        // Appended to schedule on first use.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Compared as text with the new decimal form.
                            sMinutes = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15211, "PolicyHandler->ScheduleMonthlyMinutesEndTime->set", "Error getting schedule monthly minutes.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMinutes))
                        {
                            // Only cleared when the text actually changes.
                            Saved = false;
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shares code 15212 with other setters.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15212, "PolicyHandler->ScheduleMonthlyMinutesEndTime->set", "Error setting schedule monthly minutes.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }


        // ---------------------------------------------------------------------
        // schedule monthly multi time export
        // ---------------------------------------------------------------------
        public string ScheduleMonthlyMultiTimes
        {
            // Read from monthlymultitimes under schedule, with the same rules as the weekly
            // variant.
            get
            {
                // "24h" is only the result for an absent element or a failed lookup; an empty
                // element gives "".
                String sMultiTimes = "24h";
                string xPath = "/xmlpolicy/schedule/monthlymultitimes";

                try
                {
                    XmlNode node = xmlDoc.SelectSingleNode(xPath);
                    if (node != null)
                    {
                        // InnerText returns unescaped text.
                        sMultiTimes = node.InnerText;
                    }

                }
                catch (Exception ex)
                {
                    // Code 15213 is also used by ScheduleWeeklyMultiTimes and the monthly minutes
                    // getters.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15213, "PolicyHandler->ScheduleMonthlyMultiTimes->get", "Error getting schedule monthly multitimes.", ex);
                    DataFileHandler.iErrors++;
                }

                return sMultiTimes;
            }

            set
            {
                // Setting "24h" when the element is missing still writes it and clears Saved,
                // because the new element starts with empty text.
                string value_ = value.ToString();
                String sMultiTimes = "";
                string xPath = "/xmlpolicy/schedule/monthlymultitimes";

                try
                {
                    XmlNode node = null;

                    // get monthly multitimes node 
                    node = xmlDoc.SelectSingleNode(xPath);

                    // create node if it does not exist
                    if (node == null)
                    {
                        // get schedule node to add the new node
                        XmlNode nodeschedule = getNodeSchedule();
                        node = xmlDoc.CreateElement("monthlymultitimes");
                        // Created under schedule through getNodeSchedule.
                        nodeschedule.AppendChild(node);
                    }

                    // set value
                    if (node != null)
                    {
                        // get current value
                        try
                        {
                            // Reads "" from a freshly created element.
                            sMultiTimes = node.InnerText;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15211, "PolicyHandler->ScheduleMonthlyMultiTimes->set", "Error getting schedule monthly multitimes.", ex);
                            DataFileHandler.iErrors++;
                        }

                        // check if value has changed
                        if (!value_.Equals(sMultiTimes))
                        {
                            Saved = false;
                            // InnerText stores any string without parsing, escaping markup
                            // characters as needed.
                            node.InnerText = value_;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Code 15212 is shared with the weekly multitimes and monthly minutes setters.
                    Logger.Log(LogEintragTyp.Error, PolicyHandler.threadID, 15212, "PolicyHandler->ScheduleMonthlyMultiTimes->set", "Error setting schedule monthly multitimes.", ex);
                    DataFileHandler.iErrors++;
                }
            }
        }

    }
}
