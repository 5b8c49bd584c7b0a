using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace AlteTia
{
    partial class FrmAlteTia
    {
        #region Handlers

        // Wired by the designer code (or attached at run time), defined in no other piece.

        /// <summary>
        /// Fits both AlteTiaLibrary.EventHandler (policy.SavedEvent) and EventHandler2 (config.SavedEvent).
        /// Save and Cancel are enabled while the policy or the settings have unsaved changes.
        /// </summary>
        private void saveButtons()
        {
            try
            {
                bool bChanged = (policy != null && !policy.Saved) || (config != null && !config.Saved);
                btnHeaderSave.Enabled = bChanged;
                btnHeaderCancel.Enabled = bChanged;
                btnHBFileSave.Enabled = bChanged;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Offers to save what is unsaved, cancels a running policy, stops the timers and releases
        /// the PowerShell helpers, as FrmWizard_FormClosing does.
        /// </summary>
        private void FrmAlteTia_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (config == null)
                return;
            try
            {
                if (policy != null && !policy.Saved && DialogResult.Yes == MessageBox.Show("Do you want save this policy?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    policy.save();
                if (!config.Saved && DialogResult.Yes == MessageBox.Show("Do you want save this settings?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    config.save();
                if (bPolicyRunning)
                {
                    DataFileHandler.bCancel = true;
                    policy2.doCancel();
                }
                timerThreadWatch.Enabled = false;
                timerServiceWatch.Enabled = false;
            }
            catch (Exception) { }
            try { policy.EOHelper.Dispose(); }
            catch (Exception) { }
            try { policy2.EOHelper.Dispose(); }
            catch (Exception) { }
        }

        /// <summary>
        /// The three log buttons toggle: a checked button hides the runs of its outcome.
        /// </summary>
        private void btnBarLogCanceled_Click(object sender, EventArgs e)
        {
            btnBarLogCanceled.Checked = !btnBarLogCanceled.Checked;
            filterResults();
        }

        private void btnBarLogCompleted_Click(object sender, EventArgs e)
        {
            btnBarLogCompleted.Checked = !btnBarLogCompleted.Checked;
            filterResults();
        }

        private void btnBarLogErrors_Click(object sender, EventArgs e)
        {
            btnBarLogErrors.Checked = !btnBarLogErrors.Checked;
            filterResults();
        }

        /// <summary>
        /// Leaves the test, counter and run views: the tab strip and the selected page of the
        /// details come back (the run and test pages stay hidden), the tree and the menus return,
        /// and the policy's own view shows as selecting it in the tree shows it.
        /// </summary>
        private void btnBarMainClose_Click(object sender, EventArgs e)
        {
            if (policy == null || config == null)
                return;
            try
            {
                foreach (Control control in tabControlDetails.Controls)
                {
                    control.Visible = control is TabStrip || (tabControlDetails.SelectedTab != null && control == tabControlDetails.SelectedTab.AttachedControl);
                }
                advTreeMain.Visible = true;
                expandableSplitter1.Visible = true;

                btnHBFile.Enabled = true;
                btnHBAction.Enabled = true;
                btnHBOptions.Enabled = true;
                btnHBHelp.Enabled = true;
                btnBarMainStop.Visible = false;
                btnBarMainClose.Visible = false;
                // a clone's path is built with backslashes, the tree holds the file's full name
                string file = policy.getFilePath().Replace('\\', '/');
                Node node = nodeExportPolicies.Nodes.Cast<Node>().Concat(nodeImportPolicies.Nodes.Cast<Node>()).FirstOrDefault(n => n.TagString.Replace('\\', '/') == file);
                advTreeMain.SelectedNode = node;
                eventNodeClick(node, e);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the policy file after a question and shows the policies of the node again
        /// without it (a policy's node gives way to its group).
        /// </summary>
        private void btnBarMainDelete_Click(object sender, EventArgs e)
        {
            if (policy == null || config == null)
                return;
            try
            {
                if (DialogResult.Yes == MessageBox.Show("Do you want delete the policy " + policy.PolicyName + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    bool export = policy.getDirection() == DirectionType.export || policy.getDirection() == DirectionType.exportEO;
                    File.Delete(policy.getFilePath());
                    policy = null;
                    // the tree is rebuilt by a clone, so its selection may be stale: a group follows the policy's direction
                    Node node = advTreeMain.SelectedNode ?? nodeAlteTia;
                    if (node != nodeAlteTia)
                        node = export ? nodeExportPolicies : nodeImportPolicies;
                    advTreeMain.SelectedNode = node;
                    eventNodeClick(node, e);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs the saved policy on a PolicyHandler of its own (policy2), as the object counter
        /// counts; the run view shows the counters through timerThreadWatch_Tick until the policy
        /// finishes or is cancelled. Exchange Online directions connect first.
        /// </summary>
        private void btnBarMainRun_Click(object sender, EventArgs e)
        {
            if (policy == null || config == null)
                return;
            try
            {
                // the run reads the policy file, so changes are saved or dropped first
                if (!policy.Saved)
                {
                    if (DialogResult.Yes == MessageBox.Show("Do you want save this policy?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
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
                loading(true);

                // run view
                for (int i = 0; i < tabControlDetails.Controls.Count; i++)
                {
                    tabControlDetails.Controls[i].Visible = false;
                }
                tabDetailsRun.Visible = true;
                tabControlMain.Visible = false;
                expandableSplitter2.Visible = false;
                tabControlDetails.Visible = true;
                tabControlDetails.Dock = DockStyle.Fill;
                advTreeMain.Visible = false;
                expandableSplitter1.Visible = false;

                btnHBFile.Enabled = false;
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
                barMain.RecalcLayout();

                lblRunSummary.Visible = false;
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
                lblCancelingOperations.Visible = false;
                lblThreads.Text = "Start policy...";
                lblThreads2.Text = "";
                Application.DoEvents();

                // run
                bPolicyRunning = true;
                policy2 = new PolicyHandler(policy.getFilePath());
                rundirection = policy.Direction;
                DataFileHandler.bCancel = false;
                DataFileHandler.bFinish = false;
                DataFileHandler.bLimitReached = false;
                DataFileHandler.onlyCount = false;
                DataFileHandler.strCountingError = string.Empty;
                DataFileHandler.iStatus = PolicyStatus.none;
                // a run that ends before doAction shows no counters of an earlier run
                DataFileHandler.iAnalysedObjectsValue = DataFileHandler.iAddedObjects = DataFileHandler.iEditObjects = DataFileHandler.iDeleteObjects = DataFileHandler.iErrors = DataFileHandler.iManagerAnalysed = DataFileHandler.iManagerObjects = 0;
                DataFileHandler.strRunTime = "Policy runtime 00:00:00";
                timerThreadWatch.Enabled = true;
                if (rundirection.Equals(DirectionType.exportEO.ToString()) || rundirection.Equals(DirectionType.importEO.ToString()))
                {
                    // without a connection, or stopped while connecting (the connection clears
                    // bCancel, Stop's doCancel has set the status), the run ends as cancelled
                    if (connectToEOForCount(null, null, ref policy2) && DataFileHandler.iStatus != PolicyStatus.cancel)
                        policy2.doAction(false);
                    else
                    {
                        DataFileHandler.bCancel = true;
                        DataFileHandler.iStatus = PolicyStatus.none;
                    }
                }
                else
                {
                    policy2.doAction(false);
                }
                Application.DoEvents();
            }
            catch (Exception) { }
            GC.Collect();
        }

        /// <summary>
        /// Status of the chosen policy: the log view filtered to its name.
        /// </summary>
        private void btnBarMainStatus_Click(object sender, EventArgs e)
        {
            if (policy == null || config == null)
                return;
            string policyname = policy.PolicyName;
            btnHBOptionsStatus_Click(sender, e);
            cboBarLogPolicy.SelectedItem = policyname;
        }

        /// <summary>
        /// Cancels the running policy or count; the run view ends through timerThreadWatch_Tick
        /// once the library has cancelled.
        /// </summary>
        private void btnBarMainStop_Click(object sender, EventArgs e)
        {
            if (!bPolicyRunning || policy2 == null)
                return;
            DataFileHandler.bCancel = true;
            policy2.doCancel();
            lblCancelingOperations.Visible = true;
        }

        /// <summary>
        /// Export: chooses the file to write, as .zip or .xml after the compress box. Import: the
        /// file to read, or the folder when all files of a folder are imported.
        /// </summary>
        private void btnDataFile_Click(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            try
            {
                if (policy.Direction.StartsWith(DirectionType.import.ToString()) && chkCompressManual.Checked)
                {
                    using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                    {
                        folderDialog.SelectedPath = PolicyHandler.datafolder;
                        if (folderDialog.ShowDialog() == DialogResult.OK)
                            txtDataFile.Text = folderDialog.SelectedPath;
                    }
                    return;
                }
                using (FileDialog fileDialog = policy.Direction.StartsWith(DirectionType.export.ToString()) ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = PolicyHandler.datafolder;
                    fileDialog.Filter = chkCompressManual.Checked ? PolicyHandler.zipFilter : PolicyHandler.xmlFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                        txtDataFile.Text = fileDialog.FileName;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Symmetric: one side generates the key and the other opens it. Asymmetric: the import
        /// side generates the key pair, the export side opens the public key. The key type is
        /// written by generateKey/importKey.
        /// </summary>
        private void btnEncryptionKeyGenerate_Click(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            try
            {
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    fileDialog.InitialDirectory = PolicyHandler.keyfolder;
                    fileDialog.Filter = PolicyHandler.xmlFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK && !policy.generateKey(fileDialog.FileName, chkEncryptionSymmetric.Checked ? Key.symmetric : Key.asymmetric))
                        MessageBox.Show("The key could not be generated. Details are written to the log.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnEncryptionKeyOpen_Click(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = PolicyHandler.keyfolder;
                    fileDialog.Filter = PolicyHandler.xmlFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK && !policy.importKey(fileDialog.FileName, chkEncryptionSymmetric.Checked ? Key.symmetric : Key.asymmetric))
                        MessageBox.Show("The key could not be imported. Details are written to the log.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The key could not be imported.\n\n" + ex.Message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnHBFileSave_Click(object sender, EventArgs e)
        {
            btnHeaderSave_Click(sender, e);
        }

        private void btnHBHelpAbout_Click(object sender, EventArgs e)
        {
            using (FrmAbout frmAbout = new FrmAbout())
            {
                frmAbout.ShowDialog();
            }
        }

        private void btnHBHelpHelp_Click(object sender, EventArgs e)
        {
            showMainTab(tabItemAlteTiaHelp, e);
        }

        private void btnHBOptionsExchange_Click(object sender, EventArgs e)
        {
            showMainTab(tabItemAlteTiaExchange, e);
        }

        private void btnHBOptionsSettings_Click(object sender, EventArgs e)
        {
            showMainTab(tabItemAlteTiaSettings, e);
        }

        private void btnHBOptionsStatus_Click(object sender, EventArgs e)
        {
            showMainTab(tabItemAlteTiaStatus, e);
        }

        /// <summary>
        /// Shows a tab of the main view as a click on the root node does, with every tab.
        /// </summary>
        private void showMainTab(TabItem tab, EventArgs e)
        {
            if (config == null)
                return;
            advTreeMain.SelectedNode = nodeAlteTia;
            eventNodeClick(nodeAlteTia, e);
            tabControlMain.SelectedTab = tab;
        }

        /// <summary>
        /// Drops the unsaved changes: the policy is loaded again from its file and the settings
        /// from the configuration, as the other pieces do when a save is declined.
        /// </summary>
        private void btnHeaderCancel_Click(object sender, EventArgs e)
        {
            if (config == null)
                return;
            try
            {
                if (policy != null && !policy.Saved)
                {
                    policy.Saved = true;
                    loadPolicy(policy.getFilePath());
                }
                if (!config.Saved)
                {
                    config = new ConfigHandler();
                    cboSettingsImportSourceDomain.Text = config.SourceDomainProperty;
                    cboSettingsImportMarks.Text = config.MarkProperty;
                    chkSettingsImportMarksDelete.Checked = config.MarkDelete;
                    chkSettingsImportMarksChanged.Checked = config.MarkChange;
                    chkSettingsImportMarksCreated.Checked = config.MarkCreate;
                    cboSettingsExchangeOnline.Text = config.ExchangeOnlineProperty;
                    iinputSettingsLoggingDays.Value = config.LogfilesDays;
                    txtSettingsLogfileDirectory.Text = config.LogfileDirectory;
                    iinputAlteTiaArchivMailsDay.Value = config.AlteTiaArchivMailsDays;
                    dinputSettingsAlteTiaMailAttachmentSize.Value = config.AlteTiaMailAttachmentSize;
                    iinputSettingsAlteTiaMailLostPacketDays.Value = config.AlteTiaMailLostPacketDays;
                    // each radio's handler writes both choices from the radios, so they are read first
                    bool manual = config.EWSAutodiscoverManual, onlyADPrep = config.NoExchangeOnlyADPrep;
                    rbExchangeAutodiscover.Checked = !manual && !onlyADPrep;
                    rbExchangeManualSetting.Checked = manual;
                    rbExchangeOnlyADPrep.Checked = onlyADPrep;
                    chkExchangeUsingEOforMailing.Checked = config.UsingEOforMailing;
                    txtEOUserID.Text = config.EOUserId;
                    txtEOPassword.Text = config.EOPassword;
                    txtExchangeURL.Text = config.EWSAutodiscoverURL;
                    lblSettingsChooseGCName.Text = config.GlobalCatalogName;
                    chkSettingsChooseGC.Checked = config.GlobalCatalog;
                    config.Saved = true;
                    config.SavedEvent += new EventHandler2(saveButtons);
                    chkSettingsAlteTiaMailAttachmentSize.Checked = dinputSettingsAlteTiaMailAttachmentSize.Value != 0;
                }
            }
            catch (Exception) { }
            saveButtons();
        }

        /// <summary>
        /// Saves the policy and the settings that have changes. The list is read again, because
        /// the policy's name may have changed.
        /// </summary>
        private void btnHeaderSave_Click(object sender, EventArgs e)
        {
            if (config == null)
                return;
            try
            {
                if (policy != null && !policy.Saved)
                {
                    policy.save();
                    getPolicies();
                }
                if (!config.Saved)
                {
                    config.save();
                }
            }
            catch (Exception) { }
            saveButtons();
        }

        /// <summary>
        /// The FTP and share tests are the policy test, which checks the chosen transfer.
        /// </summary>
        private void btnTestFTP_Click(object sender, EventArgs e)
        {
            btnBarMainTest_Click(sender, e);
        }

        private void btnTestNetworkShare_Click(object sender, EventArgs e)
        {
            btnBarMainTest_Click(sender, e);
        }

        private void cboBarLogFilterDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterResults();
        }

        private void cboBarLogFilterDate_TextChanged(object sender, EventArgs e)
        {
        }

        private void cboSettingsImportMarks_TextChanged(object sender, EventArgs e)
        {
            if (config != null)
                config.MarkProperty = cboSettingsImportMarks.Text;
        }

        private void cboSettingsImportSourceDomain_TextChanged(object sender, EventArgs e)
        {
            if (config != null)
                config.SourceDomainProperty = cboSettingsImportSourceDomain.Text;
        }

        /// <summary>
        /// The key buttons follow the key type and the direction. Also called with null
        /// arguments by loadPolicy.
        /// </summary>
        private void chkEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            try
            {
                bool bExport = policy.Direction.StartsWith(DirectionType.export.ToString());
                btnEncryptionKeyOpen.Enabled = chkEncryptionSymmetric.Checked || (chkEncryptionAsymmetric.Checked && bExport);
                btnEncryptionKeyGenerate.Enabled = chkEncryptionSymmetric.Checked || (chkEncryptionAsymmetric.Checked && !bExport);
            }
            catch (Exception)
            {
            }
        }

        private void chkGeneralEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.Enabled = chkGeneralEnabled.Checked;
        }

        /// <summary>
        /// The schedule choice stores the value ScheduleIsTime compares ("no", "weekly",
        /// "monthly") and shows only the tab of the chosen schedule.
        /// </summary>
        private void chkScheduleMonthly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScheduleMonthly.Checked)
                showSchedule("monthly");
        }

        private void chkScheduleNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScheduleNo.Checked)
                showSchedule("no");
        }

        private void chkScheduleWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScheduleWeekly.Checked)
                showSchedule("weekly");
        }

        private void showSchedule(string schedule)
        {
            if (policy == null)
                return;
            tabItemScheduleWeekly.Visible = schedule.Equals("weekly");
            tabScheduleWeekly.Visible = schedule.Equals("weekly");
            tabItemScheduleMonthly.Visible = schedule.Equals("monthly");
            tabScheduleMonthly.Visible = schedule.Equals("monthly");
            policy.Schedule = schedule;
        }

        /// <summary>
        /// The ticked days as child elements whose text ScheduleIsTime compares: the English day
        /// name (chkScheduleMonday gives "Monday") or the day of the month (chkSchedule5 gives "5").
        /// </summary>
        private string scheduleDays(Control panel)
        {
            string days = string.Empty;
            foreach (Control control in panel.Controls)
            {
                if (control.Name.StartsWith("chkSchedule") && ((CheckBoxX)control).Checked)
                    days += "<day>" + control.Name.Substring("chkSchedule".Length) + "</day>";
            }
            return days;
        }

        private void chkScheduleMonthlyValue_CheckedChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.ScheduleMonthly = scheduleDays(pnScheduleMonthly);
        }

        /// <summary>
        /// A day unticked by hand also unticks "every day", leaving the other days as they are
        /// (see checkBoxEveryDay_CheckedChanged).
        /// </summary>
        private void chkScheduleWeeklyValue_CheckedChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            policy.ScheduleWeekly = scheduleDays(pnScheduleWeekly);
            if (!((CheckBoxX)sender).Checked && checkBoxEveryDay.Checked)
            {
                bScheduleWeeklyAll = false;
                checkBoxEveryDay.Checked = false;
            }
        }

        private void chkSettingsImportMarksChanged_CheckedChanged(object sender, EventArgs e)
        {
            if (config != null)
                config.MarkChange = chkSettingsImportMarksChanged.Checked;
        }

        private void chkSettingsImportMarksCreated_CheckedChanged(object sender, EventArgs e)
        {
            if (config != null)
                config.MarkCreate = chkSettingsImportMarksCreated.Checked;
        }

        private void chkSettingsImportMarksDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (config != null)
                config.MarkDelete = chkSettingsImportMarksDelete.Checked;
        }

        private void chkTransferEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            policy.Encryption = chkTransferEncryption.Checked;
            tabItemDetailsEncryption.Visible = chkTransferEncryption.Checked;
        }

        /// <summary>
        /// Shared by the four transfer choices: the ticked one is written into the policy (e-mail
        /// is always compressed) and only its tab shows.
        /// </summary>
        private void chkTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            tabItemDetailsManual.Visible = chkTransferManual.Checked;
            tabItemDetailsEmail.Visible = chkTransferEmail.Checked;
            tabItemDetailsFTP.Visible = chkTransferFTP.Checked;
            tabItemDetailsNetworkShare.Visible = chkTransferShare.Checked;
            if (!((CheckBoxX)sender).Checked)
                return;
            if (sender == chkTransferManual)
                policy.TransferTyp = TransferType.manual.ToString();
            if (sender == chkTransferEmail)
            {
                policy.TransferTyp = TransferType.email.ToString();
                policy.Compress = true;
            }
            if (sender == chkTransferFTP)
                policy.TransferTyp = TransferType.ftp.ToString();
            if (sender == chkTransferShare)
                policy.TransferTyp = TransferType.networkshare.ToString();
        }

        /// <summary>
        /// The start time wraps like the end time in FrmAlteTia.10.cs: past 23 (59) gives 0, below
        /// 0 gives 23 (59).
        /// </summary>
        private void iinputMonthlyHour_ValueChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            if (iinputMonthlyHour.Value > 23)
            {
                iinputMonthlyHour.Value = 0;
                iinputMonthlyHour.Text = "0";
            }
            if (iinputMonthlyHour.Value < 0)
            {
                iinputMonthlyHour.Value = 23;
                iinputMonthlyHour.Text = "23";
            }
            policy.ScheduleMonthlyHour = iinputMonthlyHour.Value;
        }

        private void iinputMonthlyMinutes_ValueChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            if (iinputMonthlyMinutes.Value > 59)
            {
                iinputMonthlyMinutes.Value = 0;
                iinputMonthlyMinutes.Text = "0";
            }
            if (iinputMonthlyMinutes.Value < 0)
            {
                iinputMonthlyMinutes.Value = 59;
                iinputMonthlyMinutes.Text = "59";
            }
            policy.ScheduleMonthlyMinutes = iinputMonthlyMinutes.Value;
        }

        private void iinputSettingsLoggingDays_ValueChanged(object sender, EventArgs e)
        {
            if (config != null)
                config.LogfilesDays = iinputSettingsLoggingDays.Value;
        }

        private void iinputWeeklyHour_ValueChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            if (iinputWeeklyHour.Value > 23)
            {
                iinputWeeklyHour.Value = 0;
                iinputWeeklyHour.Text = "0";
            }
            if (iinputWeeklyHour.Value < 0)
            {
                iinputWeeklyHour.Value = 23;
                iinputWeeklyHour.Text = "23";
            }
            policy.ScheduleWeeklyHour = iinputWeeklyHour.Value;
        }

        private void iinputWeeklyMinutes_ValueChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            if (iinputWeeklyMinutes.Value > 59)
            {
                iinputWeeklyMinutes.Value = 0;
                iinputWeeklyMinutes.Text = "0";
            }
            if (iinputWeeklyMinutes.Value < 0)
            {
                iinputWeeklyMinutes.Value = 59;
                iinputWeeklyMinutes.Text = "59";
            }
            policy.ScheduleWeeklyMinutes = iinputWeeklyMinutes.Value;
        }

        /// <summary>
        /// Opens the policy as a click on its node in the tree does.
        /// </summary>
        private void lvPolicies_DoubleClick(object sender, EventArgs e)
        {
            if (config == null || lvPolicies.SelectedItems.Count == 0)
                return;
            string path = lvPolicies.SelectedItems[0].SubItems[2].Text;
            foreach (Node group in new Node[] { nodeExportPolicies, nodeImportPolicies })
            {
                foreach (Node node in group.Nodes)
                {
                    if (path.Equals(node.TagString))
                    {
                        advTreeMain.SelectedNode = node;
                        eventNodeClick(node, e);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Shows DataFileHandler's counters in the run view. When the policy (or the count) has
        /// finished or is cancelled (the library's watch timer then sets the status back to none
        /// and bFinish or bCancel), the timer stops, the summary shows and Close replaces Stop.
        /// </summary>
        private void timerThreadWatch_Tick(object sender, EventArgs e)
        {
            try
            {
                if (DataFileHandler.onlyCount && (rundirection == DirectionType.exportEO.ToString() || rundirection == DirectionType.importEO.ToString()))
                    // Exchange Online is counted per recipient type (countObjectsEO)
                    lblThreads.Text = "Synchronizable objects: " + DataFileHandler.EOObjectCount.getAllSynchronizableObjects().ToString() + " (" + string.Join(", ", DataFileHandler.EOObjectCount.RecipientStatisticList.ConvertAll(c => c.RecipientType.Type + " " + c.SynchronizeableObjects.ToString() + " of " + c.FoundObjects.ToString())) + ")";
                else if (DataFileHandler.onlyCount)
                    lblThreads.Text = (DataFileHandler.bCountingObj ? "Counting objects: " : "Counted objects: ") + DataFileHandler.iCountingObj.ToString();
                else
                    lblThreads.Text = "Status: " + DataFileHandler.iStatus.ToString() + ", threads: " + DataFileHandler.iThreadCount.ToString();
                lblThreads2.Text = DataFileHandler.strCountingError;
                lblRunPolicyAnalysed.Text = "Analysed " + DataFileHandler.iAnalysedObjectsValue.ToString() + " objects.";
                lblRunPolicyAdd.Text = "Added " + DataFileHandler.iAddedObjects.ToString() + " objects.";
                lblRunPolicyEdit.Text = "Edited " + DataFileHandler.iEditObjects.ToString() + " objects.";
                lblRunPolicyDelete.Text = "Deleted " + DataFileHandler.iDeleteObjects.ToString() + " objects.";
                lblRunPolicyErrors.Text = DataFileHandler.iErrorsValue == 0 ? "No Errors" : DataFileHandler.iErrorsValue.ToString() + " Errors";
                lblRunPolicyAnalysedManager.Text = "Analysed " + DataFileHandler.iManagerAnalysed.ToString() + " managers.";
                lblRunPolicyEditManager.Text = "Edited " + DataFileHandler.iManagerObjects.ToString() + " managers.";
                lblRunPolicyRunTime.Text = DataFileHandler.strRunTime;

                if (DataFileHandler.iStatus == PolicyStatus.none && (DataFileHandler.bFinish || DataFileHandler.bCancel))
                {
                    timerThreadWatch.Enabled = false;
                    bPolicyRunning = false;
                    loading(false);
                    lblCancelingOperations.Visible = false;
                    lblRunSummary.Visible = true;
                    lblRunSummary01i.Visible = true;
                    lblRunPolicyAnalysed.Visible = true;
                    lblRunPolicyErrors.Visible = true;
                    lblRunPolicyAdd.Visible = true;
                    lblRunPolicyEdit.Visible = true;
                    lblRunPolicyDelete.Visible = true;
                    lblRunPolicyAnalysedManager.Visible = true;
                    lblRunPolicyEditManager.Visible = true;
                    lblRunPolicyRunTime.Visible = true;
                    btnBarMainStop.Visible = false;
                    btnBarMainClose.Visible = true;
                    barMain.RecalcLayout();
                }
            }
            catch (Exception) { }
        }

        private void txtDataFile_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.manual = txtDataFile.Text;
        }

        private void txtFTPPassword_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpPassword = txtFTPPassword.Text;
        }

        private void txtFTPProxyAddress_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpProxyAddress = txtFTPProxyAddress.Text;
        }

        private void txtFTPProxyDomain_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpProxyDomain = txtFTPProxyDomain.Text;
        }

        private void txtFTPProxyPassword_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpProxyPassword = txtFTPProxyPassword.Text;
        }

        private void txtFTPProxyPort_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpProxyPort = txtFTPProxyPort.Text;
        }

        private void txtFTPProxyUsername_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpProxyUsername = txtFTPProxyUsername.Text;
        }

        private void txtFTPUsername_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpUsername = txtFTPUsername.Text;
        }

        private void txtFTPuri_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.FtpUri = txtFTPuri.Text;
        }

        private void txtGeneralDescription_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.Description = txtGeneralDescription.Text;
        }

        private void txtGeneralName_TextChanged(object sender, EventArgs e)
        {
            if (policy == null)
                return;
            policy.PolicyName = txtGeneralName.Text;
            lblHeader.Text = txtGeneralName.Text;
        }

        private void txtShareDomain_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.NetworkShareDomain = txtShareDomain.Text;
        }

        private void txtSharePassword_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.NetworkSharePassword = txtSharePassword.Text;
        }

        private void txtSharePath_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.NetworkSharePath = txtSharePath.Text;
        }

        private void txtShareUsername_TextChanged(object sender, EventArgs e)
        {
            if (policy != null)
                policy.NetworkShareUsername = txtShareUsername.Text;
        }

        #endregion
    }
}
