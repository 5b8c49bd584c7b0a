using System;
using DevComponents.DotNetBar;

namespace AlteTia
{
    public partial class FrmWizard : DevComponents.DotNetBar.Metro.MetroForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.superTooltip1.SetSuperTooltip(this.lblCompressManual1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "Click here for help.", "Compress the data file to a zip file.", ((System.Drawing.Image)(resources.GetObject("lblCompressManual1i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblCompressManual1i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompressManual1i.TabIndex = 40;
            // 
            // lblCompressFTP1i
            // 
            this.lblCompressFTP1i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressFTP1i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompressFTP1i.ForeColor = System.Drawing.Color.Black;
            this.lblCompressFTP1i.Image = ((System.Drawing.Image)(resources.GetObject("lblCompressFTP1i.Image")));
            this.lblCompressFTP1i.Location = new System.Drawing.Point(680, 57);
            this.lblCompressFTP1i.Margin = new System.Windows.Forms.Padding(2);
            this.lblCompressFTP1i.Name = "lblCompressFTP1i";
            this.lblCompressFTP1i.Size = new System.Drawing.Size(28, 19);
            this.lblCompressFTP1i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblCompressFTP1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "Click here for help.", "Compress the data file to a zip file.", ((System.Drawing.Image)(resources.GetObject("lblCompressFTP1i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblCompressFTP1i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompressFTP1i.TabIndex = 58;
            // 
            // lblCompressShare1i
            // 
            this.lblCompressShare1i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressShare1i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;            
            this.lblCompressShare1i.ForeColor = System.Drawing.Color.Black;
            this.lblCompressShare1i.Image = ((System.Drawing.Image)(resources.GetObject("lblCompressShare1i.Image")));
            this.lblCompressShare1i.Location = new System.Drawing.Point(680, 84);
            this.lblCompressShare1i.Margin = new System.Windows.Forms.Padding(2);
            this.lblCompressShare1i.Name = "lblCompressShare1i";
            this.lblCompressShare1i.Size = new System.Drawing.Size(28, 19);
            this.lblCompressShare1i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblCompressShare1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "Click here for help.", "Compress the data file to a zip file.", ((System.Drawing.Image)(resources.GetObject("lblCompressShare1i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblCompressShare1i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompressShare1i.TabIndex = 59;
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(14, 20);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(0, 0);
            this.labelX6.TabIndex = 12;
            this.labelX6.Text = "Nothing selected";
            // 
            // wizardNewPolicy
            // 
            this.wizardNewPolicy.BackColor = System.Drawing.Color.White;
            this.wizardNewPolicy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardNewPolicy.BackgroundImage")));
            this.wizardNewPolicy.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizardNewPolicy.CancelButtonText = "Cancel";
            this.wizardNewPolicy.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizardNewPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardNewPolicy.FinishButtonTabIndex = 3;
            this.wizardNewPolicy.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizardNewPolicy.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardNewPolicy.ForeColor = System.Drawing.Color.Black;
            this.wizardNewPolicy.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.wizardNewPolicy.HeaderDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardNewPolicy.HeaderDescriptionIndent = 62;
            this.wizardNewPolicy.HeaderDescriptionVisible = false;
            this.wizardNewPolicy.HeaderHeight = 90;
            this.wizardNewPolicy.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardNewPolicy.HeaderImage")));
            this.wizardNewPolicy.HeaderImageAlignment = DevComponents.DotNetBar.eWizardTitleImageAlignment.Left;
            this.wizardNewPolicy.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizardNewPolicy.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardNewPolicy.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizardNewPolicy.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
            this.wizardNewPolicy.HeaderStyle.BorderBottomWidth = 1;
            this.wizardNewPolicy.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardNewPolicy.HeaderStyle.BorderLeftWidth = 1;
            this.wizardNewPolicy.HeaderStyle.BorderRightWidth = 1;
            this.wizardNewPolicy.HeaderStyle.BorderTopWidth = 1;
            this.wizardNewPolicy.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardNewPolicy.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardNewPolicy.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardNewPolicy.HeaderTitleIndent = 62;
            this.wizardNewPolicy.HelpButtonVisible = false;
            this.wizardNewPolicy.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wizardNewPolicy.Location = new System.Drawing.Point(0, 0);
            this.wizardNewPolicy.Name = "wizardNewPolicy";
            this.wizardNewPolicy.Size = new System.Drawing.Size(732, 507);
            this.wizardNewPolicy.TabIndex = 0;
            this.wizardNewPolicy.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wpSynchronisationMode,
            this.wpCredentials,
            this.wpDataTransferMode,
            this.wpManual,
            this.wpEmail,
            this.wpFTP,
            this.wpNetworkShare,
            this.wpEncryption,
            this.wpDirectoryExport,
            this.wpDirectoryImport,
            this.wpLogs,
            this.wpScheduleService,
            this.wpGeneral,
            this.wpFinish});
            this.wizardNewPolicy.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);
            this.wizardNewPolicy.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardNewPolicy_WizardPageChanged);
            // 
            // wpSynchronisationMode
            // 
            this.wpSynchronisationMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wpSynchronisationMode.AntiAlias = false;
            this.wpSynchronisationMode.AutoScroll = true;
            this.wpSynchronisationMode.BackColor = System.Drawing.Color.Transparent;
            this.wpSynchronisationMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.wpSynchronisationMode.Controls.Add(this.lblSyncModeImportEO);
            this.wpSynchronisationMode.Controls.Add(this.lblSyncModeExportEO);
            this.wpSynchronisationMode.Controls.Add(this.chkSyncModeImportEO);
            this.wpSynchronisationMode.Controls.Add(this.chkSyncModeExportEO);
            this.wpSynchronisationMode.Controls.Add(this.lblSyncModeImport);
            this.wpSynchronisationMode.Controls.Add(this.lblSyncModeExport);
            this.wpSynchronisationMode.Controls.Add(this.lblSyncMode01);
            this.wpSynchronisationMode.Controls.Add(this.labelX17);
            this.wpSynchronisationMode.Controls.Add(this.chkSyncModeImport);
            this.wpSynchronisationMode.Controls.Add(this.chkSyncModeExport);
            this.wpSynchronisationMode.Location = new System.Drawing.Point(7, 102);
            this.wpSynchronisationMode.Name = "wpSynchronisationMode";
            this.wpSynchronisationMode.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wpSynchronisationMode.PageDescription = "Synchronisation Mode";
            this.wpSynchronisationMode.PageTitle = "New Policy";
            this.wpSynchronisationMode.Size = new System.Drawing.Size(718, 347);
            this.wpSynchronisationMode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSynchronisationMode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSynchronisationMode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSynchronisationMode.TabIndex = 7;
            // 
            // chkSyncModeImportEO
            // 
            this.chkSyncModeImportEO.AutoSize = true;
            this.chkSyncModeImportEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeImportEO.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeImportEO.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeImportEO.Location = new System.Drawing.Point(250, 250);
            this.chkSyncModeImportEO.Name = "chkSyncModeImportEO";
            this.chkSyncModeImportEO.Size = new System.Drawing.Size(380, 15);
            this.chkSyncModeImportEO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSyncModeImportEO.TabIndex = 4;
            this.chkSyncModeImportEO.Text = "Import Exchange Online information from another exchange organization.";
            this.chkSyncModeImportEO.CheckedChanged += new System.EventHandler(this.chkSyncMode_CheckedChanged);
            // 
            // chkSyncModeExportEO
            // 
            this.chkSyncModeExportEO.AutoSize = true;
            this.chkSyncModeExportEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeExportEO.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeExportEO.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeExportEO.Location = new System.Drawing.Point(250, 150);
            this.chkSyncModeExportEO.Name = "chkSyncModeExportEO";
            this.chkSyncModeExportEO.Size = new System.Drawing.Size(367, 15);
            this.chkSyncModeExportEO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSyncModeExportEO.TabIndex = 3;
            this.chkSyncModeExportEO.Text = "Export Exchange Online information to another exchange organization. ";
            this.chkSyncModeExportEO.CheckedChanged += new System.EventHandler(this.chkSyncMode_CheckedChanged);
            // 
            // lblSyncMode01
            // 
            this.lblSyncMode01.AutoSize = true;
            this.lblSyncMode01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSyncMode01.ForeColor = System.Drawing.Color.Black;
            this.lblSyncMode01.Location = new System.Drawing.Point(250, 47);
            this.lblSyncMode01.Name = "lblSyncMode01";
            this.lblSyncMode01.Size = new System.Drawing.Size(320, 15);
            this.lblSyncMode01.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSyncMode01.TabIndex = 17;
            this.lblSyncMode01.Text = "Please choose an option to export or import directory information.";
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX17.ForeColor = System.Drawing.Color.Black;
            this.labelX17.Location = new System.Drawing.Point(250, 5);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(142, 18);
            this.labelX17.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX17.TabIndex = 7;
            this.labelX17.Text = "Synchronization mode";
            // 
            // chkSyncModeImport
            // 
            this.chkSyncModeImport.AutoSize = true;
            this.chkSyncModeImport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeImport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeImport.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeImport.Location = new System.Drawing.Point(250, 200);
            this.chkSyncModeImport.Name = "chkSyncModeImport";
            this.chkSyncModeImport.Size = new System.Drawing.Size(338, 15);
            this.chkSyncModeImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSyncModeImport.TabIndex = 2;
            this.chkSyncModeImport.Text = "Import directory information from another exchange organization.";
            this.chkSyncModeImport.CheckedChanged += new System.EventHandler(this.chkSyncMode_CheckedChanged);
            // 
            // chkSyncModeExport
            // 
            this.chkSyncModeExport.AutoSize = true;
            this.chkSyncModeExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeExport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeExport.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeExport.Location = new System.Drawing.Point(250, 100);
            this.chkSyncModeExport.Name = "chkSyncModeExport";
            this.chkSyncModeExport.Size = new System.Drawing.Size(326, 15);
            this.chkSyncModeExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSyncModeExport.TabIndex = 1;
            this.chkSyncModeExport.Text = "Export directory information to another exchange organization. ";
            this.chkSyncModeExport.CheckedChanged += new System.EventHandler(this.chkSyncMode_CheckedChanged);
            // 
            // wpCredentials
            // 
            this.wpCredentials.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wpCredentials.AntiAlias = false;
            this.wpCredentials.BackColor = System.Drawing.Color.Transparent;
            this.wpCredentials.Location = new System.Drawing.Point(7, 102);
            this.wpCredentials.Name = "wpCredentials";
            this.wpCredentials.PageDescription = "< Wizard step description >";
            this.wpCredentials.PageTitle = "Credentials";
            this.wpCredentials.Size = new System.Drawing.Size(718, 347);
            this.wpCredentials.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpCredentials.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpCredentials.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpCredentials.TabIndex = 21;
            // 
            // wpDataTransferMode
            // 
            this.wpDataTransferMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wpDataTransferMode.AntiAlias = false;
            this.wpDataTransferMode.AutoScroll = true;
            this.wpDataTransferMode.BackColor = System.Drawing.Color.Transparent;
            this.wpDataTransferMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual06i);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual05i);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual04i);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual03i);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual02i);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual01);
            this.wpDataTransferMode.Controls.Add(this.chkTransferEncryption);
            this.wpDataTransferMode.Controls.Add(this.labelX16);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual05);
            this.wpDataTransferMode.Controls.Add(this.chkTransferFTP);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual04);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual03);
            this.wpDataTransferMode.Controls.Add(this.lblTransferManual02);
            this.wpDataTransferMode.Controls.Add(this.chkTransferShare);
            this.wpDataTransferMode.Controls.Add(this.chkTransferEmail);
            this.wpDataTransferMode.Controls.Add(this.chkTransferManual);
            this.wpDataTransferMode.Location = new System.Drawing.Point(7, 102);
            this.wpDataTransferMode.Name = "wpDataTransferMode";
            this.wpDataTransferMode.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wpDataTransferMode.PageDescription = "Data transfer mode";
            this.wpDataTransferMode.PageTitle = "New Policy";
            this.wpDataTransferMode.Size = new System.Drawing.Size(718, 347);
            this.wpDataTransferMode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpDataTransferMode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpDataTransferMode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpDataTransferMode.TabIndex = 8;
            // 
            // lblTransferManual01
            // 
            this.lblTransferManual01.AutoSize = true;
            this.lblTransferManual01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual01.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual01.Location = new System.Drawing.Point(250, 31);
            this.lblTransferManual01.Name = "lblTransferManual01";
            this.lblTransferManual01.Size = new System.Drawing.Size(163, 15);
            this.lblTransferManual01.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTransferManual01.TabIndex = 29;
            this.lblTransferManual01.Text = "Please choose a type of transfer.";
            // 
            // chkTransferEncryption
            // 
            this.chkTransferEncryption.AutoSize = true;
            this.chkTransferEncryption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferEncryption.ForeColor = System.Drawing.Color.Black;
            this.chkTransferEncryption.Location = new System.Drawing.Point(250, 324);
            this.chkTransferEncryption.Name = "chkTransferEncryption";
            this.chkTransferEncryption.Size = new System.Drawing.Size(165, 15);
            this.chkTransferEncryption.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTransferEncryption.TabIndex = 28;
            this.chkTransferEncryption.Text = "Encrypt directory information.";
            this.chkTransferEncryption.CheckedChanged += new System.EventHandler(this.chkTransferEncryption_CheckedChanged);
            // 
            // labelX16
            // 
            this.labelX16.AutoSize = true;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX16.ForeColor = System.Drawing.Color.Black;
            this.labelX16.Location = new System.Drawing.Point(250, 5);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(123, 18);
            this.labelX16.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX16.TabIndex = 15;
            this.labelX16.Text = "Data transfer mode";
            // 
            // lblTransferManual05
            // 
            this.lblTransferManual05.AutoSize = true;
            this.lblTransferManual05.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual05.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual05.Location = new System.Drawing.Point(270, 283);
            this.lblTransferManual05.Name = "lblTransferManual05";
            this.lblTransferManual05.Size = new System.Drawing.Size(221, 15);
            this.lblTransferManual05.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTransferManual05.TabIndex = 14;
            this.lblTransferManual05.Text = "Upload directory information to a FTP server.";
            this.lblTransferManual05.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual05.WordWrap = true;
            // 
            // chkTransferFTP
            // 
            this.chkTransferFTP.AutoSize = true;
            this.chkTransferFTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferFTP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferFTP.ForeColor = System.Drawing.Color.Black;
            this.chkTransferFTP.Location = new System.Drawing.Point(250, 260);
            this.chkTransferFTP.Name = "chkTransferFTP";
            this.chkTransferFTP.Size = new System.Drawing.Size(60, 15);
            this.chkTransferFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTransferFTP.TabIndex = 13;
            this.chkTransferFTP.Text = "via FTP";
            this.chkTransferFTP.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // 
            // lblTransferManual04
            // 
            this.lblTransferManual04.AutoSize = true;
            this.lblTransferManual04.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual04.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual04.Location = new System.Drawing.Point(270, 216);
            this.lblTransferManual04.Name = "lblTransferManual04";
            this.lblTransferManual04.Size = new System.Drawing.Size(227, 15);
            this.lblTransferManual04.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTransferManual04.TabIndex = 12;
            this.lblTransferManual04.Text = "Store directory information to a network share.";
            this.lblTransferManual04.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual04.WordWrap = true;
            // 
            // lblTransferManual03
            // 
            this.lblTransferManual03.AutoSize = true;
            this.lblTransferManual03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual03.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual03.Location = new System.Drawing.Point(270, 146);
            this.lblTransferManual03.Name = "lblTransferManual03";
            this.lblTransferManual03.Size = new System.Drawing.Size(178, 15);
            this.lblTransferManual03.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTransferManual03.TabIndex = 11;
            this.lblTransferManual03.Text = "Send directory information by email.";
            this.lblTransferManual03.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual03.WordWrap = true;
            // 
            // lblTransferManual02
            // 
            this.lblTransferManual02.AutoSize = true;
            this.lblTransferManual02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual02.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual02.Location = new System.Drawing.Point(270, 80);
            this.lblTransferManual02.Name = "lblTransferManual02";
            this.lblTransferManual02.Size = new System.Drawing.Size(82, 15);
            this.lblTransferManual02.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTransferManual02.TabIndex = 10;
            this.lblTransferManual02.Text = "Export to a file. ";
            this.lblTransferManual02.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual02.WordWrap = true;
            // 
            // chkTransferShare
            // 
            this.chkTransferShare.AutoSize = true;
            this.chkTransferShare.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferShare.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferShare.ForeColor = System.Drawing.Color.Black;
            this.chkTransferShare.Location = new System.Drawing.Point(250, 193);
            this.chkTransferShare.Name = "chkTransferShare";
            this.chkTransferShare.Size = new System.Drawing.Size(109, 15);
            this.chkTransferShare.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTransferShare.TabIndex = 9;
            this.chkTransferShare.Text = "via network share";
            this.chkTransferShare.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // 
            // chkTransferEmail
            // 
            this.chkTransferEmail.AutoSize = true;
            this.chkTransferEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferEmail.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferEmail.ForeColor = System.Drawing.Color.Black;
            this.chkTransferEmail.Location = new System.Drawing.Point(250, 123);
            this.chkTransferEmail.Name = "chkTransferEmail";
            this.chkTransferEmail.Size = new System.Drawing.Size(66, 15);
            this.chkTransferEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTransferEmail.TabIndex = 8;
            this.chkTransferEmail.Text = "via email";
            this.chkTransferEmail.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // 
            // chkTransferManual
            // 
            this.chkTransferManual.AutoSize = true;
            this.chkTransferManual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferManual.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferManual.ForeColor = System.Drawing.Color.Black;
            this.chkTransferManual.Location = new System.Drawing.Point(250, 60);
            this.chkTransferManual.Name = "chkTransferManual";
            this.chkTransferManual.Size = new System.Drawing.Size(59, 15);
            this.chkTransferManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTransferManual.TabIndex = 7;
            this.chkTransferManual.Text = "manual";
            this.chkTransferManual.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // 
            // wpManual
            // 
            this.wpManual.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wpManual.AntiAlias = false;
            this.wpManual.BackColor = System.Drawing.Color.Transparent;
            this.wpManual.Controls.Add(this.lblCompressManual1i);
            this.wpManual.Controls.Add(this.chkCompressManual);
            this.wpManual.Controls.Add(this.lblDataFileText01i);
            this.wpManual.Controls.Add(this.lblDataFileText01);
            this.wpManual.Controls.Add(this.lblDataFile);
            this.wpManual.Controls.Add(this.btnDataFile);
            this.wpManual.Controls.Add(this.txtDataFile);
            this.wpManual.Controls.Add(this.labelX1);
            this.wpManual.Location = new System.Drawing.Point(7, 102);
            this.wpManual.Name = "wpManual";
            this.wpManual.PageDescription = "< Wizard step description >";
            this.wpManual.PageTitle = "Manual";
            this.wpManual.Size = new System.Drawing.Size(718, 347);
            this.wpManual.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpManual.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpManual.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpManual.TabIndex = 13;
            // 
            // chkCompressManual
            // 
            this.chkCompressManual.AutoSize = true;
            this.chkCompressManual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompressManual.ForeColor = System.Drawing.Color.Black;
            this.chkCompressManual.Location = new System.Drawing.Point(250, 181);
            this.chkCompressManual.Name = "chkCompressManual";
            this.chkCompressManual.Size = new System.Drawing.Size(97, 15);
            this.chkCompressManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCompressManual.TabIndex = 39;
            this.chkCompressManual.Text = "Compress data";
            this.chkCompressManual.CheckedChanged += new System.EventHandler(this.chkCompressManual_CheckedChanged);
            // 
            // lblDataFileText01
            // 
            this.lblDataFileText01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFileText01.ForeColor = System.Drawing.Color.Black;
            this.lblDataFileText01.Location = new System.Drawing.Point(250, 33);
            this.lblDataFileText01.Name = "lblDataFileText01";
            this.lblDataFileText01.Size = new System.Drawing.Size(412, 69);
            this.lblDataFileText01.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDataFileText01.TabIndex = 12;
            this.lblDataFileText01.Text = "Choose file on your local drive where directory information is to be stored.";
            this.lblDataFileText01.WordWrap = true;
            // 
            // lblDataFile
            // 
            this.lblDataFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFile.ForeColor = System.Drawing.Color.Black;
            this.lblDataFile.Location = new System.Drawing.Point(250, 126);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.Size = new System.Drawing.Size(75, 23);
            this.lblDataFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDataFile.TabIndex = 11;
            this.lblDataFile.Text = "Data file";
            // 
            // btnDataFile
            // 
            this.btnDataFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataFile.Location = new System.Drawing.Point(629, 155);
            this.btnDataFile.Name = "btnDataFile";
            this.btnDataFile.Size = new System.Drawing.Size(45, 23);
            this.btnDataFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataFile.TabIndex = 10;
            this.btnDataFile.Text = "...";
            this.btnDataFile.Click += new System.EventHandler(this.btnDataFile_Click);
            // 
            // txtDataFile
            // 
            this.txtDataFile.BackColor = System.Drawing.Color.White;
            this.txtDataFile.Border.Class = "TextBoxBorder";
            this.txtDataFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataFile.ForeColor = System.Drawing.Color.Black;
            this.txtDataFile.Location = new System.Drawing.Point(250, 155);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.Size = new System.Drawing.Size(373, 20);
            this.txtDataFile.TabIndex = 9;
            this.txtDataFile.TextChanged += new System.EventHandler(this.txtDataFile_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(250, 5);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(49, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "manual";
            // 
            // wpEmail
            // 
            this.wpEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wpEmail.AntiAlias = false;
            this.wpEmail.BackColor = System.Drawing.Color.Transparent;
            this.wpEmail.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.wpEmail.Location = new System.Drawing.Point(7, 102);
            this.wpEmail.Name = "wpEmail";
            this.wpEmail.PageDescription = "< Wizard step description >";
            this.wpEmail.PageTitle = "Via email";
            this.wpEmail.Size = new System.Drawing.Size(718, 347);
            this.wpEmail.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpEmail.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpEmail.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpEmail.TabIndex = 9;
            // 
            // wpFTP
            // 
            this.wpFTP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wpFTP.AntiAlias = false;
            this.wpFTP.BackColor = System.Drawing.Color.Transparent;
            this.wpFTP.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.wpFTP.Controls.Add(this.lblCompressFTP1i);
            this.wpFTP.Controls.Add(this.chkCompressFTP);
            this.wpFTP.Controls.Add(this.lblTestFTP01i);
            this.wpFTP.Controls.Add(this.lblFTPProxyPassword01i);
            this.wpFTP.Controls.Add(this.lblFTPProxyUsername01i);
            this.wpFTP.Controls.Add(this.lblFTPProxyDomain01i);
            this.wpFTP.Controls.Add(this.lblFTPProxyAddress01i);
            this.wpFTP.Controls.Add(this.lblFTPPassword01i);
            this.wpFTP.Controls.Add(this.lblFTPUsername01i);
            this.wpFTP.Controls.Add(this.lblFTPuri01i);
            this.wpFTP.Controls.Add(this.btnTestFTP);
            this.wpFTP.Controls.Add(this.gpFTPProxyInformation);
            this.wpFTP.Controls.Add(this.gpFTPAccessInformation);
            this.wpFTP.Controls.Add(this.lblFTPuri2);
            this.wpFTP.Controls.Add(this.txtFTPuri);
            this.wpFTP.Controls.Add(this.lblFTPuri);
            this.wpFTP.Controls.Add(this.labelX3);
            this.wpFTP.Location = new System.Drawing.Point(7, 102);
            this.wpFTP.Name = "wpFTP";
            this.wpFTP.PageDescription = "< Wizard step description >";
            this.wpFTP.PageTitle = "Via FTP";
            this.wpFTP.Size = new System.Drawing.Size(718, 347);
            this.wpFTP.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpFTP.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpFTP.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpFTP.TabIndex = 10;
            // 
            // chkCompressFTP
            // 
            this.chkCompressFTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompressFTP.ForeColor = System.Drawing.Color.Black;
            this.chkCompressFTP.Location = new System.Drawing.Point(250, 53);
            this.chkCompressFTP.Name = "chkCompressFTP";
            this.chkCompressFTP.Size = new System.Drawing.Size(110, 23);
            this.chkCompressFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCompressFTP.TabIndex = 57;
            this.chkCompressFTP.Text = "Compress data";
            this.chkCompressFTP.CheckedChanged += new System.EventHandler(this.chkCompressFTP_CheckedChanged);
            // 
            // btnTestFTP
            // 
            this.btnTestFTP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestFTP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTestFTP.Location = new System.Drawing.Point(250, 322);
            this.btnTestFTP.Name = "btnTestFTP";
            this.btnTestFTP.Size = new System.Drawing.Size(75, 23);
            this.btnTestFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestFTP.TabIndex = 15;
            this.btnTestFTP.Text = "Test";
            this.btnTestFTP.Click += new System.EventHandler(this.btnTestFTP_Click);
            // 
            // gpFTPProxyInformation
            // 
            this.gpFTPProxyInformation.BackColor = System.Drawing.Color.White;
            this.gpFTPProxyInformation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyPort);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyPassword);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyPassword);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyUsername);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyUsername);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyDomain);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyDomain);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyAddress);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyAddress);
            this.gpFTPProxyInformation.Location = new System.Drawing.Point(250, 171);
            this.gpFTPProxyInformation.Name = "gpFTPProxyInformation";
            this.gpFTPProxyInformation.Size = new System.Drawing.Size(424, 147);
            this.gpFTPProxyInformation.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpFTPProxyInformation.Style.BackColorGradientAngle = 90;
            this.gpFTPProxyInformation.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpFTPProxyInformation.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPProxyInformation.Style.BorderBottomWidth = 1;
            this.gpFTPProxyInformation.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpFTPProxyInformation.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPProxyInformation.Style.BorderLeftWidth = 1;
            this.gpFTPProxyInformation.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPProxyInformation.Style.BorderRightWidth = 1;
            this.gpFTPProxyInformation.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPProxyInformation.Style.BorderTopWidth = 1;
            this.gpFTPProxyInformation.Style.CornerDiameter = 4;
            this.gpFTPProxyInformation.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpFTPProxyInformation.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpFTPProxyInformation.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpFTPProxyInformation.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpFTPProxyInformation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFTPProxyInformation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFTPProxyInformation.TabIndex = 5;
            this.gpFTPProxyInformation.Text = "Proxy Information";
            // 
            // txtFTPProxyPort
            // 
            this.txtFTPProxyPort.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyPort.Border.Class = "TextBoxBorder";
            this.txtFTPProxyPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyPort.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyPort.Location = new System.Drawing.Point(342, 9);
            this.txtFTPProxyPort.Name = "txtFTPProxyPort";
            this.txtFTPProxyPort.Size = new System.Drawing.Size(59, 20);
            this.txtFTPProxyPort.TabIndex = 2;
            this.txtFTPProxyPort.TextChanged += new System.EventHandler(this.txtFTPProxyPort_TextChanged);
            // 
            // txtFTPProxyPassword
            // 
            this.txtFTPProxyPassword.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyPassword.Border.Class = "TextBoxBorder";
            this.txtFTPProxyPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyPassword.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyPassword.Location = new System.Drawing.Point(113, 94);
            this.txtFTPProxyPassword.Name = "txtFTPProxyPassword";
            this.txtFTPProxyPassword.PasswordChar = '*';
            this.txtFTPProxyPassword.Size = new System.Drawing.Size(288, 22);
            this.txtFTPProxyPassword.TabIndex = 8;
            this.txtFTPProxyPassword.TextChanged += new System.EventHandler(this.txtFTPProxyPassword_TextChanged);
            // 
            // lblFTPProxyPassword
            // 
            this.lblFTPProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblFTPProxyPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyPassword.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyPassword.Location = new System.Drawing.Point(6, 93);
            this.lblFTPProxyPassword.Name = "lblFTPProxyPassword";
            this.lblFTPProxyPassword.Size = new System.Drawing.Size(101, 23);
            this.lblFTPProxyPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblFTPProxyPassword.TabIndex = 7;
            this.lblFTPProxyPassword.Text = "Password";
            // 
            // txtFTPProxyUsername
            // 
            this.txtFTPProxyUsername.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyUsername.Border.Class = "TextBoxBorder";
            this.txtFTPProxyUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyUsername.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyUsername.Location = new System.Drawing.Point(113, 66);
            this.txtFTPProxyUsername.Name = "txtFTPProxyUsername";
            this.txtFTPProxyUsername.Size = new System.Drawing.Size(288, 20);
            this.txtFTPProxyUsername.TabIndex = 6;
            this.txtFTPProxyUsername.TextChanged += new System.EventHandler(this.txtFTPProxyUsername_TextChanged);
            // 
            // lblFTPProxyUsername
            // 
            this.lblFTPProxyUsername.BackColor = System.Drawing.Color.Transparent;
            this.lblFTPProxyUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyUsername.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyUsername.Location = new System.Drawing.Point(6, 65);
            this.lblFTPProxyUsername.Name = "lblFTPProxyUsername";
            this.lblFTPProxyUsername.Size = new System.Drawing.Size(101, 23);
            this.lblFTPProxyUsername.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblFTPProxyUsername.TabIndex = 5;
            this.lblFTPProxyUsername.Text = "User name";
            // 
            // txtFTPProxyDomain
            // 
            this.txtFTPProxyDomain.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyDomain.Border.Class = "TextBoxBorder";
            this.txtFTPProxyDomain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyDomain.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyDomain.Location = new System.Drawing.Point(113, 38);
            this.txtFTPProxyDomain.Name = "txtFTPProxyDomain";
            this.txtFTPProxyDomain.Size = new System.Drawing.Size(288, 20);
            this.txtFTPProxyDomain.TabIndex = 4;
            this.txtFTPProxyDomain.TextChanged += new System.EventHandler(this.txtFTPProxyDomain_TextChanged);
            // 
            // lblFTPProxyDomain
            // 
            this.lblFTPProxyDomain.BackColor = System.Drawing.Color.Transparent;
            this.lblFTPProxyDomain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyDomain.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyDomain.Location = new System.Drawing.Point(6, 37);
            this.lblFTPProxyDomain.Name = "lblFTPProxyDomain";
            this.lblFTPProxyDomain.Size = new System.Drawing.Size(101, 23);
            this.lblFTPProxyDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblFTPProxyDomain.TabIndex = 3;
            this.lblFTPProxyDomain.Text = "Domain";
            // 
            // txtFTPProxyAddress
            // 
            this.txtFTPProxyAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPProxyAddress.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyAddress.Border.Class = "TextBoxBorder";
            this.txtFTPProxyAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyAddress.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyAddress.Location = new System.Drawing.Point(113, 9);
            this.txtFTPProxyAddress.Name = "txtFTPProxyAddress";
            this.txtFTPProxyAddress.Size = new System.Drawing.Size(181, 20);
            this.txtFTPProxyAddress.TabIndex = 1;
            this.txtFTPProxyAddress.TextChanged += new System.EventHandler(this.txtFTPProxyAddress_TextChanged);
            // 
            // lblFTPProxyAddress
            // 
            this.lblFTPProxyAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblFTPProxyAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyAddress.ForeColor = System.Drawing.Color.Black;
        }
    }
}
