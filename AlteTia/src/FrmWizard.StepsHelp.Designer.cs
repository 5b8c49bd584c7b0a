using System.ServiceProcess;
using System.Security.Cryptography.X509Certificates;
using AlteTiaLibrary;
using nsLicense;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;
using System.Management;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using Ionic.Zip;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Metro.ColorTables;
namespace AlteTia
{
    public partial class FrmWizard : MetroForm
    {
        /// <summary>
        /// Builds the step list and help icons; images load from FrmWizard resources keyed by
        /// control name.
        /// </summary>
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            gpSteps.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.gpSteps.Controls.Add(this.lblStep01);
            this.gpSteps.Controls.Add(this.lblStep05);
            this.gpSteps.Controls.Add(this.lblStep07);
            this.gpSteps.Controls.Add(this.lblStep08);
            this.gpSteps.Controls.Add(this.lblStep09);
            this.gpSteps.Controls.Add(this.lblStep10);
            this.gpSteps.Controls.Add(this.lblStep02);
            this.gpSteps.Controls.Add(this.lblStep03);
            this.gpSteps.Controls.Add(this.lblStep04);
            this.gpSteps.Controls.Add(this.lblStep06);
            this.gpSteps.Location = new System.Drawing.Point(12, 112);
            this.gpSteps.Name = "gpSteps";
            this.gpSteps.Size = new System.Drawing.Size(200, 331);
            this.gpSteps.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpSteps.Style.BackColorGradientAngle = 90;
            this.gpSteps.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpSteps.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSteps.Style.BorderBottomWidth = 1;
            this.gpSteps.Style.BorderColorSchemePart =
                DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpSteps.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSteps.Style.BorderLeftWidth = 1;
            this.gpSteps.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSteps.Style.BorderRightWidth = 1;
            this.gpSteps.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSteps.Style.BorderTopWidth = 1;
            this.gpSteps.Style.CornerDiameter = 4;
            this.gpSteps.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpSteps.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpSteps.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpSteps.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpSteps.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpSteps.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpSteps.TabIndex = 8;
            // lblStep01
            this.lblStep01.BackColor = System.Drawing.Color.Transparent;
            this.lblStep01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep01.ForeColor = System.Drawing.Color.Black;
            this.lblStep01.Image = ((System.Drawing.Image)(resources.GetObject("lblStep01.Image")));
            this.lblStep01.Location = new System.Drawing.Point(20, 20);
            this.lblStep01.Name = "lblStep01";
            this.lblStep01.Size = new System.Drawing.Size(153, 23);
            this.lblStep01.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep01.TabIndex = 1;
            this.lblStep01.Text = "Synchronization mode";
            // lblStep05
            this.lblStep05.BackColor = System.Drawing.Color.Transparent;
            this.lblStep05.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep05.Enabled = false;
            this.lblStep05.ForeColor = System.Drawing.Color.Black;
            this.lblStep05.Image = ((System.Drawing.Image)(resources.GetObject("lblStep05.Image")));
            this.lblStep05.Location = new System.Drawing.Point(40, 139);
            this.lblStep05.Name = "lblStep05";
            this.lblStep05.Size = new System.Drawing.Size(153, 23);
            this.lblStep05.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep05.TabIndex = 5;
            this.lblStep05.Text = "Encryption";
            // lblStep07
            this.lblStep07.BackColor = System.Drawing.Color.Transparent;
            this.lblStep07.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep07.ForeColor = System.Drawing.Color.Black;
            this.lblStep07.Image = ((System.Drawing.Image)(resources.GetObject("lblStep07.Image")));
            this.lblStep07.Location = new System.Drawing.Point(20, 198);
            this.lblStep07.Name = "lblStep07";
            this.lblStep07.Size = new System.Drawing.Size(153, 23);
            this.lblStep07.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep07.TabIndex = 8;
            this.lblStep07.Text = "Notification emails";
            // lblStep08
            this.lblStep08.BackColor = System.Drawing.Color.Transparent;
            this.lblStep08.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep08.ForeColor = System.Drawing.Color.Black;
            this.lblStep08.Image = ((System.Drawing.Image)(resources.GetObject("lblStep08.Image")));
            this.lblStep08.Location = new System.Drawing.Point(20, 228);
            this.lblStep08.Name = "lblStep08";
            this.lblStep08.Size = new System.Drawing.Size(153, 23);
            this.lblStep08.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep08.TabIndex = 9;
            this.lblStep08.Text = "Scheduler service";
            // lblStep09
            this.lblStep09.BackColor = System.Drawing.Color.Transparent;
            this.lblStep09.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep09.ForeColor = System.Drawing.Color.Black;
            this.lblStep09.Image = ((System.Drawing.Image)(resources.GetObject("lblStep09.Image")));
            this.lblStep09.Location = new System.Drawing.Point(20, 258);
            this.lblStep09.Name = "lblStep09";
            this.lblStep09.Size = new System.Drawing.Size(153, 23);
            this.lblStep09.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep09.TabIndex = 10;
            this.lblStep09.Text = "General";
            // lblStep10
            this.lblStep10.BackColor = System.Drawing.Color.Transparent;
            this.lblStep10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep10.ForeColor = System.Drawing.Color.Black;
            this.lblStep10.Image = ((System.Drawing.Image)(resources.GetObject("lblStep10.Image")));
            this.lblStep10.Location = new System.Drawing.Point(20, 288);
            this.lblStep10.Name = "lblStep10";
            this.lblStep10.Size = new System.Drawing.Size(153, 23);
            this.lblStep10.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep10.TabIndex = 11;
            this.lblStep10.Text = "Summary";
            // lblStep02
            this.lblStep02.BackColor = System.Drawing.Color.Transparent;
            this.lblStep02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep02.ForeColor = System.Drawing.Color.Black;
            this.lblStep02.Image = ((System.Drawing.Image)(resources.GetObject("lblStep02.Image")));
            this.lblStep02.Location = new System.Drawing.Point(20, 49);
            this.lblStep02.Name = "lblStep02";
            this.lblStep02.Size = new System.Drawing.Size(153, 23);
            this.lblStep02.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep02.TabIndex = 2;
            this.lblStep02.Text = "Credentials";
            // lblStep03
            this.lblStep03.BackColor = System.Drawing.Color.Transparent;
            this.lblStep03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep03.ForeColor = System.Drawing.Color.Black;
            this.lblStep03.Image = ((System.Drawing.Image)(resources.GetObject("lblStep03.Image")));
            this.lblStep03.Location = new System.Drawing.Point(20, 79);
            this.lblStep03.Name = "lblStep03";
            this.lblStep03.Size = new System.Drawing.Size(153, 23);
            this.lblStep03.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep03.TabIndex = 3;
            this.lblStep03.Text = "Data transfer mode";
            // lblStep04
            this.lblStep04.BackColor = System.Drawing.Color.Transparent;
            this.lblStep04.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep04.ForeColor = System.Drawing.Color.Black;
            this.lblStep04.Image = ((System.Drawing.Image)(resources.GetObject("lblStep04.Image")));
            this.lblStep04.Location = new System.Drawing.Point(40, 109);
            this.lblStep04.Name = "lblStep04";
            this.lblStep04.Size = new System.Drawing.Size(153, 23);
            this.lblStep04.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep04.TabIndex = 4;
            this.lblStep04.Text = "Mode";
            // lblStep06
            this.lblStep06.BackColor = System.Drawing.Color.Transparent;
            this.lblStep06.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep06.ForeColor = System.Drawing.Color.Black;
            this.lblStep06.Image = ((System.Drawing.Image)(resources.GetObject("lblStep06.Image")));
            this.lblStep06.Location = new System.Drawing.Point(20, 169);
            this.lblStep06.Name = "lblStep06";
            this.lblStep06.Size = new System.Drawing.Size(153, 23);
            this.lblStep06.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblStep06.TabIndex = 6;
            this.lblStep06.Text = "Directory";
            // superTooltip1
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.DelayTooltipHideDuration = 500;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // lblSyncModeImportEO
            this.lblSyncModeImportEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSyncModeImportEO.ForeColor = System.Drawing.Color.Black;
            this.lblSyncModeImportEO.Image = ((System.Drawing.Image)(resources.GetObject("lblSyncModeImportEO.Image")));
            this.lblSyncModeImportEO.Location = new System.Drawing.Point(662, 244);
            this.lblSyncModeImportEO.Name = "lblSyncModeImportEO";
            this.lblSyncModeImportEO.Size = new System.Drawing.Size(37, 23);
            this.lblSyncModeImportEO.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblSyncModeImportEO, new DevComponents.DotNetBar.SuperTooltipInfo("Import Policy", "Click here for help.", "You configure an import policy if you want to store directory information received " +
                    "by another exchange organization.", ((System.Drawing.Image)(resources.GetObject("lblSyncModeImportEO.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSyncModeImportEO.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSyncModeImportEO.TabIndex = 23;
            // lblSyncModeExportEO
            this.lblSyncModeExportEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSyncModeExportEO.ForeColor = System.Drawing.Color.Black;
            this.lblSyncModeExportEO.Image = ((System.Drawing.Image)(resources.GetObject("lblSyncModeExportEO.Image")));
            this.lblSyncModeExportEO.Location = new System.Drawing.Point(662, 144);
            this.lblSyncModeExportEO.Name = "lblSyncModeExportEO";
            this.lblSyncModeExportEO.Size = new System.Drawing.Size(37, 23);
            this.lblSyncModeExportEO.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblSyncModeExportEO, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblSyncModeExportEO.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSyncModeExportEO.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSyncModeExportEO.TabIndex = 22;
            // lblSyncModeImport
            this.lblSyncModeImport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSyncModeImport.ForeColor = System.Drawing.Color.Black;
            this.lblSyncModeImport.Image = ((System.Drawing.Image)(resources.GetObject("lblSyncModeImport.Image")));
            this.lblSyncModeImport.Location = new System.Drawing.Point(662, 194);
            this.lblSyncModeImport.Name = "lblSyncModeImport";
            this.lblSyncModeImport.Size = new System.Drawing.Size(37, 23);
            this.lblSyncModeImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblSyncModeImport, new DevComponents.DotNetBar.SuperTooltipInfo("Import Policy", "Click here for help.", "You configure an import policy if you want to store directory information received " +
                    "by another exchange organization.", ((System.Drawing.Image)(resources.GetObject("lblSyncModeImport.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSyncModeImport.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSyncModeImport.TabIndex = 19;
            // lblSyncModeExport
            this.lblSyncModeExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSyncModeExport.ForeColor = System.Drawing.Color.Black;
            this.lblSyncModeExport.Image = ((System.Drawing.Image)(resources.GetObject("lblSyncModeExport.Image")));
            this.lblSyncModeExport.Location = new System.Drawing.Point(662, 94);
            this.lblSyncModeExport.Name = "lblSyncModeExport";
            this.lblSyncModeExport.Size = new System.Drawing.Size(37, 23);
            this.lblSyncModeExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblSyncModeExport, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblSyncModeExport.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSyncModeExport.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSyncModeExport.TabIndex = 18;
            // lblTransferManual06i
            this.lblTransferManual06i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual06i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual06i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual06i.Image")));
            this.lblTransferManual06i.Location = new System.Drawing.Point(594, 318);
            this.lblTransferManual06i.Name = "lblTransferManual06i";
            this.lblTransferManual06i.Size = new System.Drawing.Size(37, 23);
            this.lblTransferManual06i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual06i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual06i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual06i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual06i.TabIndex = 34;
            // lblTransferManual05i
            this.lblTransferManual05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual05i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual05i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual05i.Image")));
            this.lblTransferManual05i.Location = new System.Drawing.Point(594, 279);
            this.lblTransferManual05i.Name = "lblTransferManual05i";
            this.lblTransferManual05i.Size = new System.Drawing.Size(37, 23);
            this.lblTransferManual05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual05i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual05i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual05i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual05i.TabIndex = 33;
            // lblTransferManual04i
            this.lblTransferManual04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual04i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual04i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual04i.Image")));
            this.lblTransferManual04i.Location = new System.Drawing.Point(594, 210);
            this.lblTransferManual04i.Name = "lblTransferManual04i";
            this.lblTransferManual04i.Size = new System.Drawing.Size(37, 23);
            this.lblTransferManual04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual04i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual04i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual04i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual04i.TabIndex = 32;
            // lblTransferManual03i
            this.lblTransferManual03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual03i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual03i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual03i.Image")));
            this.lblTransferManual03i.Location = new System.Drawing.Point(594, 142);
            this.lblTransferManual03i.Name = "lblTransferManual03i";
            this.lblTransferManual03i.Size = new System.Drawing.Size(37, 23);
            this.lblTransferManual03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual03i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual03i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual03i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual03i.TabIndex = 31;
            // lblTransferManual02i
            this.lblTransferManual02i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferManual02i.ForeColor = System.Drawing.Color.Black;
            this.lblTransferManual02i.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferManual02i.Image")));
            this.lblTransferManual02i.Location = new System.Drawing.Point(594, 76);
            this.lblTransferManual02i.Name = "lblTransferManual02i";
            this.lblTransferManual02i.Size = new System.Drawing.Size(37, 23);
            this.lblTransferManual02i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTransferManual02i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTransferManual02i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTransferManual02i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTransferManual02i.TabIndex = 30;
            // lblDataFileText01i
            this.lblDataFileText01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataFileText01i.ForeColor = System.Drawing.Color.Black;
            this.lblDataFileText01i.Image = ((System.Drawing.Image)(resources.GetObject("lblDataFileText01i.Image")));
            this.lblDataFileText01i.Location = new System.Drawing.Point(681, 155);
            this.lblDataFileText01i.Name = "lblDataFileText01i";
            this.lblDataFileText01i.Size = new System.Drawing.Size(37, 23);
            this.lblDataFileText01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblDataFileText01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblDataFileText01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblDataFileText01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblDataFileText01i.TabIndex = 31;
            // lblTestFTP01i
            this.lblTestFTP01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestFTP01i.ForeColor = System.Drawing.Color.Black;
            this.lblTestFTP01i.Image = ((System.Drawing.Image)(resources.GetObject("lblTestFTP01i.Image")));
            this.lblTestFTP01i.Location = new System.Drawing.Point(338, 322);
            this.lblTestFTP01i.Name = "lblTestFTP01i";
            this.lblTestFTP01i.Size = new System.Drawing.Size(33, 23);
            this.lblTestFTP01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTestFTP01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTestFTP01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTestFTP01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTestFTP01i.TabIndex = 40;
            // lblFTPProxyPassword01i
            this.lblFTPProxyPassword01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyPassword01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyPassword01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyPassword01i.Image")));
            this.lblFTPProxyPassword01i.Location = new System.Drawing.Point(680, 282);
            this.lblFTPProxyPassword01i.Name = "lblFTPProxyPassword01i";
            this.lblFTPProxyPassword01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPProxyPassword01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyPassword01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyPassword01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyPassword01i.TabIndex = 39;
            // lblFTPProxyUsername01i
            this.lblFTPProxyUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyUsername01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyUsername01i.Image")));
            this.lblFTPProxyUsername01i.Location = new System.Drawing.Point(680, 254);
            this.lblFTPProxyUsername01i.Name = "lblFTPProxyUsername01i";
            this.lblFTPProxyUsername01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPProxyUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyUsername01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyUsername01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyUsername01i.TabIndex = 38;
            // lblFTPProxyDomain01i
            this.lblFTPProxyDomain01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyDomain01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyDomain01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyDomain01i.Image")));
            this.lblFTPProxyDomain01i.Location = new System.Drawing.Point(680, 225);
            this.lblFTPProxyDomain01i.Name = "lblFTPProxyDomain01i";
            this.lblFTPProxyDomain01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPProxyDomain01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyDomain01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyDomain01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyDomain01i.TabIndex = 37;
            // lblFTPProxyAddress01i
            this.lblFTPProxyAddress01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPProxyAddress01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPProxyAddress01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPProxyAddress01i.Image")));
            this.lblFTPProxyAddress01i.Location = new System.Drawing.Point(680, 196);
            this.lblFTPProxyAddress01i.Name = "lblFTPProxyAddress01i";
            this.lblFTPProxyAddress01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPProxyAddress01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPProxyAddress01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPProxyAddress01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPProxyAddress01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPProxyAddress01i.TabIndex = 36;
            // lblFTPPassword01i
            this.lblFTPPassword01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPPassword01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPPassword01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPPassword01i.Image")));
            this.lblFTPPassword01i.Location = new System.Drawing.Point(680, 129);
            this.lblFTPPassword01i.Name = "lblFTPPassword01i";
            this.lblFTPPassword01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPPassword01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPPassword01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPPassword01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPPassword01i.TabIndex = 35;
            // lblFTPUsername01i
            this.lblFTPUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPUsername01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPUsername01i.Image")));
            this.lblFTPUsername01i.Location = new System.Drawing.Point(680, 101);
            this.lblFTPUsername01i.Name = "lblFTPUsername01i";
            this.lblFTPUsername01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPUsername01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPUsername01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPUsername01i.TabIndex = 34;
            // lblFTPuri01i
            this.lblFTPuri01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPuri01i.ForeColor = System.Drawing.Color.Black;
            this.lblFTPuri01i.Image = ((System.Drawing.Image)(resources.GetObject("lblFTPuri01i.Image")));
            this.lblFTPuri01i.Location = new System.Drawing.Point(680, 30);
            this.lblFTPuri01i.Name = "lblFTPuri01i";
            this.lblFTPuri01i.Size = new System.Drawing.Size(33, 23);
            this.lblFTPuri01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblFTPuri01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblFTPuri01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblFTPuri01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblFTPuri01i.TabIndex = 33;
            // lblTestShare01i
            this.lblTestShare01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestShare01i.ForeColor = System.Drawing.Color.Black;
            this.lblTestShare01i.Image = ((System.Drawing.Image)(resources.GetObject("lblTestShare01i.Image")));
            this.lblTestShare01i.Location = new System.Drawing.Point(333, 318);
            this.lblTestShare01i.Name = "lblTestShare01i";
            this.lblTestShare01i.Size = new System.Drawing.Size(33, 23);
            this.lblTestShare01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblTestShare01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTestShare01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTestShare01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTestShare01i.TabIndex = 43;
            // lblSharePassword01i
            this.lblSharePassword01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePassword01i.ForeColor = System.Drawing.Color.Black;
            this.lblSharePassword01i.Image = ((System.Drawing.Image)(resources.GetObject("lblSharePassword01i.Image")));
            this.lblSharePassword01i.Location = new System.Drawing.Point(680, 248);
            this.lblSharePassword01i.Name = "lblSharePassword01i";
            this.lblSharePassword01i.Size = new System.Drawing.Size(33, 23);
            this.lblSharePassword01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblSharePassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblSharePassword01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSharePassword01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSharePassword01i.TabIndex = 42;
            // lblShareUsername01i
            this.lblShareUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareUsername01i.ForeColor = System.Drawing.Color.Black;
            this.lblShareUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblShareUsername01i.Image")));
            this.lblShareUsername01i.Location = new System.Drawing.Point(680, 200);
            this.lblShareUsername01i.Name = "lblShareUsername01i";
            this.lblShareUsername01i.Size = new System.Drawing.Size(33, 23);
            this.lblShareUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblShareUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblShareUsername01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblShareUsername01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblShareUsername01i.TabIndex = 41;
            // lblShareDomain01i
            this.lblShareDomain01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareDomain01i.ForeColor = System.Drawing.Color.Black;
            this.lblShareDomain01i.Image = ((System.Drawing.Image)(resources.GetObject("lblShareDomain01i.Image")));
            this.lblShareDomain01i.Location = new System.Drawing.Point(680, 150);
            this.lblShareDomain01i.Name = "lblShareDomain01i";
            this.lblShareDomain01i.Size = new System.Drawing.Size(33, 23);
            this.lblShareDomain01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblShareDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblShareDomain01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblShareDomain01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblShareDomain01i.TabIndex = 40;
            // lblSharePath01i
            this.lblSharePath01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePath01i.ForeColor = System.Drawing.Color.Black;
            this.lblSharePath01i.Image = ((System.Drawing.Image)(resources.GetObject("lblSharePath01i.Image")));
            this.lblSharePath01i.Location = new System.Drawing.Point(680, 56);
            this.lblSharePath01i.Name = "lblSharePath01i";
            this.lblSharePath01i.Size = new System.Drawing.Size(33, 23);
            this.lblSharePath01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblSharePath01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblSharePath01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSharePath01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSharePath01i.TabIndex = 34;
            // lblEncryption04i
            this.lblEncryption04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption04i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption04i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption04i.Image")));
            this.lblEncryption04i.Location = new System.Drawing.Point(671, 299);
            this.lblEncryption04i.Name = "lblEncryption04i";
            this.lblEncryption04i.Size = new System.Drawing.Size(33, 23);
            this.lblEncryption04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption04i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption04i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption04i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption04i.TabIndex = 47;
            // lblEncryption03i
            this.lblEncryption03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption03i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption03i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption03i.Image")));
            this.lblEncryption03i.Location = new System.Drawing.Point(671, 258);
            this.lblEncryption03i.Name = "lblEncryption03i";
            this.lblEncryption03i.Size = new System.Drawing.Size(33, 23);
            this.lblEncryption03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption03i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption03i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption03i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption03i.TabIndex = 46;
            // lblEncryption02i
            this.lblEncryption02i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption02i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption02i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption02i.Image")));
            this.lblEncryption02i.Location = new System.Drawing.Point(418, 139);
            this.lblEncryption02i.Name = "lblEncryption02i";
            this.lblEncryption02i.Size = new System.Drawing.Size(33, 23);
            this.lblEncryption02i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption02i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption02i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption02i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption02i.TabIndex = 45;
            // lblEncryption01i
            this.lblEncryption01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption01i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption01i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption01i.Image")));
            this.lblEncryption01i.Location = new System.Drawing.Point(418, 78);
            this.lblEncryption01i.Name = "lblEncryption01i";
            this.lblEncryption01i.Size = new System.Drawing.Size(33, 23);
            this.lblEncryption01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption01i.TabIndex = 44;
            // lblScheduleMonthly01i
            this.lblScheduleMonthly01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleMonthly01i.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleMonthly01i.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleMonthly01i.Image")));
            this.lblScheduleMonthly01i.Location = new System.Drawing.Point(454, 59);
            this.lblScheduleMonthly01i.Name = "lblScheduleMonthly01i";
            this.lblScheduleMonthly01i.Size = new System.Drawing.Size(33, 23);
            this.lblScheduleMonthly01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblScheduleMonthly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblScheduleMonthly01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblScheduleMonthly01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblScheduleMonthly01i.TabIndex = 52;
            // lblScheduleWeekly01i
            this.lblScheduleWeekly01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleWeekly01i.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleWeekly01i.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleWeekly01i.Image")));
            this.lblScheduleWeekly01i.Location = new System.Drawing.Point(321, 59);
            this.lblScheduleWeekly01i.Name = "lblScheduleWeekly01i";
            this.lblScheduleWeekly01i.Size = new System.Drawing.Size(33, 23);
            this.lblScheduleWeekly01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblScheduleWeekly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblScheduleWeekly01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblScheduleWeekly01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblScheduleWeekly01i.TabIndex = 51;
            // lblScheduleNo01i
            this.lblScheduleNo01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleNo01i.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleNo01i.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleNo01i.Image")));
            this.lblScheduleNo01i.Location = new System.Drawing.Point(400, 33);
            this.lblScheduleNo01i.Name = "lblScheduleNo01i";
            this.lblScheduleNo01i.Size = new System.Drawing.Size(33, 23);
            this.lblScheduleNo01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblScheduleNo01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblScheduleNo01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblScheduleNo01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblScheduleNo01i.TabIndex = 50;
            // lblGeneralEnabled01i
            this.lblGeneralEnabled01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralEnabled01i.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralEnabled01i.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralEnabled01i.Image")));
            this.lblGeneralEnabled01i.Location = new System.Drawing.Point(331, 272);
            this.lblGeneralEnabled01i.Name = "lblGeneralEnabled01i";
            this.lblGeneralEnabled01i.Size = new System.Drawing.Size(33, 23);
            this.lblGeneralEnabled01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblGeneralEnabled01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblGeneralEnabled01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblGeneralEnabled01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblGeneralEnabled01i.TabIndex = 53;
            // lblGeneralDescription01i
            this.lblGeneralDescription01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralDescription01i.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralDescription01i.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription01i.Image")));
            this.lblGeneralDescription01i.Location = new System.Drawing.Point(331, 107);
            this.lblGeneralDescription01i.Name = "lblGeneralDescription01i";
            this.lblGeneralDescription01i.Size = new System.Drawing.Size(33, 23);
            this.lblGeneralDescription01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblGeneralDescription01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblGeneralDescription01i.TabIndex = 52;
            // lblGeneralPolicy01i
            this.lblGeneralPolicy01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralPolicy01i.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralPolicy01i.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralPolicy01i.Image")));
            this.lblGeneralPolicy01i.Location = new System.Drawing.Point(331, 36);
            this.lblGeneralPolicy01i.Name = "lblGeneralPolicy01i";
            this.lblGeneralPolicy01i.Size = new System.Drawing.Size(33, 23);
            this.lblGeneralPolicy01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblGeneralPolicy01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to another " +
                    "exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblGeneralPolicy01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblGeneralPolicy01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblGeneralPolicy01i.TabIndex = 51;
            // lblCompressManual1i
            this.lblCompressManual1i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressManual1i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompressManual1i.ForeColor = System.Drawing.Color.Black;
            this.lblCompressManual1i.Image = ((System.Drawing.Image)(resources.GetObject("lblCompressManual1i.Image")));
            this.lblCompressManual1i.Location = new System.Drawing.Point(681, 181);
            this.lblCompressManual1i.Margin = new System.Windows.Forms.Padding(2);
            this.lblCompressManual1i.Name = "lblCompressManual1i";
            this.lblCompressManual1i.Size = new System.Drawing.Size(28, 19);
            this.lblCompressManual1i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
        }
    }
}
