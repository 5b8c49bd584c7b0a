using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using AlteTiaLibrary;
using nsLicense;

namespace AlteTia
{
    /// <summary>
    /// Main form.
    /// </summary>
    public partial class FrmAlteTia : MetroForm
    {
        #region "   v1    "

        /// <summary>
        /// Lays out the manual and FTP detail tabs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));

            #region "   Manual   "

            // 
            // pnManual - Manual panel
            // 
            pnManual.Controls.Add(this.chkCompressManual);
            pnManual.Controls.Add(this.lblDataFileText01i);
            pnManual.Controls.Add(this.lblDataFileText01);
            pnManual.Controls.Add(this.lblDataFile);
            pnManual.Controls.Add(this.btnDataFile);
            pnManual.Controls.Add(this.txtDataFile);
            pnManual.Controls.Add(this.labelX1);
            pnManual.Dock = System.Windows.Forms.DockStyle.Fill;
            pnManual.Location = new System.Drawing.Point(1, 1);
            pnManual.Margin = new System.Windows.Forms.Padding(2);
            pnManual.Name = "pnManual";
            pnManual.Size = new System.Drawing.Size(620, 195);
            pnManual.Style.Alignment = System.Drawing.StringAlignment.Center;
            pnManual.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            pnManual.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            pnManual.Style.GradientAngle = 90;
            pnManual.TabIndex = 0;
            // 
            // lblCompressManual1i
            // 
            this.lblCompressManual1i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressManual1i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompressManual1i.ForeColor = System.Drawing.Color.Black;
            this.lblCompressManual1i.Image = ((System.Drawing.Image)(resources.GetObject("lblCompressManual1i.Image")));
            this.lblCompressManual1i.Location = new System.Drawing.Point(584, 147);
            this.lblCompressManual1i.Margin = new System.Windows.Forms.Padding(2);
            this.lblCompressManual1i.Name = "lblCompressManual1i";
            this.lblCompressManual1i.Size = new System.Drawing.Size(28, 19);
            this.lblCompressManual1i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblCompressManual1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "Click here for help.", "Compress the data file to a zip file.", ((System.Drawing.Image)(resources.GetObject("lblCompressManual1i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblCompressManual1i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompressManual1i.TabIndex = 39;
            // 
            // chkCompressManual
            // 
            this.chkCompressManual.AutoSize = true;
            this.chkCompressManual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompressManual.ForeColor = System.Drawing.Color.Black;
            this.chkCompressManual.Location = new System.Drawing.Point(8, 149);
            this.chkCompressManual.Name = "chkCompressManual";
            this.chkCompressManual.Size = new System.Drawing.Size(97, 15);
            this.chkCompressManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkCompressManual.TabIndex = 38;
            this.chkCompressManual.Text = "Compress data";
            this.chkCompressManual.CheckedChanged += new System.EventHandler(this.chkCompressManual_CheckedChanged);
            // 
            // lblDataFileText01i
            // 
            this.lblDataFileText01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataFileText01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFileText01i.ForeColor = System.Drawing.Color.Black;
            this.lblDataFileText01i.Image = ((System.Drawing.Image)(resources.GetObject("lblDataFileText01i.Image")));
            this.lblDataFileText01i.Location = new System.Drawing.Point(584, 125);
            this.lblDataFileText01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblDataFileText01i.Name = "lblDataFileText01i";
            this.lblDataFileText01i.Size = new System.Drawing.Size(28, 19);
            this.lblDataFileText01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblDataFileText01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblDataFileText01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblDataFileText01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblDataFileText01i.TabIndex = 37;
            // 
            // lblDataFileText01
            // 
            this.lblDataFileText01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataFileText01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFileText01.ForeColor = System.Drawing.Color.Black;
            this.lblDataFileText01.Location = new System.Drawing.Point(8, 35);
            this.lblDataFileText01.Margin = new System.Windows.Forms.Padding(2);
            this.lblDataFileText01.Name = "lblDataFileText01";
            this.lblDataFileText01.Size = new System.Drawing.Size(602, 56);
            this.lblDataFileText01.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblDataFileText01.TabIndex = 36;
            this.lblDataFileText01.Text = "Choose file on your local drive where directory information is to be stored.";
            this.lblDataFileText01.WordWrap = true;
            // 
            // lblDataFile
            // 
            this.lblDataFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFile.ForeColor = System.Drawing.Color.Black;
            this.lblDataFile.Location = new System.Drawing.Point(8, 101);
            this.lblDataFile.Margin = new System.Windows.Forms.Padding(2);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.Size = new System.Drawing.Size(56, 19);
            this.lblDataFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblDataFile.TabIndex = 35;
            this.lblDataFile.Text = "Data file";
            // 
            // btnDataFile
            // 
            this.btnDataFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDataFile.Location = new System.Drawing.Point(545, 125);
            this.btnDataFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnDataFile.Name = "btnDataFile";
            this.btnDataFile.Size = new System.Drawing.Size(34, 19);
            this.btnDataFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnDataFile.TabIndex = 34;
            this.btnDataFile.Text = "...";
            this.btnDataFile.Click += new System.EventHandler(this.btnDataFile_Click);
            // 
            // txtDataFile
            // 
            this.txtDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataFile.BackColor = System.Drawing.Color.White;
            this.txtDataFile.Border.Class = "TextBoxBorder";
            this.txtDataFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataFile.ForeColor = System.Drawing.Color.Black;
            this.txtDataFile.Location = new System.Drawing.Point(8, 125);
            this.txtDataFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.Size = new System.Drawing.Size(526, 20);
            this.txtDataFile.TabIndex = 33;
            this.txtDataFile.TextChanged += new System.EventHandler(this.txtDataFile_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(8, 12);
            this.labelX1.Margin = new System.Windows.Forms.Padding(2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(49, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX1.TabIndex = 32;
            this.labelX1.Text = "manual";
            // 
            // tabItemDetailsManual
            // 
            this.tabItemDetailsManual.AttachedControl = this.tabDetailsManual;
            this.tabItemDetailsManual.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsManual.Image")));
            this.tabItemDetailsManual.Name = "tabItemDetailsManual";
            this.tabItemDetailsManual.Text = "Manual";

            #endregion

            #region "   via FTP   "

            // 
            // tabDetailsFTP
            // 
            this.tabDetailsFTP.Controls.Add(this.pnFTP);
            this.tabDetailsFTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsFTP.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsFTP.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsFTP.Name = "tabDetailsFTP";
            this.tabDetailsFTP.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsFTP.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsFTP.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsFTP.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsFTP.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsFTP.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsFTP.Style.GradientAngle = 90;
            this.tabDetailsFTP.TabIndex = 7;
            this.tabDetailsFTP.TabItem = this.tabItemDetailsFTP;
            // 
            // pnFTP - FTP panel
            // 
            this.pnFTP.AutoScroll = true;
            this.pnFTP.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnFTP.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnFTP.Controls.Add(this.lblCompressFTP1i);
            this.pnFTP.Controls.Add(this.chkCompressFTP);
            this.pnFTP.Controls.Add(this.lblTestFTP01i);
            this.pnFTP.Controls.Add(this.lblFTPProxyPassword01i);
            this.pnFTP.Controls.Add(this.lblFTPProxyUsername01i);
            this.pnFTP.Controls.Add(this.lblFTPProxyDomain01i);
            this.pnFTP.Controls.Add(this.lblFTPProxyAddress01i);
            this.pnFTP.Controls.Add(this.lblFTPPassword01i);
            this.pnFTP.Controls.Add(this.lblFTPUsername01i);
            this.pnFTP.Controls.Add(this.lblFTPuri01i);
            this.pnFTP.Controls.Add(this.btnTestFTP);
            this.pnFTP.Controls.Add(this.gpFTPProxyInformation);
            this.pnFTP.Controls.Add(this.gpFTPAccessInformation);
            this.pnFTP.Controls.Add(this.lblFTPuri2);
            this.pnFTP.Controls.Add(this.txtFTPuri);
            this.pnFTP.Controls.Add(this.lblFTPuri);
            this.pnFTP.Controls.Add(this.labelX3);
            this.pnFTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFTP.Location = new System.Drawing.Point(1, 1);
            this.pnFTP.Margin = new System.Windows.Forms.Padding(2);
            this.pnFTP.Name = "pnFTP";
            this.pnFTP.Size = new System.Drawing.Size(620, 195);
            this.pnFTP.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnFTP.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnFTP.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnFTP.Style.GradientAngle = 90;
            this.pnFTP.TabIndex = 0;
            // 
            // lblCompressFTP1i
            // 
            this.lblCompressFTP1i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressFTP1i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompressFTP1i.ForeColor = System.Drawing.Color.Black;
            this.lblCompressFTP1i.Image = ((System.Drawing.Image)(resources.GetObject("lblCompressFTP1i.Image")));
            this.lblCompressFTP1i.Location = new System.Drawing.Point(571, 64);
            this.lblCompressFTP1i.Margin = new System.Windows.Forms.Padding(2);
            this.lblCompressFTP1i.Name = "lblCompressFTP1i";
            this.lblCompressFTP1i.Size = new System.Drawing.Size(28, 19);
            this.lblCompressFTP1i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblCompressFTP1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "Click here for help.", "Compress the data file to a zip file.", ((System.Drawing.Image)(resources.GetObject("lblCompressFTP1i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblCompressFTP1i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompressFTP1i.TabIndex = 57;
            // 
            // chkCompressFTP
            // 
            this.chkCompressFTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompressFTP.ForeColor = System.Drawing.Color.Black;
            this.chkCompressFTP.Location = new System.Drawing.Point(69, 61);
            this.chkCompressFTP.Name = "chkCompressFTP";
            this.chkCompressFTP.Size = new System.Drawing.Size(113, 23);
            this.chkCompressFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkCompressFTP.TabIndex = 56;
            this.chkCompressFTP.Text = "Compress data";
            this.chkCompressFTP.CheckedChanged += new System.EventHandler(this.chkCompressFTP_CheckedChanged);
            // 
            // lblTestFTP01i
            // 
            this.lblTestFTP01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestFTP01i.ForeColor = System.Drawing.Color.Black;
            this.lblTestFTP01i.Image = ((System.Drawing.Image)(resources.GetObject("lblTestFTP01i.Image")));
            this.lblTestFTP01i.Location = new System.Drawing.Point(74, 290);
            this.lblTestFTP01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTestFTP01i.Name = "lblTestFTP01i";
            this.lblTestFTP01i.Size = new System.Drawing.Size(25, 19);
            this.lblTestFTP01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTestFTP01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTestFTP01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTestFTP01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblTestFTP01i.TabIndex = 55;
            // 
            // lblFTPProxyPassword01i
            // 
            this.lblFTPProxyPassword01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPProxyPassword01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyPassword01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyPassword01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyPassword01i.Image")));
            this.lblFTPProxyPassword01i.Location = new System.Drawing.Point(571, 260);
            this.lblFTPProxyPassword01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyPassword01i.Name = "lblFTPProxyPassword01i";
            this.lblFTPProxyPassword01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPProxyPassword01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyPassword01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyPassword01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyPassword01i.TabIndex = 54;
            // 
            // lblFTPProxyUsername01i
            // 
            this.lblFTPProxyUsername01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPProxyUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyUsername01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyUsername01i.Image")));
            this.lblFTPProxyUsername01i.Location = new System.Drawing.Point(571, 237);
            this.lblFTPProxyUsername01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyUsername01i.Name = "lblFTPProxyUsername01i";
            this.lblFTPProxyUsername01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPProxyUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyUsername01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyUsername01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyUsername01i.TabIndex = 53;
            // 
            // lblFTPProxyDomain01i
            // 
            this.lblFTPProxyDomain01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPProxyDomain01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyDomain01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyDomain01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyDomain01i.Image")));
            this.lblFTPProxyDomain01i.Location = new System.Drawing.Point(571, 213);
            this.lblFTPProxyDomain01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyDomain01i.Name = "lblFTPProxyDomain01i";
            this.lblFTPProxyDomain01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPProxyDomain01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyDomain01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyDomain01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyDomain01i.TabIndex = 52;
            // 
            // lblFTPProxyAddress01i
            // 
            this.lblFTPProxyAddress01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPProxyAddress01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyAddress01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyAddress01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyAddress01i.Image")));
            this.lblFTPProxyAddress01i.Location = new System.Drawing.Point(571, 190);
            this.lblFTPProxyAddress01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyAddress01i.Name = "lblFTPProxyAddress01i";
            this.lblFTPProxyAddress01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPProxyAddress01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyAddress01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyAddress01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyAddress01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyAddress01i.TabIndex = 51;
            // 
            // lblFTPPassword01i
            // 
            this.lblFTPPassword01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPPassword01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPPassword01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPPassword01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPPassword01i.Image")));
            this.lblFTPPassword01i.Location = new System.Drawing.Point(571, 135);
            this.lblFTPPassword01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPPassword01i.Name = "lblFTPPassword01i";
            this.lblFTPPassword01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPPassword01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPPassword01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPPassword01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPPassword01i.TabIndex = 50;
            // 
            // lblFTPUsername01i
            // 
            this.lblFTPUsername01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPUsername01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPUsername01i.Image")));
            this.lblFTPUsername01i.Location = new System.Drawing.Point(571, 112);
            this.lblFTPUsername01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPUsername01i.Name = "lblFTPUsername01i";
            this.lblFTPUsername01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPUsername01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPUsername01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPUsername01i.TabIndex = 49;
            // 
            // lblFTPuri01i
            // 
            this.lblFTPuri01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTPuri01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPuri01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPuri01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPuri01i.Image")));
            this.lblFTPuri01i.Location = new System.Drawing.Point(571, 38);
            this.lblFTPuri01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPuri01i.Name = "lblFTPuri01i";
            this.lblFTPuri01i.Size = new System.Drawing.Size(25, 19);
            this.lblFTPuri01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPuri01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPuri01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPuri01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPuri01i.TabIndex = 48;
            // 
            // btnTestFTP
            // 
            this.btnTestFTP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestFTP.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnTestFTP.Location = new System.Drawing.Point(8, 290);
            this.btnTestFTP.Margin = new System.Windows.Forms.Padding(2);
            this.btnTestFTP.Name = "btnTestFTP";
            this.btnTestFTP.Size = new System.Drawing.Size(56, 19);
            this.btnTestFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnTestFTP.TabIndex = 47;
            this.btnTestFTP.Text = "Test";
            this.btnTestFTP.Click += new System.EventHandler(this.btnTestFTP_Click);
            // 
            // gpFTPProxyInformation
            // 
            this.gpFTPProxyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gpFTPProxyInformation.BackColor = System.Drawing.Color.White;
            this.gpFTPProxyInformation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyPort);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyPassword);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyPassword);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyUsername);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyUsername);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyDomain);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyDomain);
            this.gpFTPProxyInformation.Controls.Add(this.txtFTPProxyAddress);
            this.gpFTPProxyInformation.Controls.Add(this.lblFTPProxyAddress);
            this.gpFTPProxyInformation.Location = new System.Drawing.Point(8, 166);
            this.gpFTPProxyInformation.Margin = new System.Windows.Forms.Padding(2);
            this.gpFTPProxyInformation.Name = "gpFTPProxyInformation";
            this.gpFTPProxyInformation.Size = new System.Drawing.Size(554, 119);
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
            this.gpFTPProxyInformation.TabIndex = 46;
            this.gpFTPProxyInformation.Text = "Proxy Information";
            // 
            // txtFTPProxyPort
            // 
            this.txtFTPProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPProxyPort.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyPort.Border.Class = "TextBoxBorder";
            this.txtFTPProxyPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyPort.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyPort.Location = new System.Drawing.Point(495, 7);
            this.txtFTPProxyPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPProxyPort.Name = "txtFTPProxyPort";
            this.txtFTPProxyPort.Size = new System.Drawing.Size(44, 20);
            this.txtFTPProxyPort.TabIndex = 2;
            this.txtFTPProxyPort.TextChanged += new System.EventHandler(this.txtFTPProxyPort_TextChanged);
            // 
            // txtFTPProxyPassword
            // 
            this.txtFTPProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPProxyPassword.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyPassword.Border.Class = "TextBoxBorder";
            this.txtFTPProxyPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyPassword.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyPassword.Location = new System.Drawing.Point(85, 76);
            this.txtFTPProxyPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPProxyPassword.Name = "txtFTPProxyPassword";
            this.txtFTPProxyPassword.PasswordChar = '*';
            this.txtFTPProxyPassword.Size = new System.Drawing.Size(455, 20);
            this.txtFTPProxyPassword.TabIndex = 8;
            this.txtFTPProxyPassword.TextChanged += new System.EventHandler(this.txtFTPProxyPassword_TextChanged);
            // 
            // lblFTPProxyPassword
            // 
            this.lblFTPProxyPassword.BackColor = System.Drawing.Color.White;
            this.lblFTPProxyPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyPassword.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyPassword.Location = new System.Drawing.Point(4, 76);
            this.lblFTPProxyPassword.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyPassword.Name = "lblFTPProxyPassword";
            this.lblFTPProxyPassword.Size = new System.Drawing.Size(76, 19);
            this.lblFTPProxyPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPProxyPassword.TabIndex = 7;
            this.lblFTPProxyPassword.Text = "Password";
            // 
            // txtFTPProxyUsername
            // 
            this.txtFTPProxyUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPProxyUsername.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyUsername.Border.Class = "TextBoxBorder";
            this.txtFTPProxyUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyUsername.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyUsername.Location = new System.Drawing.Point(85, 54);
            this.txtFTPProxyUsername.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPProxyUsername.Name = "txtFTPProxyUsername";
            this.txtFTPProxyUsername.Size = new System.Drawing.Size(455, 20);
            this.txtFTPProxyUsername.TabIndex = 6;
            this.txtFTPProxyUsername.TextChanged += new System.EventHandler(this.txtFTPProxyUsername_TextChanged);
            // 
            // lblFTPProxyUsername
            // 
            this.lblFTPProxyUsername.BackColor = System.Drawing.Color.White;
            this.lblFTPProxyUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyUsername.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyUsername.Location = new System.Drawing.Point(4, 53);
            this.lblFTPProxyUsername.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyUsername.Name = "lblFTPProxyUsername";
            this.lblFTPProxyUsername.Size = new System.Drawing.Size(76, 19);
            this.lblFTPProxyUsername.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPProxyUsername.TabIndex = 5;
            this.lblFTPProxyUsername.Text = "User name";
            // 
            // txtFTPProxyDomain
            // 
            this.txtFTPProxyDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPProxyDomain.BackColor = System.Drawing.Color.White;
            this.txtFTPProxyDomain.Border.Class = "TextBoxBorder";
            this.txtFTPProxyDomain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPProxyDomain.ForeColor = System.Drawing.Color.Black;
            this.txtFTPProxyDomain.Location = new System.Drawing.Point(85, 31);
            this.txtFTPProxyDomain.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPProxyDomain.Name = "txtFTPProxyDomain";
            this.txtFTPProxyDomain.Size = new System.Drawing.Size(455, 20);
            this.txtFTPProxyDomain.TabIndex = 4;
            this.txtFTPProxyDomain.TextChanged += new System.EventHandler(this.txtFTPProxyDomain_TextChanged);
            // 
            // lblFTPProxyDomain
            // 
            this.lblFTPProxyDomain.BackColor = System.Drawing.Color.White;
            this.lblFTPProxyDomain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyDomain.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyDomain.Location = new System.Drawing.Point(4, 30);
            this.lblFTPProxyDomain.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyDomain.Name = "lblFTPProxyDomain";
            this.lblFTPProxyDomain.Size = new System.Drawing.Size(76, 19);
            this.lblFTPProxyDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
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
            this.txtFTPProxyAddress.Location = new System.Drawing.Point(85, 7);
            this.txtFTPProxyAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPProxyAddress.Name = "txtFTPProxyAddress";
            this.txtFTPProxyAddress.Size = new System.Drawing.Size(405, 20);
            this.txtFTPProxyAddress.TabIndex = 1;
            this.txtFTPProxyAddress.TextChanged += new System.EventHandler(this.txtFTPProxyAddress_TextChanged);
            // 
            // lblFTPProxyAddress
            // 
            this.lblFTPProxyAddress.BackColor = System.Drawing.Color.White;
            this.lblFTPProxyAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyAddress.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyAddress.Location = new System.Drawing.Point(4, 6);
            this.lblFTPProxyAddress.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPProxyAddress.Name = "lblFTPProxyAddress";
            this.lblFTPProxyAddress.Size = new System.Drawing.Size(76, 19);
            this.lblFTPProxyAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPProxyAddress.TabIndex = 0;
            this.lblFTPProxyAddress.Text = "Address / Port";
            // 
            // gpFTPAccessInformation
            // 
            this.gpFTPAccessInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gpFTPAccessInformation.BackColor = System.Drawing.Color.White;
            this.gpFTPAccessInformation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.gpFTPAccessInformation.Controls.Add(this.txtFTPPassword);
            this.gpFTPAccessInformation.Controls.Add(this.lblFTPPassword);
            this.gpFTPAccessInformation.Controls.Add(this.txtFTPUsername);
            this.gpFTPAccessInformation.Controls.Add(this.lblFTPUsername);
            this.gpFTPAccessInformation.Location = new System.Drawing.Point(8, 89);
            this.gpFTPAccessInformation.Margin = new System.Windows.Forms.Padding(2);
            this.gpFTPAccessInformation.Name = "gpFTPAccessInformation";
            this.gpFTPAccessInformation.Size = new System.Drawing.Size(554, 72);
            this.gpFTPAccessInformation.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpFTPAccessInformation.Style.BackColorGradientAngle = 90;
            this.gpFTPAccessInformation.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpFTPAccessInformation.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderBottomWidth = 1;
            this.gpFTPAccessInformation.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpFTPAccessInformation.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderLeftWidth = 1;
            this.gpFTPAccessInformation.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderRightWidth = 1;
            this.gpFTPAccessInformation.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderTopWidth = 1;
            this.gpFTPAccessInformation.Style.CornerDiameter = 4;
            this.gpFTPAccessInformation.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpFTPAccessInformation.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpFTPAccessInformation.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpFTPAccessInformation.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpFTPAccessInformation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFTPAccessInformation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFTPAccessInformation.TabIndex = 45;
            this.gpFTPAccessInformation.Text = "Access Information";
            // 
            // txtFTPPassword
            // 
            this.txtFTPPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPPassword.BackColor = System.Drawing.Color.White;
            this.txtFTPPassword.Border.Class = "TextBoxBorder";
            this.txtFTPPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPPassword.ForeColor = System.Drawing.Color.Black;
            this.txtFTPPassword.Location = new System.Drawing.Point(85, 30);
            this.txtFTPPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPPassword.Name = "txtFTPPassword";
            this.txtFTPPassword.PasswordChar = '*';
            this.txtFTPPassword.Size = new System.Drawing.Size(455, 20);
            this.txtFTPPassword.TabIndex = 3;
            this.txtFTPPassword.UseSystemPasswordChar = true;
            this.txtFTPPassword.TextChanged += new System.EventHandler(this.txtFTPPassword_TextChanged);
            // 
            // lblFTPPassword
            // 
            this.lblFTPPassword.BackColor = System.Drawing.Color.White;
            this.lblFTPPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPPassword.ForeColor = System.Drawing.Color.Black;
            this.lblFTPPassword.Location = new System.Drawing.Point(4, 30);
            this.lblFTPPassword.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPPassword.Name = "lblFTPPassword";
            this.lblFTPPassword.Size = new System.Drawing.Size(64, 19);
            this.lblFTPPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPPassword.TabIndex = 2;
            this.lblFTPPassword.Text = "Password";
            // 
            // txtFTPUsername
            // 
            this.txtFTPUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPUsername.BackColor = System.Drawing.Color.White;
            this.txtFTPUsername.Border.Class = "TextBoxBorder";
            this.txtFTPUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPUsername.ForeColor = System.Drawing.Color.Black;
            this.txtFTPUsername.Location = new System.Drawing.Point(85, 7);
            this.txtFTPUsername.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPUsername.Name = "txtFTPUsername";
            this.txtFTPUsername.Size = new System.Drawing.Size(455, 20);
            this.txtFTPUsername.TabIndex = 1;
            this.txtFTPUsername.TextChanged += new System.EventHandler(this.txtFTPUsername_TextChanged);
            // 
            // lblFTPUsername
            // 
            this.lblFTPUsername.BackColor = System.Drawing.Color.White;
            this.lblFTPUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPUsername.ForeColor = System.Drawing.Color.Black;
            this.lblFTPUsername.Location = new System.Drawing.Point(4, 7);
            this.lblFTPUsername.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPUsername.Name = "lblFTPUsername";
            this.lblFTPUsername.Size = new System.Drawing.Size(64, 19);
            this.lblFTPUsername.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPUsername.TabIndex = 0;
            this.lblFTPUsername.Text = "User name";
            // 
            // lblFTPuri2
            // 
            this.lblFTPuri2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPuri2.ForeColor = System.Drawing.Color.Black;
            this.lblFTPuri2.Location = new System.Drawing.Point(69, 15);
            this.lblFTPuri2.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPuri2.Name = "lblFTPuri2";
            this.lblFTPuri2.Size = new System.Drawing.Size(493, 19);
            this.lblFTPuri2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPuri2.TabIndex = 42;
            this.lblFTPuri2.Text = "ftp://ftp.mycompany.com/exp.zip   or   ftp://ftp.mycompany.com/exp.xml";
            // 
            // txtFTPuri
            // 
            this.txtFTPuri.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFTPuri.BackColor = System.Drawing.Color.White;
            this.txtFTPuri.Border.Class = "TextBoxBorder";
            this.txtFTPuri.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPuri.ForeColor = System.Drawing.Color.Black;
            this.txtFTPuri.Location = new System.Drawing.Point(69, 38);
            this.txtFTPuri.Margin = new System.Windows.Forms.Padding(2);
            this.txtFTPuri.Name = "txtFTPuri";
            this.txtFTPuri.Size = new System.Drawing.Size(493, 20);
            this.txtFTPuri.TabIndex = 44;
            this.txtFTPuri.TextChanged += new System.EventHandler(this.txtFTPuri_TextChanged);
            // 
            // lblFTPuri
            // 
            this.lblFTPuri.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPuri.ForeColor = System.Drawing.Color.Black;
            this.lblFTPuri.Location = new System.Drawing.Point(8, 37);
            this.lblFTPuri.Margin = new System.Windows.Forms.Padding(2);
            this.lblFTPuri.Name = "lblFTPuri";
            this.lblFTPuri.Size = new System.Drawing.Size(56, 19);
            this.lblFTPuri.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFTPuri.TabIndex = 43;
            this.lblFTPuri.Text = "URI";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Location = new System.Drawing.Point(8, 12);
            this.labelX3.Margin = new System.Windows.Forms.Padding(2);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(51, 18);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX3.TabIndex = 41;
            this.labelX3.Text = "via FTP";
            // 
            // tabItemDetailsFTP
            // 
            this.tabItemDetailsFTP.AttachedControl = this.tabDetailsFTP;
            this.tabItemDetailsFTP.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsFTP.Image")));
            this.tabItemDetailsFTP.Name = "tabItemDetailsFTP";
            this.tabItemDetailsFTP.Text = "Via FTP";

            #endregion

            // 
            // tabDetailsGeneral - General Tab
            // 
            this.tabDetailsGeneral.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tabDetailsGeneral.Controls.Add(this.pnDetailsGeneral);
            this.tabDetailsGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsGeneral.Location = new System.Drawing.Point(0, 27);
        }
        #endregion
    }
}
