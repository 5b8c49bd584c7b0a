using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using AlteTiaLibrary;
using System.DirectoryServices;
using System.Drawing;
using System.ServiceProcess;
using System.Management;
using Microsoft.Win32;
using DevComponents.DotNetBar;

namespace AlteTia
{
    public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
    {
        #region "Components"
        /// <summary>
        /// Images load from the form's resources keyed by control name; renaming a control breaks
        /// that lookup.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
            this.labelX29.Location = new System.Drawing.Point(106, 255);
            this.labelX29.Margin = new System.Windows.Forms.Padding(2);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(243, 28);
            this.labelX29.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX29.TabIndex = 58;
            this.labelX29.Text = "Generate Key: A file is created which you may send to your partner.";
            this.labelX29.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX29.WordWrap = true;
            // labelX28
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.ForeColor = System.Drawing.Color.Black;
            this.labelX28.Location = new System.Drawing.Point(106, 222);
            this.labelX28.Margin = new System.Windows.Forms.Padding(2);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(243, 28);
            this.labelX28.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX28.TabIndex = 57;
            this.labelX28.Text = "Open Key : Insert file you received from your partner.";
            this.labelX28.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX28.WordWrap = true;
            // btnEncryptionKeyOpen
            this.btnEncryptionKeyOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEncryptionKeyOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEncryptionKeyOpen.Enabled = false;
            this.btnEncryptionKeyOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnEncryptionKeyOpen.Image")));
            this.btnEncryptionKeyOpen.Location = new System.Drawing.Point(8, 222);
            this.btnEncryptionKeyOpen.Margin = new System.Windows.Forms.Padding(2);
            this.btnEncryptionKeyOpen.Name = "btnEncryptionKeyOpen";
            this.btnEncryptionKeyOpen.Size = new System.Drawing.Size(86, 28);
            this.btnEncryptionKeyOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnEncryptionKeyOpen.TabIndex = 55;
            this.btnEncryptionKeyOpen.Text = "Open key";
            this.btnEncryptionKeyOpen.Click += new System.EventHandler(this.btnEncryptionKeyOpen_Click);
            // btnEncryptionKeyGenerate
            this.btnEncryptionKeyGenerate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEncryptionKeyGenerate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEncryptionKeyGenerate.Enabled = false;
            this.btnEncryptionKeyGenerate.Image = ((System.Drawing.Image)(resources.GetObject("btnEncryptionKeyGenerate.Image")));
            this.btnEncryptionKeyGenerate.Location = new System.Drawing.Point(8, 255);
            this.btnEncryptionKeyGenerate.Margin = new System.Windows.Forms.Padding(2);
            this.btnEncryptionKeyGenerate.Name = "btnEncryptionKeyGenerate";
            this.btnEncryptionKeyGenerate.Size = new System.Drawing.Size(86, 28);
            this.btnEncryptionKeyGenerate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnEncryptionKeyGenerate.TabIndex = 56;
            this.btnEncryptionKeyGenerate.Text = "Generate key";
            this.btnEncryptionKeyGenerate.Click += new System.EventHandler(this.btnEncryptionKeyGenerate_Click);
            // labelX27
            this.labelX27.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.ForeColor = System.Drawing.Color.Black;
            this.labelX27.Location = new System.Drawing.Point(20, 174);
            this.labelX27.Margin = new System.Windows.Forms.Padding(2);
            this.labelX27.Name = "labelX27";
            this.labelX27.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelX27.Size = new System.Drawing.Size(572, 28);
            this.labelX27.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX27.TabIndex = 54;
            this.labelX27.Text = "Export: Store the received file with the public key you received from your partne" +
    "r.";
            this.labelX27.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX27.WordWrap = true;
            // labelX26
            this.labelX26.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.ForeColor = System.Drawing.Color.Black;
            this.labelX26.Location = new System.Drawing.Point(20, 149);
            this.labelX26.Margin = new System.Windows.Forms.Padding(2);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(572, 20);
            this.labelX26.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX26.TabIndex = 53;
            this.labelX26.Text = "Import: Create a public key and send this key to your partner.";
            this.labelX26.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX26.WordWrap = true;
            // labelX25
            this.labelX25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.ForeColor = System.Drawing.Color.Black;
            this.labelX25.Location = new System.Drawing.Point(20, 99);
            this.labelX25.Margin = new System.Windows.Forms.Padding(2);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(572, 21);
            this.labelX25.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX25.TabIndex = 52;
            this.labelX25.Text = "Create a key and share this key with your partner.";
            this.labelX25.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX25.WordWrap = true;
            // chkEncryptionAsymmetric
            this.chkEncryptionAsymmetric.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEncryptionAsymmetric.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkEncryptionAsymmetric.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEncryptionAsymmetric.ForeColor = System.Drawing.Color.Black;
            this.chkEncryptionAsymmetric.Location = new System.Drawing.Point(8, 125);
            this.chkEncryptionAsymmetric.Margin = new System.Windows.Forms.Padding(2);
            this.chkEncryptionAsymmetric.Name = "chkEncryptionAsymmetric";
            this.chkEncryptionAsymmetric.Size = new System.Drawing.Size(122, 19);
            this.chkEncryptionAsymmetric.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEncryptionAsymmetric.TabIndex = 51;
            this.chkEncryptionAsymmetric.Text = "As&ymmetric Keys ";
            this.chkEncryptionAsymmetric.CheckedChanged += new System.EventHandler(this.chkEncryption_CheckedChanged);
            // labelX11
            this.labelX11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.ForeColor = System.Drawing.Color.Black;
            this.labelX11.Location = new System.Drawing.Point(8, 37);
            this.labelX11.Margin = new System.Windows.Forms.Padding(2);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(584, 33);
            this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX11.TabIndex = 50;
            this.labelX11.Text = "Choose the security level. Encryption is used to secure the data file which conta" +
    "ins all the directory objects to synchronize.";
            this.labelX11.WordWrap = true;
            // chkEncryptionSymmetric
            this.chkEncryptionSymmetric.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEncryptionSymmetric.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkEncryptionSymmetric.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEncryptionSymmetric.ForeColor = System.Drawing.Color.Black;
            this.chkEncryptionSymmetric.Location = new System.Drawing.Point(8, 76);
            this.chkEncryptionSymmetric.Margin = new System.Windows.Forms.Padding(2);
            this.chkEncryptionSymmetric.Name = "chkEncryptionSymmetric";
            this.chkEncryptionSymmetric.Size = new System.Drawing.Size(122, 19);
            this.chkEncryptionSymmetric.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkEncryptionSymmetric.TabIndex = 49;
            this.chkEncryptionSymmetric.Text = "&Symmetric Keys";
            this.chkEncryptionSymmetric.CheckedChanged += new System.EventHandler(this.chkEncryption_CheckedChanged);
            // labelX10
            this.labelX10.AutoSize = true;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX10.ForeColor = System.Drawing.Color.Black;
            this.labelX10.Location = new System.Drawing.Point(8, 12);
            this.labelX10.Margin = new System.Windows.Forms.Padding(2);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(69, 18);
            this.labelX10.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX10.TabIndex = 48;
            this.labelX10.Text = "Encryption";
            // tabItemDetailsEncryption
            this.tabItemDetailsEncryption.AttachedControl = this.tabDetailsEncryption;
            this.tabItemDetailsEncryption.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsEncryption.Image")));
            this.tabItemDetailsEncryption.Name = "tabItemDetailsEncryption";
            this.tabItemDetailsEncryption.Text = "Encryption";
            // tabDetailsDataTransferMode
            this.tabDetailsDataTransferMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tabDetailsDataTransferMode.Controls.Add(this.pnDataTransferMode);
            this.tabDetailsDataTransferMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsDataTransferMode.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsDataTransferMode.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsDataTransferMode.Name = "tabDetailsDataTransferMode";
            this.tabDetailsDataTransferMode.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsDataTransferMode.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsDataTransferMode.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsDataTransferMode.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsDataTransferMode.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsDataTransferMode.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsDataTransferMode.Style.GradientAngle = 90;
            this.tabDetailsDataTransferMode.TabIndex = 2;
            this.tabDetailsDataTransferMode.TabItem = this.tabItemDetailsDataTransferMode;
            // pnDataTransferMode
            this.pnDataTransferMode.AutoScroll = true;
            this.pnDataTransferMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnDataTransferMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual06i);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual05i);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual04i);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual03i);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual02i);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual01);
            this.pnDataTransferMode.Controls.Add(this.chkTransferEncryption);
            this.pnDataTransferMode.Controls.Add(this.labelX16);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual05);
            this.pnDataTransferMode.Controls.Add(this.chkTransferFTP);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual04);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual03);
            this.pnDataTransferMode.Controls.Add(this.lblTransferManual02);
            this.pnDataTransferMode.Controls.Add(this.chkTransferShare);
            this.pnDataTransferMode.Controls.Add(this.chkTransferEmail);
            this.pnDataTransferMode.Controls.Add(this.chkTransferManual);
            this.pnDataTransferMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDataTransferMode.Location = new System.Drawing.Point(1, 1);
            this.pnDataTransferMode.Margin = new System.Windows.Forms.Padding(2);
            this.pnDataTransferMode.Name = "pnDataTransferMode";
            this.pnDataTransferMode.Size = new System.Drawing.Size(620, 195);
            this.pnDataTransferMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnDataTransferMode.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnDataTransferMode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnDataTransferMode.Style.GradientAngle = 90;
            this.pnDataTransferMode.TabIndex = 0;
            // lblTransferManual06i
            this.lblTransferManual06i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual06i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual06i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual06i.Image")));
            this.lblTransferManual06i.Location = new System.Drawing.Point(292, 271);
            this.lblTransferManual06i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual06i.Name = "lblTransferManual06i";
            this.lblTransferManual06i.Size = new System.Drawing.Size(28, 19);
            this.lblTransferManual06i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual06i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual06i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual06i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual06i.TabIndex = 50;
            // lblTransferManual05i
            this.lblTransferManual05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual05i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual05i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual05i.Image")));
            this.lblTransferManual05i.Location = new System.Drawing.Point(292, 239);
            this.lblTransferManual05i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual05i.Name = "lblTransferManual05i";
            this.lblTransferManual05i.Size = new System.Drawing.Size(28, 19);
            this.lblTransferManual05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual05i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual05i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual05i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual05i.TabIndex = 49;
            // lblTransferManual04i
            this.lblTransferManual04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual04i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual04i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual04i.Image")));
            this.lblTransferManual04i.Location = new System.Drawing.Point(292, 183);
            this.lblTransferManual04i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual04i.Name = "lblTransferManual04i";
            this.lblTransferManual04i.Size = new System.Drawing.Size(28, 19);
            this.lblTransferManual04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual04i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual04i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual04i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual04i.TabIndex = 48;
            // lblTransferManual03i
            this.lblTransferManual03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual03i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual03i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual03i.Image")));
            this.lblTransferManual03i.Location = new System.Drawing.Point(292, 128);
            this.lblTransferManual03i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual03i.Name = "lblTransferManual03i";
            this.lblTransferManual03i.Size = new System.Drawing.Size(28, 19);
            this.lblTransferManual03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual03i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual03i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual03i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual03i.TabIndex = 47;
            // lblTransferManual02i
            this.lblTransferManual02i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual02i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual02i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual02i.Image")));
            this.lblTransferManual02i.Location = new System.Drawing.Point(292, 74);
            this.lblTransferManual02i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual02i.Name = "lblTransferManual02i";
            this.lblTransferManual02i.Size = new System.Drawing.Size(28, 19);
            this.lblTransferManual02i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual02i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual02i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual02i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual02i.TabIndex = 46;
            // lblTransferManual01
            this.lblTransferManual01.AutoSize = true;
            this.lblTransferManual01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual01.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual01.Location = new System.Drawing.Point(8, 37);
            this.lblTransferManual01.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual01.Name = "lblTransferManual01";
            this.lblTransferManual01.Size = new System.Drawing.Size(163, 15);
            this.lblTransferManual01.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblTransferManual01.TabIndex = 45;
            this.lblTransferManual01.Text = "Please choose a type of transfer.";
            // chkTransferEncryption
            this.chkTransferEncryption.AutoSize = true;
            this.chkTransferEncryption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferEncryption.ForeColor = System.Drawing.Color.Black;
            this.chkTransferEncryption.Location = new System.Drawing.Point(8, 275);
            this.chkTransferEncryption.Margin = new System.Windows.Forms.Padding(2);
            this.chkTransferEncryption.Name = "chkTransferEncryption";
            this.chkTransferEncryption.Size = new System.Drawing.Size(165, 15);
            this.chkTransferEncryption.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkTransferEncryption.TabIndex = 44;
            this.chkTransferEncryption.Text = "Encrypt directory information.";
            this.chkTransferEncryption.CheckedChanged += new System.EventHandler(this.chkTransferEncryption_CheckedChanged);
            // labelX16
            this.labelX16.AutoSize = true;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX16.ForeColor = System.Drawing.Color.Black;
            this.labelX16.Location = new System.Drawing.Point(8, 12);
            this.labelX16.Margin = new System.Windows.Forms.Padding(2);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(123, 18);
            this.labelX16.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX16.TabIndex = 43;
            this.labelX16.Text = "Data transfer mode";
            // lblTransferManual05
            this.lblTransferManual05.AutoSize = true;
            this.lblTransferManual05.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual05.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual05.Location = new System.Drawing.Point(23, 242);
            this.lblTransferManual05.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual05.Name = "lblTransferManual05";
            this.lblTransferManual05.Size = new System.Drawing.Size(221, 15);
            this.lblTransferManual05.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblTransferManual05.TabIndex = 42;
            this.lblTransferManual05.Text = "Upload directory information to a FTP server.";
            this.lblTransferManual05.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual05.WordWrap = true;
            // chkTransferFTP
            this.chkTransferFTP.AutoSize = true;
            this.chkTransferFTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferFTP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferFTP.ForeColor = System.Drawing.Color.Black;
            this.chkTransferFTP.Location = new System.Drawing.Point(8, 223);
            this.chkTransferFTP.Margin = new System.Windows.Forms.Padding(2);
            this.chkTransferFTP.Name = "chkTransferFTP";
            this.chkTransferFTP.Size = new System.Drawing.Size(60, 15);
            this.chkTransferFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkTransferFTP.TabIndex = 41;
            this.chkTransferFTP.Text = "via FTP";
            this.chkTransferFTP.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // lblTransferManual04
            this.lblTransferManual04.AutoSize = true;
            this.lblTransferManual04.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual04.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual04.Location = new System.Drawing.Point(23, 188);
            this.lblTransferManual04.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual04.Name = "lblTransferManual04";
            this.lblTransferManual04.Size = new System.Drawing.Size(227, 15);
            this.lblTransferManual04.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblTransferManual04.TabIndex = 40;
            this.lblTransferManual04.Text = "Store directory information to a network share.";
            this.lblTransferManual04.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual04.WordWrap = true;
            // lblTransferManual03
            this.lblTransferManual03.AutoSize = true;
            this.lblTransferManual03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual03.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual03.Location = new System.Drawing.Point(23, 131);
            this.lblTransferManual03.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual03.Name = "lblTransferManual03";
            this.lblTransferManual03.Size = new System.Drawing.Size(178, 15);
            this.lblTransferManual03.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblTransferManual03.TabIndex = 39;
            this.lblTransferManual03.Text = "Send directory information by email.";
            this.lblTransferManual03.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual03.WordWrap = true;
            // lblTransferManual02
            this.lblTransferManual02.AutoSize = true;
            this.lblTransferManual02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual02.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual02.Location = new System.Drawing.Point(23, 77);
            this.lblTransferManual02.Margin = new System.Windows.Forms.Padding(2);
            this.lblTransferManual02.Name = "lblTransferManual02";
            this.lblTransferManual02.Size = new System.Drawing.Size(82, 15);
            this.lblTransferManual02.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblTransferManual02.TabIndex = 38;
            this.lblTransferManual02.Text = "Export to a file. ";
            this.lblTransferManual02.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblTransferManual02.WordWrap = true;
            // chkTransferShare
            this.chkTransferShare.AutoSize = true;
            this.chkTransferShare.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferShare.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferShare.ForeColor = System.Drawing.Color.Black;
            this.chkTransferShare.Location = new System.Drawing.Point(8, 169);
            this.chkTransferShare.Margin = new System.Windows.Forms.Padding(2);
            this.chkTransferShare.Name = "chkTransferShare";
            this.chkTransferShare.Size = new System.Drawing.Size(109, 15);
            this.chkTransferShare.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkTransferShare.TabIndex = 37;
            this.chkTransferShare.Text = "via network share";
            this.chkTransferShare.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // chkTransferEmail
            this.chkTransferEmail.AutoSize = true;
            this.chkTransferEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferEmail.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferEmail.ForeColor = System.Drawing.Color.Black;
            this.chkTransferEmail.Location = new System.Drawing.Point(8, 112);
            this.chkTransferEmail.Margin = new System.Windows.Forms.Padding(2);
            this.chkTransferEmail.Name = "chkTransferEmail";
            this.chkTransferEmail.Size = new System.Drawing.Size(66, 15);
            this.chkTransferEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkTransferEmail.TabIndex = 36;
            this.chkTransferEmail.Text = "via email";
            this.chkTransferEmail.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // chkTransferManual
            this.chkTransferManual.AutoSize = true;
            this.chkTransferManual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTransferManual.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTransferManual.ForeColor = System.Drawing.Color.Black;
            this.chkTransferManual.Location = new System.Drawing.Point(8, 61);
            this.chkTransferManual.Margin = new System.Windows.Forms.Padding(2);
            this.chkTransferManual.Name = "chkTransferManual";
            this.chkTransferManual.Size = new System.Drawing.Size(59, 15);
            this.chkTransferManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkTransferManual.TabIndex = 35;
            this.chkTransferManual.Text = "manual";
            this.chkTransferManual.CheckedChanged += new System.EventHandler(this.chkTransfer_CheckedChanged);
            // tabItemDetailsDataTransferMode
            this.tabItemDetailsDataTransferMode.AttachedControl = this.tabDetailsDataTransferMode;
            this.tabItemDetailsDataTransferMode.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsDataTransferMode.Image")));
            this.tabItemDetailsDataTransferMode.Name = "tabItemDetailsDataTransferMode";
            this.tabItemDetailsDataTransferMode.Text = "Data transfer mode";
            // tabDetailsCredentials
            this.tabDetailsCredentials.Controls.Add(this.pnCredentials);
            this.tabDetailsCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsCredentials.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsCredentials.Name = "tabDetailsCredentials";
            this.tabDetailsCredentials.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsCredentials.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsCredentials.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsCredentials.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsCredentials.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsCredentials.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsCredentials.Style.GradientAngle = 90;
            this.tabDetailsCredentials.TabIndex = 16;
            this.tabDetailsCredentials.TabItem = this.tabItemDetailsCredentials;
            // pnCredentials
            this.pnCredentials.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnCredentials.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCredentials.Location = new System.Drawing.Point(1, 1);
            this.pnCredentials.Name = "pnCredentials";
            this.pnCredentials.Size = new System.Drawing.Size(620, 195);
            this.pnCredentials.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnCredentials.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnCredentials.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnCredentials.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnCredentials.Style.GradientAngle = 90;
            this.pnCredentials.TabIndex = 0;
            // tabItemDetailsCredentials
            this.tabItemDetailsCredentials.AttachedControl = this.tabDetailsCredentials;
            this.tabItemDetailsCredentials.Image = global::AlteTia.Properties.Resources.id_card_new_16x16;
            this.tabItemDetailsCredentials.Name = "tabItemDetailsCredentials";
            this.tabItemDetailsCredentials.Text = "Credentials";
            // tabDetailsActiveDirectoryExport
            this.tabDetailsActiveDirectoryExport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tabDetailsActiveDirectoryExport.Controls.Add(this.pnActiveDirectoryExport);
            this.tabDetailsActiveDirectoryExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsActiveDirectoryExport.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsActiveDirectoryExport.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsActiveDirectoryExport.Name = "tabDetailsActiveDirectoryExport";
            this.tabDetailsActiveDirectoryExport.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsActiveDirectoryExport.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsActiveDirectoryExport.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsActiveDirectoryExport.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsActiveDirectoryExport.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsActiveDirectoryExport.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsActiveDirectoryExport.Style.GradientAngle = 90;
            this.tabDetailsActiveDirectoryExport.TabIndex = 4;
            this.tabDetailsActiveDirectoryExport.TabItem = this.tabItemDetailsActiveDirectoryExport;
            // pnActiveDirectoryExport
            this.pnActiveDirectoryExport.AutoScroll = true;
            this.pnActiveDirectoryExport.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnActiveDirectoryExport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnActiveDirectoryExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnActiveDirectoryExport.Location = new System.Drawing.Point(1, 1);
            this.pnActiveDirectoryExport.Margin = new System.Windows.Forms.Padding(2);
            this.pnActiveDirectoryExport.Name = "pnActiveDirectoryExport";
            this.pnActiveDirectoryExport.Size = new System.Drawing.Size(620, 195);
            this.pnActiveDirectoryExport.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnActiveDirectoryExport.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnActiveDirectoryExport.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnActiveDirectoryExport.Style.GradientAngle = 90;
            this.pnActiveDirectoryExport.TabIndex = 1;
            // tabItemDetailsScheduleService
            this.tabItemDetailsScheduleService.AttachedControl = this.tabDetailsScheduleService;
            this.tabItemDetailsScheduleService.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsScheduleService.Image")));
            this.tabItemDetailsScheduleService.Name = "tabItemDetailsScheduleService";
            this.tabItemDetailsScheduleService.Text = "ScheduleService";
            // tabDetailsScheduleService
            this.tabDetailsScheduleService.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tabDetailsScheduleService.Controls.Add(this.pnScheduleService);
            this.tabDetailsScheduleService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsScheduleService.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsScheduleService.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsScheduleService.Name = "tabDetailsScheduleService";
            this.tabDetailsScheduleService.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsScheduleService.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsScheduleService.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsScheduleService.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsScheduleService.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsScheduleService.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsScheduleService.Style.GradientAngle = 90;
            this.tabDetailsScheduleService.TabIndex = 3;
            this.tabDetailsScheduleService.TabItem = this.tabItemDetailsScheduleService;
            // pnScheduleService
            this.pnScheduleService.AutoScroll = true;
            this.pnScheduleService.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnScheduleService.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnScheduleService.Controls.Add(this.lblScheduleMonthly01i);
            this.pnScheduleService.Controls.Add(this.lblScheduleWeekly01i);
            this.pnScheduleService.Controls.Add(this.lblScheduleNo01i);
            this.pnScheduleService.Controls.Add(this.groupPanel2);
            this.pnScheduleService.Controls.Add(this.chkScheduleMonthly);
            this.pnScheduleService.Controls.Add(this.chkScheduleNo);
            this.pnScheduleService.Controls.Add(this.chkScheduleWeekly);
            this.pnScheduleService.Controls.Add(this.labelX19);
            this.pnScheduleService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnScheduleService.Location = new System.Drawing.Point(1, 1);
            this.pnScheduleService.Margin = new System.Windows.Forms.Padding(2);
            this.pnScheduleService.Name = "pnScheduleService";
            this.pnScheduleService.Size = new System.Drawing.Size(620, 195);
            this.pnScheduleService.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnScheduleService.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnScheduleService.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnScheduleService.Style.GradientAngle = 90;
            this.pnScheduleService.TabIndex = 0;
            // lblScheduleMonthly01i
            this.lblScheduleMonthly01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleMonthly01i.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleMonthly01i.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleMonthly01i.Image")));
            this.lblScheduleMonthly01i.Location = new System.Drawing.Point(199, 58);
            this.lblScheduleMonthly01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblScheduleMonthly01i.Name = "lblScheduleMonthly01i";
            this.lblScheduleMonthly01i.Size = new System.Drawing.Size(25, 19);
            this.lblScheduleMonthly01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblScheduleMonthly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblScheduleMonthly01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblScheduleMonthly01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblScheduleMonthly01i.TabIndex = 55;
            // lblScheduleWeekly01i
            this.lblScheduleWeekly01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleWeekly01i.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleWeekly01i.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleWeekly01i.Image")));
            this.lblScheduleWeekly01i.Location = new System.Drawing.Point(86, 57);
            this.lblScheduleWeekly01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblScheduleWeekly01i.Name = "lblScheduleWeekly01i";
            this.lblScheduleWeekly01i.Size = new System.Drawing.Size(25, 19);
            this.lblScheduleWeekly01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblScheduleWeekly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblScheduleWeekly01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblScheduleWeekly01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblScheduleWeekly01i.TabIndex = 54;
            // lblScheduleNo01i
            this.lblScheduleNo01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleNo01i.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleNo01i.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleNo01i.Image")));
            this.lblScheduleNo01i.Location = new System.Drawing.Point(148, 29);
            this.lblScheduleNo01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblScheduleNo01i.Name = "lblScheduleNo01i";
            this.lblScheduleNo01i.Size = new System.Drawing.Size(25, 19);
            this.lblScheduleNo01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblScheduleNo01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anot" +
                    "her exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblScheduleNo01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblScheduleNo01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblScheduleNo01i.TabIndex = 53;
            // groupPanel2
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupPanel2.BackColor = System.Drawing.Color.White;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupPanel2.Controls.Add(this.tabControlSchedule);
            this.groupPanel2.Location = new System.Drawing.Point(17, 86);
            this.groupPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(582, 208);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 36;
            // tabControlSchedule
            this.tabControlSchedule.BackColor = System.Drawing.Color.Transparent;
            this.tabControlSchedule.CanReorderTabs = true;
            this.tabControlSchedule.Controls.Add(this.tabScheduleWeekly);
            this.tabControlSchedule.Controls.Add(this.tabScheduleMonthly);
            this.tabControlSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSchedule.ForeColor = System.Drawing.Color.Black;
            this.tabControlSchedule.Location = new System.Drawing.Point(0, 0);
            this.tabControlSchedule.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlSchedule.Name = "tabControlSchedule";
            this.tabControlSchedule.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.tabControlSchedule.SelectedTabIndex = 1;
            this.tabControlSchedule.Size = new System.Drawing.Size(576, 202);
            this.tabControlSchedule.Style = DevComponents.DotNetBar.eTabStripStyle.VS2010;
            this.tabControlSchedule.TabIndex = 30;
            this.tabControlSchedule.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlSchedule.Tabs.Add(this.tabItemScheduleWeekly);
            this.tabControlSchedule.Tabs.Add(this.tabItemScheduleMonthly);
            this.tabControlSchedule.Text = "tabControl1";
            // tabScheduleWeekly
            this.tabScheduleWeekly.Controls.Add(this.pnScheduleWeekly);
            this.tabScheduleWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabScheduleWeekly.Location = new System.Drawing.Point(0, 27);
            this.tabScheduleWeekly.Margin = new System.Windows.Forms.Padding(2);
            this.tabScheduleWeekly.Name = "tabScheduleWeekly";
            this.tabScheduleWeekly.Padding = new System.Windows.Forms.Padding(1);
            this.tabScheduleWeekly.Size = new System.Drawing.Size(576, 175);
            this.tabScheduleWeekly.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabScheduleWeekly.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
        }
        #endregion
    }
}
