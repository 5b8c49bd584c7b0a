/*
 * Reads and edits the XML policy document held in xmlDoc. It decides whether a given time, or the
 * current local time, falls on a scheduled slot, and it reads and writes the selected directory
 * objects, the export and import property lists and the proxy-address settings. The schedule
 * checks take day entries from /xmlpolicy/schedule/monthly or /xmlpolicy/schedule/weekly and walk
 * the slots between a start and an end time taken from instance properties. The node helpers look
 * up fixed XPath paths and create a missing element, so the properties always have a node to read
 * or write, and the setters clear Saved when they write. Most failures are logged with a numeric
 * code and counted in DataFileHandler.iErrors, some are swallowed silently, and callers get false,
 * an empty string or an empty list instead of an exception from these members.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml;
using System.Management;
using System.Management.Automation;
using System.Resources;
using System.Windows.Forms;
using System.Web;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Security.AccessControl;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Class to handle all kind of policies
    /// </summary>
    public partial class PolicyHandler
    {
        #region Schedule part

        /// <summary>
        /// Determine if given trigger time is schedule time
        /// </summary>
        public bool ScheduleIsTime(DateTime triggerTime)
        {
            // found starts false and becomes true only when a configured day yields a slot whose
            // date, hour and minute equal those of triggerTime, so seconds and smaller parts of
            // triggerTime are ignored. A disabled policy, a Schedule value other than exactly
            // "monthly" or "weekly", a missing schedule node or an exception before a match all
            // leave it false.
            bool found = false;

            try
            {
                if (this.Enabled == true)
                {
                    #region Monthly Schedule
                    // Only the exact text "monthly" enters this branch, so "Monthly" or "MONTHLY"
                    // runs neither branch and the method returns false.
                    if (Schedule.Equals("monthly"))
                    { 
                        string strAttribute = "/xmlpolicy/schedule/monthly";
                        XmlNode node;
                        try
                        {
                            // A missing monthly node gives null and leaves found false without any
                            // log entry. Each child of the node is one configured day of the
                            // month.
                            node = this.xmlDoc.SelectSingleNode(strAttribute);
                            if (node != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                {
                                    // The day of the trigger and the day before it are both
                                    // checked, so a window that runs past midnight is found.
                                    for (int iDayBack = 0; iDayBack <= 1 && !found; iDayBack++)
                                    {
                                    // dateBase is midnight of the day being tested: the trigger's
                                    // own day first, then the day before. Example: with only "5"
                                    // configured, a trigger at 00:30 on the 6th fails at iDayBack
                                    // 0 and matches at iDayBack 1, so the window built from the
                                    // 5th is searched.
                                    DateTime dateBase = triggerTime.Date.AddDays(-iDayBack);
                                    // The whole InnerText must equal the day number as
                                    // int.ToString writes it, so "5" matches the fifth while "05"
                                    // or " 5" never does, and an entry "31" finds nothing in
                                    // shorter months.
                                    if (childNode.InnerText.Equals(dateBase.Day.ToString()) == true)
                                    {
                                        // The window runs from the start time to the end time on
                                        // the configured day. Hour or minute values outside
                                        // 0-23 or 0-59 make this constructor throw, and the catch
                                        // below then logs the error and returns false.
                                        DateTime dateSchedule = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleMonthlyHour, this.ScheduleMonthlyMinutes, 0);
                                        // iHourTmp and iMinTmp hold the hour and minute of the
                                        // slot now in dateSchedule, and they are what the trigger
                                        // is compared against. They are refreshed after each step
                                        // further down.
                                        int iHourTmp = this.ScheduleMonthlyHour;
                                        int iMinTmp = this.ScheduleMonthlyMinutes;
                                        DateTime dateEnd = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleMonthlyHourEndTime, this.ScheduleMonthlyMinutesEndTime, 0);
                                        // An end time that is not after the start time means the
                                        // window crosses midnight, so the end moves to the next
                                        // day. Example: start 22:00 and end 02:00 on the 5th
                                        // become 22:00 on the 5th to 02:00 on the 6th. Equal start
                                        // and end times give a full 24-hour window.
                                        if (dateEnd <= dateSchedule)
                                        {
                                            dateEnd = dateEnd.AddDays(1);
                                        }
                                        int hEnd = this.ScheduleMonthlyHourEndTime;
                                        int mEnd = this.ScheduleMonthlyMinutesEndTime;

                                        // Slots run from the start time up to and including the
                                        // end time. With interval "1h" the example window yields
                                        // 22:00 and 23:00 on the 5th, then 00:00, 01:00 and 02:00
                                        // on the 6th.
                                        while (dateSchedule <= dateEnd)
                                        {
                                            // The date, hour and minute of the trigger are compared
                                            // with the slot. A slot that falls after midnight
                                            // therefore matches only on the following day.
                                            if (triggerTime.Date == dateSchedule.Date && triggerTime.Hour == iHourTmp && triggerTime.Minute == iMinTmp)
                                            {
                                                if (dateSchedule <= dateEnd)
                                                {
                                                    found = true;
                                                    // This break leaves the while loop. The for loop
                                                    // then stops because found is true, and the foreach
                                                    // passes the remaining day entries without entering
                                                    // the for loop again, so the result stays true.
                                                    break;
                                                }
                                                else
                                                {
                                                    found = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (dateSchedule > dateEnd)
                                                {
                                                    break;
                                                }
                                            }

                                            // Steps to the next slot by the interval text in
                                            // ScheduleMonthlyMultiTimes. The names match exactly,
                                            // so "1H", an empty value or any unlisted text takes
                                            // the 24-hour default.
                                            if (found == false)
                                            {
                                                switch (this.ScheduleMonthlyMultiTimes)
                                                {
                                                    case "15m":
                                                        dateSchedule = dateSchedule.AddMinutes(15);
                                                        break;
                                                    case "30m":
                                                        dateSchedule = dateSchedule.AddMinutes(30);
                                                        break;
                                                    case "45m":
                                                        dateSchedule = dateSchedule.AddMinutes(45);
                                                        break;
                                                    case "1h":
                                                        dateSchedule = dateSchedule.AddHours(1);
                                                        break;
                                                    case "2h":
                                                        dateSchedule = dateSchedule.AddHours(2);
                                                        break;
                                                    case "3h":
                                                        dateSchedule = dateSchedule.AddHours(3);
                                                        break;
                                                    case "4h":
                                                        dateSchedule = dateSchedule.AddHours(4);
                                                        break;
                                                    case "6h":
                                                        dateSchedule = dateSchedule.AddHours(6);
                                                        break;
                                                    case "8h":
                                                        dateSchedule = dateSchedule.AddHours(8);
                                                        break;
                                                    case "12h":
                                                        dateSchedule = dateSchedule.AddHours(12);
                                                        break;
                                                    default:
                                                        // With a 24-hour step, only the start slot lies
                                                        // inside the window, unless start and end are equal.
                                                        // In that case the slot 24 hours later equals the
                                                        // moved end and is checked too.
                                                        dateSchedule = dateSchedule.AddHours(24);
                                                        break;
                                                }
                                                // Without these copies the comparison above would
                                                // test the start time on every pass instead of the
                                                // slot just reached.
                                                iHourTmp = dateSchedule.Hour;
                                                iMinTmp = dateSchedule.Minute;
                                            }
                                        }
                                    }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // This catch handles failures inside the monthly branch, such as the
                            // DateTime constructor rejecting an hour of 24 or a minute of 60. Code
                            // 15214 therefore marks a monthly failure, and found is returned as it
                            // stands.
                            Logger.Log(LogEintragTyp.Error, threadID, 15214, "PolicyHandler->ScheduleIsTime->monthly",
                                "Error to detect time.", e);
                            DataFileHandler.iErrors++;
                        }
                    }
                    #endregion

                    #region Weekly Schedule
                    // Only the exact text "weekly" enters this branch.
                    if (Schedule.Equals("weekly"))
                    {
                        string strAttribute = "/xmlpolicy/schedule/weekly";
                        XmlNode node;
                        try
                        {
                            // As in the monthly branch, a missing weekly node leaves found false
                            // without logging. Here each child names one weekday.
                            node = this.xmlDoc.SelectSingleNode(strAttribute);
                            if (node != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                {
                                    // The day and the day before it are both checked, so a window that runs past
                                    // midnight is found.
                                    for (int iDayBack = 0; iDayBack <= 1 && !found; iDayBack++)
                                    {
                                    // Example: with only "Monday" configured, a trigger at 01:00
                                    // on Tuesday is found through iDayBack 1 when Monday's window
                                    // runs past midnight and has a 01:00 slot, for instance 23:00
                                    // to 02:00 with interval "1h".
                                    DateTime dateBase = triggerTime.Date.AddDays(-iDayBack);
                                    // DayOfWeek.ToString gives the English enum names "Sunday" to
                                    // "Saturday", and the comparison is case-sensitive, so
                                    // "monday", "Mon" or a number never matches.
                                    if (childNode.InnerText.Equals(dateBase.DayOfWeek.ToString()) == true)
                                    {
                                        // The weekly window uses the ScheduleWeekly start time,
                                        // end time and interval in the same way the monthly branch
                                        // uses its own values. An hour outside 0-23 or a minute
                                        // outside 0-59 throws here and is logged with code 15215.
                                        DateTime dateSchedule = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleWeeklyHour, this.ScheduleWeeklyMinutes, 0);
                                        int iHourTmp = this.ScheduleWeeklyHour;
                                        int iMinTmp = this.ScheduleWeeklyMinutes;
                                        DateTime dateEnd = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleWeeklyHourEndTime, this.ScheduleWeeklyMinutesEndTime, 0);
                                        // This is the same midnight wrap as in the monthly branch:
                                        // an end at or before the start moves to the following
                                        // day.
                                        if (dateEnd <= dateSchedule)
                                        {
                                            dateEnd = dateEnd.AddDays(1);
                                        }
                                        int hEnd = this.ScheduleWeeklyHourEndTime;
                                        int mEnd = this.ScheduleWeeklyMinutesEndTime;

                                        while (dateSchedule <= dateEnd)
                                        {
                                            // A slot that falls after midnight carries the next
                                            // day's date, so only a trigger on that next day can
                                            // match it.
                                            if (triggerTime.Date == dateSchedule.Date && triggerTime.Hour == iHourTmp && triggerTime.Minute == iMinTmp)
                                            {
                                                if (dateSchedule <= dateEnd)
                                                {
                                                    found = true;
                                                    break;
                                                }
                                                else
                                                {
                                                    found = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (dateSchedule > dateEnd)
                                                {
                                                    break;
                                                }
                                            }

                                            if (found == false)
                                            {
                                                // This is the same interval table as in the monthly
                                                // branch, read from ScheduleWeeklyMultiTimes, and
                                                // unknown texts step 24 hours.
                                                switch (this.ScheduleWeeklyMultiTimes)
                                                {
                                                    case "15m":
                                                        dateSchedule = dateSchedule.AddMinutes(15);
                                                        break;
                                                    case "30m":
                                                        dateSchedule = dateSchedule.AddMinutes(30);
                                                        break;
                                                    case "45m":
                                                        dateSchedule = dateSchedule.AddMinutes(45);
                                                        break;
                                                    case "1h":
                                                        dateSchedule = dateSchedule.AddHours(1);
                                                        break;
                                                    case "2h":
                                                        dateSchedule = dateSchedule.AddHours(2);
                                                        break;
                                                    case "3h":
                                                        dateSchedule = dateSchedule.AddHours(3);
                                                        break;
                                                    case "4h":
                                                        dateSchedule = dateSchedule.AddHours(4);
                                                        break;
                                                    case "6h":
                                                        dateSchedule = dateSchedule.AddHours(6);
                                                        break;
                                                    case "8h":
                                                        dateSchedule = dateSchedule.AddHours(8);
                                                        break;
                                                    case "12h":
                                                        dateSchedule = dateSchedule.AddHours(12);
                                                        break;
                                                    default:
                                                        dateSchedule = dateSchedule.AddHours(24);
                                                        break;
                                                }
                                                iHourTmp = dateSchedule.Hour;
                                                iMinTmp = dateSchedule.Minute;
                                            }
                                        }
                                    }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Weekly failures are logged with code 15215, which keeps them apart
                            // from monthly ones in the log.
                            Logger.Log(LogEintragTyp.Error, threadID, 15215,
                                "PolicyHandler->ScheduleIsTime->weekly", "Error to detect time.", e);
                            DataFileHandler.iErrors++;
                        }

                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // The outer catch takes failures outside both branches, such as reading Enabled or
                // Schedule or looking up xmlDoc. It logs code 15216, and found, still false at
                // that point, is returned.
                Logger.Log(LogEintragTyp.Error, threadID, 15216, "PolicyHandler->ScheduleIsTime",
                    "Error to detect time.", e);
                DataFileHandler.iErrors++;
            }
            return found;
        }


        /// <summary>
        /// Determine if current time is schedule time
        /// </summary>
        public bool ScheduleIsTime()
        {
            // This overload runs the same search as the one that takes a trigger time, but against
            // the system clock. DateTime.Now gives local time and is read afresh for each date,
            // hour and minute test instead of once. A call at 10:00:45 for a 10:00 slot matches,
            // since seconds are ignored.
            bool found = false;

            try
            {
                if (this.Enabled == true)
                {
                    #region Monthly Schedule
                    if (Schedule.Equals("monthly"))
                    {
                        string strAttribute = "/xmlpolicy/schedule/monthly";
                        XmlNode node;
                        try
                        {
                            node = this.xmlDoc.SelectSingleNode(strAttribute);
                            if (node != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                {
                                    // The day and the day before it are both checked, so a window that runs past
                                    // midnight is found.
                                    for (int iDayBack = 0; iDayBack <= 1 && !found; iDayBack++)
                                    {
                                    // The base days are today and yesterday by the local clock, so
                                    // a window that started yesterday evening can match in the
                                    // early hours.
                                    DateTime dateBase = DateTime.Now.Date.AddDays(-iDayBack);
                                    if (childNode.InnerText.Equals(dateBase.Day.ToString()) == true)
                                    {
                                        // Out-of-range hours or minutes throw here as in the other
                                        // overload and land in the monthly catch below.
                                        DateTime dateSchedule = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleMonthlyHour, this.ScheduleMonthlyMinutes, 0);
                                        int iHourTmp = this.ScheduleMonthlyHour;
                                        int iMinTmp = this.ScheduleMonthlyMinutes;
                                        DateTime dateEnd = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleMonthlyHourEndTime, this.ScheduleMonthlyMinutesEndTime, 0);
                                        // An end at or before the start moves to the next day, so
                                        // for example 22:00 to 02:00 becomes an overnight window.
                                        if (dateEnd <= dateSchedule)
                                        {
                                            dateEnd = dateEnd.AddDays(1);
                                        }
                                        int hEnd = this.ScheduleMonthlyHourEndTime;
                                        int mEnd = this.ScheduleMonthlyMinutesEndTime;

                                        while (dateSchedule <= dateEnd)
                                        {
                                            // The date and hour are tested first and the minute in
                                            // a nested test. When the date and hour match but the
                                            // minute does not, neither break runs and the loop
                                            // steps on. Example: at 23:20 with start 23:00 and
                                            // interval "15m", the slots 23:00, 23:15, 23:30 and
                                            // 23:45 all fail on the minute, and no match is
                                            // reported.
                                            if (DateTime.Now.Date == dateSchedule.Date && DateTime.Now.Hour == iHourTmp)
                                            {
                                                if (DateTime.Now.Minute == iMinTmp)
                                                {
                                                    if (dateSchedule <= dateEnd)
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        found = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (dateSchedule > dateEnd)
                                                {
                                                    break;
                                                }
                                            }

                                            if (found == false)
                                            {
                                                // The interval comes from ScheduleMonthlyMultiTimes
                                                // exactly as in the other overload, and any unlisted
                                                // text steps 24 hours.
                                                switch (this.ScheduleMonthlyMultiTimes)
                                                {
                                                    case "15m":
                                                        dateSchedule = dateSchedule.AddMinutes(15);
                                                        break;
                                                    case "30m":
                                                        dateSchedule = dateSchedule.AddMinutes(30);
                                                        break;
                                                    case "45m":
                                                        dateSchedule = dateSchedule.AddMinutes(45);
                                                        break;
                                                    case "1h":
                                                        dateSchedule = dateSchedule.AddHours(1);
                                                        break;
                                                    case "2h":
                                                        dateSchedule = dateSchedule.AddHours(2);
                                                        break;
                                                    case "3h":
                                                        dateSchedule = dateSchedule.AddHours(3);
                                                        break;
                                                    case "4h":
                                                        dateSchedule = dateSchedule.AddHours(4);
                                                        break;
                                                    case "6h":
                                                        dateSchedule = dateSchedule.AddHours(6);
                                                        break;
                                                    case "8h":
                                                        dateSchedule = dateSchedule.AddHours(8);
                                                        break;
                                                    case "12h":
                                                        dateSchedule = dateSchedule.AddHours(12);
                                                        break;
                                                    default:
                                                        dateSchedule = dateSchedule.AddHours(24);
                                                        break;
                                                }
                                                // The stepped slot's hour and minute feed the next
                                                // comparison with the clock.
                                                iHourTmp = dateSchedule.Hour;
                                                iMinTmp = dateSchedule.Minute;
                                            }
                                        }
                                    }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // This is the same code 15214 as in the overload with a trigger time,
                            // so the log entry alone does not tell which overload failed.
                            Logger.Log(LogEintragTyp.Error, threadID, 15214, "PolicyHandler->ScheduleIsTime->monthly",
                                "Error to detect time.", e);
                            DataFileHandler.iErrors++;
                        }
                    }
                    #endregion

                    #region Weekly Schedule
                    if (Schedule.Equals("weekly"))
                    {
                        string strAttribute = "/xmlpolicy/schedule/weekly";
                        XmlNode node;
                        try
                        {
                            node = this.xmlDoc.SelectSingleNode(strAttribute);
                            if (node != null)
                            {
                                foreach (XmlNode childNode in node.ChildNodes)
                                {
                                    // The day and the day before it are both checked, so a window that runs past
                                    // midnight is found.
                                    for (int iDayBack = 0; iDayBack <= 1 && !found; iDayBack++)
                                    {
                                    DateTime dateBase = DateTime.Now.Date.AddDays(-iDayBack);
                                    // The weekday names must match DayOfWeek.ToString exactly, as
                                    // in the other overload, with today's weekday tried first and
                                    // then yesterday's.
                                    if (childNode.InnerText.Equals(dateBase.DayOfWeek.ToString()) == true)
                                    {
                                        // The weekly start, end and interval values are used here,
                                        // and an invalid hour or minute throws and is logged with
                                        // 15215.
                                        DateTime dateSchedule = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleWeeklyHour, this.ScheduleWeeklyMinutes, 0);
                                        int iHourTmp = this.ScheduleWeeklyHour;
                                        int iMinTmp = this.ScheduleWeeklyMinutes;
                                        DateTime dateEnd = new DateTime(dateBase.Year, dateBase.Month, dateBase.Day, this.ScheduleWeeklyHourEndTime, this.ScheduleWeeklyMinutesEndTime, 0);
                                        if (dateEnd <= dateSchedule)
                                        {
                                            dateEnd = dateEnd.AddDays(1);
                                        }
                                        int hEnd = this.ScheduleWeeklyHourEndTime;
                                        int mEnd = this.ScheduleWeeklyMinutesEndTime;

                                        while (dateSchedule <= dateEnd)
                                        {
                                            // As in the monthly branch above, a match on date and
                                            // hour with a different minute keeps the loop
                                            // stepping.
                                            if (DateTime.Now.Date == dateSchedule.Date && DateTime.Now.Hour == iHourTmp)
                                            {
                                                if (DateTime.Now.Minute == iMinTmp)
                                                {
                                                    if (dateSchedule <= dateEnd)                                                
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        found = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (dateSchedule > dateEnd)
                                                {
                                                    break;
                                                }
                                            }

                                            if (found == false)
                                            {
                                                // This is the weekly interval table, with the
                                                // 24-hour step for any unlisted text.
                                                switch (this.ScheduleWeeklyMultiTimes)
                                                {
                                                    case "15m":
                                                        dateSchedule = dateSchedule.AddMinutes(15);
                                                        break;
                                                    case "30m":
                                                        dateSchedule = dateSchedule.AddMinutes(30);
                                                        break;
                                                    case "45m":
                                                        dateSchedule = dateSchedule.AddMinutes(45);
                                                        break;
                                                    case "1h":
                                                        dateSchedule = dateSchedule.AddHours(1);
                                                        break;
                                                    case "2h":
                                                        dateSchedule = dateSchedule.AddHours(2);
                                                        break;
                                                    case "3h":
                                                        dateSchedule = dateSchedule.AddHours(3);
                                                        break;
                                                    case "4h":
                                                        dateSchedule = dateSchedule.AddHours(4);
                                                        break;
                                                    case "6h":
                                                        dateSchedule = dateSchedule.AddHours(6);
                                                        break;
                                                    case "8h":
                                                        dateSchedule = dateSchedule.AddHours(8);
                                                        break;
                                                    case "12h":
                                                        dateSchedule = dateSchedule.AddHours(12);
                                                        break;
                                                    default:
                                                        dateSchedule = dateSchedule.AddHours(24);
                                                        break;
                                                }
                                                iHourTmp = dateSchedule.Hour;
                                                iMinTmp = dateSchedule.Minute;
                                            }
                                        }
                                    }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15215,
                                "PolicyHandler->ScheduleIsTime->weekly", "Error to detect time.", e);
                            DataFileHandler.iErrors++;
                        }

                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // Failures outside the branches are logged with 15216, and false is returned.
                Logger.Log(LogEintragTyp.Error, threadID, 15216, "PolicyHandler->ScheduleIsTime",
                    "Error to detect time.", e);
                DataFileHandler.iErrors++;
            }
            return found;
        }
        #endregion

        #region SelectedObjects

        /// <summary>
        /// Return node for domain
        /// </summary>
        public XmlNode getNodeDomain()
        {
            // Looks up the domain element. When it is absent, an empty one is created and appended
            // to rootNode, so even a read can change the XML document, and that change does not
            // clear Saved. If the lookup or the creation throws, the error is logged with 15217
            // and null comes back. If only the append throws, the new element is returned
            // unattached.
            XmlNode node = null;
            string strAttribute = "/xmlpolicy/domain";
            try
            {
                node = this.xmlDoc.SelectSingleNode(strAttribute);
                if (node == null)
                {
                    node = this.xmlDoc.CreateElement("domain");
                    this.rootNode.AppendChild(node);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15217,
                    "PolicyHandler->getNodeDomain", "Error getting domain node.", e);
                DataFileHandler.iErrors++;
            }
            return node;
        }

        /// <summary>
        /// Uses the same lookup-or-create pattern as getNodeDomain for the property element, which
        /// holds both the export attribute and the import rule elements. Failures are logged with
        /// code 15218 and can return null.
        /// </summary>
        public XmlNode getNodeProperty()
        {
            XmlNode node = null;
            string strAttribute = "/xmlpolicy/property";
            try
            {
                node = this.xmlDoc.SelectSingleNode(strAttribute);
                if (node == null)
                {
                    node = this.xmlDoc.CreateElement("property");
                    this.rootNode.AppendChild(node);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15218,
                    "PolicyHandler->getNodeDomain", "Error reading property-node in XML profile.", e);
                DataFileHandler.iErrors++;
            }
            return node;
        }

        /// <summary>
        /// Property with selected objects from policy
        /// </summary>
        public List<ADObject> SelectedObjects
        {
            // Builds a new list from the children of the domain node on every read. Editing the
            // returned list or its objects does not reach the XML; the setter,
            // removeSelectedObjects and clearSelectedObjects do.
            get
            {
                List<ADObject> aList = new List<ADObject>();
                try
                {
                    // Calling getNodeDomain here creates the domain element when it is missing, so
                    // reading this property can add it.
                    XmlNode Node = this.getNodeDomain();
                    if (Node != null)
                    {
                        string objectClass;
                        string distinguishedName;
                        string name;
                        string displayName;
                        string mail;
                        string sAMAcountName;
                        string groupOption;
                        string adGUID;
                        foreach (System.Xml.XmlNode CNode in Node.ChildNodes)
                        {
                            // Each attribute is read in its own try, so a missing one only leaves
                            // its field empty. The indexer returns null for a missing attribute,
                            // .Value then throws, and each such attribute is logged and counted.
                            // Example: a child lacking mail and groupoption adds two errors but
                            // still yields an object.
                            objectClass = "";
                            try
                            {
                                // HtmlDecode undoes the HtmlEncode the setter applies. The setter
                                // stores "R&D" as the attribute value "R&amp;D", and this call
                                // gives back "R&D".
                                objectClass = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["objectClass"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15221,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }
                            distinguishedName = "";
                            try
                            {
                                distinguishedName = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["distinguishedName"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15222,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }
                            name = "";
                            try
                            {
                                name = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["name"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15223,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }
                            displayName = "";
                            try
                            {
                                displayName = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["displayName"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15224,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }
                            mail = "";
                            try
                            {
                                mail = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["mail"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15225,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }
                            sAMAcountName = "";
                            try
                            {
                                // An attribute that is present but empty leaves the field as ""
                                // without any log entry.
                                if (string.IsNullOrEmpty(CNode.Attributes["sAMAccountName"].Value) == false)
                                {
                                    sAMAcountName = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["sAMAccountName"].Value);
                                }
                            }
                            catch (Exception e)
                            {
                                // When sAMAccountName is missing, the spelling "sAMAcountName" is
                                // tried instead. bAttributeExisting becomes false once that
                                // attribute is found, empty or not, which suppresses the 15226
                                // entry for the first failure.
                                bool bAttributeExisting = true;
                                try
                                {
                                    if (string.IsNullOrEmpty(CNode.Attributes["sAMAcountName"].Value) == false)
                                    {
                                        sAMAcountName = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["sAMAcountName"].Value);
                                        bAttributeExisting = false;
                                    }
                                    else
                                    {
                                        bAttributeExisting = false;
                                    }
                                }
                                catch (Exception e2)
                                {
                                    // This entry is written only when both spellings are missing.
                                    // In that case 15226 follows as well, so such a child counts
                                    // two errors for this field.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15456,
                                        "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e2);
                                    DataFileHandler.iErrors++;
                                }

                                if (bAttributeExisting == true)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15226,
                                        "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            groupOption = "";
                            try
                            {
                                groupOption = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["groupoption"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15227,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }
                            adGUID = "";
                            try
                            {
                                // The objectguid failure is logged under the same code 15227 as
                                // groupoption.
                                adGUID = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["objectguid"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15227,
                                    "PolicyHandler->SelectedObjects->get", "Error getting selected object in XML file.", e);
                                DataFileHandler.iErrors++;
                            }

                            // create new element
                            if (CNode.Attributes.Count > 0)
                            {
                                aList.Add(new ADObject(objectClass, distinguishedName, name, displayName, mail, sAMAcountName, groupOption
                                    , null, false, adGUID));
                            }
                        }

                        // Sort uses ADObject's default comparison, so the order of the returned
                        // list depends on how ADObject compares itself, not on the order in the
                        // XML.
                        aList.Sort();
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15220, "PolicyHandler->SelectedObjects->get",
                        "Error getting selected object in XML file.", e);
                    DataFileHandler.iErrors++;
                }
                return aList;
            }
            // Appends one adobject element per list entry and leaves the existing children in
            // place, so assigning a list adds to the stored selection. Callers that mean to
            // replace it must call clearSelectedObjects first. A null list throws at the foreach
            // and is logged with code 15219.
            set
            {
                List<ADObject> aList = value;
                try
                {
                    XmlNode Node = this.getNodeDomain();
                    if (Node != null)
                    {
                        foreach (ADObject Object in aList)
                        {
                            // Saved is cleared once per appended object, so assigning an empty
                            // list leaves Saved unchanged.
                            this.Saved = false;
                            XmlNode node = xmlDoc.CreateElement("adobject");
                            Node.AppendChild(node);
                            // Every attribute is created and appended even when its field is
                            // empty, with its value left empty. Each written element therefore
                            // carries all eight attributes, and the getter later reads "" for them
                            // without logging.
                            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("objectClass");
                            if (string.IsNullOrEmpty(Object.objectClass) == false)
                            {
                                // The encoded value is what the getter decodes, and the XML writer
                                // escapes it once more when the document is saved.
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.objectClass);
                            }
                            node.Attributes.Append(xmlAttribute);
                            xmlAttribute = xmlDoc.CreateAttribute("distinguishedName");
                            if (string.IsNullOrEmpty(Object.distinguishedName) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.distinguishedName);
                            }
                            node.Attributes.Append(xmlAttribute);
                            xmlAttribute = xmlDoc.CreateAttribute("name");
                            if (string.IsNullOrEmpty(Object.name) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.name);
                            }
                            node.Attributes.Append(xmlAttribute);
                            xmlAttribute = xmlDoc.CreateAttribute("displayName");
                            if (string.IsNullOrEmpty(Object.displayName) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.displayName);
                            }
                            node.Attributes.Append(xmlAttribute);
                            xmlAttribute = xmlDoc.CreateAttribute("mail");
                            if (string.IsNullOrEmpty(Object.mail) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.mail);
                            }
                            node.Attributes.Append(xmlAttribute);
                            // The name is always written with the spelling sAMAccountName, which
                            // the getter reads first.
                            xmlAttribute = xmlDoc.CreateAttribute("sAMAccountName");
                            if (string.IsNullOrEmpty(Object.sAMAcountName) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.sAMAcountName);
                            }
                            node.Attributes.Append(xmlAttribute);
                            xmlAttribute = xmlDoc.CreateAttribute("groupoption");
                            if (string.IsNullOrEmpty(Object.groupOption) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.groupOption);
                            }
                            node.Attributes.Append(xmlAttribute);
                            xmlAttribute = xmlDoc.CreateAttribute("objectguid");
                            if (string.IsNullOrEmpty(Object.objectGUID) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(Object.objectGUID);
                            }
                            node.Attributes.Append(xmlAttribute);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15219, "PolicyHandler->SelectedObjects->set",
                        "Error getting selected object in XML file.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }


        /// <summary>
        /// Remove a selected object from XML
        /// </summary>
        public bool removeSelectedObjects(string distinguishedName)
        {
            // Returns true when at least one child whose decoded distinguishedName equals the
            // argument was removed. The test is string Equals, so case and every character must
            // match.
            bool result = false;
            try
            {
                XmlNode Node = this.getNodeDomain();
                if (Node != null)
                {
                    string xmldistinguishedName;
                    foreach (System.Xml.XmlNode CNode in Node.ChildNodes)
                    {
                        try
                        {
                            // A child lacking the attribute is logged with 15228 and compared as
                            // "". An empty argument therefore matches such children, and they are
                            // removed.
                            xmldistinguishedName = "";
                            try
                            {
                                xmldistinguishedName = System.Web.HttpUtility.HtmlDecode(CNode.Attributes["distinguishedName"].Value);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 15228,
                                    "PolicyHandler->removeSelectedObjects", "Error to decode DN.", e);
                                DataFileHandler.iErrors++;

                            }

                            // A null argument throws here for each child, each failure is logged
                            // with 15229, and result stays false.
                            if (distinguishedName.Equals(xmldistinguishedName) == true)
                            {
                                // Saved is cleared only when a child is actually removed, so an
                                // unknown name leaves the document and Saved untouched.
                                this.Saved = false;
                                Node.RemoveChild(CNode);
                                result = true;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15229,
                                "PolicyHandler->removeSelectedObjects", "Error to remove object.", e);
                            DataFileHandler.iErrors++;

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Code 15230 covers failures outside the per-child try, such as the domain lookup
                // itself.
                Logger.Log(LogEintragTyp.Error, threadID, 15230,
                    "PolicyHandler->removeSelectedObjects", "Error to remove object.", e);
                DataFileHandler.iErrors++;
            }
            return result;
        }


        /// <summary>
        /// Clear all selected objects
        /// </summary>
        public bool clearSelectedObjects()
        {
            // Returns true when the domain node ends up with no children. Because getNodeDomain
            // creates a missing domain element, a policy without one also yields true.
            bool result = false;
            try
            {
                XmlNode Node = this.getNodeDomain();
                if (Node != null)
                {
                    // Taking the first child until none is left removes every child, elements and
                    // any other nodes alike, without enumerating a list that is changing.
                    while (Node.FirstChild != null)
                    {
                        Node.RemoveChild(Node.FirstChild);
                    }

                    if (Node.ChildNodes.Count == 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15231,
                    "PolicyHandler->clearSelectedObjects", "Error to clear selected objects.", e);
                DataFileHandler.iErrors++;
            }
            return result;
        }
        #endregion

        #region Property

        /// <summary>
        /// AD-Properties for export
        /// </summary>
        public string adPropertiesExport
        {
            // Returns the decoded export attribute of the property node, or a default list when
            // that attribute is missing or empty.
            get
            {
                string result = "";
                try
                {
                    XmlNode Node = this.getNodeProperty();
                    result = string.Empty;
                    // A missing attribute, or a null node, throws here and is dropped without
                    // logging. result then stays empty, so the default below applies.
                    try
                    {
                        result = System.Web.HttpUtility.HtmlDecode(Node.Attributes["export"].Value);
                    }
                    catch (Exception)
                    {
                    }
                    // The default depends on getDirection: DirectionType.export uses the
                    // ADProperties lists and exportEO uses the EOProperties lists, required names
                    // first, then optional ones, each followed by ";". Example: required {"a","b"}
                    // and optional {"c"} give "a;b;c;". Any other direction returns "", and the
                    // default is never written back to the XML.
                    if (string.IsNullOrEmpty(result) == true)
                    {
                        if (this.getDirection().Equals(DirectionType.export) == true)
                        {
                            foreach (string s in ADProperties.exportRequirement)
                            {
                                result += s + ";";
                            }
                            foreach (string s in ADProperties.exportOptional)
                            {
                                result += s + ";";
                            }
                        }
                        if (this.getDirection().Equals(DirectionType.exportEO) == true)
                        {
                            foreach (string s in EOProperties.exportRequirement)
                            {
                                result += s + ";";
                            }
                            foreach (string s in EOProperties.exportOptional)
                            {
                                result += s + ";";
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15234,
                        "PolicyHandler->adPropertiesExport->get", "Error getting list of properties to export.", e);
                    DataFileHandler.iErrors++;
                }
                return result;

            }
            // Writes the export attribute only when the new text differs from the stored, decoded
            // one.
            set
            {
                string ExportProperties = value;
                try
                {
                    XmlNode Node = this.getNodeProperty();
                    if (Node != null)
                    {
                        // A policy without an export attribute throws on this read. It logs 15232
                        // and counts an error on the first assignment, and oldValue stays "".
                        // Assigning "" in that state then writes nothing.
                        string oldValue = string.Empty;
                        try
                        {
                            oldValue = System.Web.HttpUtility.HtmlDecode(Node.Attributes["export"].Value);
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15232,
                                "PolicyHandler->adPropertiesExport->set", "Error getting list of properties to export.", e);
                            DataFileHandler.iErrors++;
                        }
                        // A null value throws here and is logged with 15233. Assigning the same
                        // text as before leaves both the XML and Saved alone.
                        if (ExportProperties.Equals(oldValue) == false)
                        {
                            System.Xml.XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("export");
                            this.Saved = false;
                            if (string.IsNullOrEmpty(ExportProperties) == false)
                            {
                                xmlAttribute.Value = System.Web.HttpUtility.HtmlEncode(ExportProperties);
                            }
                            else
                            {
                                xmlAttribute.Value = "";
                            }
                            // Append replaces any attribute of the same name already on the node,
                            // so the property element keeps a single export attribute.
                            Node.Attributes.Append(xmlAttribute);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15233,
                        "PolicyHandler->adPropertiesExport->set", "Error setting list of properties to export.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }

        /// <summary>
        /// AD-Properties for import
        /// </summary>
        public List<ADPropertyImport> adPropertiesImport
        {
            // Each child of the property node becomes one rule, read by position. Attributes 0 to
            // 4 in document order give the exchange property, source, type, search value and
            // replace value, and an optional sixth gives replaceWith.
            get
            {
                List<ADPropertyImport> propertiesList = new List<ADPropertyImport>();
                try
                {
                    XmlNode Node = this.getNodeProperty();
                    // Attribute names are not checked and the values are not HtmlDecoded here. A
                    // child with fewer than five attributes, or one that is not an element,
                    // throws. The outer catch then logs 15236 and returns the rules read before
                    // it.
                    for (int i = 0; i < Node.ChildNodes.Count; i++)
                    {
                        string exchangeProperty = Node.ChildNodes[i].Attributes[0].Value;
                        string source = Node.ChildNodes[i].Attributes[1].Value;
                        string type = Node.ChildNodes[i].Attributes[2].Value;
                        string searchValue = Node.ChildNodes[i].Attributes[3].Value;
                        string replaceValue = Node.ChildNodes[i].Attributes[4].Value;
                        string replaceWith = string.Empty;
                        if (Node.ChildNodes[i].Attributes.Count > 5)
                        {
                            replaceWith = Node.ChildNodes[i].Attributes[5].Value;
                        }

                        propertiesList.Add(new ADPropertyImport(exchangeProperty, source, type, searchValue, replaceValue, replaceWith)); 
                    }
                    
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15236, 
                        "PolicyHandler->adPropertiesImport->get", "Error getting list of properties to import.", e);
                    DataFileHandler.iErrors++;
                }
                return propertiesList;
            }
            // The current children are turned into text and compared with the concatenated
            // ToString output of the new rules, so that output must be XML markup for the rule
            // elements.
            set
            {
                List<ADPropertyImport> myList = value;
                try
                {
                    XmlNode Node = this.getNodeProperty();
                    string oldList = Node.InnerXml.ToString();
                    string newList = string.Empty;
                    for (int i = 0; i < myList.Count; i++)
                    {
                        // Example: two rules whose ToString gives "<a .../>" and "<b .../>"
                        // produce "<a .../><b .../>", and an empty list produces "", which removes
                        // all rules.
                        newList = newList + myList[i].ToString();
                    }

                    if (oldList.Equals(newList) == false)
                    {
                        this.Saved = false;
                        // Setting InnerXml replaces every child of the property node but keeps its
                        // attributes, so the export attribute survives. Markup that does not parse
                        // throws and is logged with 15235.
                        Node.InnerXml = newList;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15235,
                        "PolicyHandler->adPropertiesImport->set", "Error setting list of properties to import.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }



        /// <summary>
        /// Return node for import of proxyAddresses
        /// </summary>
        public XmlNode getNodeProxyAddresses()
        {
            // Looks up transfer/proxyaddresses and, when it is absent, creates the proxyaddresses
            // element under the node that getNodeTransfer returns. Failures are logged with 15834
            // and can return null.
            XmlNode node = null;
            string strAttribute = "/xmlpolicy/transfer/proxyaddresses";
            try
            {
                node = this.xmlDoc.SelectSingleNode(strAttribute);
                if (node == null)
                {
                    XmlNode nodeTransfer = this.getNodeTransfer();
                    node = this.xmlDoc.CreateElement("proxyaddresses");
                    nodeTransfer.AppendChild(node);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15834,
                    "PolicyHandler->getNodeProxyAddresses", "Error reading proxyaddresses node.", e);
                DataFileHandler.iErrors++;
            }
            return node;
        }

        /// <summary>
        /// Add secondary SMTP address to existing SMTP address
        /// </summary>
        public bool adImportAddSecondarySmtpAddress
        {
            get { 
                // Reads the addSecondarySmtpAddress attribute. A missing attribute, or text that
                // Convert.ToBoolean rejects, is swallowed without logging and gives false.
                bool objImportProxyAddresses = false;
                try
                {
                    XmlNode Node = this.getNodeProxyAddresses();
                    if (Node != null)
                    {
                        string strObjImportProxyAddresses = Node.Attributes["addSecondarySmtpAddress"].Value;
                        try
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any letter case, with
                            // surrounding white space. Text such as "1" or "yes" throws and leaves
                            // the result false.
                            objImportProxyAddresses = System.Convert.ToBoolean(strObjImportProxyAddresses);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
                return objImportProxyAddresses;
            }
            set
            {
                // bool.ToString gives "True" or "False", which is what gets stored and what the
                // getter parses back.
                string newImportAddSecondarySmtpAddress = value.ToString();
                string oldImportAddSecondarySmtpAddress = "";

                try
                {
                    XmlNode Node = this.getNodeProxyAddresses();
                    if (Node != null)
                    {
                        try
                        {
                            // Before the first write the attribute is missing, so this read throws
                            // and logs 15411 and an error, but the write below still happens.
                            oldImportAddSecondarySmtpAddress = Node.Attributes["addSecondarySmtpAddress"].Value;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 15411,
                                "PolicyHandler->adImportAddSecondarySmtpAddress->set", "Error reading importAddSecondarySmtpAddress attribute.", e);
                            DataFileHandler.iErrors++;
                        }

                        // Rewriting only on a change keeps Saved untouched when the same value is
                        // assigned. A stored "true" differs from "True" as text, so it is
                        // rewritten.
                        if (newImportAddSecondarySmtpAddress.Equals(oldImportAddSecondarySmtpAddress) == false)
                        {
                            this.Saved = false;
                            System.Xml.XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("addSecondarySmtpAddress");
                            xmlAttribute.Value = newImportAddSecondarySmtpAddress.ToString();
                            // Append replaces the existing attribute of the same name instead of
                            // adding a second one.
                            Node.Attributes.Append(xmlAttribute);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15412,
                        "PolicyHandler->adImportAddSecondarySmtpAddress->set", "Error setting importAddSecondarySmtpAddress.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }


        /// <summary>
        /// AD-Properties for import of proxyAddresses
        /// </summary>
        public List<ADPropertyImport> adImportAddSecondarySmtpAddressRules
        {
            get
            {
                // Reads the rules the same positional way as adPropertiesImport, from the children
                // of the proxyaddresses node: five attributes are required and a sixth is
                // optional.
                List<ADPropertyImport> propertiesList = new List<ADPropertyImport>();
                try
                {
                    XmlNode Node = this.getNodeProxyAddresses();
                    // A short or non-element child, or a null node, throws. The outer catch logs
                    // 15836 and returns the rules read so far.
                    for (int i = 0; i < Node.ChildNodes.Count; i++)
                    {
                        string exchangeProperty = Node.ChildNodes[i].Attributes[0].Value;
                        string source = Node.ChildNodes[i].Attributes[1].Value;
                        string type = Node.ChildNodes[i].Attributes[2].Value;
                        string searchValue = Node.ChildNodes[i].Attributes[3].Value;
                        string replaceValue = Node.ChildNodes[i].Attributes[4].Value;
                        string replaceWith = string.Empty;
                        if (Node.ChildNodes[i].Attributes.Count > 5)
                        {
                            replaceWith = Node.ChildNodes[i].Attributes[5].Value;
                        }

                        propertiesList.Add(new ADPropertyImport(exchangeProperty, source, type, searchValue, replaceValue, replaceWith));
                    }

                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15836,
                        "PolicyHandler->adPropertiesImportProxyAddresses->get", "Error getting list of properties to import.", e);
                    DataFileHandler.iErrors++;
                }
                return propertiesList;
            }
            set
            {
                List<ADPropertyImport> myList = value;
                try
                {
                    XmlNode Node = this.getNodeProxyAddresses();
                    // The node's markup is compared with the concatenated ToString output of the
                    // new rules, so an unchanged list leaves Saved alone.
                    string oldList = Node.InnerXml.ToString();
                    string newList = string.Empty;
                    for (int i = 0; i < myList.Count; i++)
                    {
                        newList = newList + myList[i].ToString();
                    }

                    if (oldList.Equals(newList) == false)
                    {
                        this.Saved = false;
                        // Replacing InnerXml removes all rule children but keeps the node's
                        // addSecondarySmtpAddress attribute. Invalid markup is logged with 15835.
                        Node.InnerXml = newList;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 15835,
                        "PolicyHandler->adPropertiesImportProxyAddresses->set", "Error setting list of properties to import.", e);
                    DataFileHandler.iErrors++;
                }
            }
        }
        #endregion
    }
}
