/*
 * Handles navigation in the main form. Clicking a node in the policy tree, or switching the main
 * tab, first settles any unsaved policy or settings edits by asking the user. It then shows or
 * hides tabs, toolbar buttons and context-menu items for the chosen view. Clicking one of the
 * three fixed nodes lists policies for a direction, while any other node loads that node's policy
 * into the detail tabs and sets policydirection, which the right-click menu then reads. Opening
 * the status tab rebuilds ReportData on a worker thread from the log folder's text files: old
 * files are pruned, each file's summary becomes a row, and the UI thread pumps messages until the
 * worker ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;

using AlteTiaLibrary;

using System.Data;
using File = System.IO.File;

namespace AlteTia
{
    public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
    {
        #region Init

        /// <summary>
        /// Runs when a node in advTreeMain is clicked. The sender is cast to Node outside any try,
        /// so a sender of another type throws to the caller. The steps run in a fixed order:
        /// pending policy and settings edits are settled first, then the view is switched for the
        /// clicked node, then the Run/Test/counter buttons follow from the resulting policy, and
        /// last a right-click opens the context menu filtered by node and direction.
        /// </summary>
        public void eventNodeClick(object sender, EventArgs e)
        {
            Node node = (Node)sender;
            String nodeName = "";
            DevComponents.AdvTree.TreeNodeMouseEventArgs mouse;
            try
            {
                //save previous data

                nodeName = advTreeMain.SelectedNode.TagString.ToString();

                if (policy != null)
                {
                    // A policy left unsaved by edits on the previous node is settled before the
                    // view changes, so those edits are not silently carried over.
                    if (!policy.Saved)
                    {
                        // ask if we want to save the policy
                        if (DialogResult.Yes == MessageBox.Show("Do you want save this policy?",
                            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            policy.save();
                        }
                        else
                        {
                            // Declining does more than clear the flag. Marking the policy Saved
                            // and reloading it from getFilePath replaces the in-memory edits with
                            // the file's contents, so coming back to that policy shows what is on
                            // disk.
                            policy.Saved = true;
                            loadPolicy(policy.getFilePath());
                        }
                    }
                }

                // config is used without a null check; if it were null, the outer catch would take
                // over and nothing below would run.
                if (!config.Saved)
                    {

                    // ask if we want to save the settings
                    if (DialogResult.Yes == MessageBox.Show("Do you want save this settings?",
                        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        config.save();

                        try
                        {
                            // After a save, the attachment checkbox is re-derived from the numeric
                            // field. A value of 0 unchecks it and any other value checks it, so
                            // the two controls agree.
                            if (dinputSettingsAlteTiaMailAttachmentSize.Value == 0)
                            {
                                chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                            }
                            else
                            {
                                chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                    else
                    {
                        // Discarding the settings means building a fresh ConfigHandler and copying
                        // each of its values back into the settings and Exchange controls, so the
                        // form shows the stored values instead of the abandoned edits.
                        config = new ConfigHandler();
                        cboSettingsImportSourceDomain.Text = config.SourceDomainProperty;
                        cboSettingsImportMarks.Text = config.MarkProperty;
                        chkSettingsImportMarksDelete.Checked = (bool)config.MarkDelete;
                        chkSettingsImportMarksChanged.Checked = (bool)config.MarkChange;
                        chkSettingsImportMarksCreated.Checked = (bool)config.MarkCreate;
                        cboSettingsExchangeOnline.Text = config.ExchangeOnlineProperty;
                        iinputSettingsLoggingDays.Value = (int)config.LogfilesDays;
                        txtSettingsLogfileDirectory.Text = config.LogfileDirectory;
                        iinputAlteTiaArchivMailsDay.Value = (int)config.AlteTiaArchivMailsDays;
                        dinputSettingsAlteTiaMailAttachmentSize.Value = (double)config.AlteTiaMailAttachmentSize;
                        iinputSettingsAlteTiaMailLostPacketDays.Value = (int)config.AlteTiaMailLostPacketDays;

                        rbExchangeManualSetting.Checked = config.EWSAutodiscoverManual;
                        rbExchangeOnlyADPrep.Checked = config.NoExchangeOnlyADPrep;
                        chkExchangeUsingEOforMailing.Checked = (bool)config.UsingEOforMailing;
                        txtEOUserID.Text = config.EOUserId;
                        txtEOPassword.Text = config.EOPassword;
                        txtExchangeURL.Text = config.EWSAutodiscoverURL;
                        chkSettingsChooseGC.Checked = config.GlobalCatalog;
                        lblSettingsChooseGCName.Text = config.GlobalCatalogName;
                        // Saved is set only after every control has been filled, so the reloaded
                        // settings count as clean.
                        config.Saved = true;

                        // saveButtons runs once directly. SavedEvent is then wired on the new
                        // ConfigHandler, because subscriptions made on the replaced object do not
                        // carry over to this new instance.
                        saveButtons();

                        config.SavedEvent += new EventHandler2(saveButtons);

                        try
                        {
                            if (dinputSettingsAlteTiaMailAttachmentSize.Value == 0)
                            {
                                chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                            }
                            else
                            {
                                chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                            }
                        }
                        catch (Exception ex)
                        { }

                        try
                        {
                            // The global-catalog tree is filled only when a catalog name is stored
                            // and the tree is still empty, so repeated clicks do not rebuild it.
                            if (!String.IsNullOrEmpty(lblSettingsChooseGCName.Text) && advTreeADGlobalCatalog.Nodes.Count == 0)
                            {
                                loadTreeADGlobalCatalog(lblSettingsChooseGCName.Text);
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }

                try
                {
                    // Each click first returns the main tab control to the policies tab, before
                    // the node-specific layout below is applied.
                    tabControlMain.SelectedTab = tabItemAlteTiaPolicies;
                }
                catch (Exception ex)
                { }

                // The header label and icon mirror the clicked node's text and image.
                lblHeader.Text = node.Text;
                lblHeaderIcon.Image = node.Image;


                // Only the three fixed node names are matched. Every other node is treated as a
                // policy node and is loaded through the TagString read above.
                switch (node.Name)
                {
                    case "nodeAlteTia":
                        // The root node lists every direction ("all") and is the only view that
                        // exposes the settings, Exchange and global-catalog tabs.
                        policydirection = "all";
                        policy = null;
                        tabControlMain.Visible = true;
                        // policy was cleared on the line above, so in this case only the hiding
                        // branch runs: the details pane, the splitter and the Run/Test buttons are
                        // hidden.
                        if (policy != null)
                        {
                            expandableSplitter2.Visible = true;
                            tabControlDetails.Visible = true;
                            btnBarMainRun.Visible = true;
                            btnBarMainTest.Visible = true;
                        }
                        else
                        {
                            expandableSplitter2.Visible = false;
                            tabControlDetails.Visible = false;
                            btnBarMainRun.Visible = false;
                            btnBarMainTest.Visible = false;
                        }

                        // setting all tabs visible
                        tabItemAlteTiaSettings.Visible = true;
                        tabItemAlteTiaExchange.Visible = true;
                        tabItemAlteTiaGlobalCatalog.Visible = true;
                        tabItemAlteTiaPolicies.Visible = true;
                        tabItemAlteTiaStatus.Visible = true;
                        tabItemAlteTiaHelp.Visible = true;
                        tabControlDetails.Dock = DockStyle.Bottom;
                        btnBarMainNew.Visible = true;
                        btnBarMainDelete.Visible = false;
                        btnBarMainClone.Visible = false;
                        btnBarMainObjectCounter.Visible = false;
                        btnBarMainStatus.Visible = false;
                        // getPolicies runs after policydirection and the tab layout have been set,
                        // so it sees the new direction.
                        getPolicies();
                        break;
                    case "nodeExportPolicies":
                        // The export folder differs from the root only in its direction string and
                        // in hiding the settings, Exchange and global-catalog tabs.
                        policydirection = "export";
                        policy = null;
                        if (policy != null)
                        {
                            expandableSplitter2.Visible = true;
                            tabControlDetails.Visible = true;
                        }
                        else
                        {
                            expandableSplitter2.Visible = false;
                            tabControlDetails.Visible = false;
                        }
                        tabControlMain.Visible = true;

                        // setting export tabs visible
                        tabItemAlteTiaSettings.Visible = false;
                        tabItemAlteTiaExchange.Visible = false;
                        tabItemAlteTiaGlobalCatalog.Visible = false;
                        tabItemAlteTiaPolicies.Visible = true;
                        tabItemAlteTiaStatus.Visible = true;
                        tabItemAlteTiaHelp.Visible = true;
                        tabControlDetails.Dock = DockStyle.Bottom;
                        btnBarMainNew.Visible = true;
                        btnBarMainDelete.Visible = false;
                        btnBarMainClone.Visible = false;
                        btnBarMainObjectCounter.Visible = false;
                        btnBarMainStatus.Visible = false;
                        getPolicies();
                        break;
                    case "nodeImportPolicies":
                        // The import folder uses the same layout as the export folder, with
                        // "import" as the direction.
                        policydirection = "import";
                        policy = null;
                        if (policy != null)
                        {
                            expandableSplitter2.Visible = true;
                            tabControlDetails.Visible = true;
                        }
                        else
                        {
                            expandableSplitter2.Visible = false;
                            tabControlDetails.Visible = false;
                        }
                        tabControlMain.Visible = true;

                        // setting import tabs visible
                        tabItemAlteTiaSettings.Visible = false;
                        tabItemAlteTiaExchange.Visible = false;
                        tabItemAlteTiaGlobalCatalog.Visible = false;
                        tabItemAlteTiaPolicies.Visible = true;
                        tabItemAlteTiaStatus.Visible = true;
                        tabItemAlteTiaHelp.Visible = true;
                        tabControlDetails.Dock = DockStyle.Bottom;
                        btnBarMainNew.Visible = true;
                        btnBarMainDelete.Visible = false;
                        btnBarMainClone.Visible = false;
                        btnBarMainObjectCounter.Visible = false;
                        btnBarMainStatus.Visible = false;
                        getPolicies();
                        break;
                    default:
                        // A policy node swaps the layout. The main tab control and the splitter
                        // are hidden and the detail tabs fill the area, with Delete, Clone and
                        // Status offered instead of New.
                        btnBarMainNew.Visible = false;
                        btnBarMainDelete.Visible = true;
                        btnBarMainClone.Visible = true;
                        btnBarMainStatus.Visible = true;

                        btnBarMainObjectCounter.Visible = false;

                        tabControlMain.Visible = false;
                        expandableSplitter2.Visible = false;

                        tabControlDetails.Visible = true;
                        tabControlDetails.Dock = DockStyle.Fill;
                        // loadPolicy is expected to set policy. If policy stays null, the
                        // Direction read below throws, the outer catch ends the try, and the
                        // Run/Test/counter block is skipped, leaving the visibility set just
                        // above.
                        loadPolicy(nodeName);

                        // The direction is stored lowercased because the right-click menu further
                        // down compares it with "export" and "import".
                        policydirection = policy.Direction.ToLower();
                        break;
                }


                // The run, test and object counter buttons follow only from whether a policy is
                // loaded. Object counting is offered only for the Both and ExportAlteTia
                // directions.
                if (policy != null)
                {
                    btnBarMainRun.Visible = true;
                    btnBarMainTest.Visible = true;

                    // The counter button is driven by the DirectionType value from getDirection,
                    // not by the policydirection string, so export and exportEO policies both get
                    // it.
                    if (policy.getDirection() == DirectionType.export || policy.getDirection() == DirectionType.exportEO)
                    {
                        btnBarMainObjectCounter.Visible = true;
                    }
                    else
                    {
                        btnBarMainObjectCounter.Visible = false;
                    }
                }
                else
                {
                    btnBarMainRun.Visible = false;
                    btnBarMainTest.Visible = false;
                    btnBarMainObjectCounter.Visible = false;
                }
            }
            catch (Exception ex)
            { }

            try
            {
                // RecalcLayout lets the bar rearrange itself after the Visible changes above. It
                // sits in its own try, so it also runs when the main block failed part way.
                barMain.RecalcLayout();
            }
            catch (Exception ex)
            { }







            // checks if rightclick by treestripMenu
            try
            {
                // Only mouse-driven clicks carry TreeNodeMouseEventArgs; any other event args skip
                // the context menu entirely.
                if (e is DevComponents.AdvTree.TreeNodeMouseEventArgs)
                {
                    mouse = (DevComponents.AdvTree.TreeNodeMouseEventArgs)e;
                    if (mouse.Button == MouseButtons.Right)
                    {
                        // Each menu item gets the clicked node as its Tag, so the item's own click
                        // handler can tell which node the menu was opened for.
                        ctxGPItemCreatePolicy.Tag = node;
                        ctxGPItemDelete.Tag = node;
                        ctxGPItemClone.Tag = node;
                        ctxGPItemTest.Tag = node;
                        ctxGPItemCounter.Tag = node;
                        ctxGPItemRun.Tag = node;
                        ctxGPItemStatus.Tag = node;
                        ctxGPItemSettings.Tag = node;
                        ctxGPItemExchange.Tag = node;


                        // All items are hidden first, so each case below only has to switch on the
                        // items it offers.
                        ctxGPItemCreatePolicy.Visible = false;
                        ctxGPItemDelete.Visible = false;
                        ctxGPItemClone.Visible = false;
                        ctxGPItemTest.Visible = false;
                        ctxGPItemCounter.Visible = false;
                        ctxGPItemRun.Visible = false;
                        ctxGPItemStatus.Visible = false;
                        ctxGPItemSettings.Visible = false;
                        ctxGPItemExchange.Visible = false;

                        switch (node.Name)
                        {
                            // The root node's menu is the only one with the Settings and Exchange
                            // items.
                            case "nodeAlteTia":
                                ctxGPItemCreatePolicy.Visible = true;
                                ctxGPItemSettings.Visible = true;
                                ctxGPItemExchange.Visible = true;
                                ctxGPItemStatus.Visible = true;
                                ctxAlteTiaPolicy.Show(advTreeMain, mouse.X, mouse.Y);
                                break;
                            case "nodeExportPolicies":
                                ctxGPItemCreatePolicy.Visible = true;
                                ctxGPItemStatus.Visible = true;
                                ctxAlteTiaPolicy.Show(advTreeMain, mouse.X, mouse.Y);
                                break;
                            case "nodeImportPolicies":
                                ctxGPItemCreatePolicy.Visible = true;
                                ctxGPItemStatus.Visible = true;
                                ctxAlteTiaPolicy.Show(advTreeMain, mouse.X, mouse.Y);
                                break;
                            default:
                                // Policy nodes rely on policydirection as set in the default
                                // branch above. An export policy gets every policy item including
                                // the counter. An import policy gets the same items without the
                                // counter. Any other direction string matches neither test, and no
                                // menu is shown.
                                if (policydirection.ToLower().Equals("export"))
                                {
                                    ctxGPItemDelete.Visible = true;
                                    ctxGPItemClone.Visible = true;
                                    ctxGPItemTest.Visible = true;
                                    ctxGPItemCounter.Visible = true;
                                    ctxGPItemRun.Visible = true;
                                    ctxGPItemStatus.Visible = true;
                                    ctxAlteTiaPolicy.Show(advTreeMain, mouse.X, mouse.Y);
                                }

                                if (policydirection.ToLower().Equals("import"))
                                {
                                    ctxGPItemDelete.Visible = true;
                                    ctxGPItemClone.Visible = true;
                                    ctxGPItemTest.Visible = true;
                                    ctxGPItemCounter.Visible = false;
                                    ctxGPItemRun.Visible = true;
                                    ctxGPItemStatus.Visible = true;
                                    ctxAlteTiaPolicy.Show(advTreeMain, mouse.X, mouse.Y);
                                }
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            { }

            try
            {
                // Layout is recalculated again after the menu items have been toggled.
                barMain.RecalcLayout();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Runs before the main tab changes. Like the node click, it settles pending edits for the
        /// tab being left before setting the toolbar for the tab being entered. Leaving the
        /// policies tab checks the policy; leaving the settings, status, Exchange or global-catalog
        /// tab checks config.
        /// </summary>
        private void tabControlMain_SelectedTabChanging(object sender, TabStripTabChangingEventArgs e)
        {
            try
            {
                if (e.OldTab == tabItemAlteTiaPolicies)
                {
                    if (policy != null)
                    {
                        if (!policy.Saved)
                        {
                            // ask if we want to save the policy
                            if (DialogResult.Yes == MessageBox.Show("Do you want save this policy?",
                                "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                policy.save();
                            }
                            else
                            {
                                // Choosing No reloads the policy from its file, discarding the
                                // unsaved edits.
                                policy.Saved = true;
                                loadPolicy(policy.getFilePath());
                            }

                            // The buttons are refreshed whichever answer was given, since the
                            // policy's saved state changed either way.
                            saveButtons();
                        }
                    }
                }

                if (e.OldTab == tabItemAlteTiaSettings ||
                    e.OldTab == tabItemAlteTiaStatus ||
                    e.OldTab == tabItemAlteTiaExchange ||
                    e.OldTab == tabItemAlteTiaGlobalCatalog)
                {
                    if (!config.Saved)
                    {

                        // ask if we want to save the settings
                        if (DialogResult.Yes == MessageBox.Show("Do you want save this settings?",
                            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Saving here also refreshes the buttons and re-derives the attachment
                            // checkbox from the size field (0 unchecked, otherwise checked).
                            config.save();

                            saveButtons();

                            try
                            {
                                if (dinputSettingsAlteTiaMailAttachmentSize.Value == 0)
                                {
                                    chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                                }
                                else
                                {
                                    chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                                }
                            }
                            catch (Exception ex)
                            { }
                        }
                        else
                        {
                            // Same discard-and-reload as in eventNodeClick, except that the
                            // global-catalog tree is not reloaded here and the catalog label is
                            // filled before its checkbox.
                            config = new ConfigHandler();
                            cboSettingsImportSourceDomain.Text = config.SourceDomainProperty;
                            cboSettingsImportMarks.Text = config.MarkProperty;
                            chkSettingsImportMarksDelete.Checked = (bool)config.MarkDelete;
                            chkSettingsImportMarksChanged.Checked = (bool)config.MarkChange;
                            chkSettingsImportMarksCreated.Checked = (bool)config.MarkCreate;
                            cboSettingsExchangeOnline.Text = config.ExchangeOnlineProperty;
                            iinputSettingsLoggingDays.Value = (int)config.LogfilesDays;
                            txtSettingsLogfileDirectory.Text = config.LogfileDirectory;
                            iinputAlteTiaArchivMailsDay.Value = (int)config.AlteTiaArchivMailsDays;
                            dinputSettingsAlteTiaMailAttachmentSize.Value = (double)config.AlteTiaMailAttachmentSize;
                            iinputSettingsAlteTiaMailLostPacketDays.Value = (int)config.AlteTiaMailLostPacketDays;

                            rbExchangeManualSetting.Checked = config.EWSAutodiscoverManual;
                            rbExchangeOnlyADPrep.Checked = config.NoExchangeOnlyADPrep;
                            chkExchangeUsingEOforMailing.Checked = (bool)config.UsingEOforMailing;
                            txtEOUserID.Text = config.EOUserId;
                            txtEOPassword.Text = config.EOPassword;
                            txtExchangeURL.Text = config.EWSAutodiscoverURL;
                            lblSettingsChooseGCName.Text = config.GlobalCatalogName;

                            chkSettingsChooseGC.Checked = config.GlobalCatalog;


                            config.Saved = true;

                            saveButtons();

                            // The new ConfigHandler gets its own SavedEvent subscription, since
                            // the replaced object's handlers do not apply to it.
                            config.SavedEvent += new EventHandler2(saveButtons);

                            try
                            {
                                if (dinputSettingsAlteTiaMailAttachmentSize.Value == 0)
                                {
                                    chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                                }
                                else
                                {
                                    chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                                }
                            }
                            catch (Exception ex)
                            { }

                        }
                    }
                }

                // The policies tab offers New, Delete and Clone. The details pane, splitter and
                // Run/Test appear only when a policy is loaded.
                if (e.NewTab == tabItemAlteTiaPolicies)
                {
                    btnBarMainNew.Visible = true;
                    btnBarMainDelete.Visible = true;
                    btnBarMainClone.Visible = true;
                    if (policy != null)
                    {
                        tabControlDetails.Visible = true;
                        expandableSplitter2.Visible = true;
                        btnBarMainRun.Visible = true;
                        btnBarMainTest.Visible = true;
                    }
                    else
                    {
                        tabControlDetails.Visible = false;
                        expandableSplitter2.Visible = false;
                        btnBarMainRun.Visible = false;
                        btnBarMainTest.Visible = false;
                    }
                }
                else
                {
                    // Every other tab keeps only New and hides all policy-specific controls,
                    // including the counter.
                    btnBarMainNew.Visible = true;
                    btnBarMainDelete.Visible = false;
                    btnBarMainClone.Visible = false;
                    btnBarMainObjectCounter.Visible = false;
                    tabControlDetails.Visible = false;
                    expandableSplitter2.Visible = false;
                    btnBarMainRun.Visible = false;
                    btnBarMainTest.Visible = false;
                }

                if (e.NewTab == tabItemAlteTiaStatus)
                {
                    // With nothing selected, the date filter defaults to its eighth item. If there
                    // are fewer than eight items, the index throws and the exception is swallowed,
                    // leaving no selection.
                    if (cboBarLogFilterDate.SelectedItem == null)
                    {
                        cboBarLogFilterDate.SelectedItem = cboBarLogFilterDate.Items[7];
                    }
                }


            }
            catch (Exception ex)
            {
            }


            try
            {
                // The logging-folder label is refreshed on every tab change. It has its own try,
                // so a failure in the block above does not prevent it.
                lblSettingsLoggingFolder.Text = Logger.logfolder.ToString();
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Runs after the switch has completed, and only the status tab triggers work.
        /// loadLogsDataTable returns only once its worker thread has ended, so filterResults always
        /// works on the finished ReportData. The DoEvents calls let the form repaint between the
        /// steps.
        /// </summary>
        private void tabControlMain_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            if (e.NewTab == tabItemAlteTiaStatus)
            {
                Application.DoEvents();
                loadLogsDataTable();
                Application.DoEvents();
                filterResults();
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Resets the log view to its defaults: the eighth date item is selected and the errors,
        /// canceled and completed toggles are cleared. The table and the list view are then
        /// rebuilt. Any exception, including having fewer than eight date items, ends the click
        /// silently.
        /// </summary>
        void btnBarLogRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                cboBarLogFilterDate.SelectedItem = cboBarLogFilterDate.Items[7];
                btnBarLogErrors.Checked = false;
                btnBarLogCanceled.Checked = false;
                btnBarLogCompleted.Checked = false;
                loadLogsDataTable();
                loadLogsListView();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Clears the list and shows a single "Loading ..." row in a fresh "Log files" group. It
        /// then runs doLoadLogsDataTable on a worker thread while the UI thread keeps handling
        /// messages.
        /// </summary>
        void loadLogsDataTable()
        {
            lvAlteTiaLoggingMain.Items.Clear();
            logfilegroup = new ListViewGroup();
            logfilegroup.Name = "Log files";
            logfilegroup.Header = "Log files";
            logfilegroup.HeaderAlignment = HorizontalAlignment.Left;
            lvAlteTiaLoggingMain.Groups.Clear();
            lvAlteTiaLoggingMain.Groups.Add(logfilegroup);

            var xitem = lvAlteTiaLoggingMain.Items.Add("");
            xitem.SubItems.Add("Loading ...");
            xitem.ImageIndex = 4;
            xitem.Group = logfilegroup;

            // LoadLogsThread also serves as a busy flag. DoEvents lets other handlers run during
            // the wait, so a second call, for example from a refresh click, finds the field set
            // and returns without starting another load. The field is cleared only after the
            // worker has ended.
            if (LoadLogsThread == null)
            {
                LoadLogsThread = new Thread(this.doLoadLogsDataTable);
                LoadLogsThread.Start();
                // The wait must keep pumping messages. The worker ends by calling this.Invoke,
                // which only returns once the UI thread has processed the call, so blocking here
                // with Join would leave both threads waiting on each other.
                while (LoadLogsThread.IsAlive) {
                    Application.DoEvents();
                }
                LoadLogsThread = null;
            }
        }

        /// <summary>
        /// Rebuilds ReportData from scratch out of the log folder, one row per readable .txt file,
        /// and collects the distinct policy names into listPolicy for the policy filter. Each stage
        /// and each file has its own try, so one bad file does not stop the others.
        /// </summary>
        void doLoadLogsDataTable()
        {
            try
            {
                #region
                try
                {
                    // Releases the previous table and view. If they are null, the first call
                    // throws and the swallowed exception skips the remaining steps; both fields
                    // are replaced just below either way.
                    ReportData.Dispose();
                    ReportDataView.Dispose();
                    ReportData = null;
                    ReportDataView = null;
                }
                catch (Exception ex)
                    { }

                try
                {
                    // listPolicy restarts each load with a single blank entry, so names from
                    // earlier loads do not linger.
                    listPolicy.Clear();
                    listPolicy.Add("");
                }
                catch (Exception ex)
                    { }

                ReportData = new DataTable();
                ReportDataView = new DataView();

                // Thirteen columns. All three row builders below pass their values in this exact
                // order, so adding or moving a column means updating each of them.
                ReportData.Columns.Add("icon", typeof(string));
                ReportData.Columns.Add("policyname", typeof(string));
                ReportData.Columns.Add("policyfile", typeof(string));
                ReportData.Columns.Add("direction", typeof(string));
                ReportData.Columns.Add("starttime", typeof(System.DateTime));
                ReportData.Columns.Add("operation", typeof(string));
                ReportData.Columns.Add("errors", typeof(System.Int32));
                ReportData.Columns.Add("analysed", typeof(System.Int32));
                ReportData.Columns.Add("add", typeof(System.Int32));
                ReportData.Columns.Add("edit", typeof(System.Int32));
                ReportData.Columns.Add("delete", typeof(System.Int32));
                ReportData.Columns.Add("freebusy", typeof(System.Int32));
                ReportData.Columns.Add("logfile", typeof(string));

                #endregion
                // read log files
                try {
                    if (Directory.Exists(AlteTiaLibrary.Logger.logfolder))
                    {
                        // Every .txt file returned by FindFiles for the log folder is treated as a
                        // log; an empty result leaves the table with no rows.
                        var files = PolicyHandler.FindFiles(AlteTiaLibrary.Logger.logfolder, "*.txt", true);
                        if (files.Count > 0)
                        {
                            foreach (FileInfo dir in files)
                            {
                                try
                                {
                                    Application.DoEvents();
                                    #region
                                    String s = dir.Name.ToString();

                                    // Starttime defaults to now, so a file whose name cannot be
                                    // parsed gets an age of 0 days and is never pruned.
                                    System.DateTime Starttime = System.DateTime.Now;
                                    try
                                    {
                                        // The start time is parsed from the file name. Text is
                                        // taken from the fourth character on, with a length equal
                                        // to the index of the last underscore in the name. Within
                                        // that text, characters 0–3 are the year, 4–5 the month,
                                        // 6–7 the day, one separator follows, then 9–10 the hour,
                                        // 11–12 the minute and 13–14 the second. Names of 18
                                        // characters or fewer, or an extract of 15 characters or
                                        // fewer, keep the default.
                                        if (s.Length > 18)
                                        {
                                            String dat = s.Substring(3, s.LastIndexOf("_"));
                                            if (dat.Length > 15)
                                            {
                                                int y = Convert.ToInt32(dat.Substring(0, 4)),
                                                    m = Convert.ToInt32(dat.Substring(4, 2)),
                                                    d = Convert.ToInt32(dat.Substring(6, 2));
                                                int h = Convert.ToInt32(dat.Substring(9, 2)),
                                                    n = Convert.ToInt32(dat.Substring(11, 2)),
                                                    ss = Convert.ToInt32(dat.Substring(13, 2));

                                                Starttime = new System.DateTime(y, m, d, h, n, ss);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A malformed name shows an error box, but the file is
                                        // still processed with the default start time.
                                        MessageBox.Show("Error reading start time " + s.ToString() + ": " + ex.Message,
                                                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    int Days = 0;
                                    try {
                                        TimeSpan d = new TimeSpan();
                                        // The age counts whole calendar days by comparing dates
                                        // only, so time of day does not matter.
                                        d = System.DateTime.Now.Date - Starttime.Date;
                                        Days = d.Days;
                                    }
                                    catch (Exception ex) {
                                    }
                                    // Pruning example: with LogfilesDays at 30, a file 31 days old
                                    // is deleted and skipped, while one exactly 30 days old is
                                    // kept. A setting of 0 or less keeps every file. A delete that
                                    // fails also skips the file, so it gets no row.
                                    if (config.LogfilesDays > 0 && config.LogfilesDays < Days)
                                    { 
                                        try
                                        {
                                            File.Delete(dir.FullName.ToString());
                                            continue;
                                        }
                                        catch (Exception ex) { continue; }
                                    }
                                    #endregion

                                    // progressTrace records how far parsing got. Each step
                                    // prepends its marker, so a failure right after step 3 leaves
                                    // "(3)(2)(1)(0)", most recent first, and the catch below
                                    // places this text in the error row. Reader results that start
                                    // with "Error" are appended at the end.
                                    string progressTrace = "" ;
                                    try
                                    {
                                        #region
                                        string operation = null;
                                        string messageline = null;
                                        string policyname = null;

                                        int errors = 0;
                                        int analysed = 0;
                                        int add = 0;
                                        int edit = 0;
                                        int delete = 0;
                                        int freebusy = 0;

                                        progressTrace = "(0)" + progressTrace;
                                        #endregion
                                        // Reads the summary line from the last 4000 bytes of the
                                        // file (the summary entry with its policy path is longer than
                                        // 1000). The "Error" check below relies on failures coming
                                        // back as text that starts with "Error".
                                        messageline = readMessageSummary(dir.FullName.ToString(), 4000, "<message>");
                                        progressTrace = "(1)" + progressTrace;
                                        
                                        #region
                                        if (messageline.StartsWith("Error")) { progressTrace += messageline; }

                                        string policyfile = null;
                                        // The policy path is read from the <policy> entry and
                                        // HTML-decoded, so entities such as &amp; become plain
                                        // characters before the path is shown or opened.
                                        policyfile = readMessageSummary(dir.FullName.ToString(), 4000, "<policy>");
                                        progressTrace = "(2)" + progressTrace;
                                        if (messageline.StartsWith("Error")) { progressTrace += messageline; }
                                        if (!string.IsNullOrEmpty(policyfile))
                                        {
                                            policyfile = System.Web.HttpUtility.HtmlDecode(policyfile);
                                        }

                                        progressTrace = "(3)" + progressTrace;
                                        // An empty summary skips the whole row-building block, so
                                        // that file gets no row at all.
                                        if (!String.IsNullOrEmpty(messageline))
                                        {
                                            progressTrace = "(4)" + progressTrace;
                                            // Only the prefix test ignores case; the Replace calls
                                            // below strip the prefixes case-sensitively.
                                            if (messageline.ToLower().StartsWith("operation:"))
                                            {
                                                progressTrace = "(5)" + progressTrace; 
                                                // Example:
                                                // "operation:sync|analysed:10|add:2|edit:3|delete:0|errors:1"
                                                // splits into six fields, giving operation "sync",
                                                // analysed 10, add 2, edit 3, delete 0 and errors 1.
                                                String[] line = messageline.Split('|');

                                                progressTrace = "(6)" + progressTrace;
                                                // Field 5 holds errors and field 6 freebusy. With
                                                // six fields the line[6] read throws, the exception
                                                // is swallowed and freebusy stays 0. Any other field
                                                // count leaves every counter at 0 and operation
                                                // null.
                                                if (line.Length == 6 || line.Length == 7)
                                                {
                                                    try { operation = line[0].Replace("operation:", ""); }
                                                    catch (Exception ex) { }
                                                    try { analysed = Convert.ToInt32(line[1].Replace("analysed:", "")); }
                                                    catch (Exception ex) { }
                                                    try { add = Convert.ToInt32(line[2].Replace("add:", "")); }
                                                    catch (Exception ex) { }
                                                    try { edit = Convert.ToInt32(line[3].Replace("edit:", "")); }
                                                    catch (Exception ex) { }
                                                    try { delete = Convert.ToInt32(line[4].Replace("delete:", "")); }
                                                    catch (Exception ex) { }
                                                    try { freebusy = Convert.ToInt32(line[6].Replace("freebusy:", "")); }
                                                    catch (Exception ex) { }
                                                    try { errors = Convert.ToInt32(line[5].Replace("errors:", "")); }
                                                    catch (Exception ex) { }
                                                }



                                            }
                                            progressTrace = "(7)" + progressTrace;
                                            #endregion
                                            string icon = "";
                                            try {
                                                // Errors take precedence over a canceled run. If
                                                // operation is null, ToLower throws, the catch keeps
                                                // icon as "", and the row gets no status icon.
                                                if (errors > 0) {
                                                    icon = "errors";
                                                }
                                                else if (operation.ToLower().Equals("canceled")) {
                                                    icon = "canceled";
                                                }
                                                else {
                                                    icon = "completed";
                                                }
                                            }
                                            catch (Exception ex) {

                                            }


                                            progressTrace = "(8)" + progressTrace;

                                            string logPolicyName = "";
                                            string logDirection = "";
                                            try
                                            {
                                                // readMessageLine supplies the policy name at index
                                                // 0 and the direction at index 1. When the name is
                                                // empty, the policy file named in the summary is
                                                // opened to get its name, and its direction too if
                                                // the log had none. Any exception leaves both values
                                                // as they were at that point.
                                                String[] msgLine = readMessageLine(dir.FullName.ToString());
                                                logPolicyName = msgLine[0];
                                                logDirection = msgLine[1];
                                                if (String.IsNullOrEmpty(logPolicyName))
                                                {
                                                    PolicyHandler policy = new PolicyHandler(policyfile);
                                                    logPolicyName = policy.PolicyName;
                                                    if (String.IsNullOrEmpty(logDirection))
                                                    {
                                                        logDirection = policy.Direction;
                                                    }
                                                    policy = null;
                                                }
                                                // A name read back as error text is added to the
                                                // trace for the error row.
                                                if (logPolicyName.StartsWith("Error"))
                                                {
                                                    progressTrace = progressTrace + "(8a)" + logPolicyName;
                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                            }

                                            progressTrace = "(9)" + progressTrace;

                                            #region
                                            // A row with a direction is the normal case and ends
                                            // this file's processing with continue. With no
                                            // direction, for instance when the policy file could
                                            // not be opened, processing falls through to a row
                                            // named "!!Policy not found!!" that keeps the
                                            // counters.
                                            if (!String.IsNullOrEmpty(logDirection))
                                            {
                                                progressTrace = "(10)" + progressTrace;


                                                ReportData.Rows.Add(new object[]
                                                    {
                                                        icon,
                                                        logPolicyName,
                                                        policyfile,
                                                        logDirection,
                                                        Starttime,
                                                        operation,
                                                        errors,
                                                        analysed,
                                                        add,
                                                        edit,
                                                        delete,
                                                        freebusy,
                                                        dir.FullName.ToString()
                                                     });
                                                    progressTrace = "(11)" + progressTrace;

                                                try
                                                {
                                                    // The Contains check keeps listPolicy free of
                                                    // duplicates, so each policy appears once in the
                                                    // filter.
                                                    if (!listPolicy.Contains(logPolicyName))
                                                    {
                                                        listPolicy.Add(logPolicyName);
                                                    }
                                                }
                                                catch (Exception ex)
                                                    {
                                                    }

                                                continue;
                                            }

                                            progressTrace = "(12)" + progressTrace;

                                            try
                                            {
                                                ReportData.Rows.Add(new object[]
                                                    {
                                                        icon,
                                                        "!!Policy not found!!",
                                                        policyfile,
                                                        logDirection,
                                                        Starttime,
                                                        operation,
                                                        errors,
                                                        analysed,
                                                        add,
                                                        edit,
                                                        delete,
                                                        freebusy,
                                                        dir.FullName.ToString()
                                                     });
                                                try
                                                {
                                                    // The placeholder name is added once, so those rows
                                                    // can be picked in the policy filter.
                                                    if (!listPolicy.Contains("!!Policy not found!!"))
                                                    {
                                                        listPolicy.Add("!!Policy not found!!");
                                                    }
                                                }
                                                catch (Exception ex)
                                                    { }
                                            }
                                            catch (Exception ex)
                                                { }


                                            progressTrace = "(13)" + progressTrace;
                                            #endregion
                                        }
                                    }// can't load
                                    #region
                                    catch (Exception ex)
                                    {
                                        // Any unexpected failure while parsing a file produces an
                                        // error row: one error, operation "Error", an empty
                                        // direction, and the trace plus the exception message in
                                        // the name column. The message text is the same whatever
                                        // the actual cause was.
                                        ReportData.Rows.Add(new object[]
                                        {
                                            "errors",
                                            "Log file is currently used by another instance. Error " + progressTrace + ": " + ex.Message,
                                            dir.FullName.ToString(),
                                            "",
                                            Starttime,
                                            "Error",
                                            1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            0,
                                            dir.FullName.ToString()
                                        });
                                    }
                                    #endregion
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                // ReportDataView is replaced by the table's DefaultView, so the DataView created
                // above is not the one that is kept.
                ReportDataView = ReportData.DefaultView;

            }
            catch (Exception ex)
            { }


            try
            {
                // Fills the policy filter on the UI thread, sorted so that the blank entry
                // comes first.
                this.Invoke((MethodInvoker)delegate
                {
                // The combo box belongs to the UI thread, so it is filled through Invoke. It is
                // rebuilt from listPolicy on every load rather than appended to.
                cboBarLogPolicy.Items.Clear();
                listPolicy.Sort();
                foreach (string val in listPolicy)
                {
                    cboBarLogPolicy.Items.Add(val);
                }
                });
            }
            catch (Exception ex)
            { }
        }
    #endregion

    
}
}
