namespace AlteTia
{
    partial class FrmADExportSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmADExportSettings));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.lblDirectoryExport05i = new DevComponents.DotNetBar.LabelX();
            this.chkADExportMinimumObjects = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDirectoryExport03i = new DevComponents.DotNetBar.LabelX();
            this.chkADExportLimitedErrors = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iinputADExportLimitedErrors = new DevComponents.Editors.IntegerInput();
            this.iinputADExportMinimumObjects = new DevComponents.Editors.IntegerInput();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkADExportHideFromGAL = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADExportSyncManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADExportSyncPicture = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkADExportSupportCrossForestDelegation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.iinputADExportLimitedErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputADExportMinimumObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(369, 325);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 29);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 69;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.Location = new System.Drawing.Point(258, 325);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(89, 29);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.TabIndex = 68;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblDirectoryExport05i
            // 
            this.lblDirectoryExport05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryExport05i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryExport05i.Image")));
            this.lblDirectoryExport05i.Location = new System.Drawing.Point(259, 95);
            this.lblDirectoryExport05i.Name = "lblDirectoryExport05i";
            this.lblDirectoryExport05i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryExport05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryExport05i, new DevComponents.DotNetBar.SuperTooltipInfo("Minimum objects to transfer data file.", "", "Data will not be transferred if AlteTia finds less objects than you estimate to export.", ((System.Drawing.Image)(resources.GetObject("lblDirectoryExport05i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblDirectoryExport05i.TabIndex = 73;
            // 
            // chkADExportMinimumObjects
            // 
            this.chkADExportMinimumObjects.AutoSize = true;
            this.chkADExportMinimumObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADExportMinimumObjects.Location = new System.Drawing.Point(12, 100);
            this.chkADExportMinimumObjects.Name = "chkADExportMinimumObjects";
            this.chkADExportMinimumObjects.Size = new System.Drawing.Size(202, 15);
            this.chkADExportMinimumObjects.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADExportMinimumObjects.TabIndex = 72;
            this.chkADExportMinimumObjects.Text = "Minimum objects to transfer data file.";
            this.chkADExportMinimumObjects.CheckedChanged += new System.EventHandler(this.chkADExportMinimumObjects_CheckedChanged);
            // 
            // lblDirectoryExport03i
            // 
            this.lblDirectoryExport03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryExport03i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryExport03i.Image")));
            this.lblDirectoryExport03i.Location = new System.Drawing.Point(259, 62);
            this.lblDirectoryExport03i.Name = "lblDirectoryExport03i";
            this.lblDirectoryExport03i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectoryExport03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryExport03i, new DevComponents.DotNetBar.SuperTooltipInfo("Maximum errors to transfer data file.", "", "Data will not be transferred if maximum of errors is exceeded.", ((System.Drawing.Image)(resources.GetObject("lblDirectoryExport03i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblDirectoryExport03i.TabIndex = 71;
            // 
            // chkADExportLimitedErrors
            // 
            this.chkADExportLimitedErrors.AutoSize = true;
            this.chkADExportLimitedErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADExportLimitedErrors.Location = new System.Drawing.Point(12, 67);
            this.chkADExportLimitedErrors.Name = "chkADExportLimitedErrors";
            this.chkADExportLimitedErrors.Size = new System.Drawing.Size(199, 15);
            this.chkADExportLimitedErrors.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADExportLimitedErrors.TabIndex = 70;
            this.chkADExportLimitedErrors.Text = "Maximum errors to transfer data file.";
            this.chkADExportLimitedErrors.CheckedChanged += new System.EventHandler(this.chkADExportLimitedErrors_CheckedChanged);
            // 
            // iinputADExportLimitedErrors
            // 
            this.iinputADExportLimitedErrors.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputADExportLimitedErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputADExportLimitedErrors.Location = new System.Drawing.Point(330, 62);
            this.iinputADExportLimitedErrors.MinValue = -1;
            this.iinputADExportLimitedErrors.Name = "iinputADExportLimitedErrors";
            this.iinputADExportLimitedErrors.ShowUpDown = true;
            this.iinputADExportLimitedErrors.Size = new System.Drawing.Size(80, 20);
            this.iinputADExportLimitedErrors.TabIndex = 74;
            this.iinputADExportLimitedErrors.Value = 1;
            // 
            // iinputADExportMinimumObjects
            // 
            this.iinputADExportMinimumObjects.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputADExportMinimumObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputADExportMinimumObjects.Location = new System.Drawing.Point(330, 96);
            this.iinputADExportMinimumObjects.MinValue = -1;
            this.iinputADExportMinimumObjects.Name = "iinputADExportMinimumObjects";
            this.iinputADExportMinimumObjects.ShowUpDown = true;
            this.iinputADExportMinimumObjects.Size = new System.Drawing.Size(80, 20);
            this.iinputADExportMinimumObjects.TabIndex = 75;
            this.iinputADExportMinimumObjects.Value = 1;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.superTooltip1_MarkupLinkClick);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = ((System.Drawing.Image)(resources.GetObject("labelX2.Image")));
            this.labelX2.Location = new System.Drawing.Point(259, 132);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(33, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX2, new DevComponents.DotNetBar.SuperTooltipInfo("Include hidden objects", "", "Include all objects which hide from address lists", ((System.Drawing.Image)(resources.GetObject("labelX2.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX2.TabIndex = 78;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Image = ((System.Drawing.Image)(resources.GetObject("labelX7.Image")));
            this.labelX7.Location = new System.Drawing.Point(259, 169);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(33, 23);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX7, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Manager", "", "If there is a value present in attribute \"manager\", the manager will also be synchronized.", ((System.Drawing.Image)(resources.GetObject("labelX7.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX7.TabIndex = 99;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Image = ((System.Drawing.Image)(resources.GetObject("labelX12.Image")));
            this.labelX12.Location = new System.Drawing.Point(259, 238);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(33, 23);
            this.labelX12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX12, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Picture", "", "This will automatically sync the user’s picture as well.", ((System.Drawing.Image)(resources.GetObject("labelX12.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX12.TabIndex = 136;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Image = ((System.Drawing.Image)(resources.GetObject("labelX11.Image")));
            this.labelX11.Location = new System.Drawing.Point(259, 203);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(33, 23);
            this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.labelX11, new DevComponents.DotNetBar.SuperTooltipInfo("Support cross-forest delegation", "", resources.GetString("labelX11.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX11.SuperTooltip1"))), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX11.TabIndex = 134;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 285);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(398, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 76;
            this.labelX1.Text = "It is recommended to read the manual for detailed information";
            // 
            // chkADExportHideFromGAL
            // 
            this.chkADExportHideFromGAL.AutoSize = true;
            this.chkADExportHideFromGAL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADExportHideFromGAL.Location = new System.Drawing.Point(12, 135);
            this.chkADExportHideFromGAL.Name = "chkADExportHideFromGAL";
            this.chkADExportHideFromGAL.Size = new System.Drawing.Size(132, 15);
            this.chkADExportHideFromGAL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADExportHideFromGAL.TabIndex = 77;
            this.chkADExportHideFromGAL.Text = "Include hidden objects";
            // 
            // chkADExportSyncManager
            // 
            this.chkADExportSyncManager.AutoSize = true;
            this.chkADExportSyncManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADExportSyncManager.Location = new System.Drawing.Point(12, 170);
            this.chkADExportSyncManager.Name = "chkADExportSyncManager";
            this.chkADExportSyncManager.Size = new System.Drawing.Size(129, 15);
            this.chkADExportSyncManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADExportSyncManager.TabIndex = 98;
            this.chkADExportSyncManager.Text = "Synchronize Manager";
            // 
            // chkADExportSyncPicture
            // 
            this.chkADExportSyncPicture.AutoSize = true;
            this.chkADExportSyncPicture.BackColor = System.Drawing.Color.Transparent;
            this.chkADExportSyncPicture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADExportSyncPicture.Location = new System.Drawing.Point(12, 242);
            this.chkADExportSyncPicture.Name = "chkADExportSyncPicture";
            this.chkADExportSyncPicture.Size = new System.Drawing.Size(120, 15);
            this.chkADExportSyncPicture.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADExportSyncPicture.TabIndex = 135;
            this.chkADExportSyncPicture.Text = "Synchronize Picture";
            // 
            // chkADExportSupportCrossForestDelegation
            // 
            this.chkADExportSupportCrossForestDelegation.BackColor = System.Drawing.Color.Transparent;
            this.chkADExportSupportCrossForestDelegation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkADExportSupportCrossForestDelegation.Location = new System.Drawing.Point(12, 202);
            this.chkADExportSupportCrossForestDelegation.Name = "chkADExportSupportCrossForestDelegation";
            this.chkADExportSupportCrossForestDelegation.Size = new System.Drawing.Size(175, 24);
            this.chkADExportSupportCrossForestDelegation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkADExportSupportCrossForestDelegation.TabIndex = 133;
            this.chkADExportSupportCrossForestDelegation.Text = "Support cross-forest delegation";
            // 
            // FrmADExportSettings
            // 
            this.ClientSize = new System.Drawing.Size(470, 366);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.chkADExportSyncPicture);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.chkADExportSupportCrossForestDelegation);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.chkADExportSyncManager);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.chkADExportHideFromGAL);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.iinputADExportMinimumObjects);
            this.Controls.Add(this.iinputADExportLimitedErrors);
            this.Controls.Add(this.lblDirectoryExport05i);
            this.Controls.Add(this.chkADExportMinimumObjects);
            this.Controls.Add(this.lblDirectoryExport03i);
            this.Controls.Add(this.chkADExportLimitedErrors);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmADExportSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Settings";
            ((System.ComponentModel.ISupportInitialize)(this.iinputADExportLimitedErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputADExportMinimumObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.LabelX lblDirectoryExport05i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportMinimumObjects;
        private DevComponents.DotNetBar.LabelX lblDirectoryExport03i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportLimitedErrors;
        private DevComponents.Editors.IntegerInput iinputADExportLimitedErrors;
        private DevComponents.Editors.IntegerInput iinputADExportMinimumObjects;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportHideFromGAL;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportSyncManager;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportSyncPicture;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportSupportCrossForestDelegation;
    }
}
