/*
 * Event handlers for the main window. They cover the log folder, the tail summary of a log file,
 * and the settings and schedule inputs that write into the shared config and policy objects. They
 * also handle the choice of a policy from the list, zip export and import of the configuration and
 * the logs, and a counting run that resets the static DataFileHandler state and calls the policy's
 * count methods. Most handlers read or write the form's policy field, so they expect a policy to
 * be loaded first; lvPolicies_Click loads it. Several handlers set other controls, which raises
 * those controls' own handlers in turn, so the checkboxes and inputs keep each other in step.
 * Exceptions are mostly caught inside each handler and either shown in a message box or dropped.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using AlteTia.Properties;
using AlteTiaLibrary;
using Ionic.Zip;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.ServiceProcess;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AlteTia
{
    public partial class FrmAlteTia : MetroForm
    {
        /// <summary>
        /// Set the cursor to loading or default.
        /// </summary>
        /// <param name="bLoading">Set the cursor to loading if true.</param>
        public void loading(bool bLoading)
        {
            // Only the form's own Cursor property changes here. btnBarMainObjectCounter_Click
            // calls this with true before its long run, and nothing in that method sets the cursor
            // back.
            if (bLoading)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }



        #region lblLogging_Click
        /// <summary>
        /// open the folder where the log files are stored
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSettingsLoggingFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder path is passed as the argument to explorer. If Logger.logfolder is
                // null, ToString throws, and the empty catch hides that just as it hides a failed
                // process start.
                Process.Start("explorer", Logger.logfolder.ToString());
            }
            catch (Exception)
            {
            }
        }
        #endregion lblLogging_Click

        #region readMessageSummary
        /// <summary>
        /// get info about the policy
        /// </summary>
        /// <param name="ppstrFilename">path to file</param>
        /// <param name="tailBytes"></param>
        /// <returns>message</returns>
        private string readMessageSummary(string ppstrFilename, int tailBytes, string xmlStartTag)
        {
            // Stays null when the start tag does not occur in the bytes read, and the caller gets
            // null back in that case.
            string summary = null;

            FileStream oFilestream = null;
            try
            {
                string fPath = ppstrFilename;
                // FileShare.ReadWrite lets the file be opened even while another handle still has
                // it open for writing.
                oFilestream = new FileStream(fPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Offset is lSize - tailBytes; a shorter file is read from its start.
                int lSize = (int)oFilestream.Length;
                // The buffer is always tailBytes long. When the file is shorter, the bytes past
                // what Read fills stay zero and are stripped after decoding.
                byte[] byteData = new byte[tailBytes];

                oFilestream.Position = Math.Max(0, lSize - tailBytes);
                // Seeking 0 from Current leaves the position set on the line above unchanged.
                oFilestream.Seek(0, System.IO.SeekOrigin.Current);
                // The count returned by Read is not used. Any part of the buffer it does not fill
                // stays zero.
                oFilestream.Read(byteData, 0, tailBytes);

                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                String T = "";
                // ASCII decoding turns each byte above 127 into '?'. Removing "\0" drops the zero
                // padding: a 300-byte file read with tailBytes 1024 gives 300 characters, not
                // 1024.
                T = asciiEncoding.GetString(byteData).ToString().Replace("\0", "");

                // The summary is the text between the last xmlStartTag (the log's last entry) and
                // its closing tag, for example "<Summary>" and "</Summary>". If the start tag is
                // missing, null is returned.
                int start = T.LastIndexOf(xmlStartTag);
                if (start >= 0)
                {
                    String end = xmlStartTag;
                    // The closing tag is made by replacing every "<" in the start tag with "</".
                    end = end.Replace("<", "</");
                    // The search for the closing tag starts at the last start tag, so it finds the
                    // close that belongs to that entry rather than an earlier one.
                    int lenght = T.IndexOf(end, start);
                    // Example: T = "..<S>abc</S>" with start tag "<S>" gives start 2 and closing
                    // index 8, so the length is 8 - 2 - 3 = 3 and the result is "abc". If the
                    // closing tag is missing, IndexOf gives -1, Substring throws, and the catch
                    // below returns the message.
                    summary = T.Substring(start + xmlStartTag.Length, lenght - start - xmlStartTag.Length);
                }
            }
            catch (Exception ex)
            {
                // The error text is returned as the summary rather than thrown. Callers can tell
                // it apart only by this prefix. The inner exception's message is used when there
                // is one.
                summary = "readMessageSummary() Exception: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            finally
            {
                // If the FileStream constructor threw, oFilestream is still null here. Close then
                // throws, and this inner catch absorbs it, so the return value set above is kept.
                try
                {
                    oFilestream.Close();
                    oFilestream.Dispose();
                    oFilestream = null;
                }
                catch (Exception)
                {
                }
            }
            return summary;
        }
        #endregion readMessageSummary


        /// <summary>
        /// event on policy status filter changed
        /// </summary>
        private void cboBarLogPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of the status selection runs filterResults again.
            filterResults();
        }

        private void cboBarLogPolicy_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// choose folder where the logfiles will be stored
        /// </summary>
        private void btnSettingsStatusFileDirectory_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current log folder, so it starts where logs are being
            // written now.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = Logger.logfolder;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Logger.logfolder = fbd.SelectedPath;
            }
            // This runs whether the dialog was confirmed or cancelled. On cancel the unchanged
            // folder is simply written back into config and the text box.
            config.LogfileDirectory = Logger.logfolder;
            // If this text differs from what the box showed,
            // txtSettingsLogfileDirectory_TextChanged runs and stores the same path again.
            txtSettingsLogfileDirectory.Text = config.LogfileDirectory;
        }

        /// <summary>
        /// select the logfile directory
        /// </summary>
        private void txtSettingsLogfileDirectory_TextChanged(object sender, EventArgs e)
        {
            // Typing and browsing both end with the same path in three places: the text box,
            // config.LogfileDirectory and Logger.logfolder.
            config.LogfileDirectory = txtSettingsLogfileDirectory.Text;
            // This shows whatever config holds after the assignment. Writing back an identical
            // string raises no further TextChanged.
            txtSettingsLogfileDirectory.Text = config.LogfileDirectory;
            Logger.logfolder = config.LogfileDirectory;
        }

        /// <summary>
        /// event on checkbox check changed for "every day" schedules
        /// </summary>
        private void checkBoxEveryDay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking ticks all seven day boxes and sets bScheduleWeeklyAll. That flag marks
                // the ticks as coming from this box, not from the user's own day choices.
                if (checkBoxEveryDay.Checked)
                {
                    chkScheduleMonday.Checked = true;
                    chkScheduleTuesday.Checked = true;
                    chkScheduleWednesday.Checked = true;
                    chkScheduleThursday.Checked = true;
                    chkScheduleFriday.Checked = true;
                    chkScheduleSaturday.Checked = true;
                    chkScheduleSunday.Checked = true;
                    bScheduleWeeklyAll = true;
                }
                else
                {
                    // Unchecking clears the days only while the flag is set. If the flag is
                    // already false, the individual day choices are left as they are.
                    if (bScheduleWeeklyAll)
                    {
                        chkScheduleMonday.Checked = false;
                        chkScheduleTuesday.Checked = false;
                        chkScheduleWednesday.Checked = false;
                        chkScheduleThursday.Checked = false;
                        chkScheduleFriday.Checked = false;
                        chkScheduleSaturday.Checked = false;
                        chkScheduleSunday.Checked = false;
                        bScheduleWeeklyAll = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// monthly schedule policy execution select combobox changed
        /// </summary>
        private void cboMultitimesMonthly_TextChanged(object sender, EventArgs e)
        {
            // The policy stores the selected item's Name, not its displayed text. Each text change
            // reads the current selection again.
            policy.ScheduleMonthlyMultiTimes = ((ComboBoxItem)cboMultitimesMonthly.SelectedItem).Name.ToString();
        }

        /// <summary>
        /// weekly schedule policy execution select combobox selected
        /// </summary>
        private void cboMultitimesWeekly_TextChanged(object sender, EventArgs e)
        {
            // Same as the monthly handler: the selected ComboBoxItem's Name is copied into the
            // weekly schedule setting of the policy.
            policy.ScheduleWeeklyMultiTimes = ((ComboBoxItem)cboMultitimesWeekly.SelectedItem).Name.ToString();
        }

        /// <summary>
        /// Monthly scheduling
        /// EndTime for "policy execution between:" - point 2
        /// Hours of the second time
        /// </summary>
        private void iinputMonthlyHourEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Hours wrap like a clock. A value of 24 becomes 0 and -1 becomes 23, so stepping past
            // either end cycles round. Text is set together with Value so the box shows the
            // wrapped number.
            if (iinputMonthlyHourEndTime.Value > 23)
            {
                iinputMonthlyHourEndTime.Value = 0;
                iinputMonthlyHourEndTime.Text = "0";
            }
            if (iinputMonthlyHourEndTime.Value < 0)
            {
                iinputMonthlyHourEndTime.Value = 23;
                iinputMonthlyHourEndTime.Text = "23";
            }
            // The policy always receives the value after wrapping, in the range 0 to 23.
            policy.ScheduleMonthlyHourEndTime = iinputMonthlyHourEndTime.Value;
        }

        /// <summary>
        /// Monthly scheduling
        /// EndTime for "policy execution between:" - point 2
        /// Minutes of the second time
        /// </summary>
        private void iinputMonthlyMinutesEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Minutes wrap the same way: 60 becomes 0 and -1 becomes 59.
            if (iinputMonthlyMinutesEndTime.Value > 59)
            {
                iinputMonthlyMinutesEndTime.Value = 0;
                iinputMonthlyMinutesEndTime.Text = "0";
            }
            if (iinputMonthlyMinutesEndTime.Value < 0)
            {
                iinputMonthlyMinutesEndTime.Value = 59;
                iinputMonthlyMinutesEndTime.Text = "59";
            }
            // The policy gets a minute value from 0 to 59.
            policy.ScheduleMonthlyMinutesEndTime = iinputMonthlyMinutesEndTime.Value;
        }

        /// <summary>
        /// Weekly scheduling
        /// EndTime for "policy execution between:" - point 2
        /// Hours of the second time
        /// </summary>
        private void iinputWeeklyHourEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Weekly hours use the same 0 to 23 wrap as the monthly end hour.
            if (iinputWeeklyHourEndTime.Value > 23)
            {
                iinputWeeklyHourEndTime.Value = 0;
                iinputWeeklyHourEndTime.Text = "0";
            }
            if (iinputWeeklyHourEndTime.Value < 0)
            {
                iinputWeeklyHourEndTime.Value = 23;
                iinputWeeklyHourEndTime.Text = "23";
            }
            // The wrapped weekly end hour is stored in the policy.
            policy.ScheduleWeeklyHourEndTime = iinputWeeklyHourEndTime.Value;
        }

        /// <summary>
        /// Weekly scheduling
        /// EndTime for "policy execution between:" - point 2
        /// Minutes of the second time
        /// </summary>
        private void iinputWeeklyMinutesEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Weekly minutes wrap between 0 and 59, as the monthly ones do.
            if (iinputWeeklyMinutesEndTime.Value > 59)
            {
                iinputWeeklyMinutesEndTime.Value = 0;
                iinputWeeklyMinutesEndTime.Text = "0";
            }
            if (iinputWeeklyMinutesEndTime.Value < 0)
            {
                iinputWeeklyMinutesEndTime.Value = 59;
                iinputWeeklyMinutesEndTime.Text = "59";
            }
            // The wrapped weekly end minute is stored in the policy.
            policy.ScheduleWeeklyMinutesEndTime = iinputWeeklyMinutesEndTime.Value;
        }

        /// <summary>
        /// event on policy selected in list
        /// </summary>
        private void lvPolicies_Click(object sender, EventArgs e)
        {
            try
            {
                #region save policy before closing?
                // A policy with unsaved edits is either saved or discarded before another one is
                // loaded, and both answers drop the reference. A policy that is already saved
                // keeps its reference here.
                if (policy != null)
                {
                    if (!policy.Saved)
                    {
                        if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Do you want save this policy?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            policy.save();
                            policy = null;
                        }
                        else
                        {
                            // On No, the object is marked Saved so it is not asked about again,
                            // then dropped. Its edits are never written.
                            policy.Saved = true;
                            policy = null;
                        }
                    }
                }
                #endregion save policy before closing?

                // Every item is checked. If several items are selected, each is loaded in turn and
                // the last one stays shown.
                for (int i = 0; i < lvPolicies.Items.Count; i++)
                {
                    try
                    {
                        if (lvPolicies.Items[i].Selected)
                        {
                            // SubItems[0] gives the header text. SubItems[2] is passed to
                            // loadPolicy as the policy's file path.
                            lblHeader.Text = lvPolicies.Items[i].SubItems[0].Text;
                            lblHeaderIcon.Image = Resources.id_card_16x16;
                            this.loadPolicy(lvPolicies.Items[i].SubItems[2].Text);
                            this.tabControlDetails.Visible = true;
                            this.expandableSplitter2.Visible = true;
                            this.btnBarMainClone.Visible = true;
                            this.btnBarMainDelete.Visible = true;
                            this.btnBarMainRun.Visible = true;
                            this.btnBarMainTest.Visible = true;
                            // After a policy is loaded, the status button is hidden and the edit
                            // and run buttons are shown.
                            this.btnBarMainStatus.Visible = false;
                            // The object counter is offered only for export and exportEO policies;
                            // every other direction hides the button.
                            if ((policy.getDirection().Equals(DirectionType.export)) || (policy.getDirection().Equals(DirectionType.exportEO)))
                            {
                                this.btnBarMainObjectCounter.Visible = true;
                            }
                            else
                            {
                                this.btnBarMainObjectCounter.Visible = false;
                            }
                            // The bar needs a layout pass after its buttons' visibility changes,
                            // so it can rearrange its items.
                            barMain.RecalcLayout();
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
            try
            {
                // This layout pass also runs when loading the policy threw, so the bar still
                // matches the visibility that was set.
                barMain.RecalcLayout();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// export config
        /// </summary>
        private void btnHBActionExportConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The archive holds the policies folder under "policies", the key folder under
                // "key files" if it exists, and config.xml under "config" if it exists.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = PolicyHandler.zipFilter;
                sfd.AddExtension = true;
                sfd.DefaultExt = "zip";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        // Zip64 is used only when sizes need it, and the Unicode alternate
                        // encoding only for entry names that need it.
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                        zip.AlternateEncoding = System.Text.Encoding.Unicode;
                        zip.AddDirectory(PolicyHandler.policiesfolder, "policies");
                        if (Directory.Exists(PolicyHandler.keyfolder))
                        {
                            zip.AddDirectory(PolicyHandler.keyfolder, "key files");
                        }
                        if (File.Exists(PolicyHandler.configfolder + @"\config.xml"))
                        {
                            zip.AddFile(PolicyHandler.configfolder + @"\config.xml", "config");
                        }
                        // The archive comment records the local creation time in the general "G"
                        // format.
                        zip.Comment = "This zip was created at " + System.DateTime.Now.ToString("G");
                        zip.Save(sfd.FileName.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including in Save, is shown as an error box and nothing else
                // happens.
                System.Windows.Forms.MessageBox.Show(ex.Message, "AlteTia Export Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region btnHBActionImportConfig_Click
        /// <summary>
        /// import the config
        /// </summary>
        private void btnHBActionImportConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = PolicyHandler.zipFilter;
            ofd.AddExtension = true;
            ofd.DefaultExt = "zip";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                    zip.AlternateEncoding = System.Text.Encoding.Unicode;
                }
                using (ZipFile zip = ZipFile.Read(ofd.FileName.ToString()))
                {
                    // Entries are extracted under the parent of Application.CommonAppDataPath, so
                    // the archive's top folder names become subfolders there.
                    String userPath = Path.GetDirectoryName(Application.CommonAppDataPath);
                    foreach (ZipEntry entry in zip)
                    {
                        try
                        {
                            // Entries whose resolved path falls outside userPath are skipped
                            // without any message.
                            if (!isEntryInsideFolder(userPath, entry.FileName))
                            {
                                continue;
                            }
                            // A failure on one entry shows its message and the loop goes on with
                            // the rest. A file that already exists is replaced.
                            entry.Extract(userPath, ExtractExistingFileAction.OverwriteSilently);
                        }
                        catch (Exception ex)
                        {
                            // Forward slashes in the message are turned into backslashes so paths
                            // read in Windows form.
                            System.Windows.Forms.MessageBox.Show(ex.Message.Replace("/", "\\"), "AlteTia Import Configuration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                try
                {
                    // The policy list is reloaded after extraction so imported policies appear. A
                    // failure here is ignored.
                    getPolicies();
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion btnHBActionImportConfig_Click

        /// <summary>
        /// checks that an archive entry resolves to a path below the given folder
        /// </summary>
        private static bool isEntryInsideFolder(string baseFolder, string entryName)
        {
            // Trailing separators are trimmed and exactly one is added back. That way "C:\Data"
            // becomes "C:\Data\" and a sibling such as "C:\DataX\a.xml" cannot match the prefix.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Forward slashes in the entry name become the platform separator, and GetFullPath
            // resolves ".." parts. Example: base "C:\Data\" with "../x.xml" gives "C:\x.xml".
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName.Replace('/', Path.DirectorySeparatorChar)));
            // Prefix test without regard to case. "C:\Data\policies\a.xml" passes, while
            // "C:\x.xml" fails and the entry is skipped.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #region btnHBActionCreatePolicy_Click
        private void btnHBActionCreatePolicy_Click(object sender, EventArgs e)
        {
            // The action-menu entry reuses the main bar's New handler, so both start a policy the
            // same way.
            btnBarMainNew_Click(sender, e);
        }
        #endregion btnHBActionCreatePolicy_Click

        #region btnHBActionExportLog_Click
        /// <summary>
        /// export the log
        /// </summary>
        private void btnHBActionExportLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Same dialog and zip settings as the configuration export, but only the log
                // folder is packed, under "log files". Failures are dropped without a message.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = PolicyHandler.zipFilter;
                sfd.AddExtension = true;
                sfd.DefaultExt = "zip";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                        zip.AlternateEncoding = System.Text.Encoding.Unicode;
                        zip.AddDirectory(Logger.logfolder, "log files");
                        zip.Comment = "This zip was created at " + System.DateTime.Now.ToString("G");
                        zip.Save(sfd.FileName.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion btnHBActionExportLog_Click

        #region btnHBActionImportLog_Click
        /// <summary>
        /// import the log
        /// </summary>
        private void btnHBActionImportLog_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = PolicyHandler.zipFilter;
            ofd.AddExtension = true;
            ofd.DefaultExt = "zip";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                    zip.AlternateEncoding = System.Text.Encoding.Unicode;
                }
                using (ZipFile zip = ZipFile.Read(ofd.FileName.ToString()))
                {
                    String userPath = Path.GetDirectoryName(Application.CommonAppDataPath);
                    foreach (ZipEntry entry in zip)
                    {
                        try
                        {
                            if (!isEntryInsideFolder(userPath, entry.FileName))
                            {
                                continue;
                            }
                            // No overwrite action is given, so an entry whose file already exists
                            // fails under DotNetZip's default. Its message is shown and the loop
                            // moves to the next entry. The policy list is not reloaded.
                            entry.Extract(userPath);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message.Replace("/", "\\"), "AlteTia Import Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
        #endregion btnHBActionImportLog_Click

        #region chkSettingsAlteTiaArchivMailsDay_CheckedChanged
        /// <summary>
        /// enables the days archivemails
        /// </summary>
        private void chkSettingsAlteTiaArchivMailsDay_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the input and loads the stored day count. A stored value below 1 is
            // replaced by 30.
            if (chkSettingsAlteTiaArchivMailsDay.Checked)
            {
                iinputAlteTiaArchivMailsDay.Enabled = true;
                // Setting Value raises iinputAlteTiaArchivMailsDay_ValueChanged when the value
                // changes, which stores it in config and updates the checkbox.
                iinputAlteTiaArchivMailsDay.Value = config.AlteTiaArchivMailsDays;
                if (iinputAlteTiaArchivMailsDay.Value < 1)
                {
                    // Setting Value raises iinputAlteTiaArchivMailsDay_ValueChanged, which writes
                    // 30 back into config.
                    iinputAlteTiaArchivMailsDay.Value = 30;
                }
            }
            else
            {
                iinputAlteTiaArchivMailsDay.Enabled = false;
                // Unchecking sets the days to 0. When that changes the value, the value handler
                // stores 0 in config, which is the off state.
                iinputAlteTiaArchivMailsDay.Value = 0;
            }
        }
        #endregion chkSettingsAlteTiaArchivMailsDay_CheckedChanged

        #region iinputAlteTiaArchivMailsDay_ValueChanged
        /// <summary>
        /// set the days for archiving
        /// </summary>
        private void iinputAlteTiaArchivMailsDay_ValueChanged(object sender, EventArgs e)
        {
            // 0 is the off state: a zero value unchecks the box and any other value checks it. The
            // checkbox and the number input therefore always agree.
            config.AlteTiaArchivMailsDays = iinputAlteTiaArchivMailsDay.Value;
            if (iinputAlteTiaArchivMailsDay.Value == 0)
            {
                chkSettingsAlteTiaArchivMailsDay.Checked = false;
            }
            else
            {
                chkSettingsAlteTiaArchivMailsDay.Checked = true;
            }
        }
        #endregion iinputAlteTiaArchivMailsDay_ValueChanged

        #region lblFooterService_DoubleClick
        /// <summary>
        /// open service control window
        /// </summary>
        private void lblFooterService_DoubleClick(object sender, EventArgs e)
        {
            // The service window is shown modally, so this handler returns only after it closes.
            FrmServiceControl serviceControl = new FrmServiceControl();
            serviceControl.ShowDialog();
            serviceControl = null;
        }
        #endregion lblFooterService_DoubleClick

        #region btnHBActionConfigurateService_Click
        /// <summary>
        /// open service control window
        /// </summary>
        private void btnHBActionConfigurateService_Click(object sender, EventArgs e)
        {
            // Same modal service window as the footer double-click.
            FrmServiceControl serviceControl = new FrmServiceControl();
            serviceControl.ShowDialog();
            serviceControl = null;
        }
        #endregion btnHBActionConfigurateService_Click

        #region btnBarMainObjectCounter_Click
        /// <summary>
        /// start counting users in the source
        /// </summary>
        private void btnBarMainObjectCounter_Click(object sender, EventArgs e)
        {
            try
            {
                #region save or reload policy to count?
                {
                    // This expects a loaded policy, since the button is shown only by
                    // lvPolicies_Click. Unsaved edits are saved on Yes or thrown away on No by
                    // reloading the file, because the count reads the policy from its file at
                    // policy2 below.
                    if (!policy.Saved)
                    {
                        if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Do you want save this policy?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            policy.save();
                        }
                        else
                        {
                            policy.Saved = true;
                            loadPolicy(policy.getFilePath());
                        }
                        saveButtons();
                    }
                    // The wait cursor is set here and is not reset anywhere in this method.
                    loading(true);
                }
                #endregion save or reload policy to count?

                // ------- reset counter -----------------------------
                try
                {
                    // --- deactivate tabs in policy view controls ---
                    for (int i = 0; i < this.tabControlDetails.Controls.Count; i++)
                    {
                        // Every page of the details tab control is hidden and only the run page is
                        // shown. The control fills the form once the main tab control and tree are
                        // hidden.
                        this.tabControlDetails.Controls[i].Visible = false;
                    }
                    this.tabDetailsRun.Visible = true;
                    tabControlMain.Visible = false;
                    expandableSplitter2.Visible = false;
                    tabControlDetails.Visible = true;
                    tabControlDetails.Dock = DockStyle.Fill;
                    // ---

                    // --- deactivate main tree ---
                    advTreeMain.Visible = false;
                    expandableSplitter1.Visible = false;
                    // ---

                    // --- deactivate menus and some buttons while counting ---
                    btnHBFile.Enabled = false;
                    // While counting, the menus are disabled and Stop is the only bar button left
                    // visible. Nothing in this method restores them.
                    btnHBAction.Enabled = false;
                    btnHBOptions.Enabled = false;
                    btnHBHelp.Enabled = false;
                    btnBarMainNew.Visible = false;
                    btnBarMainDelete.Visible = false;
                    btnBarMainClone.Visible = false;
                    btnBarMainRun.Visible = false;
                    btnBarMainTest.Visible = false;
                    btnBarMainStop.Visible = true;
                    btnBarMainClose.Visible = false;
                    btnBarMainStatus.Visible = false;
                    btnBarMainObjectCounter.Visible = false;
                    try
                    {
                        barMain.RecalcLayout();
                    }
                    catch (Exception) { }
                    // ---

                    // --- deactivate information ---
                    lblRunSummary.Visible = false;
                    // The run result labels are hidden so no figures from an earlier run stay on
                    // screen.
                    lblRunSummary01i.Visible = false;
                    lblRunPolicyAnalysed.Visible = false;
                    lblRunPolicyErrors.Visible = false;
                    lblRunPolicyAdd.Visible = false;
                    lblRunPolicyEdit.Visible = false;
                    lblRunPolicyDelete.Visible = false;
                    lblRunPolicyFreeBusy.Visible = false;
                    lblRunPolicyAnalysedManager.Visible = false;
                    lblRunPolicyEditManager.Visible = false;
                    lblRunPolicyRunTime.Visible = false;
                    // ---

                    // --- start threadwatcher if enabled ---
                    if (DataFileHandler.iMaxThreads < 0)
                    {
                        timerThreadWatch.Enabled = true;
                    }
                    // ---

                    // --- reset counter with start info ---
                    lblThreads.Text = "Start counting...";
                    lblThreads2.Text = "";
                    // ---
                    // ------- reset counter -----------------------------

                    DataFileHandler.bCancel = false;
                    DataFileHandler.bFinish = false;
                    DataFileHandler.bLimitReached = false;
                    DataFileHandler.onlyCount = true;
                    DataFileHandler.iErrors = 0;
                    DataFileHandler.iAddedRows = 0;
                    DataFileHandler.iThreadCount = 0;
                    DataFileHandler.init();
                    DataFileHandler.EOObjectCount = new EORecipientCountResults();
                    // DoEvents lets the form repaint the new layout before the count work blocks
                    // the UI thread.
                    Application.DoEvents();

                    // --- start policy run logic ---
                    bPolicyRunning = true;
                    // A second PolicyHandler is built from the file path, so the count uses the
                    // saved file and not the object being edited.
                    policy2 = new PolicyHandler(policy.getFilePath());
                    Application.DoEvents();
                    // rundirection holds the direction as a string and is compared with the enum
                    // member names below.
                    rundirection = policy.Direction;
                    Application.DoEvents();
                    DataFileHandler.iStatus = PolicyStatus.none;
                    timerThreadWatch.Enabled = true;
                    Application.DoEvents();
                    // For Exchange Online directions, a connection is tried first. Its result is
                    // passed to countObjectsEO even when it is false.
                    if (rundirection.Equals(DirectionType.exportEO.ToString()) || (rundirection.Equals(DirectionType.importEO.ToString())))
                    {
                        bool bconn = connectToEOForCount(null, null, ref policy2);
                        policy2.countObjectsEO(bconn);
                    }
                    else
                    {
                        policy2.countObjects();
                    }
                    // --- start policy run logic ---

                    Application.DoEvents();
                }
                catch (Exception) {}
            }
            catch (Exception) { }
            // A full collection is forced once the count call returns or fails.
            GC.Collect();
        }
        #endregion btnBarMainObjectCounter_Click

        #region connectToEOForCount
        /// <summary>
        /// connect to Exchange Online
        /// </summary>
        public bool connectToEOForCount(object sender, EventArgs e, ref PolicyHandler policyToCount)
        {
            // This returns true only when the credential test succeeds. Every exception leaves it
            // false.
            bool eoConnectedSuccessful = false;
            try
            {
                bool bExec = false;

                // show initializing box
                FrmSplash splash = new FrmSplash();
                splash.Message.Text = "Connecting Exchange Online ...";
                splash.Footer.Text = "This may take several minutes. Please wait.";
                splash.Show();
                Application.DoEvents();

                // connect and check executionPolicy
                string strorigPSPolicy = string.Empty;
                Application.DoEvents();
                // Called with false, this checks the PowerShell execution policy. The out text
                // describes the current setting and is put in front of the prompt below.
                bExec = policyToCount.EOHelper.checkPSExecutionPolicy(sender, e, out strorigPSPolicy, false);
                splash.Close();
                Application.DoEvents();

                if (!bExec)
                {
                    // Only on Yes is the check repeated with true, the variant allowed to change
                    // the setting. On No, bExec stays false and no connection is tried.
                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(strorigPSPolicy +
                        "The minimum required ExecutionPolicy to enable AlteTia to connect to your Exchange Online is RemoteSigned. Otherwise no connection to Exchange Online can be established.\n\n" +
                        "Do you want set the PowerShell ExecutionPolicy to RemoteSigned?\n",
                        "AlteTia", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // show initializing box
                        splash = new FrmSplash();
                        splash.Message.Text = "Connecting Exchange Online ...";
                        splash.Footer.Text = "This may take several minutes. Please wait.";
                        splash.Show();
                        Application.DoEvents();

                        // connect and check executionPolicy
                        strorigPSPolicy = string.Empty;
                        Application.DoEvents();
                        bExec = policy.EOHelper.checkPSExecutionPolicy(sender, e, out strorigPSPolicy, true);
                        splash.Close();
                        Application.DoEvents();
                    }
                }

                Application.DoEvents();
                if (bExec)
                {
                    // show initializing box
                    splash = new FrmSplash();
                    splash.Message.Text = "Connecting Exchange Online ...";
                    splash.Footer.Text = "This may take several minutes. Please wait.";
                    splash.Show();
                    Application.DoEvents();

                    // connect and check executionPolicy
                    strorigPSPolicy = string.Empty;
                    Application.DoEvents();
                    try
                    {
                        // The cancel flag is cleared so that a cancel left from an earlier run
                        // does not affect the credential test.
                        DataFileHandler.bCancel = false;
                    }
                    catch (Exception) { }

                    // The out string is reused here for the result text of the test, which is
                    // shown when the test fails.
                    eoConnectedSuccessful = policyToCount.EOHelper.testCredentials(sender, e, ref this.policy, out strorigPSPolicy);
                    splash.Close();
                    Application.DoEvents();
                    if (!eoConnectedSuccessful)
                    {
                        System.Windows.Forms.MessageBox.Show(strorigPSPolicy, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Application.DoEvents();
                }
            }
            catch (Exception) {}
            return eoConnectedSuccessful;
        }
        #endregion connectToEOForCount

        #region chkCompressManual_CheckedChanged
        /// <summary>
        /// activate or disable zip datafile
        /// </summary>
        private void chkCompressManual_CheckedChanged(object sender, System.EventArgs e)
        {
            #region directionType ADtoFile
            // StartsWith matches both export and exportEO. For these, the checkbox sets
            // compression and swaps the last four characters of the file name, so "C:\out\exp.xml"
            // becomes "C:\out\exp.zip" and back. The extension test ignores case.
            if (policy.Direction.StartsWith(DirectionType.export.ToString()))
            {
                policy.Compress = chkCompressManual.Checked;
                if (!string.IsNullOrEmpty(txtDataFile.Text))
                {
                    #region file to export is set
                    if (chkCompressManual.Checked)
                    {
                        #region compress is checked and filename is xml
                        if (txtDataFile.Text.ToLower().EndsWith(".xml"))
                        {
                            txtDataFile.Text = txtDataFile.Text.Substring(0, txtDataFile.Text.Length - 4) + ".zip";
                        }
                        #endregion compress is checked and filename is xml
                    }
                    else
                    {
                        #region compress is unchecked and filename is zip
                        if (txtDataFile.Text.ToLower().EndsWith(".zip"))
                        {
                            txtDataFile.Text = txtDataFile.Text.Substring(0, txtDataFile.Text.Length - 4) + ".xml";
                        }
                        #endregion compress is unchecked and filename is zip
                    }
                    #endregion file to export is set
                }
                // The FTP and share boxes are mirrored. When its value changes,
                // chkCompressFTP_CheckedChanged writes the same value back here, so the mirroring
                // settles without looping.
                this.chkCompressFTP.Checked = policy.Compress;
                this.chkCompressShare.Checked = policy.Compress;
            } 
            #endregion directionType ADtoFile
            #region direction FileToAD
            // For import directions, the box means "import all files in folder". txtDataFile then
            // holds either a file (.xml or .zip) or a folder, and tempDataFileManual keeps the
            // other, so toggling swaps between them.
            if (policy.Direction.StartsWith(DirectionType.import.ToString()))
            {
                policy.ImportAllFilesInFolder = chkCompressManual.Checked;
                if (!string.IsNullOrEmpty(txtDataFile.Text))
                {
                    if (chkCompressManual.Checked)
                    {
                        #region compress is checked and filename is xml or zip
                        // When checked while the box holds a file, a stashed folder is swapped in.
                        // If there is no folder, the file is stashed and the box is cleared for a
                        // folder to be chosen.
                        if ((txtDataFile.Text.ToLower().EndsWith(".xml")) || (txtDataFile.Text.ToLower().EndsWith(".zip")))
                        {
                            if (!string.IsNullOrEmpty(tempDataFileManual))
                            {
                                #region filefolder is not empty
                                // Example: text "C:\in\a.zip" and stash "C:\in" become text
                                // "C:\in" and stash "C:\in\a.zip". Unchecking later swaps them
                                // back through the branch below.
                                if (!(tempDataFileManual.ToLower().EndsWith(".xml")) && !(tempDataFileManual.ToLower().EndsWith(".zip")))
                                {
                                    string tempStore = txtDataFile.Text;
                                    txtDataFile.Text = tempDataFileManual;
                                    tempDataFileManual = tempStore;
                                }
                                else
                                {
                                    // The stash already holds a file, so it is overwritten by the
                                    // current file and the box is emptied.
                                    tempDataFileManual = txtDataFile.Text;
                                    txtDataFile.Text = string.Empty;
                                }
                                #endregion filefolder is not empty
                            }
                            else
                            {
                                tempDataFileManual = txtDataFile.Text;
                                txtDataFile.Text = string.Empty;
                            }
                        }
                        #endregion compress is checked and filename is xml or zip
                    }
                    else if (!(txtDataFile.Text.ToLower().EndsWith(".xml")) && !(txtDataFile.Text.ToLower().EndsWith(".zip")))
                    {
                        if (!string.IsNullOrEmpty(tempDataFileManual))
                        {
                            if ((tempDataFileManual.ToLower().EndsWith(".xml")) || (tempDataFileManual.ToLower().EndsWith(".zip")))
                            {
                                string tempStore = txtDataFile.Text;
                                txtDataFile.Text = tempDataFileManual;
                                tempDataFileManual = tempStore;
                            }
                            else
                            {
                                tempDataFileManual = txtDataFile.Text;
                                txtDataFile.Text = string.Empty;
                            }
                        }
                        else
                        {
                            tempDataFileManual = txtDataFile.Text;
                            txtDataFile.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    #region datafile is empty
                    // With an empty box, the stashed value is restored only if it fits the new
                    // mode: a folder when checked, a file when unchecked.
                    if (!string.IsNullOrEmpty(tempDataFileManual))
                    {
                        if (chkCompressManual.Checked)
                        {
                            if (!(tempDataFileManual.ToLower().EndsWith(".xml")) && !(tempDataFileManual.ToLower().EndsWith(".zip")))
                            {
                                txtDataFile.Text = tempDataFileManual;
                            }
                        }
                        else
                        {
                            if ((tempDataFileManual.ToLower().EndsWith(".xml")) || (tempDataFileManual.ToLower().EndsWith(".zip")))
                            {
                                txtDataFile.Text = tempDataFileManual;
                            }
                        }
                    }
                    #endregion datafile is empty
                }
                // For imports, only the share box mirrors this setting; the FTP box is left
                // unchanged.
                this.chkCompressShare.Checked = policy.ImportAllFilesInFolder;
            }
            #endregion direction FileToAD
        }
        #endregion chkCompressManual_CheckedChanged

        #region chkCompressFTP_CheckedChanged
        /// <summary>
        /// activate or disable zip datafile
        /// </summary>
        private void chkCompressFTP_CheckedChanged(object sender, EventArgs e)
        {
            // Only export directions react. For imports, this handler changes nothing.
            if (policy.Direction.StartsWith(DirectionType.export.ToString()))
            {
                policy.Compress = chkCompressFTP.Checked;
                #region update lables with filename of datafile
                {
                    if (policy.Direction.StartsWith(DirectionType.export.ToString()))
                    {
                        // The example address on the label ends in .zip or .xml to match the
                        // compression choice.
                        if (chkCompressFTP.Checked)
                        {
                            this.lblFTPuri2.Text = @"ftp://ftp.mycompany.com/exp.zip";
                        }
                        else
                        {
                            this.lblFTPuri2.Text = @"ftp://ftp.mycompany.com/exp.xml";
                        }
                    }
                    else
                    {
                        this.lblFTPuri2.Text = @"ftp://ftp.mycompany.com/exp.zip or ftp://ftp.mycompany.com/exp.xml";
                    }
                }
                #endregion update lables with filename of datafile
                // When its value changes, mirroring into chkCompressManual also runs that box's
                // handler, which renames the extension in txtDataFile to match.
                this.chkCompressManual.Checked = policy.Compress;
                this.chkCompressShare.Checked = policy.Compress;
            }
        }
        #endregion chkCompressFTP_CheckedChanged
    }
}
