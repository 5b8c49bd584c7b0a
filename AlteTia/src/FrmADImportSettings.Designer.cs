namespace AlteTia
{
    partial class FrmADImportSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlGeneral;
        private DevComponents.DotNetBar.TabItem tabGeneral;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportSyncManager;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboADImportUseMAPIrichTextFormat;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportUseMAPIrichTextFormat;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboADImportSyncGroup;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportHideFromGAL;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboADImportCreateOU;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport03i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportCreateOU;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport04i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportSyncGroup;
        private DevComponents.DotNetBar.TabControlPanel tabControlAddressLists;
        private DevComponents.DotNetBar.TabItem tabAddressLists;
        private DevComponents.AdvTree.Node nodeAllGlobalAddressLists;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        public DevComponents.AdvTree.AdvTree advTreeAddressLists;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAddressListsCustom;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAddressListsDefault;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport06i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportHideFromAddressLists;
        private DevComponents.DotNetBar.TabControlPanel tabControlEMailAddresses;
        public DevComponents.DotNetBar.Controls.TextBoxX txtADImportCreateSMTPAddress;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportCreateSMTPAddress;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportMainSMTPAdressesOnly;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportX500Adresses;
        public DevComponents.DotNetBar.Controls.TextBoxX txtADImportCreateMailAddress;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportCreateMailAddress;
        public DevComponents.DotNetBar.Controls.TextBoxX txtADImportCreateTargetAddress;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport05i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportCreateTargetAddress;
        private DevComponents.DotNetBar.TabItem tabEMailAddresses;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportSyncPicture;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportSupportCrossForestDelegation;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbADImportSyncGroupAsGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbADImportSyncGroupAsContact;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportSIPAdresses;
        public DevComponents.DotNetBar.Controls.TextBoxX txtADImportAddSuffixMailNickname;
        private DevComponents.DotNetBar.LabelX lblADImportAddSuffixMailNickname;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportAddSuffixMailNickname;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.LabelX lblADImportAddSecondarySmtpAddress;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportAddSecondarySmtpAddress;
        private DevComponents.DotNetBar.TabItem tabEMailAddresses2;
        private DevComponents.DotNetBar.Controls.ListViewEx lvProperties;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSecondarySmtpAddress;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRuleOnlyFor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPublicFolder;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDynamicDistributionList;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkContact;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUser;
        private DevComponents.DotNetBar.ButtonX btnAddProperty;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADImportRetainTargetAddressOfUsers;
        private DevComponents.DotNetBar.LabelX labelX14;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmADImportSettings));
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblADImportAddSecondarySmtpAddress = new DevComponents.DotNetBar.LabelX();
            this.lblADImportAddSuffixMailNickname = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.lblDirectoryImport05i = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblDirectoryImport03i = new DevComponents.DotNetBar.LabelX();
            this.lblDirectoryImport04i = new DevComponents.DotNetBar.LabelX();
            this.lblDirectoryImport06i = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlEMailAddresses = new DevComponents.DotNetBar.TabControlPanel();
            this.chkADImportRetainTargetAddressOfUsers = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtADImportAddSuffixMailNickname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkADImportAddSuffixMailNickname = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportSIPAdresses = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtADImportCreateSMTPAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkADImportCreateSMTPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportMainSMTPAdressesOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportX500Adresses = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtADImportCreateMailAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkADImportCreateMailAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtADImportCreateTargetAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkADImportCreateTargetAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabEMailAddresses = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlGeneral = new DevComponents.DotNetBar.TabControlPanel();
            this.rbADImportSyncGroupAsGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbADImportSyncGroupAsContact = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportSyncPicture = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportSupportCrossForestDelegation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportSyncManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboADImportUseMAPIrichTextFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkADImportUseMAPIrichTextFormat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboADImportSyncGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkADImportHideFromGAL = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboADImportCreateOU = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkADImportCreateOU = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportSyncGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.lvProperties = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.txtSecondarySmtpAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupRuleOnlyFor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkPublicFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDynamicDistributionList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkContact = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADImportAddSecondarySmtpAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnAddProperty = new DevComponents.DotNetBar.ButtonX();
            this.tabEMailAddresses2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlAddressLists = new DevComponents.DotNetBar.TabControlPanel();
            this.chkADImportHideFromAddressLists = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAddressListsCustom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAddressListsDefault = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.advTreeAddressLists = new DevComponents.AdvTree.AdvTree();
            this.nodeAllGlobalAddressLists = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.tabAddressLists = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlEMailAddresses.SuspendLayout();
            this.tabControlGeneral.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.groupRuleOnlyFor.SuspendLayout();
            this.tabControlAddressLists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeAddressLists)).BeginInit();
            this.SuspendLayout();
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.superTooltip1_MarkupLinkClick);
            // 
            // lblADImportAddSecondarySmtpAddress
            // 
            this.lblADImportAddSecondarySmtpAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblADImportAddSecondarySmtpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblADImportAddSecondarySmtpAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblADImportAddSecondarySmtpAddress.Image")));
            this.lblADImportAddSecondarySmtpAddress.Location = new System.Drawing.Point(366, 25);
            this.lblADImportAddSecondarySmtpAddress.Name = "lblADImportAddSecondarySmtpAddress";
            this.lblADImportAddSecondarySmtpAddress.Size = new System.Drawing.Size(33, 23);
            this.lblADImportAddSecondarySmtpAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblADImportAddSecondarySmtpAddress, new DevComponents.DotNetBar.SuperTooltipInfo("Add additional secondary smtp address to proxyAddresses", "", resources.GetString("lblADImportAddSecondarySmtpAddress.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("lblADImportAddSecondarySmtpAddress.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblADImportAddSecondarySmtpAddress.TabIndex = 156;
            // 
            // lblADImportAddSuffixMailNickname
            // 
            this.lblADImportAddSuffixMailNickname.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblADImportAddSuffixMailNickname.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblADImportAddSuffixMailNickname.Image = ((System.Drawing.Image)(resources.GetObject("lblADImportAddSuffixMailNickname.Image")));
            this.lblADImportAddSuffixMailNickname.Location = new System.Drawing.Point(274, 235);
            this.lblADImportAddSuffixMailNickname.Name = "lblADImportAddSuffixMailNickname";
            this.lblADImportAddSuffixMailNickname.Size = new System.Drawing.Size(33, 23);
            this.lblADImportAddSuffixMailNickname.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblADImportAddSuffixMailNickname, new DevComponents.DotNetBar.SuperTooltipInfo("Add suffix to MailNickname", "", "This adds a suffix to MailNickname only when AlteTia creates a new contact.\r\n\r\nPlease" +
                        " notice that the MailNickname has a limit of 64 charakters.\r\n\r\nAllowed charac" +
                        "ters: a-z A-Z 0-9 and . _ - +", ((System.Drawing.Image)(resources.GetObject("lblADImportAddSuffixMailNickname.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblADImportAddSuffixMailNickname.TabIndex = 145;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Image = ((System.Drawing.Image)(resources.GetObject("labelX9.Image")));
            this.labelX9.Location = new System.Drawing.Point(274, 200);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(33, 23);
            this.labelX9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX9, new DevComponents.DotNetBar.SuperTooltipInfo("Import SIP addresses", "", "This will import all of the addresses in the ProxyAddresses attribute marked as SI" +
                        "P address.", ((System.Drawing.Image)(resources.GetObject("labelX9.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX9.TabIndex = 143;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Image = ((System.Drawing.Image)(resources.GetObject("labelX8.Image")));
            this.labelX8.Location = new System.Drawing.Point(274, 60);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(33, 23);
            this.labelX8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX8, new DevComponents.DotNetBar.SuperTooltipInfo("Modify primary SMTP address with domain", "", resources.GetString("labelX8.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX8.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX8.TabIndex = 140;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Image = ((System.Drawing.Image)(resources.GetObject("labelX5.Image")));
            this.labelX5.Location = new System.Drawing.Point(274, 130);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(33, 23);
            this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX5, new DevComponents.DotNetBar.SuperTooltipInfo("Import only primary SMTP address", "", "This will only import the primary SMTP address and not any of the secondary ones.", ((System.Drawing.Image)(resources.GetObject("labelX5.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX5.TabIndex = 138;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Image = ((System.Drawing.Image)(resources.GetObject("labelX3.Image")));
            this.labelX3.Location = new System.Drawing.Point(274, 165);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(33, 23);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX3, new DevComponents.DotNetBar.SuperTooltipInfo("Import X500 addresses", "", "This will import all of the addresses in the ProxyAddresses attribute marked as X5" +
                        "00 address.", ((System.Drawing.Image)(resources.GetObject("labelX3.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX3.TabIndex = 136;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Image = ((System.Drawing.Image)(resources.GetObject("labelX4.Image")));
            this.labelX4.Location = new System.Drawing.Point(274, 95);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(33, 23);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX4, new DevComponents.DotNetBar.SuperTooltipInfo("Modify mail address with domain", "", resources.GetString("labelX4.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX4.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX4.TabIndex = 133;
            // 
            // lblDirectoryImport05i
            // 
            this.lblDirectoryImport05i.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDirectoryImport05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport05i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport05i.Image")));
            this.lblDirectoryImport05i.Location = new System.Drawing.Point(274, 25);
            this.lblDirectoryImport05i.Name = "lblDirectoryImport05i";
            this.lblDirectoryImport05i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryImport05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport05i, new DevComponents.DotNetBar.SuperTooltipInfo("Modify target address with domain", "", resources.GetString("lblDirectoryImport05i.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport05i.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblDirectoryImport05i.TabIndex = 130;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Image = ((System.Drawing.Image)(resources.GetObject("labelX12.Image")));
            this.labelX12.Location = new System.Drawing.Point(274, 302);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(33, 23);
            this.labelX12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX12, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Picture", "", "This will automatically sync the user’s picture as well.", ((System.Drawing.Image)(resources.GetObject("labelX12.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX12.TabIndex = 132;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Image = ((System.Drawing.Image)(resources.GetObject("labelX11.Image")));
            this.labelX11.Location = new System.Drawing.Point(274, 266);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(33, 23);
            this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX11, new DevComponents.DotNetBar.SuperTooltipInfo("Support cross-forest delegation", "", resources.GetString("labelX11.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX11.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX11.TabIndex = 130;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Image = ((System.Drawing.Image)(resources.GetObject("labelX7.Image")));
            this.labelX7.Location = new System.Drawing.Point(274, 228);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(33, 23);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX7, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Manager", "", "This will automatically sync the user’s manager as well.", ((System.Drawing.Image)(resources.GetObject("labelX7.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX7.TabIndex = 125;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Image = ((System.Drawing.Image)(resources.GetObject("labelX6.Image")));
            this.labelX6.Location = new System.Drawing.Point(274, 61);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(33, 23);
            this.labelX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX6, new DevComponents.DotNetBar.SuperTooltipInfo("Use MAPI rich text format", "", resources.GetString("labelX6.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX6.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX6.TabIndex = 118;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(274, 97);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(33, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX1, new DevComponents.DotNetBar.SuperTooltipInfo("Include hidden objects", "", "Hide all objects which hide from address lists at the source", ((System.Drawing.Image)(resources.GetObject("labelX1.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX1.TabIndex = 112;
            // 
            // lblDirectoryImport03i
            // 
            this.lblDirectoryImport03i.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDirectoryImport03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport03i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport03i.Image")));
            this.lblDirectoryImport03i.Location = new System.Drawing.Point(274, 25);
            this.lblDirectoryImport03i.Name = "lblDirectoryImport03i";
            this.lblDirectoryImport03i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryImport03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport03i, new DevComponents.DotNetBar.SuperTooltipInfo("Create sub-OUs for each sending domain", "", resources.GetString("lblDirectoryImport03i.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport03i.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblDirectoryImport03i.TabIndex = 102;
            // 
            // lblDirectoryImport04i
            // 
            this.lblDirectoryImport04i.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDirectoryImport04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport04i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport04i.Image")));
            this.lblDirectoryImport04i.Location = new System.Drawing.Point(274, 132);
            this.lblDirectoryImport04i.Name = "lblDirectoryImport04i";
            this.lblDirectoryImport04i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryImport04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport04i, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Group", "", resources.GetString("lblDirectoryImport04i.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport04i.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblDirectoryImport04i.TabIndex = 110;
            // 
            // lblDirectoryImport06i
            // 
            this.lblDirectoryImport06i.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDirectoryImport06i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport06i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport06i.Image")));
            this.lblDirectoryImport06i.Location = new System.Drawing.Point(274, 25);
            this.lblDirectoryImport06i.Name = "lblDirectoryImport06i";
            this.lblDirectoryImport06i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryImport06i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport06i, new DevComponents.DotNetBar.SuperTooltipInfo("Hide From Address Lists (all Objects)", "", resources.GetString("lblDirectoryImport06i.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport06i.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblDirectoryImport06i.TabIndex = 129;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Image = ((System.Drawing.Image)(resources.GetObject("labelX10.Image")));
            this.labelX10.Location = new System.Drawing.Point(274, 61);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(33, 23);
            this.labelX10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX10, new DevComponents.DotNetBar.SuperTooltipInfo("Default Settings / Custom Settings", "", resources.GetString("labelX10.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX10.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX10.TabIndex = 127;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(11, 449);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(329, 29);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 80;
            this.labelX2.Text = "It is recommended to read the manual for detailed information";
            this.labelX2.WordWrap = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlEMailAddresses);
            this.tabControl1.Controls.Add(this.tabControlGeneral);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlAddressLists);
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(1, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 2;
            this.tabControl1.Size = new System.Drawing.Size(552, 441);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl1.TabIndex = 81;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabGeneral);
            this.tabControl1.Tabs.Add(this.tabEMailAddresses);
            this.tabControl1.Tabs.Add(this.tabEMailAddresses2);
            this.tabControl1.Tabs.Add(this.tabAddressLists);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlEMailAddresses
            // 
            this.tabControlEMailAddresses.Controls.Add(this.labelX14);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportRetainTargetAddressOfUsers);
            this.tabControlEMailAddresses.Controls.Add(this.txtADImportAddSuffixMailNickname);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportAddSuffixMailNickname);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportSIPAdresses);
            this.tabControlEMailAddresses.Controls.Add(this.txtADImportCreateSMTPAddress);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportCreateSMTPAddress);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportMainSMTPAdressesOnly);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportX500Adresses);
            this.tabControlEMailAddresses.Controls.Add(this.txtADImportCreateMailAddress);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportCreateMailAddress);
            this.tabControlEMailAddresses.Controls.Add(this.txtADImportCreateTargetAddress);
            this.tabControlEMailAddresses.Controls.Add(this.chkADImportCreateTargetAddress);
            this.tabControlEMailAddresses.Controls.Add(this.lblADImportAddSuffixMailNickname);
            this.tabControlEMailAddresses.Controls.Add(this.labelX9);
            this.tabControlEMailAddresses.Controls.Add(this.labelX8);
            this.tabControlEMailAddresses.Controls.Add(this.labelX5);
            this.tabControlEMailAddresses.Controls.Add(this.labelX3);
            this.tabControlEMailAddresses.Controls.Add(this.labelX4);
            this.tabControlEMailAddresses.Controls.Add(this.lblDirectoryImport05i);
            this.tabControlEMailAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEMailAddresses.Location = new System.Drawing.Point(0, 27);
            this.tabControlEMailAddresses.Name = "tabControlEMailAddresses";
            this.tabControlEMailAddresses.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlEMailAddresses.Size = new System.Drawing.Size(552, 414);
            // 
            // 
            // 
            this.tabControlEMailAddresses.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlEMailAddresses.Style.Class = "";
            this.tabControlEMailAddresses.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabControlEMailAddresses.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlEMailAddresses.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlEMailAddresses.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlEMailAddresses.Style.GradientAngle = 90;
            this.tabControlEMailAddresses.TabIndex = 3;
            this.tabControlEMailAddresses.TabItem = this.tabEMailAddresses;
            // 
            // chkADImportRetainTargetAddressOfUsers
            // 
            this.chkADImportRetainTargetAddressOfUsers.AutoSize = true;
            this.chkADImportRetainTargetAddressOfUsers.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportRetainTargetAddressOfUsers.BackgroundStyle.Class = "";
            this.chkADImportRetainTargetAddressOfUsers.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportRetainTargetAddressOfUsers.Location = new System.Drawing.Point(11, 275);
            this.chkADImportRetainTargetAddressOfUsers.Name = "chkADImportRetainTargetAddressOfUsers";
            this.chkADImportRetainTargetAddressOfUsers.Size = new System.Drawing.Size(168, 15);
            this.chkADImportRetainTargetAddressOfUsers.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportRetainTargetAddressOfUsers.TabIndex = 147;
            this.chkADImportRetainTargetAddressOfUsers.Text = "Retain targetAddress of users";
            // 
            // txtADImportAddSuffixMailNickname
            // 
            this.txtADImportAddSuffixMailNickname.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtADImportAddSuffixMailNickname.Border.Class = "TextBoxBorder";
            this.txtADImportAddSuffixMailNickname.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtADImportAddSuffixMailNickname.Enabled = false;
            this.txtADImportAddSuffixMailNickname.ForeColor = System.Drawing.Color.Black;
            this.txtADImportAddSuffixMailNickname.Location = new System.Drawing.Point(333, 235);
            this.txtADImportAddSuffixMailNickname.Name = "txtADImportAddSuffixMailNickname";
            this.txtADImportAddSuffixMailNickname.Size = new System.Drawing.Size(168, 20);
            this.txtADImportAddSuffixMailNickname.TabIndex = 146;
            this.txtADImportAddSuffixMailNickname.TextChanged += new System.EventHandler(this.txtADImportAddSuffixMailNickname_TextChanged);
            // 
            // chkADImportAddSuffixMailNickname
            // 
            this.chkADImportAddSuffixMailNickname.AutoSize = true;
            this.chkADImportAddSuffixMailNickname.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportAddSuffixMailNickname.BackgroundStyle.Class = "";
            this.chkADImportAddSuffixMailNickname.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportAddSuffixMailNickname.Location = new System.Drawing.Point(11, 240);
            this.chkADImportAddSuffixMailNickname.Name = "chkADImportAddSuffixMailNickname";
            this.chkADImportAddSuffixMailNickname.Size = new System.Drawing.Size(158, 15);
            this.chkADImportAddSuffixMailNickname.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportAddSuffixMailNickname.TabIndex = 144;
            this.chkADImportAddSuffixMailNickname.Text = "Add suffix to  MailNickname";
            this.chkADImportAddSuffixMailNickname.CheckedChanged += new System.EventHandler(this.chkADImportAddSuffixMailNickname_CheckedChanged);
            // 
            // chkADImportSIPAdresses
            // 
            this.chkADImportSIPAdresses.AutoSize = true;
            this.chkADImportSIPAdresses.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportSIPAdresses.BackgroundStyle.Class = "";
            this.chkADImportSIPAdresses.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportSIPAdresses.Location = new System.Drawing.Point(11, 205);
            this.chkADImportSIPAdresses.Name = "chkADImportSIPAdresses";
            this.chkADImportSIPAdresses.Size = new System.Drawing.Size(128, 15);
            this.chkADImportSIPAdresses.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportSIPAdresses.TabIndex = 142;
            this.chkADImportSIPAdresses.Text = "Import SIP addresses";
            // 
            // txtADImportCreateSMTPAddress
            // 
            this.txtADImportCreateSMTPAddress.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtADImportCreateSMTPAddress.Border.Class = "TextBoxBorder";
            this.txtADImportCreateSMTPAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtADImportCreateSMTPAddress.Enabled = false;
            this.txtADImportCreateSMTPAddress.ForeColor = System.Drawing.Color.Black;
            this.txtADImportCreateSMTPAddress.Location = new System.Drawing.Point(333, 60);
            this.txtADImportCreateSMTPAddress.Name = "txtADImportCreateSMTPAddress";
            this.txtADImportCreateSMTPAddress.Size = new System.Drawing.Size(168, 20);
            this.txtADImportCreateSMTPAddress.TabIndex = 141;
            // 
            // chkADImportCreateSMTPAddress
            // 
            this.chkADImportCreateSMTPAddress.AutoSize = true;
            this.chkADImportCreateSMTPAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportCreateSMTPAddress.BackgroundStyle.Class = "";
            this.chkADImportCreateSMTPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportCreateSMTPAddress.Location = new System.Drawing.Point(11, 65);
            this.chkADImportCreateSMTPAddress.Name = "chkADImportCreateSMTPAddress";
            this.chkADImportCreateSMTPAddress.Size = new System.Drawing.Size(232, 15);
            this.chkADImportCreateSMTPAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportCreateSMTPAddress.TabIndex = 139;
            this.chkADImportCreateSMTPAddress.Text = "Modify primary SMTP address with domain";
            this.chkADImportCreateSMTPAddress.CheckedChanging += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkADImportCreateSMTPAddress_CheckedChanging);
            this.chkADImportCreateSMTPAddress.CheckedChanged += new System.EventHandler(this.chkADImportCreateSMTPAddress_CheckedChanged);
            // 
            // chkADImportMainSMTPAdressesOnly
            // 
            this.chkADImportMainSMTPAdressesOnly.AutoSize = true;
            this.chkADImportMainSMTPAdressesOnly.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportMainSMTPAdressesOnly.BackgroundStyle.Class = "";
            this.chkADImportMainSMTPAdressesOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportMainSMTPAdressesOnly.Location = new System.Drawing.Point(11, 135);
            this.chkADImportMainSMTPAdressesOnly.Name = "chkADImportMainSMTPAdressesOnly";
            this.chkADImportMainSMTPAdressesOnly.Size = new System.Drawing.Size(192, 15);
            this.chkADImportMainSMTPAdressesOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportMainSMTPAdressesOnly.TabIndex = 137;
            this.chkADImportMainSMTPAdressesOnly.Text = "Import only primary SMTP address";
            // 
            // chkADImportX500Adresses
            // 
            this.chkADImportX500Adresses.AutoSize = true;
            this.chkADImportX500Adresses.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportX500Adresses.BackgroundStyle.Class = "";
            this.chkADImportX500Adresses.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportX500Adresses.Location = new System.Drawing.Point(11, 170);
            this.chkADImportX500Adresses.Name = "chkADImportX500Adresses";
            this.chkADImportX500Adresses.Size = new System.Drawing.Size(136, 15);
            this.chkADImportX500Adresses.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportX500Adresses.TabIndex = 135;
            this.chkADImportX500Adresses.Text = "Import X500 addresses";
            // 
            // txtADImportCreateMailAddress
            // 
            this.txtADImportCreateMailAddress.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtADImportCreateMailAddress.Border.Class = "TextBoxBorder";
            this.txtADImportCreateMailAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtADImportCreateMailAddress.Enabled = false;
            this.txtADImportCreateMailAddress.ForeColor = System.Drawing.Color.Black;
            this.txtADImportCreateMailAddress.Location = new System.Drawing.Point(333, 95);
            this.txtADImportCreateMailAddress.Name = "txtADImportCreateMailAddress";
            this.txtADImportCreateMailAddress.Size = new System.Drawing.Size(168, 20);
            this.txtADImportCreateMailAddress.TabIndex = 134;
            // 
            // chkADImportCreateMailAddress
            // 
            this.chkADImportCreateMailAddress.AutoSize = true;
            this.chkADImportCreateMailAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportCreateMailAddress.BackgroundStyle.Class = "";
            this.chkADImportCreateMailAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportCreateMailAddress.Location = new System.Drawing.Point(11, 100);
            this.chkADImportCreateMailAddress.Name = "chkADImportCreateMailAddress";
            this.chkADImportCreateMailAddress.Size = new System.Drawing.Size(182, 15);
            this.chkADImportCreateMailAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportCreateMailAddress.TabIndex = 132;
            this.chkADImportCreateMailAddress.Text = "Modify mail address with domain";
            this.chkADImportCreateMailAddress.CheckedChanged += new System.EventHandler(this.chkADImportCreateMailAddress_CheckedChanged);
            // 
            // txtADImportCreateTargetAddress
            // 
            this.txtADImportCreateTargetAddress.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtADImportCreateTargetAddress.Border.Class = "TextBoxBorder";
            this.txtADImportCreateTargetAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtADImportCreateTargetAddress.Enabled = false;
            this.txtADImportCreateTargetAddress.ForeColor = System.Drawing.Color.Black;
            this.txtADImportCreateTargetAddress.Location = new System.Drawing.Point(333, 25);
            this.txtADImportCreateTargetAddress.Name = "txtADImportCreateTargetAddress";
            this.txtADImportCreateTargetAddress.Size = new System.Drawing.Size(168, 20);
            this.txtADImportCreateTargetAddress.TabIndex = 131;
            // 
            // chkADImportCreateTargetAddress
            // 
            this.chkADImportCreateTargetAddress.AutoSize = true;
            this.chkADImportCreateTargetAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportCreateTargetAddress.BackgroundStyle.Class = "";
            this.chkADImportCreateTargetAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportCreateTargetAddress.Location = new System.Drawing.Point(11, 30);
            this.chkADImportCreateTargetAddress.Name = "chkADImportCreateTargetAddress";
            this.chkADImportCreateTargetAddress.Size = new System.Drawing.Size(190, 15);
            this.chkADImportCreateTargetAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportCreateTargetAddress.TabIndex = 129;
            this.chkADImportCreateTargetAddress.Text = "Modify target address with domain";
            this.chkADImportCreateTargetAddress.CheckedChanged += new System.EventHandler(this.chkADImportCreateTargetAddress_CheckedChanged);
            // 
            // tabEMailAddresses
            // 
            this.tabEMailAddresses.AttachedControl = this.tabControlEMailAddresses;
            this.tabEMailAddresses.Name = "tabEMailAddresses";
            this.tabEMailAddresses.Text = "E-Mail Addresses";
            // 
            // tabControlGeneral
            // 
            this.tabControlGeneral.Controls.Add(this.rbADImportSyncGroupAsGroup);
            this.tabControlGeneral.Controls.Add(this.rbADImportSyncGroupAsContact);
            this.tabControlGeneral.Controls.Add(this.chkADImportSyncPicture);
            this.tabControlGeneral.Controls.Add(this.chkADImportSupportCrossForestDelegation);
            this.tabControlGeneral.Controls.Add(this.chkADImportSyncManager);
            this.tabControlGeneral.Controls.Add(this.cboADImportUseMAPIrichTextFormat);
            this.tabControlGeneral.Controls.Add(this.chkADImportUseMAPIrichTextFormat);
            this.tabControlGeneral.Controls.Add(this.cboADImportSyncGroup);
            this.tabControlGeneral.Controls.Add(this.chkADImportHideFromGAL);
            this.tabControlGeneral.Controls.Add(this.cboADImportCreateOU);
            this.tabControlGeneral.Controls.Add(this.chkADImportCreateOU);
            this.tabControlGeneral.Controls.Add(this.chkADImportSyncGroup);
            this.tabControlGeneral.Controls.Add(this.labelX12);
            this.tabControlGeneral.Controls.Add(this.labelX11);
            this.tabControlGeneral.Controls.Add(this.labelX7);
            this.tabControlGeneral.Controls.Add(this.labelX6);
            this.tabControlGeneral.Controls.Add(this.labelX1);
            this.tabControlGeneral.Controls.Add(this.lblDirectoryImport03i);
            this.tabControlGeneral.Controls.Add(this.lblDirectoryImport04i);
            this.tabControlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlGeneral.Location = new System.Drawing.Point(0, 27);
            this.tabControlGeneral.Name = "tabControlGeneral";
            this.tabControlGeneral.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlGeneral.Size = new System.Drawing.Size(552, 414);
            // 
            // 
            // 
            this.tabControlGeneral.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlGeneral.Style.Class = "";
            this.tabControlGeneral.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabControlGeneral.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlGeneral.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlGeneral.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlGeneral.Style.GradientAngle = 90;
            this.tabControlGeneral.TabIndex = 1;
            this.tabControlGeneral.TabItem = this.tabGeneral;
            // 
            // rbADImportSyncGroupAsGroup
            // 
            this.rbADImportSyncGroupAsGroup.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rbADImportSyncGroupAsGroup.BackgroundStyle.Class = "";
            this.rbADImportSyncGroupAsGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbADImportSyncGroupAsGroup.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbADImportSyncGroupAsGroup.Enabled = false;
            this.rbADImportSyncGroupAsGroup.Location = new System.Drawing.Point(30, 193);
            this.rbADImportSyncGroupAsGroup.Name = "rbADImportSyncGroupAsGroup";
            this.rbADImportSyncGroupAsGroup.Size = new System.Drawing.Size(257, 23);
            this.rbADImportSyncGroupAsGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbADImportSyncGroupAsGroup.TabIndex = 134;
            this.rbADImportSyncGroupAsGroup.Text = "Create groups without members as group";
            // 
            // rbADImportSyncGroupAsContact
            // 
            this.rbADImportSyncGroupAsContact.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rbADImportSyncGroupAsContact.BackgroundStyle.Class = "";
            this.rbADImportSyncGroupAsContact.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbADImportSyncGroupAsContact.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbADImportSyncGroupAsContact.Checked = true;
            this.rbADImportSyncGroupAsContact.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbADImportSyncGroupAsContact.CheckValue = "Y";
            this.rbADImportSyncGroupAsContact.Enabled = false;
            this.rbADImportSyncGroupAsContact.Location = new System.Drawing.Point(30, 164);
            this.rbADImportSyncGroupAsContact.Name = "rbADImportSyncGroupAsContact";
            this.rbADImportSyncGroupAsContact.Size = new System.Drawing.Size(257, 23);
            this.rbADImportSyncGroupAsContact.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbADImportSyncGroupAsContact.TabIndex = 133;
            this.rbADImportSyncGroupAsContact.Text = "Create groups without members as contact";
            // 
            // chkADImportSyncPicture
            // 
            this.chkADImportSyncPicture.AutoSize = true;
            this.chkADImportSyncPicture.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportSyncPicture.BackgroundStyle.Class = "";
            this.chkADImportSyncPicture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportSyncPicture.Location = new System.Drawing.Point(11, 306);
            this.chkADImportSyncPicture.Name = "chkADImportSyncPicture";
            this.chkADImportSyncPicture.Size = new System.Drawing.Size(120, 15);
            this.chkADImportSyncPicture.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportSyncPicture.TabIndex = 131;
            this.chkADImportSyncPicture.Text = "Synchronize Picture";
            // 
            // chkADImportSupportCrossForestDelegation
            // 
            this.chkADImportSupportCrossForestDelegation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportSupportCrossForestDelegation.BackgroundStyle.Class = "";
            this.chkADImportSupportCrossForestDelegation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportSupportCrossForestDelegation.Location = new System.Drawing.Point(11, 266);
            this.chkADImportSupportCrossForestDelegation.Name = "chkADImportSupportCrossForestDelegation";
            this.chkADImportSupportCrossForestDelegation.Size = new System.Drawing.Size(175, 24);
            this.chkADImportSupportCrossForestDelegation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportSupportCrossForestDelegation.TabIndex = 129;
            this.chkADImportSupportCrossForestDelegation.Text = "Support cross-forest delegation";
            this.chkADImportSupportCrossForestDelegation.CheckedChanged += new System.EventHandler(this.chkADImportSupportCrossForestDelegation_CheckedChanged);
            // 
            // chkADImportSyncManager
            // 
            this.chkADImportSyncManager.AutoSize = true;
            this.chkADImportSyncManager.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportSyncManager.BackgroundStyle.Class = "";
            this.chkADImportSyncManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportSyncManager.Location = new System.Drawing.Point(11, 232);
            this.chkADImportSyncManager.Name = "chkADImportSyncManager";
            this.chkADImportSyncManager.Size = new System.Drawing.Size(129, 15);
            this.chkADImportSyncManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportSyncManager.TabIndex = 124;
            this.chkADImportSyncManager.Text = "Synchronize Manager";
            // 
            // cboADImportUseMAPIrichTextFormat
            // 
            this.cboADImportUseMAPIrichTextFormat.DisplayMember = "Text";
            this.cboADImportUseMAPIrichTextFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboADImportUseMAPIrichTextFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboADImportUseMAPIrichTextFormat.DropDownWidth = 268;
            this.cboADImportUseMAPIrichTextFormat.Enabled = false;
            this.cboADImportUseMAPIrichTextFormat.FormattingEnabled = true;
            this.cboADImportUseMAPIrichTextFormat.ItemHeight = 16;
            this.cboADImportUseMAPIrichTextFormat.Location = new System.Drawing.Point(333, 62);
            this.cboADImportUseMAPIrichTextFormat.Name = "cboADImportUseMAPIrichTextFormat";
            this.cboADImportUseMAPIrichTextFormat.Size = new System.Drawing.Size(168, 22);
            this.cboADImportUseMAPIrichTextFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboADImportUseMAPIrichTextFormat.TabIndex = 119;
            // 
            // chkADImportUseMAPIrichTextFormat
            // 
            this.chkADImportUseMAPIrichTextFormat.AutoSize = true;
            this.chkADImportUseMAPIrichTextFormat.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportUseMAPIrichTextFormat.BackgroundStyle.Class = "";
            this.chkADImportUseMAPIrichTextFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportUseMAPIrichTextFormat.Location = new System.Drawing.Point(11, 65);
            this.chkADImportUseMAPIrichTextFormat.Name = "chkADImportUseMAPIrichTextFormat";
            this.chkADImportUseMAPIrichTextFormat.Size = new System.Drawing.Size(147, 15);
            this.chkADImportUseMAPIrichTextFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportUseMAPIrichTextFormat.TabIndex = 117;
            this.chkADImportUseMAPIrichTextFormat.Text = "Use MAPI rich text format";
            this.chkADImportUseMAPIrichTextFormat.CheckedChanged += new System.EventHandler(this.chkADImportUseMAPIrichTextFormat_CheckedChanged);
            // 
            // cboADImportSyncGroup
            // 
            this.cboADImportSyncGroup.DisplayMember = "Text";
            this.cboADImportSyncGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboADImportSyncGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboADImportSyncGroup.DropDownWidth = 268;
            this.cboADImportSyncGroup.Enabled = false;
            this.cboADImportSyncGroup.FormattingEnabled = true;
            this.cboADImportSyncGroup.ItemHeight = 16;
            this.cboADImportSyncGroup.Location = new System.Drawing.Point(333, 133);
            this.cboADImportSyncGroup.Name = "cboADImportSyncGroup";
            this.cboADImportSyncGroup.Size = new System.Drawing.Size(168, 22);
            this.cboADImportSyncGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboADImportSyncGroup.TabIndex = 116;
            // 
            // chkADImportHideFromGAL
            // 
            this.chkADImportHideFromGAL.AutoSize = true;
            this.chkADImportHideFromGAL.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportHideFromGAL.BackgroundStyle.Class = "";
            this.chkADImportHideFromGAL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportHideFromGAL.Location = new System.Drawing.Point(11, 101);
            this.chkADImportHideFromGAL.Name = "chkADImportHideFromGAL";
            this.chkADImportHideFromGAL.Size = new System.Drawing.Size(132, 15);
            this.chkADImportHideFromGAL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportHideFromGAL.TabIndex = 111;
            this.chkADImportHideFromGAL.Text = "Include hidden objects";
            // 
            // cboADImportCreateOU
            // 
            this.cboADImportCreateOU.DisplayMember = "Text";
            this.cboADImportCreateOU.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboADImportCreateOU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboADImportCreateOU.Enabled = false;
            this.cboADImportCreateOU.FormattingEnabled = true;
            this.cboADImportCreateOU.ItemHeight = 16;
            this.cboADImportCreateOU.Location = new System.Drawing.Point(333, 25);
            this.cboADImportCreateOU.Name = "cboADImportCreateOU";
            this.cboADImportCreateOU.Size = new System.Drawing.Size(168, 22);
            this.cboADImportCreateOU.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboADImportCreateOU.TabIndex = 103;
            // 
            // chkADImportCreateOU
            // 
            this.chkADImportCreateOU.AutoSize = true;
            this.chkADImportCreateOU.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportCreateOU.BackgroundStyle.Class = "";
            this.chkADImportCreateOU.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportCreateOU.Location = new System.Drawing.Point(11, 30);
            this.chkADImportCreateOU.Name = "chkADImportCreateOU";
            this.chkADImportCreateOU.Size = new System.Drawing.Size(225, 15);
            this.chkADImportCreateOU.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportCreateOU.TabIndex = 101;
            this.chkADImportCreateOU.Text = "Create sub-OUs for each sending domain";
            this.chkADImportCreateOU.CheckedChanged += new System.EventHandler(this.chkADImportCreateOU_CheckedChanged);
            // 
            // chkADImportSyncGroup
            // 
            this.chkADImportSyncGroup.AutoSize = true;
            this.chkADImportSyncGroup.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportSyncGroup.BackgroundStyle.Class = "";
            this.chkADImportSyncGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportSyncGroup.Location = new System.Drawing.Point(11, 136);
            this.chkADImportSyncGroup.Name = "chkADImportSyncGroup";
            this.chkADImportSyncGroup.Size = new System.Drawing.Size(117, 15);
            this.chkADImportSyncGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportSyncGroup.TabIndex = 109;
            this.chkADImportSyncGroup.Text = "Synchronize Group";
            this.chkADImportSyncGroup.CheckedChanged += new System.EventHandler(this.chkADImportSyncGroup_CheckedChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.tabControlGeneral;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.labelX13);
            this.tabControlPanel1.Controls.Add(this.lvProperties);
            this.tabControlPanel1.Controls.Add(this.txtSecondarySmtpAddress);
            this.tabControlPanel1.Controls.Add(this.groupRuleOnlyFor);
            this.tabControlPanel1.Controls.Add(this.chkADImportAddSecondarySmtpAddress);
            this.tabControlPanel1.Controls.Add(this.btnRemove);
            this.tabControlPanel1.Controls.Add(this.btnAdd);
            this.tabControlPanel1.Controls.Add(this.btnAddProperty);
            this.tabControlPanel1.Controls.Add(this.lblADImportAddSecondarySmtpAddress);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(552, 414);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Class = "";
            this.tabControlPanel1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 4;
            this.tabControlPanel1.TabItem = this.tabEMailAddresses2;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(11, 51);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(420, 23);
            this.labelX13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX13.TabIndex = 163;
            this.labelX13.Text = "Build an additional secondary smtp address i.e. %givenName%.%sn%@company.example";
            // 
            // lvProperties
            // 
            this.lvProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProperties.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lvProperties.Border.Class = "ListViewBorder";
            this.lvProperties.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvProperties.Enabled = false;
            this.lvProperties.ForeColor = System.Drawing.Color.Black;
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvProperties.Location = new System.Drawing.Point(11, 209);
            this.lvProperties.MultiSelect = false;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lvProperties.Size = new System.Drawing.Size(530, 189);
            this.lvProperties.TabIndex = 162;
            this.lvProperties.UseCompatibleStateImageBehavior = false;
            this.lvProperties.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 350;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 350;
            // 
            // txtSecondarySmtpAddress
            // 
            this.txtSecondarySmtpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecondarySmtpAddress.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtSecondarySmtpAddress.Border.Class = "TextBoxBorder";
            this.txtSecondarySmtpAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSecondarySmtpAddress.Enabled = false;
            this.txtSecondarySmtpAddress.ForeColor = System.Drawing.Color.Black;
            this.txtSecondarySmtpAddress.Location = new System.Drawing.Point(10, 76);
            this.txtSecondarySmtpAddress.Name = "txtSecondarySmtpAddress";
            this.txtSecondarySmtpAddress.Size = new System.Drawing.Size(421, 20);
            this.txtSecondarySmtpAddress.TabIndex = 157;
            // 
            // groupRuleOnlyFor
            // 
            this.groupRuleOnlyFor.BackColor = System.Drawing.Color.White;
            this.groupRuleOnlyFor.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRuleOnlyFor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.groupRuleOnlyFor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupRuleOnlyFor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRuleOnlyFor.Controls.Add(this.chkPublicFolder);
            this.groupRuleOnlyFor.Controls.Add(this.chkDynamicDistributionList);
            this.groupRuleOnlyFor.Controls.Add(this.chkGroup);
            this.groupRuleOnlyFor.Controls.Add(this.chkContact);
            this.groupRuleOnlyFor.Controls.Add(this.chkUser);
            this.groupRuleOnlyFor.Enabled = false;
            this.groupRuleOnlyFor.Location = new System.Drawing.Point(11, 107);
            this.groupRuleOnlyFor.Name = "groupRuleOnlyFor";
            this.groupRuleOnlyFor.Size = new System.Drawing.Size(530, 47);
            // 
            // 
            // 
            this.groupRuleOnlyFor.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ButtonPressedBackground2;
            this.groupRuleOnlyFor.Style.BackColorGradientAngle = 90;
            this.groupRuleOnlyFor.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ButtonPressedBackground;
            this.groupRuleOnlyFor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderBottomWidth = 1;
            this.groupRuleOnlyFor.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ButtonPressedBorder;
            this.groupRuleOnlyFor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderLeftWidth = 1;
            this.groupRuleOnlyFor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderRightWidth = 1;
            this.groupRuleOnlyFor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderTopWidth = 1;
            this.groupRuleOnlyFor.Style.CornerDiameter = 4;
            this.groupRuleOnlyFor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRuleOnlyFor.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupRuleOnlyFor.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupRuleOnlyFor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRuleOnlyFor.TabIndex = 159;
            this.groupRuleOnlyFor.Text = "Add additional secondary smtp address to proxyAddresses for source object";
            // 
            // chkPublicFolder
            // 
            this.chkPublicFolder.AutoSize = true;
            this.chkPublicFolder.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkPublicFolder.BackgroundStyle.Class = "";
            this.chkPublicFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPublicFolder.Checked = true;
            this.chkPublicFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPublicFolder.CheckValue = "Y";
            this.chkPublicFolder.Location = new System.Drawing.Point(400, 5);
            this.chkPublicFolder.Name = "chkPublicFolder";
            this.chkPublicFolder.Size = new System.Drawing.Size(84, 15);
            this.chkPublicFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPublicFolder.TabIndex = 64;
            this.chkPublicFolder.Text = "PublicFolder";
            // 
            // chkDynamicDistributionList
            // 
            this.chkDynamicDistributionList.AutoSize = true;
            this.chkDynamicDistributionList.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkDynamicDistributionList.BackgroundStyle.Class = "";
            this.chkDynamicDistributionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDynamicDistributionList.Checked = true;
            this.chkDynamicDistributionList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDynamicDistributionList.CheckValue = "Y";
            this.chkDynamicDistributionList.Location = new System.Drawing.Point(240, 5);
            this.chkDynamicDistributionList.Name = "chkDynamicDistributionList";
            this.chkDynamicDistributionList.Size = new System.Drawing.Size(138, 15);
            this.chkDynamicDistributionList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDynamicDistributionList.TabIndex = 63;
            this.chkDynamicDistributionList.Text = "DynamicDistributionList";
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkGroup.BackgroundStyle.Class = "";
            this.chkGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup.Checked = true;
            this.chkGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup.CheckValue = "Y";
            this.chkGroup.Location = new System.Drawing.Point(160, 5);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(53, 15);
            this.chkGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkGroup.TabIndex = 62;
            this.chkGroup.Text = "Group";
            // 
            // chkContact
            // 
            this.chkContact.AutoSize = true;
            this.chkContact.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkContact.BackgroundStyle.Class = "";
            this.chkContact.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkContact.Checked = true;
            this.chkContact.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContact.CheckValue = "Y";
            this.chkContact.Location = new System.Drawing.Point(80, 5);
            this.chkContact.Name = "chkContact";
            this.chkContact.Size = new System.Drawing.Size(60, 15);
            this.chkContact.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkContact.TabIndex = 61;
            this.chkContact.Text = "Contact";
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkUser.BackgroundStyle.Class = "";
            this.chkUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUser.Checked = true;
            this.chkUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUser.CheckValue = "Y";
            this.chkUser.Location = new System.Drawing.Point(10, 5);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(46, 15);
            this.chkUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUser.TabIndex = 60;
            this.chkUser.Text = "User";
            // 
            // chkADImportAddSecondarySmtpAddress
            // 
            this.chkADImportAddSecondarySmtpAddress.AutoSize = true;
            this.chkADImportAddSecondarySmtpAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportAddSecondarySmtpAddress.BackgroundStyle.Class = "";
            this.chkADImportAddSecondarySmtpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportAddSecondarySmtpAddress.Location = new System.Drawing.Point(11, 30);
            this.chkADImportAddSecondarySmtpAddress.Name = "chkADImportAddSecondarySmtpAddress";
            this.chkADImportAddSecondarySmtpAddress.Size = new System.Drawing.Size(309, 15);
            this.chkADImportAddSecondarySmtpAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportAddSecondarySmtpAddress.TabIndex = 155;
            this.chkADImportAddSecondarySmtpAddress.Text = "Add additional secondary smtp address to proxyAddresses";
            this.chkADImportAddSecondarySmtpAddress.CheckedChanged += new System.EventHandler(this.chkADImportAddSecondarySmtpAddress_CheckedChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Enabled = false;
            this.btnRemove.Image = global::AlteTia.Properties.Resources.delete_16x16;
            this.btnRemove.Location = new System.Drawing.Point(301, 172);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(240, 29);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.TabIndex = 161;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Enabled = false;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(11, 172);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(240, 29);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 160;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddProperty
            // 
            this.btnAddProperty.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddProperty.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddProperty.Enabled = false;
            this.btnAddProperty.Image = ((System.Drawing.Image)(resources.GetObject("btnAddProperty.Image")));
            this.btnAddProperty.Location = new System.Drawing.Point(437, 67);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new System.Drawing.Size(104, 29);
            this.btnAddProperty.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddProperty.TabIndex = 158;
            this.btnAddProperty.Text = "Add property";
            this.btnAddProperty.Click += new System.EventHandler(this.btnAddProperty_Click);
            // 
            // tabEMailAddresses2
            // 
            this.tabEMailAddresses2.AttachedControl = this.tabControlPanel1;
            this.tabEMailAddresses2.Name = "tabEMailAddresses2";
            this.tabEMailAddresses2.Text = "E-Mail Addresses 2";
            // 
            // tabControlAddressLists
            // 
            this.tabControlAddressLists.Controls.Add(this.lblDirectoryImport06i);
            this.tabControlAddressLists.Controls.Add(this.chkADImportHideFromAddressLists);
            this.tabControlAddressLists.Controls.Add(this.labelX10);
            this.tabControlAddressLists.Controls.Add(this.chkAddressListsCustom);
            this.tabControlAddressLists.Controls.Add(this.chkAddressListsDefault);
            this.tabControlAddressLists.Controls.Add(this.advTreeAddressLists);
            this.tabControlAddressLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAddressLists.Location = new System.Drawing.Point(0, 27);
            this.tabControlAddressLists.Name = "tabControlAddressLists";
            this.tabControlAddressLists.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlAddressLists.Size = new System.Drawing.Size(552, 414);
            // 
            // 
            // 
            this.tabControlAddressLists.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlAddressLists.Style.Class = "";
            this.tabControlAddressLists.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabControlAddressLists.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlAddressLists.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlAddressLists.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlAddressLists.Style.GradientAngle = 90;
            this.tabControlAddressLists.TabIndex = 2;
            this.tabControlAddressLists.TabItem = this.tabAddressLists;
            // 
            // chkADImportHideFromAddressLists
            // 
            this.chkADImportHideFromAddressLists.AutoSize = true;
            this.chkADImportHideFromAddressLists.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkADImportHideFromAddressLists.BackgroundStyle.Class = "";
            this.chkADImportHideFromAddressLists.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADImportHideFromAddressLists.Location = new System.Drawing.Point(11, 30);
            this.chkADImportHideFromAddressLists.Name = "chkADImportHideFromAddressLists";
            this.chkADImportHideFromAddressLists.Size = new System.Drawing.Size(204, 15);
            this.chkADImportHideFromAddressLists.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADImportHideFromAddressLists.TabIndex = 128;
            this.chkADImportHideFromAddressLists.Text = "Hide From Address Lists (all Objects)";
            // 
            // chkAddressListsCustom
            // 
            this.chkAddressListsCustom.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkAddressListsCustom.BackgroundStyle.Class = "";
            this.chkAddressListsCustom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAddressListsCustom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAddressListsCustom.Location = new System.Drawing.Point(142, 61);
            this.chkAddressListsCustom.Name = "chkAddressListsCustom";
            this.chkAddressListsCustom.Size = new System.Drawing.Size(100, 23);
            this.chkAddressListsCustom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAddressListsCustom.TabIndex = 3;
            this.chkAddressListsCustom.Text = "Custom Settings";
            this.chkAddressListsCustom.CheckedChanged += new System.EventHandler(this.chkAddressListsCustom_CheckedChanged);
            // 
            // chkAddressListsDefault
            // 
            this.chkAddressListsDefault.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkAddressListsDefault.BackgroundStyle.Class = "";
            this.chkAddressListsDefault.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAddressListsDefault.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAddressListsDefault.Checked = true;
            this.chkAddressListsDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddressListsDefault.CheckValue = "Y";
            this.chkAddressListsDefault.Location = new System.Drawing.Point(11, 61);
            this.chkAddressListsDefault.Name = "chkAddressListsDefault";
            this.chkAddressListsDefault.Size = new System.Drawing.Size(100, 23);
            this.chkAddressListsDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAddressListsDefault.TabIndex = 2;
            this.chkAddressListsDefault.Text = "Default Settings";
            // 
            // advTreeAddressLists
            // 
            this.advTreeAddressLists.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeAddressLists.AllowDrop = true;
            this.advTreeAddressLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeAddressLists.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeAddressLists.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeAddressLists.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeAddressLists.DragDropEnabled = false;
            this.advTreeAddressLists.Enabled = false;
            this.advTreeAddressLists.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeAddressLists.Location = new System.Drawing.Point(10, 90);
            this.advTreeAddressLists.Name = "advTreeAddressLists";
            this.advTreeAddressLists.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAllGlobalAddressLists});
            this.advTreeAddressLists.NodesConnector = this.nodeConnector1;
            this.advTreeAddressLists.NodeStyle = this.elementStyle1;
            this.advTreeAddressLists.PathSeparator = ";";
            this.advTreeAddressLists.Size = new System.Drawing.Size(531, 320);
            this.advTreeAddressLists.Styles.Add(this.elementStyle1);
            this.advTreeAddressLists.TabIndex = 1;
            this.advTreeAddressLists.Text = "advTree1";
            this.advTreeAddressLists.BeforeCheck += new DevComponents.AdvTree.AdvTreeCellBeforeCheckEventHandler(this.advTreeAddressLists_BeforeCheck);
            // 
            // nodeAllGlobalAddressLists
            // 
            this.nodeAllGlobalAddressLists.Expanded = true;
            this.nodeAllGlobalAddressLists.Image = global::AlteTia.Properties.Resources.folder;
            this.nodeAllGlobalAddressLists.Name = "nodeAllGlobalAddressLists";
            this.nodeAllGlobalAddressLists.Text = "All Global Address Lists";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // tabAddressLists
            // 
            this.tabAddressLists.AttachedControl = this.tabControlAddressLists;
            this.tabAddressLists.Name = "tabAddressLists";
            this.tabAddressLists.Text = "Address Lists";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(453, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 29);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.Location = new System.Drawing.Point(346, 449);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(89, 29);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.TabIndex = 66;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Image = ((System.Drawing.Image)(resources.GetObject("labelX14.Image")));
            this.labelX14.Location = new System.Drawing.Point(274, 270);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(33, 23);
            this.labelX14.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX14, new DevComponents.DotNetBar.SuperTooltipInfo("Retain targetAddress of users", "", resources.GetString("labelX14.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX14.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX14.TabIndex = 148;
            // 
            // FrmADImportSettings
            // 
            this.ClientSize = new System.Drawing.Size(554, 486);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmADImportSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Settings";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlEMailAddresses.ResumeLayout(false);
            this.tabControlEMailAddresses.PerformLayout();
            this.tabControlGeneral.ResumeLayout(false);
            this.tabControlGeneral.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.groupRuleOnlyFor.ResumeLayout(false);
            this.groupRuleOnlyFor.PerformLayout();
            this.tabControlAddressLists.ResumeLayout(false);
            this.tabControlAddressLists.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeAddressLists)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
