using System;
using System.Linq;

namespace AlteTiaLibrary
{
    public class MailProperties : IComparable
    {

        private String entryid = String.Empty;
        private String subject = String.Empty;
        private int mailnumber;
        private int mailtotal;
        private String bodystring = String.Empty;
        private String maildate = String.Empty;
        private String guid = String.Empty;
        private String filestring = String.Empty;

        public MailProperties(String entryid, String subject, String body, DateTime receiveTime)
        {
            this.entryid = entryid;
            if (String.IsNullOrEmpty(subject))
            {
                this.subject = String.Empty;
            }
            else
            {
                this.subject = subject;
            }
            
            // The tagged form must be checked first, because its marker also contains the plain
            // "AlteTia data file" text matched below.
            if (body.ToString().Contains("AlteTia data file #date#"))
            {
                if (body.Length > 66)
                {

                    // Line breaks are removed first so the tag offsets below are found in one
                    // continuous string.
                    bodystring = body.Replace("\n", "").Replace("\r", "");

                    // Keeps only the text from the header up to "#end#"; the tags must appear in
                    // the order date, guid, total, count, file, or the lengths go negative and
                    // Substring throws.
                    bodystring = bodystring.Substring(bodystring.IndexOf("AlteTia data file #date#"), bodystring.IndexOf("#end#") - bodystring.IndexOf("AlteTia data file #date#"));
                    // The 6 is the length of "#date#"; "#total#" and "#count#" below are 7.
                    maildate = bodystring.Substring(bodystring.IndexOf("#date#") + 6, bodystring.IndexOf("#guid#") - bodystring.IndexOf("#date#") - 6);
                    guid = bodystring.Substring(bodystring.IndexOf("#guid#") + 6, bodystring.IndexOf("#total#") - bodystring.IndexOf("#guid#") - 6);
                    mailtotal = Convert.ToInt32(bodystring.Substring(bodystring.IndexOf("#total#") + 7, bodystring.IndexOf("#count#") - bodystring.IndexOf("#total#") - 7));
                    mailnumber = Convert.ToInt32(bodystring.Substring(bodystring.IndexOf("#count#") + 7, bodystring.IndexOf("#file#") - bodystring.IndexOf("#count#") - 7));
                    filestring = bodystring.Substring(bodystring.IndexOf("#file#") + 6);
                }
            }
            else if (body.ToString().Contains("AlteTia data file"))
            {
                // An untagged data mail is treated as a single piece, dated by its receive time in
                // the same yyyy-MM-dd HH:mm:ss layout, with a fresh guid.
                bodystring = "AlteTia data file";
                maildate = receiveTime.ToString("yyyy-MM-dd HH:mm:ss");
                guid = Guid.NewGuid().ToString();
                mailtotal = 1;
                mailnumber = 1;
                filestring = String.Empty;
            }

        }

        public String EntryID
        {
            get
            {
                return entryid;
            }
        }

        public String Subject
        {
            get
            {
                return subject;
            }
        }

        public String GUID
        {
            get
            {
                return guid;
            }
        }

        public int MailNumber
        {
            get
            {
                return mailnumber;
            }
        }

        public int MailTotal
        {
            get
            {
                return mailtotal;
            }
        }

        public String MailDate
        {
            get
            {
                return maildate;
            }
        }

        /// <summary>
        /// Reads fixed positions of the yyyy-MM-dd HH:mm:ss layout, e.g. "2020-03-05 14:07:09"
        /// gives year 0-4, month 5-2, second 17-2.
        /// </summary>
        public DateTime getMailDate()
        {
            DateTime mailDate = new DateTime();
            try
            {
                String year = maildate.Substring(0, 4);
                String month = maildate.Substring(5, 2);
                String day = maildate.Substring(8, 2);

                String hour = maildate.Substring(11, 2);
                String minute = maildate.Substring(14, 2);
                String second = maildate.Substring(17, 2);

                int iyear = Convert.ToInt32(year);
                int imonth = Convert.ToInt32(month);
                int iday = Convert.ToInt32(day);

                int ihour = Convert.ToInt32(hour);
                int iminute = Convert.ToInt32(minute);
                int isecond = Convert.ToInt32(second);

                mailDate = new DateTime(iyear, imonth, iday, ihour, iminute, isecond);
            }
            catch (Exception)
            {
            }
            // On a short or malformed date this returns DateTime.MinValue instead of throwing.
            return mailDate;
        }

        public String BodyString
        {
            get
            {
                return bodystring;
            }
        }

        public String FileString
        {
            get
            {
                return filestring;
            }
        }

        /// <summary>
        /// Sorts by BodyString in ascending order; negating the reversed comparison gives the same
        /// result as this.BodyString.CompareTo.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ((MailProperties)obj).BodyString.CompareTo(this.BodyString) * -1;
        }
    }
}
