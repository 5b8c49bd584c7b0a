/*
 * Backs the import settings dialog: most public bool properties read or write one check box, and
 * the rest of its state is the secondary-address rule list shown in lvProperties plus the
 * address-list tree. A caller fills the properties and lists, shows the form, and reads them back
 * when bApply is true, which only the Apply button sets. Check boxes that own a text box, combo
 * box or rule editor enable it in their CheckedChanged handlers, and several property setters
 * repeat that enabling directly. Rules added or removed in the list view are written back into the
 * list object held by ListADImportAddSecondarySmtpAddress. Call setAddressLists before
 * getAddressLists; until then the tree holds only one childless node, so nothing is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;

namespace AlteTia
{
    public partial class FrmADImportSettings : MetroForm
    {
        /// <summary>
        /// Stays false when the form closes through Cancel or the window frame; only btnApply_Click
        /// sets it, so it tells the caller whether to read the values back.
        /// </summary>
        public bool bApply = false;
        /// <summary>
        /// Read by checkBuildString to choose how placeholders are matched: against plain property
        /// names for import, or against their mapped names for importEO. With any other value, no
        /// placeholder matches.
        /// </summary>
        AlteTiaLibrary.DirectionType directiontype;
        /// <summary>
        /// Scratch row shared by the list setter and btnAdd_Click. Each builds its row here, adds
        /// it to lvProperties or drops it, and then resets it to null, so the next rule starts from
        /// a fresh item instead of appending sub-items to an old one.
        /// </summary>
        private ListViewItem lvItem = null;
        /// <summary>
        /// Rules as property, action, find and class-list values. The setter stores the caller's
        /// list by reference, and btnAdd_Click and btnRemove_Click clear and refill that same
        /// object, so the caller's list changes in place.
        /// </summary>
        private List<AlteTiaLibrary.PolicyHandler.ADPropertyImport> listADImportAddSecondarySmtpAddress = new List<AlteTiaLibrary.PolicyHandler.ADPropertyImport>();
        public List<AlteTiaLibrary.PolicyHandler.ADPropertyImport> ListADImportAddSecondarySmtpAddress
        {
            get { return this.listADImportAddSecondarySmtpAddress; }
            // Stores the list, then adds one list-view row per rule: column one shows the action,
            // column two the find value and column three the class list, grouped under a
            // ListViewGroup named after the rule's property. Existing rows are not cleared first,
            // and an exception ends the loop silently, leaving the rows added so far.
            set
            {
                this.listADImportAddSecondarySmtpAddress = value;
                try
                {
                    if (this.listADImportAddSecondarySmtpAddress != null
                        && this.listADImportAddSecondarySmtpAddress.Count > 0)
                    {
                        ListViewGroup lvGroupRule = null;
                        bool bFound = false;
                        foreach (AlteTiaLibrary.PolicyHandler.ADPropertyImport rule in this.listADImportAddSecondarySmtpAddress)
                        {
                            lvGroupRule = new ListViewGroup();
                            bFound = false;
                            // The scan does not stop at the first hit. Groups are only added when
                            // no group of that name exists, so names stay unique and the last
                            // match is the only one.
                            foreach (ListViewGroup lvGroupEach in this.lvProperties.Groups)
                            {
                                if (lvGroupEach.Name.Equals(rule.property))
                                {
                                    lvGroupRule = lvGroupEach;
                                    bFound = true;
                                }
                            }
                            // The fresh group prepared above is kept only when no existing group
                            // matched; otherwise it was replaced by the existing one and is
                            // discarded.
                            if (!bFound)
                            {
                                lvGroupRule.Name = rule.property;
                                lvGroupRule.Header = rule.property;
                                lvGroupRule.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                                this.lvProperties.Groups.Add(lvGroupRule);
                            }

                            // lvItem is null here because the previous pass reset it, so each rule
                            // starts a new row from its action text.
                            if (lvItem == null)
                            {
                                this.lvItem = new ListViewItem(rule.action);
                            }
                            lvItem.SubItems.Add(rule.find);
                            lvItem.SubItems.Add(rule.classlist);
                            lvItem.Group = lvGroupRule;

                            this.lvProperties.Items.Add(this.lvItem);
                            lvItem = null;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// When true, chkADImportCreateSMTPAddress_CheckedChanging skips its Yes/No confirmation
        /// prompts. It starts false, so any change to that check box prompts unless this is set
        /// first.
        /// </summary>
        public bool Loading { get; set; }

        public FrmADImportSettings()
        {
            // Builds the controls first; the combo boxes filled below only exist after this call.
            InitializeComponent();

            this.Loading = false;

            this.bApply = false;
            // Fills 16 fixed choices: index 0 is distinguishedName, and indexes 1 to 15 are
            // extensionAttribute1 to extensionAttribute15.
            this.cboADImportCreateOU.Items.Clear();
            this.cboADImportCreateOU.Items.Add("distinguishedName");
            this.cboADImportCreateOU.Items.Add("extensionAttribute1");
            this.cboADImportCreateOU.Items.Add("extensionAttribute2");
            this.cboADImportCreateOU.Items.Add("extensionAttribute3");
            this.cboADImportCreateOU.Items.Add("extensionAttribute4");
            this.cboADImportCreateOU.Items.Add("extensionAttribute5");
            this.cboADImportCreateOU.Items.Add("extensionAttribute6");
            this.cboADImportCreateOU.Items.Add("extensionAttribute7");
            this.cboADImportCreateOU.Items.Add("extensionAttribute8");
            this.cboADImportCreateOU.Items.Add("extensionAttribute9");
            this.cboADImportCreateOU.Items.Add("extensionAttribute10");
            this.cboADImportCreateOU.Items.Add("extensionAttribute11");
            this.cboADImportCreateOU.Items.Add("extensionAttribute12");
            this.cboADImportCreateOU.Items.Add("extensionAttribute13");
            this.cboADImportCreateOU.Items.Add("extensionAttribute14");
            this.cboADImportCreateOU.Items.Add("extensionAttribute15");

            // Index 0 is an empty entry so the combo can show no group type. The other six combine
            // the three group scopes, each with and without the security-enabled flag.
            this.cboADImportSyncGroup.Items.Clear();
            this.cboADImportSyncGroup.Items.Add("");
            this.cboADImportSyncGroup.Items.Add("DOMAIN LOCAL GROUP");
            this.cboADImportSyncGroup.Items.Add("GLOBAL GROUP");
            this.cboADImportSyncGroup.Items.Add("UNIVERSAL GROUP");
            this.cboADImportSyncGroup.Items.Add("DOMAIN LOCAL GROUP + SECURITY ENABLED");
            this.cboADImportSyncGroup.Items.Add("GLOBAL GROUP + SECURITY ENABLED");
            this.cboADImportSyncGroup.Items.Add("UNIVERSAL GROUP + SECURITY ENABLED");

            // Index 2, "Use Default Settings", is the fallback that
            // chkADImportUseMAPIrichTextFormat_CheckedChanged selects when the combo has no text.
            this.cboADImportUseMAPIrichTextFormat.Items.Clear();
            this.cboADImportUseMAPIrichTextFormat.Items.Add("Never");
            this.cboADImportUseMAPIrichTextFormat.Items.Add("Always");
            this.cboADImportUseMAPIrichTextFormat.Items.Add("Use Default Settings");

            // The designer leaves the third tab selected, so the form explicitly opens on General.
            this.tabControl1.SelectedTab = this.tabGeneral;
        }
        //AD Import Settings
        public bool bADImportHideFromGAL
        {
            get { return this.chkADImportHideFromGAL.Checked; }
            set { this.chkADImportHideFromGAL.Checked = value; }
        }
        /// <summary>
        /// The combo is disabled in the designer; this handler and the bADImportCreateOU setter are
        /// what unlock it, and only while sub-OU creation is checked.
        /// </summary>
        private void chkADImportCreateOU_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.cboADImportCreateOU.Enabled = this.chkADImportCreateOU.Checked;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Sets the check box and then copies its state onto the combo's Enabled flag, so the combo
        /// matches the stored value without relying on CheckedChanged.
        /// </summary>
        public bool bADImportCreateOU
        {
            get { return this.chkADImportCreateOU.Checked; }
            set
            {
                this.chkADImportCreateOU.Checked = value;
                try
                {
                    this.cboADImportCreateOU.Enabled = this.chkADImportCreateOU.Checked;
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Keeps the target-address domain box usable only while its check box is on.
        /// </summary>
        private void chkADImportCreateTargetAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtADImportCreateTargetAddress.Enabled = this.chkADImportCreateTargetAddress.Checked;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Same pattern as bADImportCreateOU: the setter also mirrors the check state onto the
        /// paired text box.
        /// </summary>
        public bool bADImportCreateTargetAddress
        {
            get { return this.chkADImportCreateTargetAddress.Checked; }
            set
            {
                this.chkADImportCreateTargetAddress.Checked = value;
                try
                {
                    this.txtADImportCreateTargetAddress.Enabled = this.chkADImportCreateTargetAddress.Checked;
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// The setter changes Checked, which can pass through
        /// chkADImportCreateSMTPAddress_CheckedChanging and its prompts unless Loading is true. The
        /// text box is then enabled from whatever state the check box ended in.
        /// </summary>
        public bool bADImportCreateSMTPAddress
        {
            get { return this.chkADImportCreateSMTPAddress.Checked; }
            set
            {
                this.chkADImportCreateSMTPAddress.Checked = value;
                try
                {
                    this.txtADImportCreateSMTPAddress.Enabled = this.chkADImportCreateSMTPAddress.Checked;
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Mirrors the check state onto the mail-domain text box in the same way.
        /// </summary>
        public bool bADImportCreateMailAddress
        {
            get { return this.chkADImportCreateMailAddress.Checked; }
            set
            {
                this.chkADImportCreateMailAddress.Checked = value;
                try
                {
                    this.txtADImportCreateMailAddress.Enabled = this.chkADImportCreateMailAddress.Checked;
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Mirrors the check state onto the suffix text box; the suffix text itself is cleaned by
        /// txtADImportAddSuffixMailNickname_TextChanged.
        /// </summary>
        public bool bADImportAddSuffixMailNickname
        {
            get { return this.chkADImportAddSuffixMailNickname.Checked; }
            set
            {
                this.chkADImportAddSuffixMailNickname.Checked = value;
                try
                {
                    this.txtADImportAddSuffixMailNickname.Enabled = this.chkADImportAddSuffixMailNickname.Checked;
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Unlike the neighbouring setters, this one only sets the check box. Enabling
        /// cboADImportSyncGroup and the two group radio buttons is done in
        /// chkADImportSyncGroup_CheckedChanged.
        /// </summary>
        public bool bADImportSyncGroup
        {
            get { return this.chkADImportSyncGroup.Checked; }
            set
            {
                this.chkADImportSyncGroup.Checked = value;
            }
        }
        /// <summary>
        /// Both controls are CheckBoxX boxes styled as radio buttons. The setter checks one and
        /// clears the other explicitly, so exactly one is on. Example: false selects the contact
        /// option, and the getter then returns false.
        /// </summary>
        public bool bADImportSyncGroupAsGroup
        {
            get { return this.rbADImportSyncGroupAsGroup.Checked; }
            set
            {
                if (value == true)
                {
                    this.rbADImportSyncGroupAsContact.Checked = false;
                    this.rbADImportSyncGroupAsGroup.Checked = true;
                }
                else
                {
                    this.rbADImportSyncGroupAsContact.Checked = true;
                    this.rbADImportSyncGroupAsGroup.Checked = false;
                }
            }
        }
        public bool bADImportHideFromAddressLists
        {
            get { return this.chkADImportHideFromAddressLists.Checked; }
            set { this.chkADImportHideFromAddressLists.Checked = value; }
        }
        public bool bADImportX500Adresses
        {
            get { return this.chkADImportX500Adresses.Checked; }
            set { this.chkADImportX500Adresses.Checked = value; }
        }
        public bool bADImportSIPAdresses
        {
            get { return this.chkADImportSIPAdresses.Checked; }
            set { this.chkADImportSIPAdresses.Checked = value; }
        }
        public bool bADImportMainSMTPAdressesOnly
        {
            get { return this.chkADImportMainSMTPAdressesOnly.Checked; }
            set { this.chkADImportMainSMTPAdressesOnly.Checked = value; }
        }
        /// <summary>
        /// When the cross-forest delegation handler runs after this is set to true, it clears and
        /// locks this box again.
        /// </summary>
        public bool bADImportUseMAPIrichTextFormat
        {
            get { return this.chkADImportUseMAPIrichTextFormat.Checked; }
            set { this.chkADImportUseMAPIrichTextFormat.Checked = value; }
        }
        public bool bADImportSyncManager
        {
            get { return this.chkADImportSyncManager.Checked; }
            set { this.chkADImportSyncManager.Checked = value; }
        }
        public bool bADImportAddSecondarySmtpAddress
        {
            get { return this.chkADImportAddSecondarySmtpAddress.Checked; }
            set { this.chkADImportAddSecondarySmtpAddress.Checked = value; }
        }
        public bool bADImportRetainTargetAddressOfUsers
        {
            get { return this.chkADImportRetainTargetAddressOfUsers.Checked; }
            set { this.chkADImportRetainTargetAddressOfUsers.Checked = value; }
        }
        //AD Import Settings
        #region Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Sets bApply before closing, so the caller can tell Apply apart from Cancel or closing
        /// the window.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.bApply = true;
            this.Close();
        }
        /// <summary>
        /// Keeps the mail-domain text box usable only while its option is checked.
        /// </summary>
        private void chkADImportCreateMailAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtADImportCreateMailAddress.Enabled = this.chkADImportCreateMailAddress.Checked;
            }
            catch (System.Exception)
            {
            }
        }
        private void chkADImportCreateSMTPAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtADImportCreateSMTPAddress.Enabled = this.chkADImportCreateSMTPAddress.Checked;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Runs before the check state flips, so Checked still holds the old value: false means the
        /// user is turning the option on, true means turning it off. Any answer other than Yes sets
        /// e.Cancel, which keeps the old state. Prompts are skipped while Loading is true, and
        /// exceptions are swallowed.
        /// </summary>
        private void chkADImportCreateSMTPAddress_CheckedChanging(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            try
            {
                if (this.Loading == false)
                {
                    if (this.chkADImportCreateSMTPAddress.Checked == false)
                    {
                        if (System.Windows.Forms.MessageBox.Show(
                            "Enabling this option will modify the primary SMTP address of all imported objects." + System.Environment.NewLine +
                            "Please note that disabling this option later will result in a total recreate of all objects." + System.Environment.NewLine +
                            "Are you sure?",
                            "Modify primarySMTP address with domain.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        if (System.Windows.Forms.MessageBox.Show("Disabling this option will lead to a total recreate of all imported objects." + System.Environment.NewLine + "This will lead to NDRs as the LegacyExchangeDNs of the new objects most likely don´t match the old ones." + System.Environment.NewLine + "Are you sure you want to disable it?"
                            , "Modify primarySMTP address with domain.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Keeps the suffix text box usable only while its option is checked.
        /// </summary>
        private void chkADImportAddSuffixMailNickname_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtADImportAddSuffixMailNickname.Enabled = this.chkADImportAddSuffixMailNickname.Checked;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// One check box gates three controls: the group-type combo and both "groups without
        /// members" radio buttons.
        /// </summary>
        private void chkADImportSyncGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.cboADImportSyncGroup.Enabled = this.chkADImportSyncGroup.Checked;
                this.rbADImportSyncGroupAsContact.Enabled = this.chkADImportSyncGroup.Checked;
                this.rbADImportSyncGroupAsGroup.Enabled = this.chkADImportSyncGroup.Checked;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// If the combo has no selection, index 2 (Use Default Settings) is chosen. This also runs
        /// on unchecking, so an empty combo gets a value either way.
        /// </summary>
        private void chkADImportUseMAPIrichTextFormat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.cboADImportUseMAPIrichTextFormat.Enabled = this.chkADImportUseMAPIrichTextFormat.Checked;
                if (String.IsNullOrEmpty(this.cboADImportUseMAPIrichTextFormat.Text))
                {
                    this.cboADImportUseMAPIrichTextFormat.SelectedIndex = 2;
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Only the Custom box has a handler; the tree's Enabled state follows it, so the tree is
        /// editable only with Custom Settings on.
        /// </summary>
        private void chkAddressListsCustom_CheckedChanged(object sender, EventArgs e)
        {
            this.advTreeAddressLists.Enabled = this.chkAddressListsCustom.Checked;
        }
        /// <summary>
        /// Reads and writes only the Custom box. setAddressLists checks it to decide whether to
        /// apply the saved selection, so set it before calling setAddressLists.
        /// </summary>
        public bool bADImportAddressListsSetting
        {
            get { return this.chkAddressListsCustom.Checked; }
            set
            {
                this.chkAddressListsCustom.Checked = value;
            }
        }
        /// <summary>
        /// Rebuilds the tree from scratch: a root holding the global lists, then one top-level node
        /// per address-list container with its children read from the directory. It then optionally
        /// applies a saved selection of DNs.
        /// </summary>
        public void setAddressLists(List<string> listGAL, List<string> listAAL, List<string> addressLists)
        {
            // Clearing drops the designer's root. The new root gets an empty TagString;
            // getAddressLists never reads top-level nodes, so only its children count.
            this.advTreeAddressLists.Nodes.Clear();

            DevComponents.AdvTree.Node nodeAllGlobalAddressLists = new DevComponents.AdvTree.Node();
            nodeAllGlobalAddressLists.TagString = string.Empty;
            nodeAllGlobalAddressLists.Text = "All Global Address Lists";
            nodeAllGlobalAddressLists.Image = global::AlteTia.Properties.Resources.folder;
            nodeAllGlobalAddressLists.CheckBoxVisible = true;
            this.advTreeAddressLists.Nodes.Add(nodeAllGlobalAddressLists);


            // Each global list DN becomes a checked child of the root, so by default every global
            // list is selected.
            for (int i = 0; i < listGAL.Count; i++)
            {
                DevComponents.AdvTree.Node itemNode = new DevComponents.AdvTree.Node();
                itemNode.TagString = listGAL[i].ToString();
                // Skips the first three characters (the "CN=" prefix) and keeps the text up to the
                // first ",CN=". Example: "CN=Sales,CN=All Address Lists,CN=Services" gives
                // "Sales". A DN without ",CN=" gives a negative length and Substring throws; there
                // is no try here, so the exception leaves the method.
                itemNode.Text = listGAL[i].ToString().Substring(3, listGAL[i].ToString().IndexOf(",CN=") - 3);
                itemNode.Image = global::AlteTia.Properties.Resources.folder;
                itemNode.CheckBoxVisible = true;
                itemNode.Checked = true;

                nodeAllGlobalAddressLists.Nodes.Add(itemNode);
            }
            nodeAllGlobalAddressLists.Expand();

            // Each container becomes a top-level node whose children are the entries below it,
            // read live over LDAP. A bind or read failure throws out of the method with the tree
            // partly built.
            for (int i = 0; i < listAAL.Count; i++)
            {
                DevComponents.AdvTree.Node itemAdressList = new DevComponents.AdvTree.Node();
                itemAdressList.TagString = listAAL[i].ToString();
                itemAdressList.Text = listAAL[i].ToString().Substring(3, listAAL[i].ToString().IndexOf(",CN=") - 3);
                itemAdressList.Image = global::AlteTia.Properties.Resources.folder;
                itemAdressList.CheckBoxVisible = true;
                this.advTreeAddressLists.Nodes.Add(itemAdressList);

                System.DirectoryServices.DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry("LDAP://" + listAAL[i].ToString());
                foreach (System.DirectoryServices.DirectoryEntry child in entry.Children)
                {
                    DevComponents.AdvTree.Node newAttribute = new DevComponents.AdvTree.Node();
                    // The child's full DN is kept in TagString; getAddressLists returns it and the
                    // saved selection is matched against it. The display text drops the "CN=" from
                    // the relative name.
                    newAttribute.TagString = child.Properties["distinguishedName"][0].ToString();
                    newAttribute.Text = child.Name.ToString().Substring(3);
                    newAttribute.Image = global::AlteTia.Properties.Resources.folder;
                    newAttribute.CheckBoxVisible = true;
                    itemAdressList.Nodes.Add(newAttribute);
                }
                itemAdressList.Expand();
            }

            // With Custom Settings on, every second-level node is set from addressLists by exact,
            // case-sensitive DN match; this includes the global list children checked above. With
            // it off, the defaults stand: all global lists checked, other children unchecked. A
            // null addressLists throws inside the try and stops this pass silently.
            if( this.bADImportAddressListsSetting)
            {
                try
                {
                    for (int i = 0; i < this.advTreeAddressLists.Nodes.Count; i++)
                    {
                        DevComponents.AdvTree.Node itemAdressList = this.advTreeAddressLists.Nodes[i];
                        for (int x = 0; x < itemAdressList.Nodes.Count; x++)
                        {
                            if (addressLists.Contains(itemAdressList.Nodes[x].TagString))
                            {
                                itemAdressList.Nodes[x].Checked = true;
                            }
                            else
                            {
                                itemAdressList.Nodes[x].Checked = false;
                            }

                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Returns the DNs of checked second-level nodes only, without duplicates. The root and the
        /// top-level container nodes are never included, and checked nodes count even when Default
        /// Settings is selected.
        /// </summary>
        public List<string> getAddressLists()
        {
            List<string> result = new List<string>();
            try
            {
                for (int i = 0; i < this.advTreeAddressLists.Nodes.Count; i++)
                {
                    DevComponents.AdvTree.Node itemAdressList = this.advTreeAddressLists.Nodes[i];
                    for (int x = 0; x < itemAdressList.Nodes.Count; x++)
                    {
                        if (itemAdressList.Nodes[x].Checked)
                        {
                            if (!result.Contains(itemAdressList.Nodes[x].TagString))
                            {
                                result.Add(itemAdressList.Nodes[x].TagString);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Plain pass-through to the picture check box; no other control depends on it.
        /// </summary>
        public bool bADImportSyncPicture
        {
            get { return this.chkADImportSyncPicture.Checked; }
            set { this.chkADImportSyncPicture.Checked = value; }
        }
        /// <summary>
        /// Setting this to true can, through its CheckedChanged handler, clear and lock the MAPI
        /// rich text option.
        /// </summary>
        public bool bADImportSupportCrossForestDelegation
        {
            get { return this.chkADImportSupportCrossForestDelegation.Checked; }
            set { this.chkADImportSupportCrossForestDelegation.Checked = value; }
        }
        /// <summary>
        /// Opens the tooltip link's HRef through the shell with Process.Start; errors are not
        /// caught here.
        /// </summary>
        private void superTooltip1_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            System.Diagnostics.Process.Start(e.HRef);
        }

        /// <summary>
        /// Pushes a node's new check state down to all its descendants; e.Cell.Parent is the node
        /// that owns the clicked cell. An indeterminate state matches neither branch and changes
        /// nothing below. Errors are shown in a message box.
        /// </summary>
        private void advTreeAddressLists_BeforeCheck(object sender, DevComponents.AdvTree.AdvTreeCellBeforeCheckEventArgs e)
        {
            try
            {
                if (e.NewCheckState == System.Windows.Forms.CheckState.Checked)
                {
                    this.checkNodes(e.Cell.Parent);
                }
                if (e.NewCheckState == System.Windows.Forms.CheckState.Unchecked)
                {
                    this.uncheckNodes(e.Cell.Parent);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message
                    , Application.ProductName
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Depth-first: clears each checked child and then recurses into it, so the whole subtree
        /// ends unchecked. An exception stops the walk silently.
        /// </summary>
        private void uncheckNodes(DevComponents.AdvTree.Node node)
        {
            try
            {
                foreach (DevComponents.AdvTree.Node item in node.Nodes)
                {
                    if (item.Checked == true)
                    {
                        item.Checked = false;
                    }
                    this.uncheckNodes(item);
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Mirror of uncheckNodes: checks each unchecked child and recurses, so the whole subtree
        /// ends checked.
        /// </summary>
        private void checkNodes(DevComponents.AdvTree.Node node)
        {
            try
            {
                foreach (DevComponents.AdvTree.Node item in node.Nodes)
                {
                    if (item.Checked == false)
                    {
                        item.Checked = true;
                    }
                    this.checkNodes(item);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the typed suffix with the result of clearMailNickname on the trimmed text.
        /// Writing Text raises this handler again; the inequality test lets that second pass stop
        /// once the cleaned text no longer changes.
        /// </summary>
        private void txtADImportAddSuffixMailNickname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string newMailNickname =
                    AlteTiaLibrary.PolicyHandler.clearMailNickname(this.txtADImportAddSuffixMailNickname.Text.Trim());
                if( !newMailNickname.Equals(this.txtADImportAddSuffixMailNickname.Text))
                {
                    this.txtADImportAddSuffixMailNickname.Text = newMailNickname;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Checking cross-forest delegation clears and locks the MAPI rich text box. Unchecking it
        /// only unlocks the box and does not restore its earlier value.
        /// </summary>
        private void chkADImportSupportCrossForestDelegation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chkADImportSupportCrossForestDelegation.Checked)
                {
                    this.chkADImportUseMAPIrichTextFormat.Checked = false;
                    this.chkADImportUseMAPIrichTextFormat.Enabled = false;
                }
                if (!this.chkADImportSupportCrossForestDelegation.Checked)
                {
                    this.chkADImportUseMAPIrichTextFormat.Enabled = true;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Shows the property picker modally for the import direction. If a property was chosen, it
        /// appends it as a %name% placeholder at the end of the template text, the syntax
        /// checkBuildString later validates.
        /// </summary>
        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            FrmImportPropertiesAuswahl frm =
                new FrmImportPropertiesAuswahl(AlteTiaLibrary.DirectionType.import);
            frm.ShowDialog();
            if (!String.IsNullOrEmpty(frm.selectedProperty))
            {
                this.txtSecondarySmtpAddress.AppendText("%" + frm.selectedProperty + "%");
            }
        }

        /// <summary>
        /// The check box gates the whole rule editor: template box, property picker, object-class
        /// group, Add, Remove and the rule list.
        /// </summary>
        private void chkADImportAddSecondarySmtpAddress_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSecondarySmtpAddress.Enabled = this.chkADImportAddSecondarySmtpAddress.Checked;
            this.btnAddProperty.Enabled = this.chkADImportAddSecondarySmtpAddress.Checked;
            this.groupRuleOnlyFor.Enabled = this.chkADImportAddSecondarySmtpAddress.Checked;
            this.btnAdd.Enabled = this.chkADImportAddSecondarySmtpAddress.Checked;
            this.btnRemove.Enabled = this.chkADImportAddSecondarySmtpAddress.Checked;
            this.lvProperties.Enabled = this.chkADImportAddSecondarySmtpAddress.Checked;
        }
        /// <summary>
        /// Validates a template and returns it with placeholder names in canonical casing, or an
        /// empty string when a placeholder is unclosed or unknown.
        /// </summary>
        private string checkBuildString(string strValue)
        {
            try
            {
                string strValueCheck = strValue;

                // An odd count of '%' means an unclosed placeholder, and the else branch returns
                // an empty string.
                int countPercent = 0;
                foreach (char item in strValue)
                {
                    if (item == '%')
                    {
                        countPercent++;
                    }
                }
                if (countPercent % 2 == 0)
                {
                    // Each pass takes the first %name% pair from the working copy strValueCheck,
                    // looks the name up and removes that placeholder, so the loop ends when no '%'
                    // is left.
                    while (strValueCheck.Contains("%"))
                    {
                        string strValueCheckTemp = strValueCheck.Substring((strValueCheck.IndexOf("%") + 1));
                        string property = strValueCheckTemp.Substring(0, strValueCheckTemp.IndexOf("%"));

                        bool bFound = false;
                        // The match ignores case, and both strings are rewritten with the
                        // canonical spelling. Example: with import direction and "givenName" in
                        // allProperties, "%givenname%.x" becomes "%givenName%.x".
                        foreach (string item in AlteTiaLibrary.ADProperties.allProperties)
                        {
                            if (this.directiontype.Equals(AlteTiaLibrary.DirectionType.import)
                                && item.ToLower().Equals(property.ToLower()))
                            {
                                strValue = strValue.Replace(property, item);
                                strValueCheck = strValueCheck.Replace(property, item);
                                property = item;
                                bFound = true;
                            }
                            // For importEO the name is compared against the mapped name from
                            // getEOProperty, and properties without a mapping are skipped.
                            if (this.directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
                            {
                                string eoItem = AlteTiaLibrary.EOProperties.getEOProperty(item);
                                if (!String.IsNullOrEmpty(eoItem)
                                    && eoItem.ToLower().Equals(property.ToLower()))
                                {
                                    strValue = strValue.Replace(property, eoItem);
                                    strValueCheck = strValueCheck.Replace(property, eoItem);
                                    property = eoItem;
                                    bFound = true;
                                }
                            }
                        }
                        // An unknown name empties both strings, which ends the loop and makes the
                        // method return an empty string.
                        if (!bFound)
                        {
                            strValueCheck = String.Empty;
                            strValue = String.Empty;
                        }
                        strValueCheck = strValueCheck.Replace("%" + property + "%", "");
                    }
                }
                else
                {
                    strValue = String.Empty;
                }

            }
            catch (Exception)
            {
            }
            // Returns the corrected template, or empty on a syntax error. If an exception occurs
            // midway, it returns whatever strValue held at that point.
            return strValue;
        }


        /// <summary>
        /// Adds one "Build smtp:" rule from the template and the checked object classes and refuses
        /// it when its classes overlap an existing rule. It then rewrites the rule list from every
        /// row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ListViewGroup lvGroupRule = new ListViewGroup();
            bool bFound = false;
            // The proxyAddresses group is created before validation, so it can exist without rows
            // after a rejected template.
            string groupName = "proxyAddresses";
            foreach (ListViewGroup lvGroupEach in this.lvProperties.Groups)
            {
                if (lvGroupEach.Name.Equals(groupName))
                {
                    lvGroupRule = lvGroupEach;
                    bFound = true;
                }
            }
            if (!bFound)
            {
                lvGroupRule.Name = groupName;
                lvGroupRule.Header = groupName;
                lvGroupRule.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                this.lvProperties.Groups.Add(lvGroupRule);
            }

            string checkedvalue = this.checkBuildString(this.txtSecondarySmtpAddress.Text);
            {
                // On success checkBuildString changes only casing, so a case-insensitive match
                // with the original means the template is valid, and a mismatch means it came back
                // empty. The corrected casing is written back to the text box.
                if (this.txtSecondarySmtpAddress.Text.ToLower().Equals(checkedvalue.ToLower()))
                {
                    this.txtSecondarySmtpAddress.Text = checkedvalue;

                    if (this.lvItem == null)
                    {
                        this.lvItem = new ListViewItem("Build smtp:");
                    }
                    this.lvItem.SubItems.Add(this.txtSecondarySmtpAddress.Text);

                    // Classes are joined with commas in a fixed order: user, contact, group,
                    // msExchDynamicDistributionList, publicFolder.
                    string strObjectClasses = String.Empty;
                    try
                    {
                        if (this.chkUser.Checked)
                        {
                            strObjectClasses = "user";
                        }
                        if (this.chkContact.Checked)
                        {
                            if (String.IsNullOrEmpty(strObjectClasses))
                            {
                                strObjectClasses = "contact";
                            }
                            else
                            {
                                strObjectClasses += ",contact";
                            }
                        }
                        if (this.chkGroup.Checked)
                        {
                            if (String.IsNullOrEmpty(strObjectClasses))
                            {
                                strObjectClasses = "group";
                            }
                            else
                            {
                                strObjectClasses += ",group";
                            }
                        }
                        if (this.chkDynamicDistributionList.Checked)
                        {
                            if (String.IsNullOrEmpty(strObjectClasses))
                            {
                                strObjectClasses = "msExchDynamicDistributionList";
                            }
                            else
                            {
                                strObjectClasses += ",msExchDynamicDistributionList";
                            }
                        }
                        if (this.chkPublicFolder.Checked)
                        {
                            if (String.IsNullOrEmpty(strObjectClasses))
                            {
                                strObjectClasses = "publicFolder";
                            }
                            else
                            {
                                strObjectClasses += ",publicFolder";
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // No class checked means the rule applies to all five classes.
                    if (String.IsNullOrEmpty(strObjectClasses))
                        strObjectClasses = "user,contact,group,msExchDynamicDistributionList,publicFolder";

                    this.lvItem.SubItems.Add(strObjectClasses);

                    this.lvItem.Group = lvGroupRule;

                    // Checks if a OC is set twice
                    List<string> ocTest = new List<string>();
                    // Collects every class named in the third column of the existing rows; rows
                    // without that column are skipped.
                    foreach (ListViewItem item in this.lvProperties.Items)
                    {
                        try
                        {
                            string strOCs = item.SubItems[2].Text;
                            string[] strOC = strOCs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            ocTest.AddRange(strOC);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    bool bObjectClassSTwice = false;
                    // Each existing class found as a substring of the new class list raises its
                    // own message box. Example: an existing "user,contact" rule and a new
                    // "contact,group" rule report "contact" once, and the new row is dropped.
                    for (int i = 0; i < ocTest.Count; i++)
                    {
                        if (strObjectClasses.Contains(ocTest[i]))
                        {
                            bObjectClassSTwice = true;
                            System.Windows.Forms.MessageBox.Show("A rule for the object class '" + ocTest[i] + "' already exists." + System.Environment.NewLine + System.Environment.NewLine + "Only one rule per object class allowed."
                                , "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    if (!bObjectClassSTwice)
                    {
                        this.lvProperties.Items.Add(this.lvItem);
                    }
                    // Reset whether or not the row was added, so a rejected row is discarded.
                    this.lvItem = null;

                    // Rebuilt even when nothing was added. Each row becomes a rule with property
                    // proxyAddresses, and rows lacking three columns are skipped.
                    this.ListADImportAddSecondarySmtpAddress.Clear();
                    foreach (System.Windows.Forms.ListViewItem item in this.lvProperties.Items)
                    {
                        try
                        {
                            this.ListADImportAddSecondarySmtpAddress.Add(
                                new AlteTiaLibrary.PolicyHandler.ADPropertyImport(groupName, item.SubItems[0].Text
                                , item.SubItems[1].Text, item.SubItems[2].Text));
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Wrong syntax", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Removes the selected row (lvProperties allows only one selection), drops the
        /// proxyAddresses group once it is empty, and then rebuilds the rule list from the
        /// remaining rows.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string strGroup = "proxyAddresses";

            try
            {
                foreach (ListViewItem eachItem in this.lvProperties.Items)
                {
                    if (eachItem.Selected)
                    {
                        ListViewGroup lvGroupRule = new ListViewGroup();
                        bool bFound = false;
                        foreach (ListViewGroup lvGroupEach in this.lvProperties.Groups)
                        {
                            if (lvGroupEach.Name.Equals(strGroup))
                            {
                                lvGroupRule = lvGroupEach;
                                bFound = true;
                            }
                        }
                        if (bFound)
                        {
                            this.lvProperties.Items.Remove(eachItem);
                            // Removing the emptied group means btnAdd_Click recreates it on the
                            // next add.
                            if (lvGroupRule.Items.Count == 0)
                            {
                                this.lvProperties.Groups.Remove(lvGroupRule);
                            }
                        }
                        else
                        {
                            this.lvProperties.Items.Remove(eachItem);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Each remaining row becomes a rule under proxyAddresses, so the caller's list
                // matches the view after every removal.
                this.ListADImportAddSecondarySmtpAddress.Clear();
                foreach (ListViewItem item in this.lvProperties.Items)
                {
                    try
                    {
                        this.ListADImportAddSecondarySmtpAddress.Add(
                            new AlteTiaLibrary.PolicyHandler.ADPropertyImport(strGroup, item.SubItems[0].Text
                            , item.SubItems[1].Text, item.SubItems[2].Text));
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
