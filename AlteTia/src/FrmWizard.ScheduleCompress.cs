/*
 * Keeps the wizard's schedule and compression controls and the policy object in step as the user
 * edits them. Schedule handlers wrap hour and minute inputs around their ranges and copy each
 * value into policy, and the every-day box fills or clears the seven weekday boxes. The manual,
 * share and FTP compression boxes mirror one another. In export mode each sets policy.Compress,
 * rewrites a sample path or the file extension, and copies its state to the other two boxes. In
 * import mode the manual and share boxes set policy.ImportAllFilesInFolder and swap their path box
 * between a folder and a file path kept in a spare field. Closing the form disposes
 * policy.EOHelper, and Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;

namespace AlteTia
{
    public partial class FrmWizard : DevComponents.DotNetBar.Metro.MetroForm
    {
        #region Code_Defined_by_Developer
        /// <summary>
        /// Shows the wait cursor while bLoading is true and the default cursor otherwise; only the
        /// form's own cursor changes, and no control is disabled.
        /// </summary>
        public void loading(bool bLoading)
        {
            if (bLoading == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Checking the every-day box ticks all seven weekday boxes; unchecking it clears them only
        /// if this box was the one that filled them.
        /// </summary>
        private void checkBoxEveryDay_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception while setting the day boxes is caught and dropped, so the handler
            // never throws to the UI.
            try
            {
                if (this.checkBoxEveryDay.Checked == true)
                {
                    this.chkScheduleMonday.Checked = true;
                    this.chkScheduleTuesday.Checked = true;
                    this.chkScheduleWednesday.Checked = true;
                    this.chkScheduleThursday.Checked = true;
                    this.chkScheduleFriday.Checked = true;
                    this.chkScheduleSaturday.Checked = true;
                    this.chkScheduleSunday.Checked = true;

                    // Records that the weekdays were filled here, so a later uncheck knows it may
                    // clear them.
                    bScheduleWeeklyAll = true;
                }
                else
                {
                    // When the flag is false, the weekdays are left as the user set them, so only
                    // a fill made by this box is undone.
                    if (bScheduleWeeklyAll == true)
                    {
                        this.chkScheduleMonday.Checked = false;
                        this.chkScheduleTuesday.Checked = false;
                        this.chkScheduleWednesday.Checked = false;
                        this.chkScheduleThursday.Checked = false;
                        this.chkScheduleFriday.Checked = false;
                        this.chkScheduleSaturday.Checked = false;
                        this.chkScheduleSunday.Checked = false;

                        bScheduleWeeklyAll = false;
                    }
                }
            }
            catch (Exception exp)
            {
            }
        }

        private void cboMultitimesMonthly_TextChanged(object sender, EventArgs e)
        {
            // Stores the selected item's Name, not its display text, in policy; the cast expects
            // the combo's items to be DotNetBar ComboBoxItem objects.
            policy.ScheduleMonthlyMultiTimes = ((DevComponents.DotNetBar.ComboBoxItem)cboMultitimesMonthly.SelectedItem).Name.ToString();
        }

        private void cboMultitimesWeekly_TextChanged(object sender, EventArgs e)
        {
            // Same as the monthly combo: the selected item's Name becomes the weekly multi-times
            // setting.
            policy.ScheduleWeeklyMultiTimes = ((DevComponents.DotNetBar.ComboBoxItem)cboMultitimesWeekly.SelectedItem).Name.ToString();
        }

        private void iinputMonthlyHourEndTime_ValueChanged(object sender, EventArgs e)
        {
            // The hour wraps around: a step past 23 gives 0 and a step below 0 gives 23, so 24
            // becomes 0 and -1 becomes 23. Text is set too, so the shown digits match the value.
            if (this.iinputMonthlyHourEndTime.Value > 23)
            {
                this.iinputMonthlyHourEndTime.Value = 0;
                this.iinputMonthlyHourEndTime.Text = "0";
            }
            if (this.iinputMonthlyHourEndTime.Value < 0)
            {
                this.iinputMonthlyHourEndTime.Value = 23;
                this.iinputMonthlyHourEndTime.Text = "23";
            }
            // The value is stored only after the wrap, so policy receives an hour in 0..23.
            policy.ScheduleMonthlyHourEndTime = this.iinputMonthlyHourEndTime.Value;
        }

        private void iinputMonthlyMinutesEndTime_ValueChanged(object sender, EventArgs e)
        {
            // The minute wraps like the hour, over 0..59: 60 becomes 0 and -1 becomes 59.
            if (this.iinputMonthlyMinutesEndTime.Value > 59)
            {
                this.iinputMonthlyMinutesEndTime.Value = 0;
                this.iinputMonthlyMinutesEndTime.Text = "0";
            }
            if (this.iinputMonthlyMinutesEndTime.Value < 0)
            {
                this.iinputMonthlyMinutesEndTime.Value = 59;
                this.iinputMonthlyMinutesEndTime.Text = "59";
            }
            // The value is stored after the wrap, so the monthly end minute lands in 0..59.
            policy.ScheduleMonthlyMinutesEndTime = this.iinputMonthlyMinutesEndTime.Value;
        }

        private void iinputWeeklyHourEndTime_ValueChanged(object sender, EventArgs e)
        {
            // The weekly end hour uses the same 0..23 wrap as the monthly one: 24 becomes 0 and -1
            // becomes 23.
            if (this.iinputWeeklyHourEndTime.Value > 23)
            {
                this.iinputWeeklyHourEndTime.Value = 0;
                this.iinputWeeklyHourEndTime.Text = "0";
            }
            if (this.iinputWeeklyHourEndTime.Value < 0)
            {
                this.iinputWeeklyHourEndTime.Value = 23;
                this.iinputWeeklyHourEndTime.Text = "23";
            }
            policy.ScheduleWeeklyHourEndTime = this.iinputWeeklyHourEndTime.Value;
        }

        private void iinputWeeklyMinutesEndTime_ValueChanged(object sender, EventArgs e)
        {
            // The weekly end minute uses the same 0..59 wrap: 60 becomes 0 and -1 becomes 59.
            if (this.iinputWeeklyMinutesEndTime.Value > 59)
            {
                this.iinputWeeklyMinutesEndTime.Value = 0;
                this.iinputWeeklyMinutesEndTime.Text = "0";
            }
            if (this.iinputWeeklyMinutesEndTime.Value < 0)
            {
                this.iinputWeeklyMinutesEndTime.Value = 59;
                this.iinputWeeklyMinutesEndTime.Text = "59";
            }
            // Copied to policy after the wrap, matching the monthly minute handler.
            policy.ScheduleWeeklyMinutesEndTime = this.iinputWeeklyMinutesEndTime.Value;
        }

        /// <summary>
        /// This box means different things by mode: compression when exporting, and
        /// import-every-file-in-the-folder when importing. Direction is matched by prefix against
        /// the enum names.
        /// </summary>
        private void chkCompressShare_CheckedChanged(object sender, EventArgs e)
        {
            // In export mode the box sets policy.Compress, and the sample share label shows a .zip
            // or .xml target to match.
            if (policy.Direction.StartsWith(AlteTiaLibrary.DirectionType.export.ToString()) == true)
            {
                policy.Compress = chkCompressShare.Checked;
                if (policy.Direction.StartsWith(AlteTiaLibrary.DirectionType.export.ToString()) == true)
                {
                    if (chkCompressShare.Checked == true)
                    {
                        lblSharePath2.Text = "\\\\server\\share\\datafile.zip";
                    }
                    else
                    {
                        lblSharePath2.Text = "\\\\server\\share\\datafile.xml";
                    }
                }
                else
                {
                    lblSharePath2.Text = "\\\\server\\share\\datafile.zip or \\\\server\\share\\datafile.xml";
                }
                // Copies the state to the other two boxes so all three agree. Each of their
                // handlers writes the same value back, so the chain ends once the three match.
                chkCompressManual.Checked = policy.Compress;
                chkCompressFTP.Checked = policy.Compress;
            }
            // In import mode the box sets whether a whole folder is imported rather than one file.
            if (policy.Direction.StartsWith(AlteTiaLibrary.DirectionType.import.ToString()) == true)
            {
                policy.ImportAllFilesInFolder = chkCompressShare.Checked;

                // The path box should hold a folder while the box is checked and a file (.xml or
                // .zip) while it is unchecked; tempDataFileShare keeps the other form, so toggling
                // back restores it.
                if (string.IsNullOrEmpty(txtSharePath.Text) == false)
                {
                    if (chkCompressShare.Checked == true)
                    {
                        if (txtSharePath.Text.ToLower().EndsWith(".xml") || txtSharePath.Text.ToLower().EndsWith(".zip"))
                        {

                            // Example: with text "in.xml" and spare "inbox", checking gives text
                            // "inbox" and spare "in.xml". If the spare is empty or also a file,
                            // the current file is parked and the box is cleared for a folder to be
                            // typed.
                            if (string.IsNullOrEmpty(tempDataFileShare) == false)
                            {
                                if (tempDataFileShare.ToLower().EndsWith(".xml") == false && tempDataFileShare.ToLower().EndsWith(".zip") == false)
                                {
                                    string tempDataFile = txtSharePath.Text;
                                    txtSharePath.Text = tempDataFileShare;
                                    tempDataFileShare = tempDataFile;
                                }

                                else
                                {
                                    // The spare already holds a file, so the current file replaces
                                    // it and the box is emptied.
                                    tempDataFileShare = txtSharePath.Text;
                                    txtSharePath.Text = string.Empty;
                                }
                            }
                            else
                            {
                                tempDataFileShare = txtSharePath.Text;
                                txtSharePath.Text = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        // When unchecked, a folder in the box is traded for a parked file; if no
                        // file is parked, the folder is parked and the box is emptied.
                        if (txtSharePath.Text.ToLower().EndsWith(".xml") == false && txtSharePath.Text.ToLower().EndsWith(".zip") == false)
                        {
                            if (string.IsNullOrEmpty(tempDataFileShare) == false)
                            {
                                if (tempDataFileShare.ToLower().EndsWith(".xml") || tempDataFileShare.ToLower().EndsWith(".zip"))
                                {
                                    string tempDataFile = txtSharePath.Text;
                                    txtSharePath.Text = tempDataFileShare;
                                    tempDataFileShare = tempDataFile;
                                }

                                else
                                {
                                    tempDataFileShare = txtSharePath.Text;
                                    txtSharePath.Text = string.Empty;
                                }
                            }
                            else
                            {
                                tempDataFileShare = txtSharePath.Text;
                                txtSharePath.Text = string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    // With the box empty, the spare is copied in only if it fits the new mode (a
                    // folder when checked, a file when unchecked), and it is also kept in the
                    // spare.
                    if (string.IsNullOrEmpty(tempDataFileShare) == false)
                    {
                        if (chkCompressShare.Checked == true)
                        {
                            if (tempDataFileShare.ToLower().EndsWith(".xml") == false && tempDataFileShare.ToLower().EndsWith(".zip") == false)
                                txtSharePath.Text = tempDataFileShare;
                        }
                        else
                        {
                            if (tempDataFileShare.ToLower().EndsWith(".xml") || tempDataFileShare.ToLower().EndsWith(".zip"))
                                txtSharePath.Text = tempDataFileShare;
                        }
                    }
                }

                // Only the manual box is mirrored in import mode; the FTP box keeps its state
                // because its handler acts only on export.
                chkCompressManual.Checked = policy.ImportAllFilesInFolder;
            }

        }

        /// <summary>
        /// Acts only in export mode; in import mode, toggling the FTP box changes nothing else.
        /// </summary>
        private void chkCompressFTP_CheckedChanged(object sender, EventArgs e)
        {
            if (policy.Direction.StartsWith(AlteTiaLibrary.DirectionType.export.ToString()) == true)
            {
                policy.Compress = chkCompressFTP.Checked;
                // Uses Equals, unlike the other handlers: a Direction of exactly "export" shows
                // one sample URI, while a longer value that only starts with "export" shows both
                // forms.
                if (policy.Direction.Equals(AlteTiaLibrary.DirectionType.export.ToString()) == true)
                {
                    if (chkCompressFTP.Checked == true)
                    {
                        lblFTPuri2.Text = "ftp://ftp.mycompany.com/exp.zip";
                    }
                    else
                    {
                        lblFTPuri2.Text = "ftp://ftp.mycompany.com/exp.xml";
                    }
                }
                else
                {
                    lblFTPuri2.Text = "ftp://ftp.mycompany.com/exp.zip or ftp://ftp.mycompany.com/exp.xml";
                }
                // Mirrors the FTP box onto the manual and share boxes, so all three compression
                // boxes agree.
                chkCompressManual.Checked = policy.Compress;
                chkCompressShare.Checked = policy.Compress;

            }
        }

        /// <summary>
        /// The manual box drives compression on export and folder import on import, like the share
        /// box, but it edits the data-file box directly.
        /// </summary>
        private void chkCompressManual_CheckedChanged(object sender, EventArgs e)
        {
            if (policy.Direction.StartsWith(AlteTiaLibrary.DirectionType.export.ToString()) == true)
            {
                policy.Compress = chkCompressManual.Checked;

                // Toggles the extension in place: checking turns "out.XML" into "out.zip", because
                // the test is lower-cased and the base name is kept, and unchecking turns
                // "out.zip" into "out.xml". Other extensions and an empty box are left alone.
                if (string.IsNullOrEmpty(txtDataFile.Text) == false)
                {
                    if (chkCompressManual.Checked == true)
                    {
                        if (txtDataFile.Text.ToLower().EndsWith(".xml"))
                        {
                            // Length - 4 drops exactly the four characters of ".xml" before ".zip"
                            // is appended.
                            txtDataFile.Text = txtDataFile.Text.Substring(0,txtDataFile.Text.Length - 4) + ".zip";
                        }
                    }
                    else
                    {
                        if (txtDataFile.Text.ToLower().EndsWith(".zip"))
                        {
                            txtDataFile.Text = txtDataFile.Text.Substring(0, txtDataFile.Text.Length - 4) + ".xml";
                        }
                    }
                }

                // Spreads the new Compress value to the FTP and share boxes; their handlers then
                // update their own sample labels.
                chkCompressFTP.Checked = policy.Compress;
                chkCompressShare.Checked = policy.Compress;

            }
            // In import mode this repeats the folder/file swap of the share box, using txtDataFile
            // and tempDataFileManual.
            if (policy.Direction.StartsWith(AlteTiaLibrary.DirectionType.import.ToString()) == true)
            {
                policy.ImportAllFilesInFolder = chkCompressManual.Checked;

                if (string.IsNullOrEmpty(txtDataFile.Text) == false)
                {
                    if (chkCompressManual.Checked == true)
                    {
                        if (txtDataFile.Text.ToLower().EndsWith(".xml") || txtDataFile.Text.ToLower().EndsWith(".zip"))
                        {

                            // Example: with text "in.zip" and spare "inbox", checking gives text
                            // "inbox" and spare "in.zip". If there is no folder to restore, the
                            // file is parked and the box is cleared.
                            if (string.IsNullOrEmpty(tempDataFileManual) == false)
                            {
                                if (tempDataFileManual.ToLower().EndsWith(".xml") == false && tempDataFileManual.ToLower().EndsWith(".zip") == false)
                                {
                                    string tempDataFile = txtDataFile.Text;
                                    txtDataFile.Text = tempDataFileManual;
                                    tempDataFileManual = tempDataFile;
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
                        // When unchecked, a folder in the box is swapped for a parked file; if no
                        // file is parked, the folder is parked and the box is emptied.
                        if (txtDataFile.Text.ToLower().EndsWith(".xml") == false && txtDataFile.Text.ToLower().EndsWith(".zip") == false)
                        {
                            if (string.IsNullOrEmpty(tempDataFileManual) == false)
                            {
                                if (tempDataFileManual.ToLower().EndsWith(".xml") || tempDataFileManual.ToLower().EndsWith(".zip"))
                                {
                                    string tempDataFile = txtDataFile.Text;
                                    txtDataFile.Text = tempDataFileManual;
                                    tempDataFileManual = tempDataFile;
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
                }
                else
                {
                    // With an empty data-file box, the spare is copied back only when it fits the
                    // current mode; the spare itself is not cleared.
                    if (string.IsNullOrEmpty(tempDataFileManual) == false)
                    {
                        if (chkCompressManual.Checked == true)
                        {
                            if (tempDataFileManual.ToLower().EndsWith(".xml") == false && tempDataFileManual.ToLower().EndsWith(".zip") == false)
                                txtDataFile.Text = tempDataFileManual;
                        }
                        else
                        {
                            if (tempDataFileManual.ToLower().EndsWith(".xml") || tempDataFileManual.ToLower().EndsWith(".zip"))
                                txtDataFile.Text = tempDataFileManual;
                        }
                    }
                }

                // Mirrors folder import onto the share box, whose handler then reruns the same
                // swap on txtSharePath.
                chkCompressShare.Checked = policy.ImportAllFilesInFolder;
            }

        }
        #endregion

        /// <summary>
        /// Disposes policy.EOHelper as the form closes. Any exception from that is caught and
        /// dropped, so closing goes on.
        /// </summary>
        private void FrmWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            try { policy.EOHelper.Dispose(); }
            catch (Exception exp) { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false when called from the
            // finalizer, where managed components must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base MetroForm releases its own resources after the designer components.
            base.Dispose(disposing);
        }
    }
}
