/*
 * Fills the log list view from ReportDataView and narrows it by status buttons, a date range and a
 * policy name. It also reads a policy name and direction from the head of a log file, and handles
 * the New and Close toolbar buttons. filterResults rebuilds ReportDataView.RowFilter from the
 * current controls and then calls loadLogsListView, which reads the filtered rows into export and
 * import groups. readMessageLine opens a file with shared read/write access, so a log still being
 * written can be read. btnBarMainNew_Click settles unsaved policy and settings, resets the main
 * view, opens the wizard for the current policydirection and then reloads the policy list.
 */
namespace AlteTia {
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Metro;
    using DevComponents.DotNetBar.Rendering;
    using AlteTiaLibrary;
    using Microsoft.Win32;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class FrmAlteTia : MetroForm {

        /// <summary>
        /// Load Logfiles from Dir into ListView and/or Reports
        /// </summary>
        private void loadLogsListView() {
            // The list stays hidden while its items are rebuilt. Because the inner catch swallows
            // every exception from the fill, the list is shown again once the inner block ends,
            // even after a failure part way through.
            try {
                lvAlteTiaLoggingMain.Visible = false;

                //Load Logfiles
                try {
                    //Clean List
                    lvAlteTiaLoggingMain.Items.Clear();

                    // Both groups are recreated on every load and kept in the exportgroup and
                    // importgroup fields, so the items added below refer to the groups now in the
                    // list.
                    exportgroup = new ListViewGroup();
                    exportgroup.Name = "Export Policies";
                    exportgroup.Header = "Export Policies";
                    exportgroup.HeaderAlignment = HorizontalAlignment.Left;

                    importgroup = new ListViewGroup();
                    importgroup.Name = "Import Policies";
                    importgroup.Header = "Import Policies";
                    importgroup.HeaderAlignment = HorizontalAlignment.Left;

                    lvAlteTiaLoggingMain.Groups.Clear();
                    lvAlteTiaLoggingMain.Groups.Add(this.exportgroup);
                    lvAlteTiaLoggingMain.Groups.Add(this.importgroup);
                    //fill it
                    for (int i = 0; i < this.ReportDataView.Count; i++) {
                        //insert into ListView
                        ListViewItem item2 = new ListViewItem("");

                        // Direction is matched by prefix, so any value starting with "import"
                        // falls into Import Policies. A row whose direction starts with neither
                        // word gets no group.
                        if (this.ReportDataView[i]["direction"].ToString().StartsWith("import")) {
                            item2.Group = this.importgroup;
                        }
                        if (this.ReportDataView[i]["direction"].ToString().StartsWith("export")) {
                            item2.Group = this.exportgroup;
                        }

                        // Image indexes 1 to 3 map the three known statuses. Any other icon value
                        // leaves ImageIndex at its default of -1, so no image is shown.
                        switch (this.ReportDataView[i]["icon"].ToString()) {
                            case "errors":
                                item2.ImageIndex = 1;
                                break;
                            case "completed":
                                item2.ImageIndex = 2;
                                break;
                            case "canceled":
                                item2.ImageIndex = 3;
                                break;
                        }

                        // The first column holds only the icon. The order of these sub-items must
                        // match the column order of lvAlteTiaLoggingMain.
                        item2.SubItems.Add(this.ReportDataView[i]["policyname"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["policyfile"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["direction"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["starttime"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["operation"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["errors"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["analysed"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["add"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["edit"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["delete"].ToString());
                        item2.SubItems.Add(this.ReportDataView[i]["logfile"].ToString());
                        lvAlteTiaLoggingMain.Items.Add(item2);
                    }
                }
                catch (Exception ex) { }

                lvAlteTiaLoggingMain.Visible = true;
            }
            catch (Exception exc) { } //avoid destroy a dataview, while filerResults filters it
        }

        /// <summary>
        /// Filtering the Logfile results
        /// </summary>
        private void filterResults() {
            string rowFilter;
            string tmp;
            try {
                // Clearing first makes each call build the filter from scratch out of the current
                // control states, instead of stacking onto the previous filter.
                this.ReportDataView.RowFilter = "";

                //direction Filter Off
                //outputtype/icon Filter
                rowFilter = this.ReportDataView.RowFilter;
                // A checked status button hides that status: checking btnBarLogErrors keeps only
                // rows whose icon is not 'errors'. Each block saves the filter built so far in
                // rowFilter and joins the new clause to it with AND.
                if (this.btnBarLogErrors.Checked) {
                    this.ReportDataView.RowFilter = "icon<>'errors'";
                }
                if (rowFilter != "") {
                    this.ReportDataView.RowFilter = rowFilter + " AND " + this.ReportDataView.RowFilter;
                }

                rowFilter = this.ReportDataView.RowFilter;
                if (this.btnBarLogCanceled.Checked) {
                    this.ReportDataView.RowFilter = "icon<>'canceled'";
                }
                if (rowFilter != "") {
                    this.ReportDataView.RowFilter = rowFilter + " AND " + this.ReportDataView.RowFilter;
                }

                rowFilter = this.ReportDataView.RowFilter;
                if (this.btnBarLogCompleted.Checked) {
                    this.ReportDataView.RowFilter = "icon<>'completed'";
                }
                if (rowFilter != "") {
                    this.ReportDataView.RowFilter = rowFilter + " AND " + this.ReportDataView.RowFilter;
                }

                //cboBarLogFilterDate
                rowFilter = this.ReportDataView.RowFilter;
                // No selection, or text matching none of the cases, leaves the date part out. Each
                // date is turned into text by string concatenation, so the literal uses the
                // current culture's date format, and DataView must parse it back to compare with
                // starttime.
                if (this.cboBarLogFilterDate.SelectedItem != null) {
                    switch (this.cboBarLogFilterDate.SelectedItem.ToString()) {
                        case "Last 10 minutes":
                            // Last 10 minutes and Last hour subtract from the current time. The
                            // longer ranges start from midnight: at 14:30, Last week gives
                            // midnight seven days before today.
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Subtract(new TimeSpan(0, 0, 10, 0)) + "'";
                            break;

                        case "Today":
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Date + "'";
                            break;

                        case "Yesterday":
                            // Yesterday is bounded on both ends. Run at 09:00, it keeps rows from
                            // midnight at the start of the previous day up to and including
                            // midnight at the start of today.
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0)) + "'";
                            this.ReportDataView.RowFilter += " AND starttime <= '" + DateTime.Now.Date + "'";
                            break;

                        case "Last hour":
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Subtract(new TimeSpan(0, 1, 0, 0)) + "'";
                            break;

                        case "Last week":
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Date.Subtract(new TimeSpan(7, 0, 0, 0)) + "'";
                            break;

                        case "Last month":
                            // Last month and Last year use fixed spans of 31 and 365 days counted
                            // back from midnight, not calendar months or years.
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Date.Subtract(new TimeSpan(31, 0, 0, 0)) + "'";
                            break;

                        case "Last year":
                            this.ReportDataView.RowFilter = "starttime >= '" + DateTime.Now.Date.Subtract(new TimeSpan(365, 0, 0, 0)) + "'";
                            break;
                    }
                }
                if (rowFilter != "") {
                    this.ReportDataView.RowFilter = rowFilter + " AND " + this.ReportDataView.RowFilter;
                }

                //cboBarLogPolicy
                rowFilter = this.ReportDataView.RowFilter;
                if (this.cboBarLogPolicy.SelectedItem != null) {
                    tmp = this.cboBarLogPolicy.SelectedItem.ToString();
                    // An empty selection text adds no policy clause.
                    if (!string.IsNullOrEmpty(tmp)) {
                        // Single quotes are doubled, as a quoted literal in a DataView filter
                        // requires, so a name such as Sales'Export becomes 'Sales''Export'.
                        this.ReportDataView.RowFilter = "policyname = '" + tmp.Replace("'", "''") + "'";
                    }
                }
                if (rowFilter != "") {
                    this.ReportDataView.RowFilter = rowFilter + " AND " + this.ReportDataView.RowFilter;
                }

                // The list is reloaded here so the view follows the new filter. An exception
                // anywhere above skips the reload and leaves the previous list on screen.
                this.loadLogsListView();
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Read Policyname and Direction
        /// </summary>
        private string[] readMessageLine(string ppstrFilename) {
            // Index 0 receives the policy name and index 1 the direction. Either stays null when
            // its line is not found in the lines scanned.
            string[] policyNameAndDirection = new string[2];
            FileStream stream = null;
            StreamReader reader = null;
            try {
                // FileShare.ReadWrite lets the file be opened while another writer still holds it
                // open.
                stream = new FileStream(ppstrFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                reader = new StreamReader(stream);
                // Only the first eight lines are scanned, so the header messages must appear
                // there. Past end of file ReadLine returns null, IndexOf then throws, and the
                // inner catch moves on to the next pass.
                for (int i = 0; i < 8; i++) {
                    int messageStart = 0;
                    int messageEnd = 0;
                    string messageText = string.Empty;
                    try {
                        string line = reader.ReadLine();
                        messageStart = line.IndexOf("<message>");
                        messageEnd = line.LastIndexOf("</message>");
                        // Both tags must be found after the first character, and the opening tag
                        // must come first. Example: for "  <entry><message>Direction:
                        // import</message>" the substring runs from the opening tag up to, but not
                        // including, the closing tag, giving "<message>Direction: import", and the
                        // Replace below leaves "import".
                        if (((messageStart > 0) && (messageEnd > 0)) && (messageStart < messageEnd)) {
                            messageText = line.Substring(messageStart, messageEnd - messageStart);
                            if (messageText.StartsWith("<message>Direction:")) {
                                // Replace removes the prefix together with its trailing space. A
                                // line written without that space keeps the "<message>Direction:"
                                // text in the result.
                                policyNameAndDirection[1] = messageText.Replace("<message>Direction: ", "");
                            }
                            if (messageText.StartsWith("<message>PolicyName:")) {
                                policyNameAndDirection[0] = messageText.Replace("<message>PolicyName: ", "");
                            }
                        }
                    }
                    catch (Exception exception) {
                    }
                }
            }
            catch (Exception ex) {
                // When the file cannot be opened, the error text goes into the policy-name slot,
                // so callers see it as the name, and the direction stays null.
                policyNameAndDirection[0] = "Error: " + (ex.InnerException ?? ex).Message;
            }
            finally {
                // Reader and stream are closed in separate try blocks, so a failure closing one
                // still lets the other close. If opening failed, the variable is still null and
                // the call throws into the empty catch.
                try {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
                catch (Exception ex) {
                }
                try {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
                catch (Exception ex) {
                }
            }
            return policyNameAndDirection;
        }

        /// <summary>
        /// Prompts for an unsaved policy and unsaved settings, resets the main panes to the
        /// no-policy state, opens the wizard that matches policydirection, and reloads the policy
        /// list afterwards.
        /// </summary>
        private void btnBarMainNew_Click(object sender, EventArgs e) {
            try {
                //check alter settings
                try {
                    //new policy?
                    if ((this.policy != null) && !this.policy.Saved) {

                        // Answering No discards the edits: the policy is marked saved and reloaded
                        // from its own file, so the loaded policy again matches what is on disk.
                        if (DialogResult.Yes == MessageBox.Show("Do you want save this policy?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)) {
                            this.policy.save();
                        }
                        else {
                            this.policy.Saved = true;
                            this.loadPolicy(this.policy.getFilePath());
                        }
                    }

                    //has a config??
                    if (!this.config.Saved) {

                        if (DialogResult.Yes == MessageBox.Show("Do you want save this settings?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)) {
                            this.config.save();
                            try {
                                // After saving, the attachment-size checkbox is set to match the
                                // value: zero clears it, and anything else checks it.
                                if (this.dinputSettingsAlteTiaMailAttachmentSize.Value == 0) {
                                    this.chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                                }
                                else {
                                    this.chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                                }
                            }
                            catch (Exception ex) { }
                        }
                        else {
                            // Answering No replaces the settings with a new ConfigHandler and
                            // copies each of its values into the matching control. The settings
                            // tabs then show the freshly loaded values instead of the edits.
                            this.config = new ConfigHandler();
                            //settings new GUI-config
                            this.cboSettingsImportSourceDomain.Text = this.config.SourceDomainProperty;
                            this.cboSettingsImportMarks.Text = this.config.MarkProperty;
                            this.chkSettingsImportMarksDelete.Checked = this.config.MarkDelete;
                            this.chkSettingsImportMarksChanged.Checked = this.config.MarkChange;
                            this.chkSettingsImportMarksCreated.Checked = this.config.MarkCreate;
                            this.cboSettingsExchangeOnline.Text = this.config.ExchangeOnlineProperty;
                            this.iinputSettingsLoggingDays.Value = this.config.LogfilesDays;
                            this.txtSettingsLogfileDirectory.Text = this.config.LogfileDirectory;
                            this.iinputAlteTiaArchivMailsDay.Value = this.config.AlteTiaArchivMailsDays;
                            this.dinputSettingsAlteTiaMailAttachmentSize.Value = this.config.AlteTiaMailAttachmentSize;
                            this.iinputSettingsAlteTiaMailLostPacketDays.Value = this.config.AlteTiaMailLostPacketDays;
                            this.rbExchangeManualSetting.Checked = this.config.EWSAutodiscoverManual;
                            this.rbExchangeOnlyADPrep.Checked = this.config.NoExchangeOnlyADPrep;
                            this.chkExchangeUsingEOforMailing.Checked = this.config.UsingEOforMailing;
                            this.txtEOUserID.Text = this.config.EOUserId;
                            this.txtEOPassword.Text = this.config.EOPassword;
                            this.txtExchangeURL.Text = this.config.EWSAutodiscoverURL;
                            this.lblSettingsChooseGCName.Text = this.config.GlobalCatalogName;
                            this.chkSettingsChooseGC.Checked = this.config.GlobalCatalog;
                            // Saved is set to true after the controls are filled. saveButtons then
                            // updates the buttons and is attached to the new instance's
                            // SavedEvent, so later saves refresh them.
                            this.config.Saved = true;
                            this.saveButtons();
                            this.config.SavedEvent += new EventHandler2(this.saveButtons);
                            try {
                                if (this.dinputSettingsAlteTiaMailAttachmentSize.Value == 0) {
                                    this.chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                                }
                                else {
                                    this.chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                                }
                            }
                            catch (Exception ex) { }
                        }
                    }
                    //set policy to null;    
                    this.lblHeader.Text = this.advTreeMain.SelectedNode.Text;
                    // The header mirrors the selected tree node. With no node selected this
                    // throws, the catch skips the remaining view resets, and the wizard below
                    // still opens.
                    this.lblHeaderIcon.Image = this.advTreeMain.SelectedNode.Image;
                    // Because policy is cleared here, the branch below hides the details tab, the
                    // splitter and the Run and Test buttons.
                    this.policy = null;

                    //show tab control
                    this.tabControlMain.Visible = true;

                    //buttons
                    if (this.policy == null) {
                        this.expandableSplitter2.Visible = false;
                        this.tabControlDetails.Visible = false;
                        this.btnBarMainRun.Visible = false;
                        this.btnBarMainTest.Visible = false;
                    }
                    else {
                        this.tabControlDetails.Visible = true;
                        this.expandableSplitter2.Visible = true;
                        this.btnBarMainRun.Visible = true;
                        this.btnBarMainTest.Visible = true;
                    }

                    //tabs
                    this.tabItemAlteTiaSettings.Visible = true;
                    this.tabItemAlteTiaExchange.Visible = true;
                    this.tabItemAlteTiaPolicies.Visible = true;
                    this.tabItemAlteTiaStatus.Visible = true;
                    this.tabItemAlteTiaHelp.Visible = true;
                    this.tabControlDetails.Dock = DockStyle.Bottom;

                    //controll bar buttons
                    this.btnBarMainNew.Visible = true;
                    // With no policy loaded, Delete, Clone, Run and Test are hidden, and only New
                    // stays visible on the toolbar.
                    this.btnBarMainDelete.Visible = false;
                    this.btnBarMainClone.Visible = false;
                    this.btnBarMainRun.Visible = false;
                    this.btnBarMainTest.Visible = false;
                }
                catch (Exception exc) {
                }
                //design bug workaround
                try {
                    // RecalcLayout rebuilds the bar after the visibility changes. Its own try
                    // keeps a layout failure from stopping the wizard.
                    this.barMain.RecalcLayout();
                }
                catch (Exception ex) { }
                // 'import' and 'export' pass the direction name to the wizard, and 'all' uses the
                // constructor without a direction. Any other value opens no wizard. Each wizard is
                // shown modally and disposed once closed.
                switch (this.policydirection) {
                    case "import":
                        FrmWizard fwizard = new FrmWizard(DirectionType.import.ToString(), this.rbExchangeOnlyADPrep.Checked, this.chkExchangeUsingEOforMailing.Checked, this.txtEOUserID.Text, this.txtEOPassword.Text);
                        fwizard.ShowDialog();
                        fwizard.Dispose();
                        break;
                    case "export":
                        fwizard = new FrmWizard(DirectionType.export.ToString(), this.rbExchangeOnlyADPrep.Checked, this.chkExchangeUsingEOforMailing.Checked, this.txtEOUserID.Text, this.txtEOPassword.Text);
                        fwizard.ShowDialog();
                        fwizard.Dispose();
                        break;
                    case "all":
                        fwizard = new FrmWizard(this.rbExchangeOnlyADPrep.Checked, this.chkExchangeUsingEOforMailing.Checked, this.txtEOUserID.Text, this.txtEOPassword.Text);
                        fwizard.ShowDialog();
                        fwizard.Dispose();
                        break;
                }
                // The policy list is reloaded after the wizard closes, so it reflects whatever was
                // done while the wizard was open.
                this.getPolicies();
            }
            catch (Exception exc) {
            }
        }

        /// <summary>
        /// Closes the main form directly, without the save prompts that btnBarMainNew_Click shows.
        /// </summary>
        private void btnHBFileClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
