using System;
using System.Text;
using System.Windows.Forms;

namespace AlteTia
{
    public class FrmEOImportSettings : DevComponents.DotNetBar.Metro.MetroForm
    {
        public FrmEOImportSettings()
        {
            InitializeComponent();
            bApply = false;
            tabControl1.SelectedTab = tabGeneral;
        }

        #region Properties
        public bool bEOImportSyncGroup
        {
            get { return chkEOImportSyncGroup.Checked; }
            set { chkEOImportSyncGroup.Checked = value; }
        }

        public bool bEOImportSyncManager
        {
            get { return chkEOImportSyncManager.Checked; }
            set { chkEOImportSyncManager.Checked = value; }
        }

        public bool bEOImportCreateSMTPAddress
        {
            get { return chkEOImportCreateSMTPAddress.Checked; }
            set
            {
                chkEOImportCreateSMTPAddress.Checked = value;
                try { txtEOImportCreateSMTPAddress.Enabled = chkEOImportCreateSMTPAddress.Checked; }
                catch (Exception) { }
            }
        }

        public bool bEOImportMainSMTPAdressesOnly
        {
            get { return chkEOImportPrimarySMTPAdressesOnly.Checked; }
            set
            {
                chkEOImportPrimarySMTPAdressesOnly.Checked = value;
            }
        }

        public bool bEOImportRetainTargetAddressOfUsers
        {
            get { return chkEOImportRetainTargetAddressOfUsers.Checked; }
            set
            {
                chkEOImportRetainTargetAddressOfUsers.Checked = value;
            }
        }
        #endregion
        #region Events

        /*
         * DialogResult for Apply Okay and Cancel button
         */
        public bool bApply;

        /*
         * Modify SMTP with additional values
         */
        private void chkEOImportCreateSMTPAddress_CheckedChanged(object sender, EventArgs e)
        {
            try { txtEOImportCreateSMTPAddress.Enabled = chkEOImportCreateSMTPAddress.Checked; }
            catch (Exception) { }
        }

        /*
         * Apply selection
         */
        private void btnApply_Click(object sender, EventArgs e)
        {
            bApply = true;
            this.Close();
        }

