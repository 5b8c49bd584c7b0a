/*
 * A modal dialog for editing directory import options. Each checkbox option is a public bool
 * property, and the combo boxes and text boxes that go with some options are public fields. A
 * caller sets these values before showing the form, reads them after it closes, and checks bApply
 * to learn whether Apply was pressed. Each CheckedChanged handler enables a checkbox's companion
 * input, and some property setters also set that enabled state directly. setAddressLists fills the
 * Address Lists tree from distinguished names and LDAP children, and getAddressLists reads the
 * checked names back, so bADImportAddressListsSetting must be set before setAddressLists for a
 * saved selection to be restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace AlteTia
{
    /// <summary>
    /// Option values live only in the child controls, so every property reads or writes a control
    /// and no separate state is kept.
    /// </summary>
    public class FrmImportSettings : Office2007Form
    {
        /// <summary>
        /// Stays false unless btnApply_Click runs, so Cancel or the window's close box leave it
        /// false for the caller to read after the form closes.
        /// </summary>
        public bool bApply;
        private IContainer components;
        private ButtonX btnCancel;
        private ButtonX btnApply;
        private SuperTooltip superTooltip1;
        private LabelX labelX2;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlGeneral;
        private TabItem tabGeneral;
        private LabelX labelX7;
        private CheckBoxX chkADImportSyncManager;
        /// <summary>
        /// Public so the caller can read and write the chosen item directly, since no property
        /// wraps these combo boxes or text boxes.
        /// </summary>
        public ComboBoxEx cboADImportUseMAPIrichTextFormat;
        private LabelX labelX6;
        private CheckBoxX chkADImportUseMAPIrichTextFormat;
        public ComboBoxEx cboADImportSyncGroup;
        private LabelX labelX1;
        private CheckBoxX chkADImportHideFromGAL;
        public ComboBoxEx cboADImportCreateOU;
        private LabelX lblDirectoryImport03i;
        private CheckBoxX chkADImportCreateOU;
        private LabelX lblDirectoryImport04i;
        private CheckBoxX chkADImportSyncGroup;
        private TabControlPanel tabControlAddressLists;
        private TabItem tabAddressLists;
        /// <summary>
        /// Only the designer adds this node; setAddressLists clears the tree and builds its own
        /// root with the same caption.
        /// </summary>
        private Node nodeAllGlobalAddressLists;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        public DevComponents.AdvTree.AdvTree advTreeAddressLists;
        private CheckBoxX chkAddressListsCustom;
        private CheckBoxX chkAddressListsDefault;
        private LabelX labelX10;
        private LabelX lblDirectoryImport06i;
        private CheckBoxX chkADImportHideFromAddressLists;
        private TabControlPanel tabControlEMailAddresses;
        public TextBoxX txtADImportCreateSMTPAddress;
        private LabelX labelX8;
        private CheckBoxX chkADImportCreateSMTPAddress;
        private LabelX labelX5;
        private CheckBoxX chkADImportMainSMTPAdressesOnly;
        private LabelX labelX3;
        private CheckBoxX chkADImportX500Adresses;
        public TextBoxX txtADImportCreateMailAddress;
        private LabelX labelX4;
        private CheckBoxX chkADImportCreateMailAddress;
        public TextBoxX txtADImportCreateTargetAddress;
        private LabelX lblDirectoryImport05i;
        private CheckBoxX chkADImportCreateTargetAddress;
        private TabItem tabEMailAddresses;
        public ComboBoxEx cboADImportMsExchPolicyEnabled;
        private LabelX labelX9;
        private CheckBoxX chkADImportMsExchPolicyEnabled;
        private LabelX labelX12;
        private CheckBoxX chkADImportSyncPicture;
        private LabelX labelX11;
        private CheckBoxX chkADImportSupportCrossForestDelegation;

        public FrmImportSettings()
        {
            // The item lists are filled after InitializeComponent because the combo boxes must
            // exist first; the handlers below rely on item positions, so reordering these Add
            // calls changes which default they pick.
            InitializeComponent();
            bApply = false;

            cboADImportCreateOU.Items.Clear();
            cboADImportCreateOU.Items.Add("distinguishedName");
            cboADImportCreateOU.Items.Add("extensionAttribute1");
            cboADImportCreateOU.Items.Add("extensionAttribute2");
            cboADImportCreateOU.Items.Add("extensionAttribute3");
            cboADImportCreateOU.Items.Add("extensionAttribute4");
            cboADImportCreateOU.Items.Add("extensionAttribute5");
            cboADImportCreateOU.Items.Add("extensionAttribute6");
            cboADImportCreateOU.Items.Add("extensionAttribute7");
            cboADImportCreateOU.Items.Add("extensionAttribute8");
            cboADImportCreateOU.Items.Add("extensionAttribute9");
            cboADImportCreateOU.Items.Add("extensionAttribute10");
            cboADImportCreateOU.Items.Add("extensionAttribute11");
            cboADImportCreateOU.Items.Add("extensionAttribute12");
            cboADImportCreateOU.Items.Add("extensionAttribute13");
            cboADImportCreateOU.Items.Add("extensionAttribute14");
            cboADImportCreateOU.Items.Add("extensionAttribute15");

            cboADImportSyncGroup.Items.Clear();
            // Index 0 is an empty string, so the six group types occupy indexes 1 to 6.
            cboADImportSyncGroup.Items.Add("");
            cboADImportSyncGroup.Items.Add("DOMAIN LOCAL GROUP");
            cboADImportSyncGroup.Items.Add("GLOBAL GROUP");
            cboADImportSyncGroup.Items.Add("UNIVERSAL GROUP");
            cboADImportSyncGroup.Items.Add("DOMAIN LOCAL GROUP + SECURITY ENABLED");
            cboADImportSyncGroup.Items.Add("GLOBAL GROUP + SECURITY ENABLED");
            cboADImportSyncGroup.Items.Add("UNIVERSAL GROUP + SECURITY ENABLED");

            cboADImportUseMAPIrichTextFormat.Items.Clear();
            // Order matters: chkADImportUseMAPIrichTextFormat_CheckedChanged selects index 2,
            // which is "Use Default Settings" only while these three items stay in this order.
            cboADImportUseMAPIrichTextFormat.Items.Add("Never");
            cboADImportUseMAPIrichTextFormat.Items.Add("Always");
            cboADImportUseMAPIrichTextFormat.Items.Add("Use Default Settings");

            cboADImportMsExchPolicyEnabled.Items.Clear();
            // chkADImportMsExchPolicyEnabled_CheckedChanged selects index 0, so "True" must stay
            // first.
            cboADImportMsExchPolicyEnabled.Items.Add("True");
            cboADImportMsExchPolicyEnabled.Items.Add("False");
            cboADImportMsExchPolicyEnabled.Items.Add("<not set>");

            // InitializeComponent sets SelectedTabIndex to 2, and this line makes the dialog open
            // on the General tab instead.
            tabControl1.SelectedTab = tabGeneral;
        }


        // Directory Import Options
        public bool bADImportHideFromGAL
        {
            get
            {
                return chkADImportHideFromGAL.Checked;
            }
            set
            {
                chkADImportHideFromGAL.Checked = value;
            }
        }
        /// <summary>
        /// Keeps the field combo box usable only while the sub-OU option is checked; the designer
        /// starts it disabled.
        /// </summary>
        private void chkADImportCreateOU_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cboADImportCreateOU.Enabled = chkADImportCreateOU.Checked;
            }
            catch (Exception)
            { }
        }

        public bool bADImportCreateOU
        {
            get
            {
                return chkADImportCreateOU.Checked;
            }
            set
            {
                // The setter also sets Enabled itself, so the combo box follows the value without
                // depending on the CheckedChanged handler.
                chkADImportCreateOU.Checked = value;
                try
                {
                    cboADImportCreateOU.Enabled = chkADImportCreateOU.Checked;
                }
                catch (Exception)
                { }
            }
        }


        private void chkADImportCreateTargetAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtADImportCreateTargetAddress.Enabled = chkADImportCreateTargetAddress.Checked;
            }
            catch (Exception)
            { }
        }

        public bool bADImportCreateTargetAddress
        {
            get
            {
                return chkADImportCreateTargetAddress.Checked;
            }
            set
            {
                chkADImportCreateTargetAddress.Checked = value;
                try
                {
                    txtADImportCreateTargetAddress.Enabled = chkADImportCreateTargetAddress.Checked;
                }
                catch (Exception)
                { }
            }
        }
        /// <summary>
        /// Same pattern as bADImportCreateTargetAddress: the checkbox and its text box are set
        /// together.
        /// </summary>
        public bool bADImportCreateSMTPAddress
        {
            get
            {
                return chkADImportCreateSMTPAddress.Checked;
            }
            set
            {
                chkADImportCreateSMTPAddress.Checked = value;
                try
                {
                    txtADImportCreateSMTPAddress.Enabled = chkADImportCreateSMTPAddress.Checked;
                }
                catch (Exception)
                { }
            }
        }

        public bool bADImportCreateMailAddress
        {
            get
            {
                return chkADImportCreateMailAddress.Checked;
            }
            set
            {
                chkADImportCreateMailAddress.Checked = value;
                try
                {
                    txtADImportCreateMailAddress.Enabled = chkADImportCreateMailAddress.Checked;
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Unlike bADImportCreateOU, this setter leaves enabling cboADImportSyncGroup to
        /// chkADImportSyncGroup_CheckedChanged alone.
        /// </summary>
        public bool bADImportSyncGroup
        {
            get
            {
                return chkADImportSyncGroup.Checked;
            }
            set
            {
                chkADImportSyncGroup.Checked = value;
            }
        }
        public bool bADImportHideFromAddressLists
        {
            get
            {
                return chkADImportHideFromAddressLists.Checked;
            }
            set
            {
                chkADImportHideFromAddressLists.Checked = value;
            }
        }

        public bool bADImportX500Adresses
        {
            get
            {
                return chkADImportX500Adresses.Checked;
            }
            set
            {
                chkADImportX500Adresses.Checked = value;
            }
        }

        public bool bADImportMainSMTPAdressesOnly
        {
            get
            {
                return chkADImportMainSMTPAdressesOnly.Checked;
            }
            set
            {
                chkADImportMainSMTPAdressesOnly.Checked = value;
            }
        }

        /// <summary>
        /// The setter only toggles the checkbox; the handler then enables the combo box and may
        /// pick a default item.
        /// </summary>
        public bool bADImportUseMAPIrichTextFormat
        {
            get
            {
                return chkADImportUseMAPIrichTextFormat.Checked;
            }
            set
            {
                chkADImportUseMAPIrichTextFormat.Checked = value;
            }
        }

        public bool bADImportSyncManager
        {
            get
            {
                return chkADImportSyncManager.Checked;
            }
            set
            {
                chkADImportSyncManager.Checked = value;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// bApply is set before Close so it is already true when the caller resumes after the form
        /// closes.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            bApply = true;
            Close();
        }

        private void chkADImportCreateMailAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtADImportCreateMailAddress.Enabled = chkADImportCreateMailAddress.Checked;
            }
            catch (Exception)
            { }
        }

        private void chkADImportCreateSMTPAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtADImportCreateSMTPAddress.Enabled = chkADImportCreateSMTPAddress.Checked;
            }
            catch (Exception)
            { }
        }

        private void chkADImportSyncGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cboADImportSyncGroup.Enabled = chkADImportSyncGroup.Checked;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// This runs on both check and uncheck, so an empty combo box receives "Use Default
        /// Settings" the first time the box is toggled either way.
        /// </summary>
        private void chkADImportUseMAPIrichTextFormat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cboADImportUseMAPIrichTextFormat.Enabled = chkADImportUseMAPIrichTextFormat.Checked;
                if (String.IsNullOrEmpty(cboADImportUseMAPIrichTextFormat.Text))
                {
                    cboADImportUseMAPIrichTextFormat.SelectedIndex = 2; // Use Default Settings
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The tree is editable only while Custom Settings is selected; no try block here, unlike
        /// the other handlers.
        /// </summary>
        private void chkAddressListsCustom_CheckedChanged(object sender, EventArgs e)
        {
            advTreeAddressLists.Enabled = chkAddressListsCustom.Checked;
        }

        /// <summary>
        /// True means the Custom Settings radio is checked; setAddressLists reads this to decide
        /// whether to restore a saved selection.
        /// </summary>
        public bool bADImportAddressListsSetting
        {
            get
            {
                return chkAddressListsCustom.Checked;
            }
            set
            {
                chkAddressListsCustom.Checked = value;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree: one root for global lists with a checked child per listGAL
        /// entry, then one root per listAAL entry whose children are read from that container over
        /// LDAP. Every checkable node carries its distinguished name in TagString, which
        /// getAddressLists returns and addressLists is matched against.
        /// </summary>
        public void setAddressLists(List<string> listGAL,
            List<string> listAAL,
            List<string> addressLists)
        {
            advTreeAddressLists.Nodes.Clear();

            Node gmgnGAL = new Node();
            // The root holds an empty TagString and has no visible checkbox, so the selection
            // loops below and in getAddressLists only touch its children.
            gmgnGAL.TagString = string.Empty;
            gmgnGAL.Text = "All Global Address Lists";
            gmgnGAL.Image = Properties.Resources.folder;
            advTreeAddressLists.Nodes.Add(gmgnGAL);

            for (int i = 0; i < listGAL.Count; i++)
            {
                Node gmgn = new Node();
                gmgn.TagString = listGAL[i];
                // The caption is the first relative name: for "CN=Default Global Address
                // List,CN=All Global Address Lists,..." skipping 3 characters and stopping before
                // ",CN=" gives "Default Global Address List". An entry whose ",CN=" starts before
                // index 3, or is absent, makes Substring throw outside any try block.
                gmgn.Text = listGAL[i].Substring(3, listGAL[i].IndexOf(",CN=") - 3);
                gmgn.Image = Properties.Resources.folder;
                gmgn.CheckBoxVisible = true;
                // Global lists start checked, so with Default Settings all of them end up in
                // getAddressLists.
                gmgn.Checked = true;
                gmgnGAL.Nodes.Add(gmgn);
            }
            gmgnGAL.Expand();


            for (int i = 0; i < listAAL.Count; i++)
            {
                Node gmgnAAL = new Node();
                gmgnAAL.TagString = listAAL[i];
                gmgnAAL.Text = listAAL[i].Substring(3, listAAL[i].IndexOf(",CN=") - 3);
                gmgnAAL.Image = Properties.Resources.folder;
                advTreeAddressLists.Nodes.Add(gmgnAAL);
                // Binds to the container and enumerates its direct children, so this needs
                // directory access at call time; each listAAL entry costs one LDAP query.
                DirectoryEntry de = new DirectoryEntry("LDAP://" + listAAL[i]);
                foreach (DirectoryEntry deEntry in de.Children)
                {
                    Node gmgn = new Node();
                    // The child's distinguishedName becomes its identity, while its caption comes
                    // from Name below.
                    gmgn.TagString = deEntry.Properties["distinguishedName"][0].ToString();
                    // Name has the form "CN=Sales", and skipping three characters yields "Sales".
                    gmgn.Text = deEntry.Name.ToString().Substring(3);
                    gmgn.Image = Properties.Resources.folder;
                    gmgn.CheckBoxVisible = true;
                    gmgnAAL.Nodes.Add(gmgn);
                }
                gmgnAAL.Expand();
            }
            // With Default Settings the initial checks from the build loops stay; with Custom
            // Settings every child's check is replaced by membership in addressLists.
            if (bADImportAddressListsSetting)
            {
                try
                {
                    for (int i = 0; i < advTreeAddressLists.Nodes.Count; i++)
                    {
                        Node gmgnParent = advTreeAddressLists.Nodes[i];

                        for (int j = 0; j < gmgnParent.Nodes.Count; j++)
                        {
                            // Matching is an exact, case-sensitive string comparison of
                            // distinguished names, so a saved DN differing only in case leaves the
                            // node unchecked.
                            if (addressLists.Contains(gmgnParent.Nodes[j].TagString))
                            {
                                // Aktiv setzen
                                gmgnParent.Nodes[j].Checked = true;
                            }
                            else
                            {
                                gmgnParent.Nodes[j].Checked = false;
                            }
                        }
                    }
                }
                catch (Exception)
                {  }
            }
        }

        /// <summary>
        /// Walks the two tree levels and returns the TagString of each checked child, whatever the
        /// Custom or Default choice. A DN checked under two roots is added once; with nothing
        /// checked the list is empty, and if an exception occurs the names gathered so far are
        /// returned.
        /// </summary>
        public List<string> getAddressLists()
        {
            List<string> addressLists = new List<string>();

            try
            {
                for (int i = 0; i < advTreeAddressLists.Nodes.Count; i++)
                {
                    Node gmgnParent = advTreeAddressLists.Nodes[i];

                    for (int j = 0; j < gmgnParent.Nodes.Count; j++)
                    {
                        if (gmgnParent.Nodes[j].Checked && !addressLists.Contains(gmgnParent.Nodes[j].TagString))
                        {
                            addressLists.Add(gmgnParent.Nodes[j].TagString);
                        }
                    }
                }
            }
            catch (Exception)
            { }
            return addressLists;
        }

        /// <summary>
        /// Same pattern as the MAPI handler, defaulting an empty selection to index 0, "True".
        /// </summary>
        private void chkADImportMsExchPolicyEnabled_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cboADImportMsExchPolicyEnabled.Enabled = chkADImportMsExchPolicyEnabled.Checked;
                if (String.IsNullOrEmpty(cboADImportMsExchPolicyEnabled.Text))
                {
                    cboADImportMsExchPolicyEnabled.SelectedIndex = 0; // True
                }
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// The setter relies on chkADImportMsExchPolicyEnabled_CheckedChanged to enable the combo
        /// box.
        /// </summary>
        public bool bADImportMsExchPolicyEnabled
        {
            set
            {
                chkADImportMsExchPolicyEnabled.Checked = value;
            }
            get
            {
                return chkADImportMsExchPolicyEnabled.Checked;
            }
        }

        public bool bADImportSyncPicture
        {
            set
            {
                chkADImportSyncPicture.Checked = value;
            }
            get
            {
                return chkADImportSyncPicture.Checked;
            }
        }

        public bool bADImportSupportCrossForestDelegation
        {
            set
            {
                chkADImportSupportCrossForestDelegation.Checked = value;
            }
            get
            {
                return chkADImportSupportCrossForestDelegation.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and the TabItems created with it, so they are released
            // together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tab panels: General, E-Mail Addresses and Address Lists. Every companion
        /// combo box and text box, and the address list tree, start disabled until their checkbox
        /// or the Custom radio enables them. Apply and Cancel only close the form without setting a
        /// DialogResult, so bApply is the signal of which button was used.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImportSettings));
            btnCancel = new ButtonX();
            btnApply = new ButtonX();
            superTooltip1 = new SuperTooltip();
            labelX7 = new LabelX();
            labelX6 = new LabelX();
            labelX1 = new LabelX();
            lblDirectoryImport03i = new LabelX();
            lblDirectoryImport04i = new LabelX();
            labelX10 = new LabelX();
            labelX8 = new LabelX();
            labelX5 = new LabelX();
            labelX3 = new LabelX();
            labelX4 = new LabelX();
            lblDirectoryImport05i = new LabelX();
            lblDirectoryImport06i = new LabelX();
            labelX9 = new LabelX();
            labelX11 = new LabelX();
            labelX12 = new LabelX();
            labelX2 = new LabelX();
            tabControl1 = new DevComponents.DotNetBar.TabControl();
            tabControlGeneral = new TabControlPanel();
            chkADImportSyncPicture = new CheckBoxX();
            chkADImportSupportCrossForestDelegation = new CheckBoxX();
            cboADImportMsExchPolicyEnabled = new ComboBoxEx();
            chkADImportMsExchPolicyEnabled = new CheckBoxX();
            chkADImportSyncManager = new CheckBoxX();
            cboADImportUseMAPIrichTextFormat = new ComboBoxEx();
            chkADImportUseMAPIrichTextFormat = new CheckBoxX();
            cboADImportSyncGroup = new ComboBoxEx();
            chkADImportHideFromGAL = new CheckBoxX();
            cboADImportCreateOU = new ComboBoxEx();
            chkADImportCreateOU = new CheckBoxX();
            chkADImportSyncGroup = new CheckBoxX();
            tabGeneral = new TabItem(components);
            tabControlEMailAddresses = new TabControlPanel();
            txtADImportCreateSMTPAddress = new TextBoxX();
            chkADImportCreateSMTPAddress = new CheckBoxX();
            chkADImportMainSMTPAdressesOnly = new CheckBoxX();
            chkADImportX500Adresses = new CheckBoxX();
            txtADImportCreateMailAddress = new TextBoxX();
            chkADImportCreateMailAddress = new CheckBoxX();
            txtADImportCreateTargetAddress = new TextBoxX();
            chkADImportCreateTargetAddress = new CheckBoxX();
            tabEMailAddresses = new TabItem(components);
            tabControlAddressLists = new TabControlPanel();
            chkADImportHideFromAddressLists = new CheckBoxX();
            chkAddressListsCustom = new CheckBoxX();
            chkAddressListsDefault = new CheckBoxX();
            advTreeAddressLists = new DevComponents.AdvTree.AdvTree();
            nodeAllGlobalAddressLists = new Node();
            nodeConnector1 = new NodeConnector();
            elementStyle1 = new ElementStyle();
            tabAddressLists = new TabItem(components);
            ((ISupportInitialize)tabControl1).BeginInit();
            tabControl1.SuspendLayout();
            tabControlGeneral.SuspendLayout();
            tabControlEMailAddresses.SuspendLayout();
            tabControlAddressLists.SuspendLayout();
            ((ISupportInitialize)advTreeAddressLists).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = AccessibleRole.PushButton;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            btnCancel.Image = (Image)resources.GetObject("btnCancel.Image");
            btnCancel.Location = new Point(453, 429);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(89, 29);
            btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            btnCancel.TabIndex = 67;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnApply
            // 
            btnApply.AccessibleRole = AccessibleRole.PushButton;
            btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnApply.ColorTable = eButtonColor.OrangeWithBackground;
            btnApply.Image = (Image)resources.GetObject("btnApply.Image");
            btnApply.Location = new Point(346, 429);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(89, 29);
            btnApply.Style = eDotNetBarStyle.StyleManagerControlled;
            btnApply.TabIndex = 66;
            btnApply.Text = "Apply";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // superTooltip1
            // 
            superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // labelX7
            // 
            labelX7.BackColor = Color.Transparent;
            labelX7.BackgroundStyle.Class = "";
            labelX7.BackgroundStyle.CornerType = eCornerType.Square;
            labelX7.Image = (Image)resources.GetObject("labelX7.Image");
            labelX7.Location = new Point(274, 168);
            labelX7.Name = "labelX7";
            labelX7.Size = new Size(33, 23);
            labelX7.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX7, new SuperTooltipInfo("Synchronize Manager", "", "This will automatically sync the user’s manager as well.", (Image)resources.GetObject("labelX7.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX7.TabIndex = 125;
            // 
            // labelX6
            // 
            labelX6.BackColor = Color.Transparent;
            labelX6.BackgroundStyle.Class = "";
            labelX6.BackgroundStyle.CornerType = eCornerType.Square;
            labelX6.Image = (Image)resources.GetObject("labelX6.Image");
            labelX6.Location = new Point(274, 61);
            labelX6.Name = "labelX6";
            labelX6.Size = new Size(33, 23);
            labelX6.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX6, new SuperTooltipInfo("Use MAPI rich text format", "", resources.GetString("labelX6.SuperTooltip"), (Image)resources.GetObject("labelX6.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX6.TabIndex = 118;
            // 
            // labelX1
            // 
            labelX1.BackColor = Color.Transparent;
            labelX1.BackgroundStyle.Class = "";
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Image = (Image)resources.GetObject("labelX1.Image");
            labelX1.Location = new Point(274, 97);
            labelX1.Name = "labelX1";
            labelX1.Size = new Size(33, 23);
            labelX1.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX1, new SuperTooltipInfo("Include hidden objects", "", "Hide all objects which hide from address lists at the source", (Image)resources.GetObject("labelX1.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX1.TabIndex = 112;
            // 
            // lblDirectoryImport03i
            // 
            lblDirectoryImport03i.BackColor = Color.Transparent;
            lblDirectoryImport03i.BackgroundStyle.Class = "";
            lblDirectoryImport03i.BackgroundStyle.CornerType = eCornerType.Square;
            lblDirectoryImport03i.Image = (Image)resources.GetObject("lblDirectoryImport03i.Image");
            lblDirectoryImport03i.Location = new Point(274, 25);
            lblDirectoryImport03i.Name = "lblDirectoryImport03i";
            lblDirectoryImport03i.Size = new Size(33, 23);
            lblDirectoryImport03i.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(lblDirectoryImport03i, new SuperTooltipInfo("Create sub-OUs for each sending domain", "", resources.GetString("lblDirectoryImport03i.SuperTooltip"), (Image)resources.GetObject("lblDirectoryImport03i.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            lblDirectoryImport03i.TabIndex = 102;
            // 
            // lblDirectoryImport04i
            // 
            lblDirectoryImport04i.BackColor = Color.Transparent;
            lblDirectoryImport04i.BackgroundStyle.Class = "";
            lblDirectoryImport04i.BackgroundStyle.CornerType = eCornerType.Square;
            lblDirectoryImport04i.Image = (Image)resources.GetObject("lblDirectoryImport04i.Image");
            lblDirectoryImport04i.Location = new Point(274, 132);
            lblDirectoryImport04i.Name = "lblDirectoryImport04i";
            lblDirectoryImport04i.Size = new Size(33, 23);
            lblDirectoryImport04i.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(lblDirectoryImport04i, new SuperTooltipInfo("Synchronize Group", "", resources.GetString("lblDirectoryImport04i.SuperTooltip"), (Image)resources.GetObject("lblDirectoryImport04i.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            lblDirectoryImport04i.TabIndex = 110;
            // 
            // labelX10
            // 
            labelX10.BackColor = Color.Transparent;
            labelX10.BackgroundStyle.Class = "";
            labelX10.BackgroundStyle.CornerType = eCornerType.Square;
            labelX10.Image = (Image)resources.GetObject("labelX10.Image");
            labelX10.Location = new Point(274, 61);
            labelX10.Name = "labelX10";
            labelX10.Size = new Size(33, 23);
            labelX10.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX10, new SuperTooltipInfo("Default Settings / Custom Settings", "", resources.GetString("labelX10.SuperTooltip"), (Image)resources.GetObject("labelX10.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX10.TabIndex = 127;
            // 
            // labelX8
            // 
            labelX8.BackColor = Color.Transparent;
            labelX8.BackgroundStyle.Class = "";
            labelX8.BackgroundStyle.CornerType = eCornerType.Square;
            labelX8.Image = (Image)resources.GetObject("labelX8.Image");
            labelX8.Location = new Point(274, 61);
            labelX8.Name = "labelX8";
            labelX8.Size = new Size(33, 23);
            labelX8.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX8, new SuperTooltipInfo("Modify main SMTP address with domain", "", resources.GetString("labelX8.SuperTooltip"), (Image)resources.GetObject("labelX8.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX8.TabIndex = 140;
            // 
            // labelX5
            // 
            labelX5.BackColor = Color.Transparent;
            labelX5.BackgroundStyle.Class = "";
            labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            labelX5.Image = (Image)resources.GetObject("labelX5.Image");
            labelX5.Location = new Point(274, 168);
            labelX5.Name = "labelX5";
            labelX5.Size = new Size(33, 23);
            labelX5.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX5, new SuperTooltipInfo("Import only main SMTP address", "", "This will only import the main SMTP address and not any of the secondary ones.", (Image)resources.GetObject("labelX5.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX5.TabIndex = 138;
            // 
            // labelX3
            // 
            labelX3.BackColor = Color.Transparent;
            labelX3.BackgroundStyle.Class = "";
            labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            labelX3.Image = (Image)resources.GetObject("labelX3.Image");
            labelX3.Location = new Point(274, 132);
            labelX3.Name = "labelX3";
            labelX3.Size = new Size(33, 23);
            labelX3.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX3, new SuperTooltipInfo("Import X500 addresses", "", "This will import all of the addresses in the ProxyAddresses attribute marked as X500 address.", (Image)resources.GetObject("labelX3.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX3.TabIndex = 136;
            // 
            // labelX4
            // 
            labelX4.BackColor = Color.Transparent;
            labelX4.BackgroundStyle.Class = "";
            labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            labelX4.Image = (Image)resources.GetObject("labelX4.Image");
            labelX4.Location = new Point(274, 97);
            labelX4.Name = "labelX4";
            labelX4.Size = new Size(33, 23);
            labelX4.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX4, new SuperTooltipInfo("Modify mail address with domain", "", resources.GetString("labelX4.SuperTooltip"), (Image)resources.GetObject("labelX4.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX4.TabIndex = 133;
            // 
            // lblDirectoryImport05i
            // 
            lblDirectoryImport05i.BackColor = Color.Transparent;
            lblDirectoryImport05i.BackgroundStyle.Class = "";
            lblDirectoryImport05i.BackgroundStyle.CornerType = eCornerType.Square;
            lblDirectoryImport05i.Image = (Image)resources.GetObject("lblDirectoryImport05i.Image");
            lblDirectoryImport05i.Location = new Point(274, 25);
            lblDirectoryImport05i.Name = "lblDirectoryImport05i";
            lblDirectoryImport05i.Size = new Size(33, 23);
            lblDirectoryImport05i.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(lblDirectoryImport05i, new SuperTooltipInfo("Modify target address with domain", "", resources.GetString("lblDirectoryImport05i.SuperTooltip"), (Image)resources.GetObject("lblDirectoryImport05i.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            lblDirectoryImport05i.TabIndex = 130;
            // 
            // lblDirectoryImport06i
            // 
            lblDirectoryImport06i.BackColor = Color.Transparent;
            lblDirectoryImport06i.BackgroundStyle.Class = "";
            lblDirectoryImport06i.BackgroundStyle.CornerType = eCornerType.Square;
            lblDirectoryImport06i.Image = (Image)resources.GetObject("lblDirectoryImport06i.Image");
            lblDirectoryImport06i.Location = new Point(274, 25);
            lblDirectoryImport06i.Name = "lblDirectoryImport06i";
            lblDirectoryImport06i.Size = new Size(33, 23);
            lblDirectoryImport06i.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(lblDirectoryImport06i, new SuperTooltipInfo("Hide From Address Lists (all Objects)", "", resources.GetString("lblDirectoryImport06i.SuperTooltip"), (Image)resources.GetObject("lblDirectoryImport06i.SuperTooltip1"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            lblDirectoryImport06i.TabIndex = 129;
            // 
            // labelX9
            // 
            labelX9.BackColor = Color.Transparent;
            labelX9.BackgroundStyle.Class = "";
            labelX9.BackgroundStyle.CornerType = eCornerType.Square;
            labelX9.Image = (Image)resources.GetObject("labelX9.Image");
            labelX9.Location = new Point(274, 204);
            labelX9.Name = "labelX9";
            labelX9.Size = new Size(33, 23);
            labelX9.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX9, new SuperTooltipInfo("Set property \"msExchPolicyEnabled\"", "", "Exchange Server 2003\r\nSpecifies whether or not policies should be applied to this recipient.\r\n\r\nhttp://msdn.microsoft.com/en-us/library/ms982433%28v=exchg.65%29.aspx", (Image)resources.GetObject("labelX9.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX9.TabIndex = 127;
            // 
            // labelX11
            // 
            labelX11.BackColor = Color.Transparent;
            labelX11.BackgroundStyle.Class = "";
            labelX11.BackgroundStyle.CornerType = eCornerType.Square;
            labelX11.Image = (Image)resources.GetObject("labelX11.Image");
            labelX11.Location = new Point(274, 240);
            labelX11.Name = "labelX11";
            labelX11.Size = new Size(33, 23);
            labelX11.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX11, new SuperTooltipInfo("Support cross-forest delegation", "", "Exchange 2007 or 2010 only\r\n\r\nhttp://blog.example/archive/2011/10/12/exchange-server-2010-cross-forest-delegation.aspx", (Image)resources.GetObject("labelX11.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX11.TabIndex = 130;
            // 
            // labelX12
            // 
            labelX12.BackColor = Color.Transparent;
            labelX12.BackgroundStyle.Class = "";
            labelX12.BackgroundStyle.CornerType = eCornerType.Square;
            labelX12.Image = (Image)resources.GetObject("labelX12.Image");
            labelX12.Location = new Point(274, 276);
            labelX12.Name = "labelX12";
            labelX12.Size = new Size(33, 23);
            labelX12.Style = eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(labelX12, new SuperTooltipInfo("Synchronize Picture", "", "This will automatically sync the user’s picture as well.", (Image)resources.GetObject("labelX12.SuperTooltip"), null, eTooltipColor.System, true, false, new Size(0, 0)));
            labelX12.TabIndex = 132;
            // 
            // labelX2
            // 
            labelX2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelX2.BackgroundStyle.Class = "";
            labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            labelX2.Location = new Point(11, 429);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(329, 29);
            labelX2.Style = eDotNetBarStyle.StyleManagerControlled;
            labelX2.TabIndex = 80;
            labelX2.Text = "It is recommended to read manual for detailed information";
            labelX2.WordWrap = true;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.BackColor = Color.FromArgb(252, 252, 252);
            tabControl1.CanReorderTabs = true;
            tabControl1.Controls.Add(tabControlAddressLists);
            tabControl1.Controls.Add(tabControlGeneral);
            tabControl1.Controls.Add(tabControlEMailAddresses);
            tabControl1.Location = new Point(1, 1);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedTabFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            tabControl1.SelectedTabIndex = 2;
            tabControl1.Size = new Size(552, 421);
            tabControl1.Style = eTabStripStyle.Office2007Document;
            tabControl1.TabIndex = 81;
            tabControl1.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            tabControl1.Tabs.Add(tabGeneral);
            tabControl1.Tabs.Add(tabEMailAddresses);
            tabControl1.Tabs.Add(tabAddressLists);
            tabControl1.Text = "tabControl1";
            // 
            // tabControlGeneral
            // 
            tabControlGeneral.Controls.Add(labelX12);
            tabControlGeneral.Controls.Add(chkADImportSyncPicture);
            tabControlGeneral.Controls.Add(labelX11);
            tabControlGeneral.Controls.Add(chkADImportSupportCrossForestDelegation);
            tabControlGeneral.Controls.Add(cboADImportMsExchPolicyEnabled);
            tabControlGeneral.Controls.Add(labelX9);
            tabControlGeneral.Controls.Add(chkADImportMsExchPolicyEnabled);
            tabControlGeneral.Controls.Add(labelX7);
            tabControlGeneral.Controls.Add(chkADImportSyncManager);
            tabControlGeneral.Controls.Add(cboADImportUseMAPIrichTextFormat);
            tabControlGeneral.Controls.Add(labelX6);
            tabControlGeneral.Controls.Add(chkADImportUseMAPIrichTextFormat);
            tabControlGeneral.Controls.Add(cboADImportSyncGroup);
            tabControlGeneral.Controls.Add(labelX1);
            tabControlGeneral.Controls.Add(chkADImportHideFromGAL);
            tabControlGeneral.Controls.Add(cboADImportCreateOU);
            tabControlGeneral.Controls.Add(lblDirectoryImport03i);
            tabControlGeneral.Controls.Add(chkADImportCreateOU);
            tabControlGeneral.Controls.Add(lblDirectoryImport04i);
            tabControlGeneral.Controls.Add(chkADImportSyncGroup);
            tabControlGeneral.Dock = DockStyle.Fill;
            tabControlGeneral.Location = new Point(0, 22);
            tabControlGeneral.Name = "tabControlGeneral";
            tabControlGeneral.Padding = new Padding(1);
            tabControlGeneral.Size = new Size(552, 399);
            tabControlGeneral.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlGeneral.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlGeneral.Style.Border = eBorderType.SingleLine;
            tabControlGeneral.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlGeneral.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlGeneral.Style.GradientAngle = 90;
            tabControlGeneral.TabIndex = 1;
            tabControlGeneral.TabItem = tabGeneral;
            // 
            // chkADImportSyncPicture
            // 
            chkADImportSyncPicture.AutoSize = true;
            chkADImportSyncPicture.BackColor = Color.Transparent;
            chkADImportSyncPicture.BackgroundStyle.Class = "";
            chkADImportSyncPicture.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportSyncPicture.Location = new Point(11, 280);
            chkADImportSyncPicture.Name = "chkADImportSyncPicture";
            chkADImportSyncPicture.Size = new Size(120, 15);
            chkADImportSyncPicture.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportSyncPicture.TabIndex = 131;
            chkADImportSyncPicture.Text = "Synchronize Picture";
            // 
            // chkADImportSupportCrossForestDelegation
            // 
            chkADImportSupportCrossForestDelegation.BackColor = Color.Transparent;
            chkADImportSupportCrossForestDelegation.BackgroundStyle.Class = "";
            chkADImportSupportCrossForestDelegation.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportSupportCrossForestDelegation.Location = new Point(11, 240);
            chkADImportSupportCrossForestDelegation.Name = "chkADImportSupportCrossForestDelegation";
            chkADImportSupportCrossForestDelegation.Size = new Size(175, 24);
            chkADImportSupportCrossForestDelegation.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportSupportCrossForestDelegation.TabIndex = 129;
            chkADImportSupportCrossForestDelegation.Text = "Support cross-forest delegation";
            // 
            // cboADImportMsExchPolicyEnabled
            // 
            cboADImportMsExchPolicyEnabled.DisplayMember = "Text";
            cboADImportMsExchPolicyEnabled.DrawMode = DrawMode.OwnerDrawFixed;
            cboADImportMsExchPolicyEnabled.DropDownStyle = ComboBoxStyle.DropDownList;
            cboADImportMsExchPolicyEnabled.DropDownWidth = 268;
            cboADImportMsExchPolicyEnabled.Enabled = false;
            cboADImportMsExchPolicyEnabled.FormattingEnabled = true;
            cboADImportMsExchPolicyEnabled.ItemHeight = 16;
            cboADImportMsExchPolicyEnabled.Location = new Point(333, 205);
            cboADImportMsExchPolicyEnabled.Name = "cboADImportMsExchPolicyEnabled";
            cboADImportMsExchPolicyEnabled.Size = new Size(168, 22);
            cboADImportMsExchPolicyEnabled.Style = eDotNetBarStyle.StyleManagerControlled;
            cboADImportMsExchPolicyEnabled.TabIndex = 128;
            // 
            // chkADImportMsExchPolicyEnabled
            // 
            chkADImportMsExchPolicyEnabled.AutoSize = true;
            chkADImportMsExchPolicyEnabled.BackColor = Color.Transparent;
            chkADImportMsExchPolicyEnabled.BackgroundStyle.Class = "";
            chkADImportMsExchPolicyEnabled.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportMsExchPolicyEnabled.Location = new Point(11, 208);
            chkADImportMsExchPolicyEnabled.Name = "chkADImportMsExchPolicyEnabled";
            chkADImportMsExchPolicyEnabled.Size = new Size(202, 15);
            chkADImportMsExchPolicyEnabled.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportMsExchPolicyEnabled.TabIndex = 126;
            chkADImportMsExchPolicyEnabled.Text = "Set property \"msExchPolicyEnabled\"";
            chkADImportMsExchPolicyEnabled.CheckedChanged += new EventHandler(chkADImportMsExchPolicyEnabled_CheckedChanged);
            // 
            // chkADImportSyncManager
            // 
            chkADImportSyncManager.AutoSize = true;
            chkADImportSyncManager.BackColor = Color.Transparent;
            chkADImportSyncManager.BackgroundStyle.Class = "";
            chkADImportSyncManager.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportSyncManager.Location = new Point(11, 172);
            chkADImportSyncManager.Name = "chkADImportSyncManager";
            chkADImportSyncManager.Size = new Size(129, 15);
            chkADImportSyncManager.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportSyncManager.TabIndex = 124;
            chkADImportSyncManager.Text = "Synchronize Manager";
            // 
            // cboADImportUseMAPIrichTextFormat
            // 
            cboADImportUseMAPIrichTextFormat.DisplayMember = "Text";
            cboADImportUseMAPIrichTextFormat.DrawMode = DrawMode.OwnerDrawFixed;
            cboADImportUseMAPIrichTextFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cboADImportUseMAPIrichTextFormat.DropDownWidth = 268;
            cboADImportUseMAPIrichTextFormat.Enabled = false;
            cboADImportUseMAPIrichTextFormat.FormattingEnabled = true;
            cboADImportUseMAPIrichTextFormat.ItemHeight = 16;
            cboADImportUseMAPIrichTextFormat.Location = new Point(333, 62);
            cboADImportUseMAPIrichTextFormat.Name = "cboADImportUseMAPIrichTextFormat";
            cboADImportUseMAPIrichTextFormat.Size = new Size(168, 22);
            cboADImportUseMAPIrichTextFormat.Style = eDotNetBarStyle.StyleManagerControlled;
            cboADImportUseMAPIrichTextFormat.TabIndex = 119;
            // 
            // chkADImportUseMAPIrichTextFormat
            // 
            chkADImportUseMAPIrichTextFormat.AutoSize = true;
            chkADImportUseMAPIrichTextFormat.BackColor = Color.Transparent;
            chkADImportUseMAPIrichTextFormat.BackgroundStyle.Class = "";
            chkADImportUseMAPIrichTextFormat.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportUseMAPIrichTextFormat.Location = new Point(11, 65);
            chkADImportUseMAPIrichTextFormat.Name = "chkADImportUseMAPIrichTextFormat";
            chkADImportUseMAPIrichTextFormat.Size = new Size(147, 15);
            chkADImportUseMAPIrichTextFormat.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportUseMAPIrichTextFormat.TabIndex = 117;
            chkADImportUseMAPIrichTextFormat.Text = "Use MAPI rich text format";
            chkADImportUseMAPIrichTextFormat.CheckedChanged += new EventHandler(chkADImportUseMAPIrichTextFormat_CheckedChanged);
            // 
            // cboADImportSyncGroup
            // 
            cboADImportSyncGroup.DisplayMember = "Text";
            cboADImportSyncGroup.DrawMode = DrawMode.OwnerDrawFixed;
            cboADImportSyncGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cboADImportSyncGroup.DropDownWidth = 268;
            cboADImportSyncGroup.Enabled = false;
            cboADImportSyncGroup.FormattingEnabled = true;
            cboADImportSyncGroup.ItemHeight = 16;
            cboADImportSyncGroup.Location = new Point(333, 133);
            cboADImportSyncGroup.Name = "cboADImportSyncGroup";
            cboADImportSyncGroup.Size = new Size(168, 22);
            cboADImportSyncGroup.Style = eDotNetBarStyle.StyleManagerControlled;
            cboADImportSyncGroup.TabIndex = 116;
            // 
            // chkADImportHideFromGAL
            // 
            chkADImportHideFromGAL.AutoSize = true;
            chkADImportHideFromGAL.BackColor = Color.Transparent;
            chkADImportHideFromGAL.BackgroundStyle.Class = "";
            chkADImportHideFromGAL.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportHideFromGAL.Location = new Point(11, 101);
            chkADImportHideFromGAL.Name = "chkADImportHideFromGAL";
            chkADImportHideFromGAL.Size = new Size(132, 15);
            chkADImportHideFromGAL.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportHideFromGAL.TabIndex = 111;
            chkADImportHideFromGAL.Text = "Include hidden objects";
            // 
            // cboADImportCreateOU
            // 
            cboADImportCreateOU.DisplayMember = "Text";
            cboADImportCreateOU.DrawMode = DrawMode.OwnerDrawFixed;
            cboADImportCreateOU.DropDownStyle = ComboBoxStyle.DropDownList;
            cboADImportCreateOU.Enabled = false;
            cboADImportCreateOU.FormattingEnabled = true;
            cboADImportCreateOU.ItemHeight = 16;
            cboADImportCreateOU.Location = new Point(333, 25);
            cboADImportCreateOU.Name = "cboADImportCreateOU";
            cboADImportCreateOU.Size = new Size(168, 22);
            cboADImportCreateOU.Style = eDotNetBarStyle.StyleManagerControlled;
            cboADImportCreateOU.TabIndex = 103;
            // 
            // chkADImportCreateOU
            // 
            chkADImportCreateOU.AutoSize = true;
            chkADImportCreateOU.BackColor = Color.Transparent;
            chkADImportCreateOU.BackgroundStyle.Class = "";
            chkADImportCreateOU.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportCreateOU.Location = new Point(11, 30);
            chkADImportCreateOU.Name = "chkADImportCreateOU";
            chkADImportCreateOU.Size = new Size(225, 15);
            chkADImportCreateOU.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportCreateOU.TabIndex = 101;
            chkADImportCreateOU.Text = "Create sub-OUs for each sending domain";
            chkADImportCreateOU.CheckedChanged += new EventHandler(chkADImportCreateOU_CheckedChanged);
            // 
            // chkADImportSyncGroup
            // 
            chkADImportSyncGroup.AutoSize = true;
            chkADImportSyncGroup.BackColor = Color.Transparent;
            chkADImportSyncGroup.BackgroundStyle.Class = "";
            chkADImportSyncGroup.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportSyncGroup.Location = new Point(11, 136);
            chkADImportSyncGroup.Name = "chkADImportSyncGroup";
            chkADImportSyncGroup.Size = new Size(117, 15);
            chkADImportSyncGroup.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportSyncGroup.TabIndex = 109;
            chkADImportSyncGroup.Text = "Synchronize Group";
            chkADImportSyncGroup.CheckedChanged += new EventHandler(chkADImportSyncGroup_CheckedChanged);
            // 
            // tabGeneral
            // 
            tabGeneral.AttachedControl = tabControlGeneral;
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Text = "General";
            // 
            // tabControlEMailAddresses
            // 
            tabControlEMailAddresses.Controls.Add(txtADImportCreateSMTPAddress);
            tabControlEMailAddresses.Controls.Add(labelX8);
            tabControlEMailAddresses.Controls.Add(chkADImportCreateSMTPAddress);
            tabControlEMailAddresses.Controls.Add(labelX5);
            tabControlEMailAddresses.Controls.Add(chkADImportMainSMTPAdressesOnly);
            tabControlEMailAddresses.Controls.Add(labelX3);
            tabControlEMailAddresses.Controls.Add(chkADImportX500Adresses);
            tabControlEMailAddresses.Controls.Add(txtADImportCreateMailAddress);
            tabControlEMailAddresses.Controls.Add(labelX4);
            tabControlEMailAddresses.Controls.Add(chkADImportCreateMailAddress);
            tabControlEMailAddresses.Controls.Add(txtADImportCreateTargetAddress);
            tabControlEMailAddresses.Controls.Add(lblDirectoryImport05i);
            tabControlEMailAddresses.Controls.Add(chkADImportCreateTargetAddress);
            tabControlEMailAddresses.Dock = DockStyle.Fill;
            tabControlEMailAddresses.Location = new Point(0, 22);
            tabControlEMailAddresses.Name = "tabControlEMailAddresses";
            tabControlEMailAddresses.Padding = new Padding(1);
            tabControlEMailAddresses.Size = new Size(552, 399);
            tabControlEMailAddresses.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlEMailAddresses.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlEMailAddresses.Style.Border = eBorderType.SingleLine;
            tabControlEMailAddresses.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlEMailAddresses.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlEMailAddresses.Style.GradientAngle = 90;
            tabControlEMailAddresses.TabIndex = 3;
            tabControlEMailAddresses.TabItem = tabEMailAddresses;
            // 
            // txtADImportCreateSMTPAddress
            // 
            txtADImportCreateSMTPAddress.Border.Class = "TextBoxBorder";
            txtADImportCreateSMTPAddress.Border.CornerType = eCornerType.Square;
            txtADImportCreateSMTPAddress.Enabled = false;
            txtADImportCreateSMTPAddress.Location = new Point(333, 62);
            txtADImportCreateSMTPAddress.Name = "txtADImportCreateSMTPAddress";
            txtADImportCreateSMTPAddress.Size = new Size(168, 20);
            txtADImportCreateSMTPAddress.TabIndex = 141;
            // 
            // chkADImportCreateSMTPAddress
            // 
            chkADImportCreateSMTPAddress.AutoSize = true;
            chkADImportCreateSMTPAddress.BackColor = Color.Transparent;
            chkADImportCreateSMTPAddress.BackgroundStyle.Class = "";
            chkADImportCreateSMTPAddress.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportCreateSMTPAddress.Location = new Point(11, 65);
            chkADImportCreateSMTPAddress.Name = "chkADImportCreateSMTPAddress";
            chkADImportCreateSMTPAddress.Size = new Size(219, 15);
            chkADImportCreateSMTPAddress.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportCreateSMTPAddress.TabIndex = 139;
            chkADImportCreateSMTPAddress.Text = "Modify main SMTP address with domain";
            chkADImportCreateSMTPAddress.CheckedChanged += new EventHandler(chkADImportCreateSMTPAddress_CheckedChanged);
            // 
            // chkADImportMainSMTPAdressesOnly
            // 
            chkADImportMainSMTPAdressesOnly.AutoSize = true;
            chkADImportMainSMTPAdressesOnly.BackColor = Color.Transparent;
            chkADImportMainSMTPAdressesOnly.BackgroundStyle.Class = "";
            chkADImportMainSMTPAdressesOnly.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportMainSMTPAdressesOnly.Location = new Point(11, 172);
            chkADImportMainSMTPAdressesOnly.Name = "chkADImportMainSMTPAdressesOnly";
            chkADImportMainSMTPAdressesOnly.Size = new Size(179, 15);
            chkADImportMainSMTPAdressesOnly.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportMainSMTPAdressesOnly.TabIndex = 137;
            chkADImportMainSMTPAdressesOnly.Text = "Import only main SMTP address";
            // 
            // chkADImportX500Adresses
            // 
            chkADImportX500Adresses.AutoSize = true;
            chkADImportX500Adresses.BackColor = Color.Transparent;
            chkADImportX500Adresses.BackgroundStyle.Class = "";
            chkADImportX500Adresses.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportX500Adresses.Location = new Point(11, 136);
            chkADImportX500Adresses.Name = "chkADImportX500Adresses";
            chkADImportX500Adresses.Size = new Size(136, 15);
            chkADImportX500Adresses.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportX500Adresses.TabIndex = 135;
            chkADImportX500Adresses.Text = "Import X500 addresses";
            // 
            // txtADImportCreateMailAddress
            // 
            txtADImportCreateMailAddress.Border.Class = "TextBoxBorder";
            txtADImportCreateMailAddress.Border.CornerType = eCornerType.Square;
            txtADImportCreateMailAddress.Enabled = false;
            txtADImportCreateMailAddress.Location = new Point(333, 100);
            txtADImportCreateMailAddress.Name = "txtADImportCreateMailAddress";
            txtADImportCreateMailAddress.Size = new Size(168, 20);
            txtADImportCreateMailAddress.TabIndex = 134;
            // 
            // chkADImportCreateMailAddress
            // 
            chkADImportCreateMailAddress.AutoSize = true;
            chkADImportCreateMailAddress.BackColor = Color.Transparent;
            chkADImportCreateMailAddress.BackgroundStyle.Class = "";
            chkADImportCreateMailAddress.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportCreateMailAddress.Location = new Point(11, 101);
            chkADImportCreateMailAddress.Name = "chkADImportCreateMailAddress";
            chkADImportCreateMailAddress.Size = new Size(182, 15);
            chkADImportCreateMailAddress.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportCreateMailAddress.TabIndex = 132;
            chkADImportCreateMailAddress.Text = "Modify mail address with domain";
            chkADImportCreateMailAddress.CheckedChanged += new EventHandler(chkADImportCreateMailAddress_CheckedChanged);
            // 
            // txtADImportCreateTargetAddress
            // 
            txtADImportCreateTargetAddress.Border.Class = "TextBoxBorder";
            txtADImportCreateTargetAddress.Border.CornerType = eCornerType.Square;
            txtADImportCreateTargetAddress.Enabled = false;
            txtADImportCreateTargetAddress.Location = new Point(333, 25);
            txtADImportCreateTargetAddress.Name = "txtADImportCreateTargetAddress";
            txtADImportCreateTargetAddress.Size = new Size(168, 20);
            txtADImportCreateTargetAddress.TabIndex = 131;
            // 
            // chkADImportCreateTargetAddress
            // 
            chkADImportCreateTargetAddress.AutoSize = true;
            chkADImportCreateTargetAddress.BackColor = Color.Transparent;
            chkADImportCreateTargetAddress.BackgroundStyle.Class = "";
            chkADImportCreateTargetAddress.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportCreateTargetAddress.Location = new Point(11, 30);
            chkADImportCreateTargetAddress.Name = "chkADImportCreateTargetAddress";
            chkADImportCreateTargetAddress.Size = new Size(190, 15);
            chkADImportCreateTargetAddress.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportCreateTargetAddress.TabIndex = 129;
            chkADImportCreateTargetAddress.Text = "Modify target address with domain";
            chkADImportCreateTargetAddress.CheckedChanged += new EventHandler(chkADImportCreateTargetAddress_CheckedChanged);
            // 
            // tabEMailAddresses
            // 
            tabEMailAddresses.AttachedControl = tabControlEMailAddresses;
            tabEMailAddresses.Name = "tabEMailAddresses";
            tabEMailAddresses.Text = "E-Mail Addresses";
            // 
            // tabControlAddressLists
            // 
            tabControlAddressLists.Controls.Add(lblDirectoryImport06i);
            tabControlAddressLists.Controls.Add(chkADImportHideFromAddressLists);
            tabControlAddressLists.Controls.Add(labelX10);
            tabControlAddressLists.Controls.Add(chkAddressListsCustom);
            tabControlAddressLists.Controls.Add(chkAddressListsDefault);
            tabControlAddressLists.Controls.Add(advTreeAddressLists);
            tabControlAddressLists.Dock = DockStyle.Fill;
            tabControlAddressLists.Location = new Point(0, 22);
            tabControlAddressLists.Name = "tabControlAddressLists";
            tabControlAddressLists.Padding = new Padding(1);
            tabControlAddressLists.Size = new Size(552, 399);
            tabControlAddressLists.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlAddressLists.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlAddressLists.Style.Border = eBorderType.SingleLine;
            tabControlAddressLists.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlAddressLists.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlAddressLists.Style.GradientAngle = 90;
            tabControlAddressLists.TabIndex = 2;
            tabControlAddressLists.TabItem = tabAddressLists;
            // 
            // chkADImportHideFromAddressLists
            // 
            chkADImportHideFromAddressLists.AutoSize = true;
            chkADImportHideFromAddressLists.BackColor = Color.Transparent;
            chkADImportHideFromAddressLists.BackgroundStyle.Class = "";
            chkADImportHideFromAddressLists.BackgroundStyle.CornerType = eCornerType.Square;
            chkADImportHideFromAddressLists.Location = new Point(11, 30);
            chkADImportHideFromAddressLists.Name = "chkADImportHideFromAddressLists";
            chkADImportHideFromAddressLists.Size = new Size(204, 15);
            chkADImportHideFromAddressLists.Style = eDotNetBarStyle.StyleManagerControlled;
            chkADImportHideFromAddressLists.TabIndex = 128;
            chkADImportHideFromAddressLists.Text = "Hide From Address Lists (all Objects)";
            // 
            // chkAddressListsCustom
            // 
            chkAddressListsCustom.BackColor = Color.Transparent;
            chkAddressListsCustom.BackgroundStyle.Class = "";
            chkAddressListsCustom.BackgroundStyle.CornerType = eCornerType.Square;
            chkAddressListsCustom.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            chkAddressListsCustom.Location = new Point(142, 61);
            chkAddressListsCustom.Name = "chkAddressListsCustom";
            chkAddressListsCustom.Size = new Size(100, 23);
            chkAddressListsCustom.Style = eDotNetBarStyle.StyleManagerControlled;
            chkAddressListsCustom.TabIndex = 3;
            chkAddressListsCustom.Text = "Custom Settings";
            chkAddressListsCustom.CheckedChanged += new EventHandler(chkAddressListsCustom_CheckedChanged);
            // 
            // chkAddressListsDefault
            // 
            chkAddressListsDefault.BackColor = Color.Transparent;
            chkAddressListsDefault.BackgroundStyle.Class = "";
            chkAddressListsDefault.BackgroundStyle.CornerType = eCornerType.Square;
            chkAddressListsDefault.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            chkAddressListsDefault.Checked = true;
            chkAddressListsDefault.CheckState = CheckState.Checked;
            chkAddressListsDefault.CheckValue = "Y";
            chkAddressListsDefault.Location = new Point(11, 61);
            chkAddressListsDefault.Name = "chkAddressListsDefault";
            chkAddressListsDefault.Size = new Size(100, 23);
            chkAddressListsDefault.Style = eDotNetBarStyle.StyleManagerControlled;
            chkAddressListsDefault.TabIndex = 2;
            chkAddressListsDefault.Text = "Default Settings";
            // 
            // advTreeAddressLists
            // 
            advTreeAddressLists.AccessibleRole = AccessibleRole.Outline;
            advTreeAddressLists.AllowDrop = true;
            advTreeAddressLists.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            advTreeAddressLists.BackColor = SystemColors.Window;
            advTreeAddressLists.BackgroundStyle.Class = "TreeBorderKey";
            advTreeAddressLists.BackgroundStyle.CornerType = eCornerType.Square;
            advTreeAddressLists.DragDropEnabled = false;
            advTreeAddressLists.Enabled = false;
            advTreeAddressLists.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            advTreeAddressLists.Location = new Point(10, 90);
            advTreeAddressLists.Name = "advTreeAddressLists";
            advTreeAddressLists.Nodes.AddRange(new Node[] { nodeAllGlobalAddressLists });
            advTreeAddressLists.NodesConnector = nodeConnector1;
            advTreeAddressLists.NodeStyle = elementStyle1;
            advTreeAddressLists.PathSeparator = ";";
            advTreeAddressLists.Size = new Size(531, 305);
            advTreeAddressLists.Styles.Add(elementStyle1);
            advTreeAddressLists.TabIndex = 1;
            advTreeAddressLists.Text = "advTree1";
            // 
            // nodeAllGlobalAddressLists
            // 
            nodeAllGlobalAddressLists.Expanded = true;
            nodeAllGlobalAddressLists.Image = Properties.Resources.folder;
            nodeAllGlobalAddressLists.Name = "nodeAllGlobalAddressLists";
            nodeAllGlobalAddressLists.Text = "All Global Address Lists";
            // 
            // nodeConnector1
            // 
            nodeConnector1.LineColor = SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            elementStyle1.Class = "";
            elementStyle1.CornerType = eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = SystemColors.ControlText;
            // 
            // tabAddressLists
            // 
            tabAddressLists.AttachedControl = tabControlAddressLists;
            tabAddressLists.Name = "tabAddressLists";
            tabAddressLists.Text = "Address Lists";
            // 
            // FrmImportSettings
            // 
            ClientSize = new Size(554, 466);
            Controls.Add(tabControl1);
            Controls.Add(labelX2);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmImportSettings";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import Settings";
            TopMost = true;
            ((ISupportInitialize)tabControl1).EndInit();
            tabControl1.ResumeLayout(false);
            tabControlGeneral.ResumeLayout(false);
            tabControlGeneral.PerformLayout();
            tabControlEMailAddresses.ResumeLayout(false);
            tabControlEMailAddresses.PerformLayout();
            tabControlAddressLists.ResumeLayout(false);
            tabControlAddressLists.PerformLayout();
            ((ISupportInitialize)advTreeAddressLists).EndInit();
            ResumeLayout(false);
        }

    }
}
