/*
 * Writes one XML log file per run. LoggerInit creates the log folder, deletes log files older than
 * the configured number of days, picks a timestamped file name, and writes the XML declaration and
 * the opening policylog element. Log then appends one log element per call through a synchronized
 * writer and flushes it. Close writes the closing element and grants full control of the file to
 * the service account and to the current user. All state is static, so every caller in the process
 * shares one file and one policy name. The logging flag gates all writing, and switching it off
 * closes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Microsoft.Exchange.WebServices.Data;

namespace AlteTiaLibrary
{
    public static class Logger
    {


        /// <summary>
        /// Backing field for logging. It starts false, so nothing is written until a caller sets
        /// logging to true and then calls LoggerInit.
        /// </summary>
        private static bool blogging = false;

        public static long iThreadID = 0;
        public static bool logging
        {
            get
            {
                return blogging;
            }

            set
            {
                blogging = value;
                // Setting the flag to false closes the open file. Setting it to true opens
                // nothing; LoggerInit must still be called.
                try
                {
                    if (blogging == false)
                        Close();
                }
                catch (Exception) { }

            }

        }

        /// <summary>
        /// Path of the current log file. When it is empty, the next LoggerInit builds a new name,
        /// and Close resets it to empty after closing.
        /// </summary>
        private static string filepath = "";

        private static StreamWriter logFileWriter = null;
        /// <summary>
        /// Synchronized wrapper around logFileWriter, so lines written by concurrent threads don't
        /// interleave. LoggerInit treats a non-null value as "a file is already open".
        /// </summary>
        private static TextWriter syncLogWriter = null;


        /// <summary>
        /// Set by LoggerInit and HTML-encoded into the policy element of every entry.
        /// </summary>
        private static string policyname = "";

        /// <summary>
        /// Default folder, kept when ConfigHandler can't be read: the parent of
        /// Application.CommonAppDataPath plus a "log files" subfolder.
        /// </summary>
        public static string logfolder = Path.GetDirectoryName(Application.CommonAppDataPath) + "\\log files";



        /// <summary>
        /// Returns at once when logging is off. The policy name and the error text are reset before
        /// the open-file check, so a second call while a file is open only changes those two
        /// values.
        /// </summary>
        public static void LoggerInit(string strPolicy)
        {
            if (logging == false)
                return;

            int daysToSave = 0;
            policyname = strPolicy;


            DataFileHandler.strCountingError = string.Empty;

            if (syncLogWriter == null)
            {
                // If the configuration can't be read, logfolder keeps its current value and
                // daysToSave stays 0, which turns off the deletion below.
                try
                {
                    ConfigHandler tmpConfig = new ConfigHandler();
                    logfolder = tmpConfig.LogfileDirectory;
                    daysToSave = tmpConfig.LogfilesDays;
                }
                catch (Exception) { }

                if (Directory.Exists(logfolder) == false)
                {
                    try
                    {
                        if (Directory.Exists(logfolder) == false)
                        {
                            Directory.CreateDirectory(logfolder);
                            Console.WriteLine("Directory '" + logfolder + "' is created.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is shown but not rethrown. Opening the file below then fails
                        // inside the missing folder, and that exception is swallowed.
                        MessageBox.Show("Error creating the directory '" + logfolder + "': " + ex.Message, Application.ProductName + " Logger");
                    }
                }


                try
                {

                    ReadOnlyCollection<FileInfo> logPath = PolicyHandler.FindFiles(logfolder, "*.txt", true);

                    if (logPath.Count > 0)
                    {

                        foreach (FileInfo logFile in logPath)
                        {

                            try
                            {


                                // Lets the UI process pending messages while many files are
                                // checked.
                                Application.DoEvents();

                                string strFilename = string.Empty;
                                strFilename = logFile.Name.ToString();

                                DateTime logDateTime = DateTime.Now;
                                try
                                {
                                    // Names created by this logger look like "log" +
                                    // yyyyMMdd_HHmmss_fff + "x" + five digits + ".txt", so the
                                    // last underscore sits at index 18. Substring(3, 18) takes 18
                                    // characters after "log", which covers the date, the time and
                                    // two millisecond digits. The fixed offsets then read the
                                    // year, month, day, hour, minute and second. Names that are
                                    // too short or don't parse keep DateTime.Now, so they count as
                                    // 0 days old and are never deleted.
                                    if (strFilename.Length > 18)
                                    {
                                        string strDateTime = strFilename.Substring(3, strFilename.LastIndexOf("_"));

                                        if (strDateTime.Length > 15)
                                        {
                                            int iYear = Convert.ToInt32(strDateTime.Substring(0, 4));
                                            int iMonth = Convert.ToInt32(strDateTime.Substring(4, 2));
                                            int iDay = Convert.ToInt32(strDateTime.Substring(6, 2));

                                            int iHour = Convert.ToInt32(strDateTime.Substring(9, 2));
                                            int iMinute = Convert.ToInt32(strDateTime.Substring(11, 2));
                                            int iSecond = Convert.ToInt32(strDateTime.Substring(13, 2));

                                            logDateTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
                                        }

                                    }
                                }
                                catch (Exception) { }

                                int iDeleteLog = 0;
                                try
                                {
                                    TimeSpan QuotaToTruncateTime;
                                    // Whole calendar days between the file date and today. The
                                    // time of day is ignored.
                                    QuotaToTruncateTime = (DateTime.Now.Date - logDateTime.Date);
                                    iDeleteLog = QuotaToTruncateTime.Days;
                                }
                                catch (Exception) { }

                                // A file is deleted only when its age is strictly greater than
                                // daysToSave. With 7 days to keep, a file 8 days old is deleted
                                // and one 7 days old stays. A setting of 0 or less keeps
                                // everything.
                                if (daysToSave > 0)
                                {
                                    if (daysToSave < iDeleteLog)
                                    {
                                        try
                                        {
                                            File.Delete(logFile.FullName.ToString());
                                        }
                                        catch (Exception) { }
                                    }
                                }

                            }
                            catch (Exception) { }

                        }

                    }
                }
                catch (Exception) { }


                try
                {

                    // An existing path is reused, so a file name lives until Close clears it.
                    // Next(10000) yields 0–9999, padded to five digits (42 becomes "00042"), so
                    // two processes started in the same millisecond are unlikely to pick the same
                    // name.
                    if (string.IsNullOrEmpty(filepath))
                    {
                        string timestamp = createTimeStamp();

                        Random rnd = new Random();
                        string rndstring = rnd.Next(10000).ToString();
                        while (rndstring.Length < 5)
                        {
                            rndstring = "0" + rndstring;
                        }
                        timestamp += "x" + rndstring;
                        filepath = Path.Combine(logfolder ,  "log" + timestamp + ".txt");
                    }
                }
                catch (Exception)
                {
                }



                try
                {
                    logFileWriter = null;
                    syncLogWriter = null;

                    try
                    {
                        // The writer opens in append mode with UTF-16 encoding.
                        // Encoding.Unicode.WebName gives the matching encoding name for the
                        // declaration below.
                        logFileWriter = new StreamWriter(filepath, true, Encoding.Unicode);
                        syncLogWriter = TextWriter.Synchronized(logFileWriter);

                        string strDeclaration = "";
                        try
                        {

                            XmlDocument xmldoc = new XmlDocument();

                            XmlDeclaration xmlDeclaration = xmldoc.CreateXmlDeclaration("1.0", Encoding.Unicode.WebName, "yes");
                            strDeclaration = xmlDeclaration.OuterXml.ToString();
                        }
                        catch (Exception) { }

                        // The declaration and the opening root element are flushed at once, so the
                        // file starts with a valid head even if Close is never reached.
                        syncLogWriter.WriteLine(strDeclaration);
                        syncLogWriter.WriteLine("<policylog>");
                        syncLogWriter.Flush();


                    }
                    catch (Exception) { }


                }
                catch (Exception) { }



            }
        }
        /// <summary>
        /// When no file is open, the first block throws on the null writer and tmpPath stays empty.
        /// The access steps below then fail, and their exceptions are swallowed.
        /// </summary>
        public static void Close()
        {
            string tmpPath = string.Empty;
            try
            {
                // The closing root element is what makes the file, together with the head from
                // LoggerInit, a complete XML document.
                syncLogWriter.WriteLine("</policylog>");
                syncLogWriter.Flush();

                syncLogWriter.Close();
                logFileWriter.Close();
                syncLogWriter = null;
                logFileWriter = null;
                // The path is saved before filepath is cleared, because the access rules below
                // need it. Clearing filepath makes the next LoggerInit create a new file.
                tmpPath = filepath;
                filepath = string.Empty;
            }
            catch (Exception) { }

            try
            {
                // Reads the account that the Windows service "AlteTiaService" runs under from the
                // WMI Win32_Service StartName property. It then adds a full-control rule for that
                // account, so the service can reach a file created by another user.
                System.ServiceProcess.ServiceController scService = new System.ServiceProcess.ServiceController();
                scService.MachineName = ".";
                scService.ServiceName = "AlteTiaService";

                System.Management.ManagementObject svcmgmtObj = new System.Management.ManagementObject("Win32_Service.Name='" + scService.ServiceName + "'");
                svcmgmtObj.Get();
                string strUserName = svcmgmtObj["StartName"].ToString();

                FileInfo info = new FileInfo(tmpPath);

                System.Security.AccessControl.FileSecurity fileSecurity = info.GetAccessControl(System.Security.AccessControl.AccessControlSections.Access);
                fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(strUserName, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                info.SetAccessControl(fileSecurity);
            }
            catch (Exception) { }

            try
            {
                // Runs in its own try so it still runs when the service lookup fails, for example
                // because the service isn't installed.
                string strUserName = Environment.UserName;

                FileInfo info = new FileInfo(tmpPath);

                System.Security.AccessControl.FileSecurity fileSecurity = info.GetAccessControl(System.Security.AccessControl.AccessControlSections.Access);
                fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(strUserName, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                info.SetAccessControl(fileSecurity);
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Each entry has the elements timestamp, policy, typ, code, thread, source and message,
        /// followed by the five exception elements from doException2Xml. The block that records
        /// errors while only counting runs even when logging is off.
        /// </summary>
        public static void Log(LogEintragTyp typ, long thread, int code, string source, string meldung, Exception exception = null)
        {
            try
            {
                if (logging == true)
                {
                    string strException = doException2Xml(exception);

                    string strMessage = string.Empty;
                    string strTimestamp = createTimeStamp();

                    try
                    {

                        // Summary messages are inserted as given, so callers can pass markup. All
                        // other types are HTML-encoded. The source text is never encoded.
                        if (typ == LogEintragTyp.Summary)
                        {
                            strMessage = "<log><timestamp>" + strTimestamp + "</timestamp><policy>" + System.Web.HttpUtility.HtmlEncode(policyname) + "</policy><typ>" + typ.ToString() + "</typ><code>" + code.ToString() + "</code><thread>" + thread.ToString() + "</thread><source>" + source.ToString() + "</source><message>" + meldung + "</message>" + strException + "</log>";
                        }
                        else
                        {
                            strMessage = "<log><timestamp>" + strTimestamp + "</timestamp><policy>" + System.Web.HttpUtility.HtmlEncode(policyname) + "</policy><typ>" + typ.ToString() + "</typ><code>" + code.ToString() + "</code><thread>" + thread.ToString() + "</thread><source>" + source.ToString() + "</source><message>" + System.Web.HttpUtility.HtmlEncode(meldung) + "</message>" + strException + "</log>";
                        }
                    }
                    catch (Exception) { }

                    try
                    {
                        syncLogWriter.WriteLine(strMessage);
                    }
                    catch (Exception) { }
                    // Flush sits outside the inner try. If it throws, for example because no file
                    // is open, control jumps to the outer catch and the counting block below is
                    // skipped.
                    syncLogWriter.Flush();
                }

                // Each error or warning replaces the previous text, so only the latest one is
                // kept. For example, a warning with code 5 gives "Warning(5): text", then the
                // exception message on its own line, then a blank line.
                if (DataFileHandler.onlyCount == true)
                {
                    try
                    {
                        if (typ == LogEintragTyp.Error || typ == LogEintragTyp.Warning)
                        {
                            DataFileHandler.strCountingError = typ.ToString() + "(" + code.ToString() + "): " + meldung;
                            try
                            {
                                if (exception != null)
                                    DataFileHandler.strCountingError += "\n" + exception.Message;
                            }
                            catch (Exception) { }

                            DataFileHandler.strCountingError += "\n\n";
                        }
                    }
                    catch (Exception) { }
                }



            }
            catch (Exception) { }


        }






        /// <summary>
        /// Builds yyyyMMdd_HHmmss_fff from local time, padding each part by hand. For example,
        /// 9:05:03 and 7 ms give "_090503_007" after the date. LoggerInit's file-name parsing
        /// depends on these fixed widths.
        /// </summary>
        public static string createTimeStamp()
        {

            string strLogEntriy = "";

            try
            {
                DateTime dtNow = DateTime.Now;

                strLogEntriy = dtNow.Year.ToString();
                if (dtNow.Month.ToString().Length == 1)
                {
                    strLogEntriy += "0" + dtNow.Month.ToString();
                }
                else
                {
                    strLogEntriy += dtNow.Month.ToString();
                }
                if (dtNow.Day.ToString().Length == 1)
                {
                    strLogEntriy += "0" + dtNow.Day.ToString() + "_";
                }
                else
                {
                    strLogEntriy += dtNow.Day.ToString() + "_";
                }
                if (dtNow.Hour.ToString().Length == 1)
                {
                    strLogEntriy += "0" + dtNow.Hour.ToString();
                }
                else
                {
                    strLogEntriy += dtNow.Hour.ToString();
                }
                if (dtNow.Minute.ToString().Length == 1)
                {
                    strLogEntriy += "0" + dtNow.Minute.ToString();
                }
                else
                {
                    strLogEntriy += dtNow.Minute.ToString();
                }
                if (dtNow.Second.ToString().Length == 1)
                {
                    strLogEntriy += "0" + dtNow.Second.ToString() + "_";
                }
                else
                {
                    strLogEntriy += dtNow.Second.ToString() + "_";
                }

                string strMillisecond = dtNow.Millisecond.ToString();
                // Milliseconds are padded to three digits, so 7 becomes "007".
                while (strMillisecond.Length < 3)
                {
                    strMillisecond = "0" + strMillisecond;
                }
                strLogEntriy += strMillisecond;


            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot generate timestamp. " + ex.Message);
            }

            return strLogEntriy;
        }


        /// <summary>
        /// Always emits the same five elements in the same order, so every entry has the same
        /// shape. A null exception gives five empty elements.
        /// </summary>
        public static string doException2Xml(Exception exception)
        {
            string strXmlString = "";

            try
            {
                if (exception != null)
                {

                    try
                    {
                        string strmessageException = GetExceptionMessages(exception);
                        strXmlString += "<exmessage>" + System.Web.HttpUtility.HtmlEncode(strmessageException) + "</exmessage>";
                    }
                    catch (Exception)
                    {
                        strXmlString += "<exmessage></exmessage>";
                    }


                    try
                    {
                        // Source, TargetSite, StackTrace and HelpLink can each be null. ToString
                        // on null then throws, and that element alone is written empty.
                        strXmlString += "<exsource>" + System.Web.HttpUtility.HtmlEncode(exception.Source.ToString()) + "</exsource>";
                    }
                    catch (Exception)
                    {
                        strXmlString += "<exsource></exsource>";
                    }

                    try
                    {
                        strXmlString += "<extargetsite>" + System.Web.HttpUtility.HtmlEncode(exception.TargetSite.ToString()) + "</extargetsite>";
                    }
                    catch (Exception)
                    {
                        strXmlString += "<extargetsite></extargetsite>";
                    }

                    try
                    {
                        strXmlString += "<exstacktrace>" + System.Web.HttpUtility.HtmlEncode(exception.StackTrace.ToString()) + "</exstacktrace>";
                    }
                    catch (Exception)
                    {
                        strXmlString += "<exstacktrace></exstacktrace>";
                    }

                    try
                    {
                        strXmlString += "<exhelplink>" + System.Web.HttpUtility.HtmlEncode(exception.HelpLink.ToString()) + "</exhelplink>";
                    }
                    catch (Exception)
                    {
                        strXmlString += "<exhelplink></exhelplink>";
                    }
                }
                else
                {
                    strXmlString += "<exmessage></exmessage>";
                    strXmlString += "<exsource></exsource>";
                    strXmlString += "<extargetsite></extargetsite>";
                    strXmlString += "<exstacktrace></exstacktrace>";
                    strXmlString += "<exhelplink></exhelplink>";
                }

            }
            catch (Exception exinside)
            {
                strXmlString = GetExceptionMessages(exinside);
            }

            return strXmlString;

        }
        /// <summary>
        /// Joins the message of ex and of each inner exception, one per line, by recursion. It then
        /// drops every repeated line after its first occurrence. For example, the messages "A",
        /// "B", "A" give "A" and "B" on two lines.
        /// </summary>
        public static string GetExceptionMessages(Exception ex)
        {
            string strMessage = ex.Message;
            if (ex.InnerException != null)
            {
                strMessage += Environment.NewLine + GetExceptionMessages(ex.InnerException);
            }

            string[] arrstrMessage = System.Text.RegularExpressions.Regex.Split(strMessage, Environment.NewLine);

            for (int i = 0; i < arrstrMessage.Length; i++)
            {
                string strCompare = arrstrMessage[i];
                for (int j = i + 1; j < arrstrMessage.Length; j++)
                {
                    if (arrstrMessage[j] == arrstrMessage[i])
                    {
                        arrstrMessage[j] = null;
                    }
                }
            }

            strMessage = null;
            // Rebuilds the text from the lines that remain, with newlines only between them. No
            // leading or trailing newline is added.
            for (int i = 0; i < arrstrMessage.Length; i++)
            {
                if (arrstrMessage[i] != null)
                {
                    if (strMessage != null)
                        strMessage += Environment.NewLine;

                    strMessage += arrstrMessage[i];
                }
            }

            return strMessage;
        }

    }
}