        /*
         * Cancel selection
         */
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region WindowsFormsDesigner
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEOImportSettings));
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlEMailAddresses = new DevComponents.DotNetBar.TabControlPanel();
            this.chkEOImportRetainTargetAddressOfUsers = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.chkEOImportPrimarySMTPAdressesOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtEOImportCreateSMTPAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDirectoryImport05i = new DevComponents.DotNetBar.LabelX();
            this.chkEOImportCreateSMTPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabEMailAddresses = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlGeneral = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.chkEOImportSyncManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDirectoryImport04i = new DevComponents.DotNetBar.LabelX();
            this.chkEOImportSyncGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlAddressLists = new DevComponents.DotNetBar.TabControlPanel();
            this.tabAddressLists = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlEMailAddresses.SuspendLayout();
            this.tabControlGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackColor = System.Drawing.Color.White;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlEMailAddresses);
            this.tabControl1.Controls.Add(this.tabControlGeneral);
            this.tabControl1.Controls.Add(this.tabControlAddressLists);
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(-4, -2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 2;
            this.tabControl1.Size = new System.Drawing.Size(552, 421);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.tabControl1.TabIndex = 85;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabGeneral);
            this.tabControl1.Tabs.Add(this.tabEMailAddresses);
            this.tabControl1.Tabs.Add(this.tabAddressLists);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlEMailAddresses
            // 
            this.tabControlEMailAddresses.Controls.Add(this.labelX14);
            this.tabControlEMailAddresses.Controls.Add(this.chkEOImportRetainTargetAddressOfUsers);
            this.tabControlEMailAddresses.Controls.Add(this.labelX5);
            this.tabControlEMailAddresses.Controls.Add(this.chkEOImportPrimarySMTPAdressesOnly);
            this.tabControlEMailAddresses.Controls.Add(this.txtEOImportCreateSMTPAddress);
            this.tabControlEMailAddresses.Controls.Add(this.lblDirectoryImport05i);
            this.tabControlEMailAddresses.Controls.Add(this.chkEOImportCreateSMTPAddress);
            this.tabControlEMailAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEMailAddresses.Location = new System.Drawing.Point(0, 27);
            this.tabControlEMailAddresses.Name = "tabControlEMailAddresses";
            this.tabControlEMailAddresses.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlEMailAddresses.Size = new System.Drawing.Size(552, 394);
            this.tabControlEMailAddresses.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlEMailAddresses.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlEMailAddresses.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlEMailAddresses.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlEMailAddresses.Style.GradientAngle = 90;
            this.tabControlEMailAddresses.TabIndex = 3;
            this.tabControlEMailAddresses.TabItem = this.tabEMailAddresses;
            // 
            // chkEOImportRetainTargetAddressOfUsers
            // 
            this.chkEOImportRetainTargetAddressOfUsers.AutoSize = true;
            // 
            // 
            // 
            this.chkEOImportRetainTargetAddressOfUsers.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEOImportRetainTargetAddressOfUsers.BackColor = System.Drawing.Color.Transparent;
            this.chkEOImportRetainTargetAddressOfUsers.Location = new System.Drawing.Point(11, 100);
            this.chkEOImportRetainTargetAddressOfUsers.Name = "chkEOImportRetainTargetAddressOfUsers";
            this.chkEOImportRetainTargetAddressOfUsers.Size = new System.Drawing.Size(165, 20);
            this.chkEOImportRetainTargetAddressOfUsers.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEOImportRetainTargetAddressOfUsers.TabIndex = 148;
            this.chkEOImportRetainTargetAddressOfUsers.Text = "Retain targetAddress of users";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Black;
            this.labelX5.Image = ((System.Drawing.Image)(resources.GetObject("labelX5.Image")));
            this.labelX5.Location = new System.Drawing.Point(274, 60);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(33, 23);
            this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.labelX5, new DevComponents.DotNetBar.SuperTooltipInfo("Import only primary SMTP address", "", "This will only import the primary SMTP address and not any of the secondary ones.", ((System.Drawing.Image)(Properties.Resources.information2_48x48)), null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.labelX5.TabIndex = 138;
            // 
            // chkEOImportPrimarySMTPAdressesOnly
            // 
            this.chkEOImportPrimarySMTPAdressesOnly.AutoSize = true;
            // 
            // 
            // 
            this.chkEOImportPrimarySMTPAdressesOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEOImportPrimarySMTPAdressesOnly.BackColor = System.Drawing.Color.Transparent;
            this.chkEOImportPrimarySMTPAdressesOnly.ForeColor = System.Drawing.Color.Black;
            this.chkEOImportPrimarySMTPAdressesOnly.Location = new System.Drawing.Point(11, 65);
            this.chkEOImportPrimarySMTPAdressesOnly.Name = "chkEOImportPrimarySMTPAdressesOnly";
            this.chkEOImportPrimarySMTPAdressesOnly.Size = new System.Drawing.Size(190, 20);
            this.chkEOImportPrimarySMTPAdressesOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEOImportPrimarySMTPAdressesOnly.TabIndex = 137;
            this.chkEOImportPrimarySMTPAdressesOnly.Text = "Import only primary SMTP address";
            // 
            // txtEOImportCreateSMTPAddress
            // 
            this.txtEOImportCreateSMTPAddress.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEOImportCreateSMTPAddress.Border.Class = "TextBoxBorder";
            this.txtEOImportCreateSMTPAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEOImportCreateSMTPAddress.Enabled = false;
            this.txtEOImportCreateSMTPAddress.ForeColor = System.Drawing.Color.Black;
            this.txtEOImportCreateSMTPAddress.Location = new System.Drawing.Point(333, 25);
            this.txtEOImportCreateSMTPAddress.Name = "txtEOImportCreateSMTPAddress";
            this.txtEOImportCreateSMTPAddress.Size = new System.Drawing.Size(168, 22);
            this.txtEOImportCreateSMTPAddress.TabIndex = 131;
            // 
            // lblDirectoryImport05i
            // 
            this.lblDirectoryImport05i.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDirectoryImport05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport05i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport05i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport05i.Image")));
            this.lblDirectoryImport05i.Location = new System.Drawing.Point(274, 25);
            this.lblDirectoryImport05i.Name = "lblDirectoryImport05i";
            this.lblDirectoryImport05i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryImport05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport05i, new DevComponents.DotNetBar.SuperTooltipInfo("Modify primary SMTP address with domain", "", resources.GetString("lblDirectoryImport05i.SuperTooltip"), ((System.Drawing.Image)(Properties.Resources.information2_48x48)), null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.lblDirectoryImport05i.TabIndex = 130;
            // 
            // chkEOImportCreateSMTPAddress
            // 
            this.chkEOImportCreateSMTPAddress.AutoSize = true;
            // 
            // 
            // 
            this.chkEOImportCreateSMTPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEOImportCreateSMTPAddress.BackColor = System.Drawing.Color.Transparent;
            this.chkEOImportCreateSMTPAddress.ForeColor = System.Drawing.Color.Black;
            this.chkEOImportCreateSMTPAddress.Location = new System.Drawing.Point(11, 30);
            this.chkEOImportCreateSMTPAddress.Name = "chkEOImportCreateSMTPAddress";
            this.chkEOImportCreateSMTPAddress.Size = new System.Drawing.Size(232, 20);
            this.chkEOImportCreateSMTPAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEOImportCreateSMTPAddress.TabIndex = 129;
            this.chkEOImportCreateSMTPAddress.Text = "Modify primary SMTP address with domain";
            this.chkEOImportCreateSMTPAddress.CheckedChanged += new System.EventHandler(this.chkEOImportCreateSMTPAddress_CheckedChanged);
            // 
            // tabEMailAddresses
            // 
            this.tabEMailAddresses.AttachedControl = this.tabControlEMailAddresses;
            this.tabEMailAddresses.Name = "tabEMailAddresses";
            this.tabEMailAddresses.Text = "E-Mail Addresses";
            // 
            // tabControlGeneral
            // 
            this.tabControlGeneral.Controls.Add(this.labelX7);
            this.tabControlGeneral.Controls.Add(this.chkEOImportSyncManager);
            this.tabControlGeneral.Controls.Add(this.lblDirectoryImport04i);
            this.tabControlGeneral.Controls.Add(this.chkEOImportSyncGroup);
            this.tabControlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlGeneral.Location = new System.Drawing.Point(0, 27);
            this.tabControlGeneral.Name = "tabControlGeneral";
            this.tabControlGeneral.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlGeneral.Size = new System.Drawing.Size(552, 394);
            this.tabControlGeneral.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlGeneral.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlGeneral.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlGeneral.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlGeneral.Style.GradientAngle = 90;
            this.tabControlGeneral.TabIndex = 1;
            this.tabControlGeneral.TabItem = this.tabGeneral;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Black;
            this.labelX7.Image = ((System.Drawing.Image)(resources.GetObject("labelX7.Image")));
            this.labelX7.Location = new System.Drawing.Point(274, 61);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(33, 23);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.labelX7, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Manager", "", "This will automatically sync the user’s manager as well.", ((System.Drawing.Image)(Properties.Resources.information2_48x48)), null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.labelX7.TabIndex = 125;
            // 
            // chkEOImportSyncManager
            // 
            this.chkEOImportSyncManager.AutoSize = true;
            // 
            // 
            // 
            this.chkEOImportSyncManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEOImportSyncManager.BackColor = System.Drawing.Color.Transparent;
            this.chkEOImportSyncManager.ForeColor = System.Drawing.Color.Black;
            this.chkEOImportSyncManager.Location = new System.Drawing.Point(11, 65);
            this.chkEOImportSyncManager.Name = "chkEOImportSyncManager";
            this.chkEOImportSyncManager.Size = new System.Drawing.Size(127, 20);
            this.chkEOImportSyncManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEOImportSyncManager.TabIndex = 124;
            this.chkEOImportSyncManager.Text = "Synchronize Manager";
            // 
            // lblDirectoryImport04i
            // 
            this.lblDirectoryImport04i.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDirectoryImport04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport04i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport04i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport04i.Image")));
            this.lblDirectoryImport04i.Location = new System.Drawing.Point(274, 26);
            this.lblDirectoryImport04i.Name = "lblDirectoryImport04i";
            this.lblDirectoryImport04i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryImport04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport04i, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Group", "", resources.GetString("lblDirectoryImport04i.SuperTooltip"), ((System.Drawing.Image)(Properties.Resources.information2_48x48)), null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.lblDirectoryImport04i.TabIndex = 110;
            // 
            // chkEOImportSyncGroup
            // 
            this.chkEOImportSyncGroup.AutoSize = true;
            // 
            // 
            // 
            this.chkEOImportSyncGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEOImportSyncGroup.BackColor = System.Drawing.Color.Transparent;
            this.chkEOImportSyncGroup.ForeColor = System.Drawing.Color.Black;
            this.chkEOImportSyncGroup.Location = new System.Drawing.Point(11, 30);
            this.chkEOImportSyncGroup.Name = "chkEOImportSyncGroup";
            this.chkEOImportSyncGroup.Size = new System.Drawing.Size(115, 20);
            this.chkEOImportSyncGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEOImportSyncGroup.TabIndex = 109;
            this.chkEOImportSyncGroup.Text = "Synchronize Group";
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.tabControlGeneral;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // tabControlAddressLists
            // 
            this.tabControlAddressLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAddressLists.Location = new System.Drawing.Point(0, 27);
            this.tabControlAddressLists.Name = "tabControlAddressLists";
            this.tabControlAddressLists.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlAddressLists.Size = new System.Drawing.Size(552, 394);
            this.tabControlAddressLists.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlAddressLists.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlAddressLists.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlAddressLists.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlAddressLists.Style.GradientAngle = 90;
            this.tabControlAddressLists.TabIndex = 2;
            this.tabControlAddressLists.TabItem = this.tabAddressLists;
            // 
            // tabAddressLists
            // 
            this.tabAddressLists.AttachedControl = this.tabControlAddressLists;
            this.tabAddressLists.Name = "tabAddressLists";
            this.tabAddressLists.Text = "Address Lists";
            this.tabAddressLists.Visible = false;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX2.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(6, 423);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(329, 29);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX2.TabIndex = 84;
            this.labelX2.Text = "It is recommended to read the manual for detailed information";
            this.labelX2.WordWrap = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(448, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 29);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCancel.TabIndex = 83;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.Location = new System.Drawing.Point(341, 423);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(89, 29);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnApply.TabIndex = 82;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Image = ((System.Drawing.Image)(resources.GetObject("labelX14.Image")));
            this.labelX14.Location = new System.Drawing.Point(274, 95);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(33, 23);
            this.labelX14.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.labelX14, new DevComponents.DotNetBar.SuperTooltipInfo("Retain targetAddress of users", "", resources.GetString("labelX14.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX14.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
            this.labelX14.TabIndex = 149;
            // 
            // FrmEOImportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 452);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEOImportSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Settings";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlEMailAddresses.ResumeLayout(false);
            this.tabControlEMailAddresses.PerformLayout();
            this.tabControlGeneral.ResumeLayout(false);
            this.tabControlGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlGeneral;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEOImportSyncManager;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport04i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEOImportSyncGroup;
        private DevComponents.DotNetBar.TabItem tabGeneral;
        private DevComponents.DotNetBar.TabControlPanel tabControlEMailAddresses;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEOImportPrimarySMTPAdressesOnly;
        public DevComponents.DotNetBar.Controls.TextBoxX txtEOImportCreateSMTPAddress;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport05i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEOImportCreateSMTPAddress;
        private DevComponents.DotNetBar.TabItem tabEMailAddresses;
        private DevComponents.DotNetBar.TabControlPanel tabControlAddressLists;
        private DevComponents.DotNetBar.TabItem tabAddressLists;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEOImportRetainTargetAddressOfUsers;
        private DevComponents.DotNetBar.LabelX labelX14;
        #endregion
    }
}
