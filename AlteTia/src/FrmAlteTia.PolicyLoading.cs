/*
 * Loads a policy file into the editor form and pushes its settings into the form's controls.
 * loadPolicy builds a PolicyHandler from a path and stores it in this.policy. It then fills
 * checkboxes, text boxes, combo boxes and schedule day boxes from the policy, and shows or hides
 * tabs according to the policy's direction. The set* helpers keep one user control per panel,
 * looked up by its Name: they create it on first use, swap out a competing variant, and otherwise
 * reload it with the current policy by ref. The list view's selection handler first offers to save
 * an unsaved policy, then loads the path held in the selected item's third subitem and reveals the
 * detail tabs and toolbar buttons.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using AlteTiaLibrary;

namespace AlteTia
{
    public partial class FrmAlteTia : MetroForm
    {
        /// <summary>
        /// Fills the whole form from the policy file at path. The new PolicyHandler replaces
        /// this.policy before any control is touched, and every helper called below reads that
        /// field. If the file is missing, only an error box is shown and the form and this.policy
        /// are left as they were. Any exception is caught by the outer catch, so a throw partway
        /// through leaves the controls not yet reached holding whatever they showed before.
        /// </summary>
        private void loadPolicy(string path)
        {
            try
            {
                // File.Exists returns false for a null or empty path and for a file that cannot be
                // accessed, so each of these cases takes the error-box branch rather than
                // throwing.
                if (System.IO.File.Exists(path))
                {
                    this.policy = new PolicyHandler(path);
                    this.setTexte();
                    lblHeader.Text = this.policy.PolicyName;
                    this.txtGeneralName.Text = this.policy.PolicyName;
                    this.txtGeneralDescription.Text = this.policy.Description;
                    this.chkGeneralEnabled.Checked = this.policy.Enabled;
                    // The credentials tab is offered only for the two EO directions.
                    // setCredentials repeats the same direction test, so calling it here only
                    // fills the panel.
                    if (this.policy.getDirection().Equals(DirectionType.exportEO) ||
                        this.policy.getDirection().Equals(DirectionType.importEO))
                    {
                        // This runs before the tab is made visible, so the credentials control
                        // already holds the new policy when the tab appears.
                        this.setCredentials();
                        this.tabItemDetailsCredentials.Visible = true;
                    }
                    else
                    {
                        this.tabItemDetailsCredentials.Visible = false;
                    }
                    //SyncMode source/target
                    this.chkSyncModeExport.Checked = false;
                    this.chkSyncModeImport.Checked = false;
                    this.chkSyncModeExportEO.Checked = false;
                    this.chkSyncModeImportEO.Checked = false;
                    // The four direction checks are separate ifs rather than an else-if chain. All
                    // four sync-mode boxes are cleared first, so at most one ends up checked. If
                    // the direction matches none of the four values, all stay cleared and both
                    // Active Directory tabs keep their previous visibility.
                    if (this.policy.getDirection().Equals(DirectionType.export)) //export
                    {
                        this.chkSyncModeExport.Checked = true;
                        this.chkSyncModeImport.Checked = false;
                        this.chkSyncModeExportEO.Checked = false;
                        this.chkSyncModeImportEO.Checked = false;
                        //Active Directory Export
                        this.tabItemDetailsActiveDirectoryExport.Visible = true;
                        this.tabItemDetailsActiveDirectoryImport.Visible = false;
                    }
                    if (this.policy.getDirection().Equals(DirectionType.import)) //import
                    {
                        this.chkSyncModeExport.Checked = false;
                        this.chkSyncModeImport.Checked = true;
                        this.chkSyncModeExportEO.Checked = false;
                        this.chkSyncModeImportEO.Checked = false;
                        //Active Directory Import
                        this.tabItemDetailsActiveDirectoryExport.Visible = false;
                        this.tabItemDetailsActiveDirectoryImport.Visible = true;
                    }
                    // This branch and the next compare the raw Direction string with the enum
                    // member's name, using case-sensitive ordinal equality. The two branches above
                    // use getDirection instead. A null Direction throws here, and the outer catch
                    // then ends the load.
                    if (this.policy.Direction.Equals(DirectionType.exportEO.ToString()))
                    {
                        this.chkSyncModeExport.Checked = false;
                        this.chkSyncModeImport.Checked = false;
                        this.chkSyncModeExportEO.Checked = true;
                        this.chkSyncModeImportEO.Checked = false;
                        //Active Directory Export
                        this.tabItemDetailsActiveDirectoryExport.Visible = true;
                        this.tabItemDetailsActiveDirectoryImport.Visible = false;
                    }
                    if (this.policy.Direction.Equals(DirectionType.importEO.ToString()))
                    {
                        this.chkSyncModeExport.Checked = false;
                        this.chkSyncModeImport.Checked = false;
                        this.chkSyncModeExportEO.Checked = false;
                        this.chkSyncModeImportEO.Checked = true;
                        //Active Directory Import
                        this.tabItemDetailsActiveDirectoryExport.Visible = false;
                        this.tabItemDetailsActiveDirectoryImport.Visible = true;
                    }
                    //Transfer
                    switch (this.policy.TransferTyp)
                    {
                        // TransferTyp is matched exactly and case-sensitively. A null value, or
                        // any value outside the four cases, falls to default, which leaves every
                        // transfer option unchecked.
                        case "manual":
                            this.chkTransferManual.Checked = true;
                            this.chkTransferEmail.Checked = false;
                            this.chkTransferFTP.Checked = false;
                            this.chkTransferShare.Checked = false;
                            break;

                        case "email":
                            this.chkTransferManual.Checked = false;
                            this.chkTransferEmail.Checked = true;
                            this.chkTransferFTP.Checked = false;
                            this.chkTransferShare.Checked = false;
                            break;

                        case "ftp":
                            this.chkTransferManual.Checked = false;
                            this.chkTransferEmail.Checked = false;
                            this.chkTransferFTP.Checked = true;
                            this.chkTransferShare.Checked = false;
                            break;

                        case "networkshare":
                            this.chkTransferManual.Checked = false;
                            this.chkTransferEmail.Checked = false;
                            this.chkTransferFTP.Checked = false;
                            this.chkTransferShare.Checked = true;
                            break;

                        default:
                            this.chkTransferManual.Checked = false;
                            this.chkTransferEmail.Checked = false;
                            this.chkTransferFTP.Checked = false;
                            this.chkTransferShare.Checked = false;
                            break;
                    }
                    //----------------------------------------------------
                    // Verschlüsselung
                    //----------------------------------------------------
                    this.tabItemDetailsEncryption.Visible = this.policy.Encryption;
                    // A single Encryption flag drives both the visibility of the encryption tab
                    // and the transfer checkbox, so the two always agree after a load.
                    this.chkTransferEncryption.Checked = this.policy.Encryption;
                    //NetworkShare
                    this.txtSharePath.Text = this.policy.NetworkSharePath;
                    this.txtShareDomain.Text = this.policy.NetworkShareDomain;
                    this.txtShareUsername.Text = this.policy.NetworkShareUsername;
                    this.txtSharePassword.Text = this.policy.NetworkSharePassword;
                    // Enum ToString gives the member name, so StartsWith matches both export and
                    // exportEO. For exports the share checkbox shows Compress. For both import
                    // directions the same checkbox shows ImportAllFilesInFolder.
                    if (this.policy.Direction.StartsWith(DirectionType.export.ToString()))
                    {
                        this.chkCompressShare.Checked = this.policy.Compress;
                    }
                    else
                    {
                        this.chkCompressShare.Checked = this.policy.ImportAllFilesInFolder;
                    }
                    //FTP
                    this.txtFTPuri.Text = this.policy.FtpUri;
                    this.txtFTPUsername.Text = this.policy.FtpUsername;
                    this.txtFTPPassword.Text = this.policy.FtpPassword;
                    this.txtFTPProxyAddress.Text = this.policy.FtpProxyAddress;
                    this.txtFTPProxyPort.Text = this.policy.FtpProxyPort;
                    this.txtFTPProxyDomain.Text = this.policy.FtpProxyDomain;
                    this.txtFTPProxyUsername.Text = this.policy.FtpProxyUsername;
                    this.txtFTPProxyPassword.Text = this.policy.FtpProxyPassword;
                    // The FTP compress box always takes Compress, whatever the direction. For
                    // imports it is hidden further down, so the value it carries there is not
                    // shown.
                    this.chkCompressFTP.Checked = this.policy.Compress;
                    //Email
                    this.setViaEmail();
                    //Manual
                    this.txtDataFile.Text = this.policy.manual;
                    this.tempDataFileManual = string.Empty;
                    // The manual checkbox is bound the same way as the share checkbox: Compress
                    // for any export direction, ImportAllFilesInFolder for any import direction.
                    if (this.policy.Direction.StartsWith(DirectionType.export.ToString()))
                    {
                        this.chkCompressManual.Checked = this.policy.Compress;
                    }
                    else
                    {
                        this.chkCompressManual.Checked = this.policy.ImportAllFilesInFolder;
                    }
                    // For export directions all three compress options and their labels are shown.
                    // For import directions only the FTP pair is hidden, because the manual and
                    // share boxes are reused for the import-all-files setting.
                    if (this.policy.Direction.StartsWith(DirectionType.export.ToString()))
                    {
                        //Export
                        this.chkCompressManual.Visible = true;
                        this.chkCompressFTP.Visible = true;
                        this.chkCompressShare.Visible = true;
                        this.lblCompressManual1i.Visible = true;
                        this.lblCompressFTP1i.Visible = true;
                        this.lblCompressShare1i.Visible = true;
                    }
                    else
                    {
                        //Import
                        this.chkCompressManual.Visible = true;
                        this.chkCompressFTP.Visible = false;
                        this.chkCompressShare.Visible = true;
                        this.lblCompressManual1i.Visible = true;
                        this.lblCompressFTP1i.Visible = false;
                        this.lblCompressShare1i.Visible = true;
                    }
                    //Encryption
                    this.chkEncryptionSymmetric.Checked = false;
                    this.chkEncryptionSymmetric.Checked = false;
                    // Both key buttons start disabled for every policy. The switch below sets only
                    // the two radio-style checkboxes.
                    this.btnEncryptionKeyOpen.Enabled = false;
                    this.btnEncryptionKeyGenerate.Enabled = false;
                    // EncryptionKey selects symmetric or asymmetric. A null value or any other
                    // string falls to default, which leaves neither option checked.
                    switch (this.policy.EncryptionKey)
                    {
                        case "symmetric":
                            this.chkEncryptionSymmetric.Checked = true;
                            this.chkEncryptionAsymmetric.Checked = false;
                            break;

                        case "asymmetric":
                            this.chkEncryptionSymmetric.Checked = false;
                            this.chkEncryptionAsymmetric.Checked = true;
                            break;

                        default:
                            this.chkEncryptionSymmetric.Checked = false;
                            this.chkEncryptionAsymmetric.Checked = false;
                            break;
                    }
                    // The encryption change handler is called directly with null sender and null
                    // arguments, so its logic runs once for the state just loaded. It therefore
                    // must not dereference either argument.
                    this.chkEncryption_CheckedChanged(null, null);
                    //Export
                    this.setDirectoryExport();
                    //Import
                    this.setDirectoryImport();
                    //----------------------------------------------------
                    // Timer
                    //----------------------------------------------------
                    try
                    {
                        // Clearing first lets repeated loads rebuild the list without duplicate
                        // entries. Each item's first argument is the code stored in the policy,
                        // matched against Name below, and the second is the display text.
                        this.cboMultitimesWeekly.Items.Clear();
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("24h", "once a day"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("15m", "every 15 minutes"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("30m", "every 30 minutes"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("45m", "every 45 minutes"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("1h", "every hour"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("2h", "every 2 hours"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("3h", "every 3 hours"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("4h", "every 4 hours"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("6h", "every 6 hours"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("8h", "every 8 hours"));
                        this.cboMultitimesWeekly.Items.Add(new ComboBoxItem("12h", "every 12 hours"));
                        // Finds the item whose Name equals ScheduleWeeklyMultiTimes and selects
                        // it. For example, a stored "2h" selects "every 2 hours". If nothing
                        // matches, such as a null or unknown code, no item is selected. Equals on
                        // a null argument returns false rather than throwing. The catch below
                        // keeps a failure here from stopping the rest of the load.
                        foreach (ComboBoxItem item in this.cboMultitimesWeekly.Items)
                        {
                            string multitimes = this.policy.ScheduleWeeklyMultiTimes;
                            if (item.Name.Equals(multitimes))
                            {
                                this.cboMultitimesWeekly.SelectedItem = item;
                                this.cboMultitimesWeekly.Text = item.Text;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    //------------------------------------------------------------------------------------
                    try
                    {
                        // Rebuilds the monthly list the same way as the weekly one, from the same
                        // codes, and matches it against ScheduleMonthlyMultiTimes.
                        this.cboMultitimesMonthly.Items.Clear();
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("24h", "once a day"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("15m", "every 15 minutes"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("30m", "every 30 minutes"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("45m", "every 45 minutes"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("1h", "every hour"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("2h", "every 2 hours"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("3h", "every 3 hours"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("4h", "every 4 hours"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("6h", "every 6 hours"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("8h", "every 8 hours"));
                        this.cboMultitimesMonthly.Items.Add(new ComboBoxItem("12h", "every 12 hours"));
                        foreach (ComboBoxItem item in this.cboMultitimesMonthly.Items)
                        {
                            string multitimes = this.policy.ScheduleMonthlyMultiTimes;
                            if (item.Name.Equals(multitimes))
                            {
                                this.cboMultitimesMonthly.SelectedItem = item;
                                this.cboMultitimesMonthly.Text = item.Text;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    //----------------------------------------------------------------------------------------
                    switch (this.policy.Schedule)
                    {
                        // Schedule decides which schedule tab shows, toggling both the tab item
                        // and its panel. A null or unknown value is treated exactly like "no", so
                        // both tabs are hidden and only the no-schedule option is checked.
                        case "no":
                            this.chkScheduleNo.Checked = true;
                            this.chkScheduleWeekly.Checked = false;
                            this.chkScheduleMonthly.Checked = false;
                            this.tabItemScheduleMonthly.Visible = false;
                            this.tabScheduleMonthly.Visible = false;
                            this.tabItemScheduleWeekly.Visible = false;
                            this.tabScheduleWeekly.Visible = false;
                            break;

                        case "weekly":
                            this.chkScheduleNo.Checked = false;
                            this.chkScheduleWeekly.Checked = true;
                            this.chkScheduleMonthly.Checked = false;
                            this.tabItemScheduleMonthly.Visible = false;
                            this.tabScheduleMonthly.Visible = false;
                            this.tabItemScheduleWeekly.Visible = true;
                            this.tabScheduleWeekly.Visible = true;
                            break;

                        case "monthly":
                            this.chkScheduleNo.Checked = false;
                            this.chkScheduleWeekly.Checked = false;
                            this.chkScheduleMonthly.Checked = true;
                            this.tabItemScheduleMonthly.Visible = true;
                            this.tabScheduleMonthly.Visible = true;
                            this.tabItemScheduleWeekly.Visible = false;
                            this.tabScheduleWeekly.Visible = false;
                            break;

                        default:
                            this.chkScheduleNo.Checked = true;
                            this.chkScheduleWeekly.Checked = false;
                            this.chkScheduleMonthly.Checked = false;
                            this.tabItemScheduleMonthly.Visible = false;
                            this.tabScheduleMonthly.Visible = false;
                            this.tabItemScheduleWeekly.Visible = false;
                            this.tabScheduleWeekly.Visible = false;
                            break;
                    }
                    //----------------------------------------------------
                    // Timer - Monthly
                    //----------------------------------------------------
                    this.iinputMonthlyHour.Value = this.policy.ScheduleMonthlyHour;
                    // The start time is loaded whatever the schedule type, so a hidden monthly or
                    // weekly tab still holds the policy's values if the user switches type later.
                    this.iinputMonthlyMinutes.Value = this.policy.ScheduleMonthlyMinutes;
                    //----------------------------------------------------
                    // Timer - Weekly
                    //----------------------------------------------------
                    this.iinputWeeklyHour.Value = this.policy.ScheduleWeeklyHour;
                    this.iinputWeeklyMinutes.Value = this.policy.ScheduleWeeklyMinutes;
                    //----------------------------------------------------
                    // Timer - Additional - Monthly
                    //----------------------------------------------------
                    this.iinputMonthlyHourEndTime.Value = this.policy.ScheduleMonthlyHourEndTime;
                    // End times are loaded independently of both the start times and the selected
                    // schedule type, in the same way as the start times.
                    this.iinputMonthlyMinutesEndTime.Value = this.policy.ScheduleMonthlyMinutesEndTime;
                    //----------------------------------------------------
                    // Timer - Additional - Weekly 
                    //----------------------------------------------------
                    this.iinputWeeklyHourEndTime.Value = this.policy.ScheduleWeeklyHourEndTime;
                    this.iinputWeeklyMinutesEndTime.Value = this.policy.ScheduleWeeklyMinutesEndTime;
                    //------------------------------------------------------------------------------------
                    try
                    {
                        // Before changing any day checkbox, the value-changed handlers are
                        // detached from both panels, so the clearing and checking below does not
                        // run them. Removing a delegate that was never attached does nothing.
                        // Every control in these panels whose name starts with chkSchedule is
                        // expected to be a CheckBoxX, because the cast result is used directly.
                        foreach (Control control in this.pnScheduleWeekly.Controls)
                        {
                            if (control.Name.StartsWith("chkSchedule"))
                            {
                                (control as CheckBoxX).CheckedChanged -= new System.EventHandler(this.chkScheduleWeeklyValue_CheckedChanged);
                            }
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        // Monthly counterpart of the detach step above. Its own try keeps a
                        // failure in the weekly loop from skipping this one.
                        foreach (Control control in this.pnScheduleMonthly.Controls)
                        {
                            if (control.Name.StartsWith("chkSchedule"))
                            {
                                (control as CheckBoxX).CheckedChanged -= new System.EventHandler(this.chkScheduleMonthlyValue_CheckedChanged);
                            }
                        }
                    }
                    catch (Exception) { }
                    //Monthly
                    foreach (Control control in this.pnScheduleMonthly.Controls)
                    {
                        // All monthly day boxes are cleared first, so days absent from the new
                        // policy do not stay checked from the policy shown before.
                        if (control.Name.StartsWith("chkSchedule"))
                        {
                            if ((control as CheckBoxX).Checked)
                            {
                                (control as CheckBoxX).Checked = false;
                            }
                        }
                    }
                    // Each child node's InnerText names a day. Any chkSchedule control whose name
                    // ends with that text is checked, so a name can be hit by more than one child
                    // and an empty text matches every control. If the policy has no monthly node,
                    // nothing is checked and the boxes stay cleared.
                    System.Xml.XmlNode xmlNodeScheduleMonthly = this.policy.getNodeScheduleMonthly();
                    if (xmlNodeScheduleMonthly != null)
                    {
                        foreach (System.Xml.XmlNode xmlNode in xmlNodeScheduleMonthly.ChildNodes)
                        {
                            foreach (Control control in this.pnScheduleMonthly.Controls)
                            {
                                if (control.Name.StartsWith("chkSchedule"))
                                {
                                    if (control.Name.EndsWith(xmlNode.InnerText))
                                    {
                                        (control as CheckBoxX).Checked = true;
                                    }
                                }
                            }
                        }
                    }
                    //Weekly
                    foreach (Control control in this.pnScheduleWeekly.Controls)
                    {
                        // Weekly boxes are cleared in the same way, so only days listed in the new
                        // policy end up checked.
                        if (control.Name.StartsWith("chkSchedule"))
                        {
                            if ((control as CheckBoxX).Checked)
                            {
                                (control as CheckBoxX).Checked = false;
                            }
                        }
                    }
                    // Weekly days use the same suffix match as the monthly ones. For example, a
                    // child whose text is Monday checks a control named chkScheduleMonday. A null
                    // node leaves every weekly box cleared.
                    System.Xml.XmlNode xmlNodeScheduleWeekly = this.policy.getNodeScheduleWeekly();
                    if (xmlNodeScheduleWeekly != null)
                    {
                        foreach (System.Xml.XmlNode xmlNode in xmlNodeScheduleWeekly.ChildNodes)
                        {
                            foreach (Control control in this.pnScheduleWeekly.Controls)
                            {
                                if (control.Name.StartsWith("chkSchedule"))
                                {
                                    if (control.Name.EndsWith(xmlNode.InnerText))
                                    {
                                        (control as CheckBoxX).Checked = true;
                                    }
                                }
                            }
                        }
                    }
                    //------------------------------------------------------------------------------------
                    try
                    {
                        // The handlers are re-attached only after all boxes hold the loaded state.
                        // Pairing this re-add with the removal above keeps a single subscription
                        // per checkbox, however many policies are loaded.
                        foreach (Control control in this.pnScheduleWeekly.Controls)
                        {
                            if (control.Name.StartsWith("chkSchedule"))
                            {
                                (control as CheckBoxX).CheckedChanged += new System.EventHandler(this.chkScheduleWeeklyValue_CheckedChanged);
                            }
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        foreach (Control control in this.pnScheduleMonthly.Controls)
                        {
                            if (control.Name.StartsWith("chkSchedule"))
                            {
                                (control as CheckBoxX).CheckedChanged += new System.EventHandler(this.chkScheduleMonthlyValue_CheckedChanged);
                            }
                        }
                    }
                    catch (Exception) { }
                    // When all seven weekday boxes are checked, the flag bScheduleWeeklyAll and
                    // the every-day box are set, so the form shows the loaded policy as running
                    // daily. Any other combination, including none checked, clears both.
                    if (this.chkScheduleMonday.Checked && this.chkScheduleTuesday.Checked &&
                        this.chkScheduleWednesday.Checked && this.chkScheduleThursday.Checked &&
                        this.chkScheduleFriday.Checked && this.chkScheduleSaturday.Checked &&
                        this.chkScheduleSunday.Checked)
                    {
                        this.bScheduleWeeklyAll = true;
                        this.checkBoxEveryDay.Checked = true;
                    }
                    else
                    {
                        this.bScheduleWeeklyAll = false;
                        this.checkBoxEveryDay.Checked = false;
                    }
                    //----------------------------------------------------
                    // Logs
                    //----------------------------------------------------
                    this.setLogs();
                    // Saved is set to true only after every control has been filled, as the last
                    // step. The PolicyHandler is new on each load, so saveButtons is subscribed
                    // once to each handler's SavedEvent.
                    this.policy.Saved = true;
                    this.policy.SavedEvent += new AlteTiaLibrary.EventHandler(this.saveButtons);
                }
                else
                {
                    // The missing path is appended on a new line of the error message, and the
                    // product name is used as the box title.
                    System.Windows.Forms.MessageBox.Show("Sorry no policy file found! \n" + path, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Has an effect only for the EO directions; for any other direction it does nothing. The
        /// first call creates a UcEOCredentials named ucEOCredentials, fills it and adds it to the
        /// panel. Later calls find it by that key and only reload it. The policy field is passed by
        /// ref, so any reassignment inside the control's loadPolicy would replace this form's
        /// policy.
        /// </summary>
        private void setCredentials()
        {
            if (this.policy.getDirection().Equals(DirectionType.exportEO) ||
                this.policy.getDirection().Equals(DirectionType.importEO))
            {
                if (!this.pnCredentials.Controls.ContainsKey("ucEOCredentials"))
                {
                    AlteTia.UserControls.UcEOCredentials ucEOCredentials = new AlteTia.UserControls.UcEOCredentials();
                    ucEOCredentials.Dock = DockStyle.Fill;
                    ucEOCredentials.Location = new System.Drawing.Point(0, 0);
                    ucEOCredentials.Name = "ucEOCredentials";
                    ucEOCredentials.Size = new System.Drawing.Size(485, 331);
                    ucEOCredentials.TabIndex = 0;
                    // The control receives the policy before it is added to the panel, so it
                    // already holds the data when it first appears.
                    ucEOCredentials.loadPolicy(ref policy);
                    ucEOCredentials.VisibleTestbutton = true;
                    this.pnCredentials.Controls.Add(ucEOCredentials);
                }
                else
                {
                    (this.pnCredentials.Controls["ucEOCredentials"] as AlteTia.UserControls.UcEOCredentials).loadPolicy(ref this.policy);
                }
            }
        }

        /// <summary>
        /// Email settings always go through the EO variant.
        /// </summary>
        private void setViaEmail()
        {
            setViaEmailEO();
        }

        /// <summary>
        /// The MAPI and EO email controls share pnEmail. Any MAPI control is removed first, and
        /// then the EO control is either created once under the key ucViaEmailEO or reloaded with
        /// the current policy.
        /// </summary>
        private void setViaEmailEO()
        {
            if (this.pnEmail.Controls.ContainsKey("ucViaEmailMAPI"))
            {
                this.pnEmail.Controls.RemoveByKey("ucViaEmailMAPI");
            }
            if (!this.pnEmail.Controls.ContainsKey("ucViaEmailEO"))
            {
                AlteTia.UserControls.UcViaEmailEO ucViaEmail = new AlteTia.UserControls.UcViaEmailEO();
                ucViaEmail.Dock = DockStyle.Fill;
                ucViaEmail.Location = new System.Drawing.Point(0, 0);
                ucViaEmail.Name = "ucViaEmailEO";
                ucViaEmail.Size = new System.Drawing.Size(485, 331);
                ucViaEmail.TabIndex = 0;
                ucViaEmail.loadPolicy(ref policy);
                this.pnEmail.Controls.Add(ucViaEmail);
            }
            else
            {
                (this.pnEmail.Controls["ucViaEmailEO"] as AlteTia.UserControls.UcViaEmailEO).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Chooses the export user control by direction: export gets the AD control and exportEO
        /// gets the EO control. For the import directions neither branch runs, and
        /// pnActiveDirectoryExport keeps whatever it held; loadPolicy hides that tab for imports.
        /// </summary>
        private void setDirectoryExport()
        {
            if (this.policy.getDirection().Equals(DirectionType.export))
            {
                this.setDirectoryExportAD();
            }
            if (this.policy.getDirection().Equals(DirectionType.exportEO))
            {
                this.setDirectoryExportEO();
            }
        }

        /// <summary>
        /// Swaps the panel to the AD export control. Any EO export control is removed, then the AD
        /// control is created once under its key or reloaded, so the panel never holds both
        /// variants.
        /// </summary>
        private void setDirectoryExportAD()
        {
            if (this.pnActiveDirectoryExport.Controls.ContainsKey("ucDirectoryExportEO"))
            {
                this.pnActiveDirectoryExport.Controls.RemoveByKey("ucDirectoryExportEO");
            }
            if (!this.pnActiveDirectoryExport.Controls.ContainsKey("ucDirectoryExportAD"))
            {
                AlteTia.UserControls.UcDirectoryExportAD ucDirectoryExportAD = new AlteTia.UserControls.UcDirectoryExportAD();
                ucDirectoryExportAD.Dock = DockStyle.Fill;
                ucDirectoryExportAD.Location = new System.Drawing.Point(0, 0);
                ucDirectoryExportAD.Name = "ucDirectoryExportAD";
                ucDirectoryExportAD.Size = new System.Drawing.Size(485, 331);
                ucDirectoryExportAD.TabIndex = 0;
                ucDirectoryExportAD.loadPolicy(ref policy);
                this.pnActiveDirectoryExport.Controls.Add(ucDirectoryExportAD);
            }
            else
            {
                (this.pnActiveDirectoryExport.Controls["ucDirectoryExportAD"] as AlteTia.UserControls.UcDirectoryExportAD).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Mirror of setDirectoryExportAD: removes any AD export control, then creates or reloads
        /// the EO export control in the same panel.
        /// </summary>
        private void setDirectoryExportEO()
        {
            if (this.pnActiveDirectoryExport.Controls.ContainsKey("ucDirectoryExportAD"))
            {
                this.pnActiveDirectoryExport.Controls.RemoveByKey("ucDirectoryExportAD");
            }
            if (!this.pnActiveDirectoryExport.Controls.ContainsKey("ucDirectoryExportEO"))
            {
                AlteTia.UserControls.UcDirectoryExportEO ucDirectoryExportEO = new AlteTia.UserControls.UcDirectoryExportEO();
                ucDirectoryExportEO.Dock = DockStyle.Fill;
                ucDirectoryExportEO.Location = new System.Drawing.Point(0, 0);
                ucDirectoryExportEO.Name = "ucDirectoryExportEO";
                ucDirectoryExportEO.Size = new System.Drawing.Size(485, 331);
                ucDirectoryExportEO.TabIndex = 0;
                ucDirectoryExportEO.loadPolicy(ref policy);
                this.pnActiveDirectoryExport.Controls.Add(ucDirectoryExportEO);
            }
            else
            {
                (this.pnActiveDirectoryExport.Controls["ucDirectoryExportEO"] as AlteTia.UserControls.UcDirectoryExportEO).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Import counterpart of setDirectoryExport. For the export directions
        /// pnActiveDirectoryImport is left unchanged, and its tab is hidden by loadPolicy.
        /// </summary>
        private void setDirectoryImport()
        {
            if (this.policy.getDirection().Equals(DirectionType.import))
            {
                this.setDirectoryImportAD();
            }
            if (this.policy.getDirection().Equals(DirectionType.importEO))
            {
                this.setDirectoryImportEO();
            }
        }

        /// <summary>
        /// Keeps only the AD import control in pnActiveDirectoryImport. It removes any EO variant,
        /// then creates the AD control once under its key or reloads it with the current policy.
        /// </summary>
        private void setDirectoryImportAD()
        {
            if (this.pnActiveDirectoryImport.Controls.ContainsKey("ucDirectoryImportEO"))
            {
                this.pnActiveDirectoryImport.Controls.RemoveByKey("ucDirectoryImportEO");
            }
            if (!this.pnActiveDirectoryImport.Controls.ContainsKey("ucDirectoryImportAD"))
            {
                AlteTia.UserControls.UcDirectoryImportAD ucDirectoryImportAD = new AlteTia.UserControls.UcDirectoryImportAD();
                ucDirectoryImportAD.Dock = DockStyle.Fill;
                ucDirectoryImportAD.Location = new System.Drawing.Point(0, 0);
                ucDirectoryImportAD.Name = "ucDirectoryImportAD";
                ucDirectoryImportAD.Size = new System.Drawing.Size(485, 331);
                ucDirectoryImportAD.TabIndex = 0;
                ucDirectoryImportAD.loadPolicy(ref policy);
                this.pnActiveDirectoryImport.Controls.Add(ucDirectoryImportAD);
            }
            else
            {
                (this.pnActiveDirectoryImport.Controls["ucDirectoryImportAD"] as AlteTia.UserControls.UcDirectoryImportAD).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Keeps only the EO import control in pnActiveDirectoryImport, by the same remove,
        /// create-or-reload steps.
        /// </summary>
        private void setDirectoryImportEO()
        {
            if (this.pnActiveDirectoryImport.Controls.ContainsKey("ucDirectoryImportAD"))
            {
                this.pnActiveDirectoryImport.Controls.RemoveByKey("ucDirectoryImportAD");
            }
            if (!this.pnActiveDirectoryImport.Controls.ContainsKey("ucDirectoryImportEO"))
            {
                AlteTia.UserControls.UcDirectoryImportEO ucDirectoryImportEO = new AlteTia.UserControls.UcDirectoryImportEO();
                ucDirectoryImportEO.Dock = DockStyle.Fill;
                ucDirectoryImportEO.Location = new System.Drawing.Point(0, 0);
                ucDirectoryImportEO.Name = "ucDirectoryImportEO";
                ucDirectoryImportEO.Size = new System.Drawing.Size(485, 331);
                ucDirectoryImportEO.TabIndex = 0;
                ucDirectoryImportEO.loadPolicy(ref policy);
                this.pnActiveDirectoryImport.Controls.Add(ucDirectoryImportEO);
            }
            else
            {
                (this.pnActiveDirectoryImport.Controls["ucDirectoryImportEO"] as AlteTia.UserControls.UcDirectoryImportEO).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Log settings always go through the EO variant.
        /// </summary>
        private void setLogs()
        {
            this.setLogsEO();
        }

        /// <summary>
        /// Removes any MAPI log control from pnLogs, then creates the EO log control once under the
        /// key ucLogsEO or reloads it with the current policy.
        /// </summary>
        private void setLogsEO()
        {
            if (this.pnLogs.Controls.ContainsKey("ucLogsMAPI"))
            {
                this.pnLogs.Controls.RemoveByKey("ucLogsMAPI");
            }
            if (!this.pnLogs.Controls.ContainsKey("ucLogsEO"))
            {
                AlteTia.UserControls.UcLogsEO ucEmailLog = new AlteTia.UserControls.UcLogsEO();
                ucEmailLog.Dock = DockStyle.Fill;
                ucEmailLog.Location = new System.Drawing.Point(0, 0);
                ucEmailLog.Name = "ucLogsEO";
                ucEmailLog.Size = new System.Drawing.Size(485, 331);
                ucEmailLog.TabIndex = 0;
                ucEmailLog.loadPolicy(ref policy);
                this.pnLogs.Controls.Add(ucEmailLog);
            }
            else
            {
                (this.pnLogs.Controls["ucLogsEO"] as AlteTia.UserControls.UcLogsEO).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Runs whenever the list selection changes, including when an item is deselected. If the
        /// current policy has unsaved changes, the user is asked first. Yes saves it to its file;
        /// No only marks it saved, discarding the changes. Either way this.policy becomes null
        /// before the next policy is loaded.
        /// </summary>
        private void lvPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // save OnChange
            try
            {
                if (this.policy != null && !this.policy.Saved)
                {
                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Do you want save this policy?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        this.policy.save();
                        this.policy = null;
                    }
                    else
                    {
                        this.policy.Saved = true;
                        this.policy = null;
                    }
                }
                // Every item is checked for selection. If several are selected, each one is loaded
                // in turn and the last stays on screen. If none is selected, nothing is loaded and
                // the details stay as they were.
                for (int i = 0; i < this.lvPolicies.Items.Count; i++)
                {
                    // A per-item try means a failure while loading one item does not stop the loop
                    // from reaching the others.
                    try
                    {
                        if (this.lvPolicies.Items[i].Selected)
                        {
                            // SubItems[0] supplies the header name and SubItems[2] the policy file
                            // path passed to loadPolicy.
                            this.lblHeader.Text = this.lvPolicies.Items[i].SubItems[0].Text;
                            this.lblHeaderIcon.Image = global::AlteTia.Properties.Resources.id_card_16x16;
                            this.loadPolicy(this.lvPolicies.Items[i].SubItems[2].Text);
                            this.tabControlDetails.Visible = true;
                            this.expandableSplitter2.Visible = true;
                            this.btnBarMainClone.Visible = true;
                            this.btnBarMainDelete.Visible = true;
                            this.btnBarMainRun.Visible = true;
                            this.btnBarMainTest.Visible = true;
                            this.btnBarMainStatus.Visible = false;
                            // The object-counter button is offered for both export directions and
                            // hidden for everything else.
                            if (this.policy.getDirection().Equals(DirectionType.export) ||
                                this.policy.getDirection().Equals(DirectionType.exportEO))
                            {
                                this.btnBarMainObjectCounter.Visible = true;
                            }
                            else
                            {
                                this.btnBarMainObjectCounter.Visible = false;
                            }
                            // The bar layout is recalculated after the button visibility changes
                            // so that the toolbar redraws with the new set of buttons.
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
                // Recalculating again outside the loop refreshes the bar even when nothing was
                // selected or when an exception skipped the call inside the loop.
                barMain.RecalcLayout();
            }
            catch (Exception)
            {
            }
        }
    }
}
