using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using TabControl = DevComponents.DotNetBar.TabControl;
using TabControlPanel = DevComponents.DotNetBar.TabControlPanel;

namespace AlteTia
{
    partial class FrmAlteTia
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
            // 
            // chkSchedule7
            // 
            this.chkSchedule7.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule7.Location = new System.Drawing.Point(232, 13);
            this.chkSchedule7.Margin = new System.Windows.Forms.Padding(2);
            this.chkSchedule7.Name = "chkSchedule7";
            this.chkSchedule7.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSchedule7.TabIndex = 44;
            this.chkSchedule7.Text = "7.";
            // 
            // chkSchedule3
            // 
            this.chkSchedule3.AutoSize = true;
            // 
            // 
            // 
            this.chkSchedule3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule3.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule3.Location = new System.Drawing.Point(82, 13);
            this.chkSchedule3.Margin = new System.Windows.Forms.Padding(2);
            this.chkSchedule3.Name = "chkSchedule3";
            this.chkSchedule3.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSchedule3.TabIndex = 43;
            this.chkSchedule3.Text = "3.";
            // 
            // lblMonthlyMinutes
            // 
            this.lblMonthlyMinutes.AutoSize = true;
            // 
            // 
            // 
            this.lblMonthlyMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonthlyMinutes.ForeColor = System.Drawing.Color.Black;
            this.lblMonthlyMinutes.Location = new System.Drawing.Point(171, 128);
            this.lblMonthlyMinutes.Margin = new System.Windows.Forms.Padding(2);
            this.lblMonthlyMinutes.Name = "lblMonthlyMinutes";
            this.lblMonthlyMinutes.Size = new System.Drawing.Size(20, 15);
            this.lblMonthlyMinutes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblMonthlyMinutes.TabIndex = 38;
            this.lblMonthlyMinutes.Text = "min";
            // 
            // chkSchedule6
            // 
            this.chkSchedule6.AutoSize = true;
            // 
            // 
            // 
            this.chkSchedule6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule6.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule6.Location = new System.Drawing.Point(195, 13);
            this.chkSchedule6.Margin = new System.Windows.Forms.Padding(2);
            this.chkSchedule6.Name = "chkSchedule6";
            this.chkSchedule6.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSchedule6.TabIndex = 42;
            this.chkSchedule6.Text = "6.";
            // 
            // iinputMonthlyMinutes
            // 
            // 
            // 
            // 
            this.iinputMonthlyMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputMonthlyMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputMonthlyMinutes.ForeColor = System.Drawing.Color.Black;
            this.iinputMonthlyMinutes.Location = new System.Drawing.Point(130, 128);
            this.iinputMonthlyMinutes.Margin = new System.Windows.Forms.Padding(2);
            this.iinputMonthlyMinutes.MaxValue = 60;
            this.iinputMonthlyMinutes.MinValue = -1;
            this.iinputMonthlyMinutes.Name = "iinputMonthlyMinutes";
            this.iinputMonthlyMinutes.ShowUpDown = true;
            this.iinputMonthlyMinutes.Size = new System.Drawing.Size(34, 20);
            this.iinputMonthlyMinutes.TabIndex = 37;
            this.iinputMonthlyMinutes.ValueChanged += new System.EventHandler(this.iinputMonthlyMinutes_ValueChanged);
            // 
            // chkSchedule2
            // 
            this.chkSchedule2.AutoSize = true;
            // 
            // 
            // 
            this.chkSchedule2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule2.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule2.Location = new System.Drawing.Point(45, 13);
            this.chkSchedule2.Margin = new System.Windows.Forms.Padding(2);
            this.chkSchedule2.Name = "chkSchedule2";
            this.chkSchedule2.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSchedule2.TabIndex = 41;
            this.chkSchedule2.Text = "2.";
            // 
            // lblMonthlyHour
            // 
            this.lblMonthlyHour.AutoSize = true;
            // 
            // 
            // 
            this.lblMonthlyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonthlyHour.ForeColor = System.Drawing.Color.Black;
            this.lblMonthlyHour.Location = new System.Drawing.Point(111, 128);
            this.lblMonthlyHour.Margin = new System.Windows.Forms.Padding(2);
            this.lblMonthlyHour.Name = "lblMonthlyHour";
            this.lblMonthlyHour.Size = new System.Drawing.Size(9, 15);
            this.lblMonthlyHour.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblMonthlyHour.TabIndex = 36;
            this.lblMonthlyHour.Text = "h";
            // 
            // chkSchedule5
            // 
            this.chkSchedule5.AutoSize = true;
            // 
            // 
            // 
            this.chkSchedule5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule5.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule5.Location = new System.Drawing.Point(158, 13);
            this.chkSchedule5.Margin = new System.Windows.Forms.Padding(2);
            this.chkSchedule5.Name = "chkSchedule5";
            this.chkSchedule5.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSchedule5.TabIndex = 40;
            this.chkSchedule5.Text = "5.";
            // 
            // iinputMonthlyHour
            // 
            // 
            // 
            // 
            this.iinputMonthlyHour.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputMonthlyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputMonthlyHour.ForeColor = System.Drawing.Color.Black;
            this.iinputMonthlyHour.Location = new System.Drawing.Point(72, 128);
            this.iinputMonthlyHour.Margin = new System.Windows.Forms.Padding(2);
            this.iinputMonthlyHour.MaxValue = 24;
            this.iinputMonthlyHour.MinValue = -1;
            this.iinputMonthlyHour.Name = "iinputMonthlyHour";
            this.iinputMonthlyHour.ShowUpDown = true;
            this.iinputMonthlyHour.Size = new System.Drawing.Size(34, 20);
            this.iinputMonthlyHour.TabIndex = 35;
            this.iinputMonthlyHour.ValueChanged += new System.EventHandler(this.iinputMonthlyHour_ValueChanged);
            // 
            // chkSchedule1
            // 
            this.chkSchedule1.AutoSize = true;
            // 
            // 
            // 
            this.chkSchedule1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule1.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule1.Location = new System.Drawing.Point(8, 13);
            this.chkSchedule1.Margin = new System.Windows.Forms.Padding(2);
            this.chkSchedule1.Name = "chkSchedule1";
            this.chkSchedule1.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSchedule1.TabIndex = 39;
            this.chkSchedule1.Text = "1.";
            // 
            // tabItemScheduleMonthly
            // 
            this.tabItemScheduleMonthly.AttachedControl = this.tabScheduleMonthly;
            this.tabItemScheduleMonthly.Name = "tabItemScheduleMonthly";
            this.tabItemScheduleMonthly.Text = "monthly";
            // 
            // chkScheduleMonthly
            // 
            this.chkScheduleMonthly.AutoSize = true;
            // 
            // 
            // 
            this.chkScheduleMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleMonthly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkScheduleMonthly.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleMonthly.Location = new System.Drawing.Point(129, 61);
            this.chkScheduleMonthly.Margin = new System.Windows.Forms.Padding(2);
            this.chkScheduleMonthly.Name = "chkScheduleMonthly";
            this.chkScheduleMonthly.Size = new System.Drawing.Size(61, 15);
            this.chkScheduleMonthly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkScheduleMonthly.TabIndex = 35;
            this.chkScheduleMonthly.Text = "Monthly";
            this.chkScheduleMonthly.CheckedChanged += new System.EventHandler(this.chkScheduleMonthly_CheckedChanged);
            // 
            // chkScheduleNo
            // 
            this.chkScheduleNo.AutoSize = true;
            // 
            // 
            // 
            this.chkScheduleNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleNo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkScheduleNo.Checked = true;
            this.chkScheduleNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScheduleNo.CheckValue = "Y";
            this.chkScheduleNo.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleNo.Location = new System.Drawing.Point(17, 35);
            this.chkScheduleNo.Margin = new System.Windows.Forms.Padding(2);
            this.chkScheduleNo.Name = "chkScheduleNo";
            this.chkScheduleNo.Size = new System.Drawing.Size(121, 15);
            this.chkScheduleNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkScheduleNo.TabIndex = 34;
            this.chkScheduleNo.Text = "No schedule service";
            this.chkScheduleNo.CheckedChanged += new System.EventHandler(this.chkScheduleNo_CheckedChanged);
            // 
            // chkScheduleWeekly
            // 
            this.chkScheduleWeekly.AutoSize = true;
            // 
            // 
            // 
            this.chkScheduleWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleWeekly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkScheduleWeekly.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleWeekly.Location = new System.Drawing.Point(17, 61);
            this.chkScheduleWeekly.Margin = new System.Windows.Forms.Padding(2);
            this.chkScheduleWeekly.Name = "chkScheduleWeekly";
            this.chkScheduleWeekly.Size = new System.Drawing.Size(59, 15);
            this.chkScheduleWeekly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkScheduleWeekly.TabIndex = 33;
            this.chkScheduleWeekly.Text = "Weekly";
            this.chkScheduleWeekly.CheckedChanged += new System.EventHandler(this.chkScheduleWeekly_CheckedChanged);
            // 
            // labelX19
            // 
            this.labelX19.AutoSize = true;
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX19.ForeColor = System.Drawing.Color.Black;
            this.labelX19.Location = new System.Drawing.Point(15, 8);
            this.labelX19.Margin = new System.Windows.Forms.Padding(2);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(115, 18);
            this.labelX19.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX19.TabIndex = 32;
            this.labelX19.Text = "Scheduler service";
            // 
            // tabItemDetailsActiveDirectoryExport
            // 
            this.tabItemDetailsActiveDirectoryExport.AttachedControl = this.tabDetailsActiveDirectoryExport;
            this.tabItemDetailsActiveDirectoryExport.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsActiveDirectoryExport.Image")));
            this.tabItemDetailsActiveDirectoryExport.Name = "tabItemDetailsActiveDirectoryExport";
            this.tabItemDetailsActiveDirectoryExport.Text = "Directory";
            // 
            // DetailsActiveDirectoryImport
            // 
            this.DetailsActiveDirectoryImport.Controls.Add(this.pnActiveDirectoryImport);
            this.DetailsActiveDirectoryImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsActiveDirectoryImport.Location = new System.Drawing.Point(0, 27);
            this.DetailsActiveDirectoryImport.Margin = new System.Windows.Forms.Padding(2);
            this.DetailsActiveDirectoryImport.Name = "DetailsActiveDirectoryImport";
            this.DetailsActiveDirectoryImport.Padding = new System.Windows.Forms.Padding(1);
            this.DetailsActiveDirectoryImport.Size = new System.Drawing.Size(622, 197);
            // 
            // 
            // 
            this.DetailsActiveDirectoryImport.Style.BackColor1.Color = System.Drawing.Color.White;
            this.DetailsActiveDirectoryImport.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.DetailsActiveDirectoryImport.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.DetailsActiveDirectoryImport.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.DetailsActiveDirectoryImport.Style.GradientAngle = 90;
            this.DetailsActiveDirectoryImport.TabIndex = 13;
            this.DetailsActiveDirectoryImport.TabItem = this.tabItemDetailsActiveDirectoryImport;
            // 
            // pnActiveDirectoryImport
            // 
            this.pnActiveDirectoryImport.AutoScroll = true;
            this.pnActiveDirectoryImport.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnActiveDirectoryImport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnActiveDirectoryImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnActiveDirectoryImport.Location = new System.Drawing.Point(1, 1);
            this.pnActiveDirectoryImport.Margin = new System.Windows.Forms.Padding(2);
            this.pnActiveDirectoryImport.Name = "pnActiveDirectoryImport";
            this.pnActiveDirectoryImport.Size = new System.Drawing.Size(620, 195);
            this.pnActiveDirectoryImport.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnActiveDirectoryImport.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnActiveDirectoryImport.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnActiveDirectoryImport.Style.GradientAngle = 90;
            this.pnActiveDirectoryImport.TabIndex = 0;
            // 
            // tabItemDetailsActiveDirectoryImport
            // 
            this.tabItemDetailsActiveDirectoryImport.AttachedControl = this.DetailsActiveDirectoryImport;
            this.tabItemDetailsActiveDirectoryImport.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsActiveDirectoryImport.Image")));
            this.tabItemDetailsActiveDirectoryImport.Name = "tabItemDetailsActiveDirectoryImport";
            this.tabItemDetailsActiveDirectoryImport.Text = "Directory";
            // 
            // tabDetailsSynchronisationMode
            // 
            this.tabDetailsSynchronisationMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.tabDetailsSynchronisationMode.Controls.Add(this.pnSynchronisationMode);
            this.tabDetailsSynchronisationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsSynchronisationMode.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsSynchronisationMode.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsSynchronisationMode.Name = "tabDetailsSynchronisationMode";
            this.tabDetailsSynchronisationMode.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsSynchronisationMode.Size = new System.Drawing.Size(622, 197);
            // 
            // 
            // 
            this.tabDetailsSynchronisationMode.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsSynchronisationMode.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsSynchronisationMode.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsSynchronisationMode.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabDetailsSynchronisationMode.Style.GradientAngle = 90;
            this.tabDetailsSynchronisationMode.TabIndex = 1;
            this.tabDetailsSynchronisationMode.TabItem = this.tabItemDetailsSynchronisationMode;
            // 
            // pnSynchronisationMode
            // 
            this.pnSynchronisationMode.AutoScroll = true;
            this.pnSynchronisationMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnSynchronisationMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnSynchronisationMode.Controls.Add(this.labelX2);
            this.pnSynchronisationMode.Controls.Add(this.labelX18);
            this.pnSynchronisationMode.Controls.Add(this.chkSyncModeImportEO);
            this.pnSynchronisationMode.Controls.Add(this.chkSyncModeExportEO);
            this.pnSynchronisationMode.Controls.Add(this.labelX9);
            this.pnSynchronisationMode.Controls.Add(this.labelX12);
            this.pnSynchronisationMode.Controls.Add(this.lblSyncMode01);
            this.pnSynchronisationMode.Controls.Add(this.labelX17);
            this.pnSynchronisationMode.Controls.Add(this.chkSyncModeImport);
            this.pnSynchronisationMode.Controls.Add(this.chkSyncModeExport);
            this.pnSynchronisationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSynchronisationMode.Location = new System.Drawing.Point(1, 1);
            this.pnSynchronisationMode.Margin = new System.Windows.Forms.Padding(2);
            this.pnSynchronisationMode.Name = "pnSynchronisationMode";
            this.pnSynchronisationMode.Size = new System.Drawing.Size(620, 195);
            this.pnSynchronisationMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnSynchronisationMode.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnSynchronisationMode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnSynchronisationMode.Style.GradientAngle = 90;
            this.pnSynchronisationMode.TabIndex = 0;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Image = ((System.Drawing.Image)(resources.GetObject("labelX2.Image")));
            this.labelX2.Location = new System.Drawing.Point(421, 167);
            this.labelX2.Margin = new System.Windows.Forms.Padding(2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(28, 19);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX2, new DevComponents.DotNetBar.SuperTooltipInfo("Import Policy", "Click here for help.", "You configure an import policy if you want to store directory information receive" +
        "d by another exchange organization.", ((System.Drawing.Image)(resources.GetObject("labelX2.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("labelX2.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX2.TabIndex = 29;
            // 
            // labelX18
            // 
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.ForeColor = System.Drawing.Color.Black;
            this.labelX18.Image = ((System.Drawing.Image)(resources.GetObject("labelX18.Image")));
            this.labelX18.Location = new System.Drawing.Point(421, 107);
            this.labelX18.Margin = new System.Windows.Forms.Padding(2);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(28, 19);
            this.labelX18.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX18, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anoth" +
        "er exchange organization. ", ((System.Drawing.Image)(resources.GetObject("labelX18.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("labelX18.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX18.TabIndex = 28;
            // 
            // chkSyncModeImportEO
            // 
            this.chkSyncModeImportEO.AutoSize = true;
            // 
            // 
            // 
            this.chkSyncModeImportEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeImportEO.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeImportEO.Enabled = false;
            this.chkSyncModeImportEO.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeImportEO.Location = new System.Drawing.Point(8, 170);
            this.chkSyncModeImportEO.Margin = new System.Windows.Forms.Padding(2);
            this.chkSyncModeImportEO.Name = "chkSyncModeImportEO";
            this.chkSyncModeImportEO.Size = new System.Drawing.Size(380, 15);
            this.chkSyncModeImportEO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSyncModeImportEO.TabIndex = 27;
            this.chkSyncModeImportEO.Text = "Import Exchange Online information from another exchange organization.";
            // 
            // chkSyncModeExportEO
            // 
            this.chkSyncModeExportEO.AutoSize = true;
            // 
            // 
            // 
            this.chkSyncModeExportEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeExportEO.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeExportEO.Enabled = false;
            this.chkSyncModeExportEO.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeExportEO.Location = new System.Drawing.Point(8, 110);
            this.chkSyncModeExportEO.Margin = new System.Windows.Forms.Padding(2);
            this.chkSyncModeExportEO.Name = "chkSyncModeExportEO";
            this.chkSyncModeExportEO.Size = new System.Drawing.Size(367, 15);
            this.chkSyncModeExportEO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSyncModeExportEO.TabIndex = 26;
            this.chkSyncModeExportEO.Text = "Export Exchange Online information to another exchange organization. ";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Black;
            this.labelX9.Image = ((System.Drawing.Image)(resources.GetObject("labelX9.Image")));
            this.labelX9.Location = new System.Drawing.Point(421, 137);
            this.labelX9.Margin = new System.Windows.Forms.Padding(2);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(28, 19);
            this.labelX9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX9, new DevComponents.DotNetBar.SuperTooltipInfo("Import Policy", "Click here for help.", "You configure an import policy if you want to store directory information receive" +
        "d by another exchange organization.", ((System.Drawing.Image)(resources.GetObject("labelX9.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("labelX9.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX9.TabIndex = 25;
            // 
            // labelX12
            // 
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.Color.Black;
            this.labelX12.Image = ((System.Drawing.Image)(resources.GetObject("labelX12.Image")));
            this.labelX12.Location = new System.Drawing.Point(421, 77);
            this.labelX12.Margin = new System.Windows.Forms.Padding(2);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(28, 19);
            this.labelX12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX12, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information to anoth" +
        "er exchange organization. ", ((System.Drawing.Image)(resources.GetObject("labelX12.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("labelX12.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX12.TabIndex = 24;
            // 
            // lblSyncMode01
            // 
            this.lblSyncMode01.AutoSize = true;
            // 
            // 
            // 
            this.lblSyncMode01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSyncMode01.ForeColor = System.Drawing.Color.Black;
            this.lblSyncMode01.Location = new System.Drawing.Point(8, 49);
            this.lblSyncMode01.Margin = new System.Windows.Forms.Padding(2);
            this.lblSyncMode01.Name = "lblSyncMode01";
            this.lblSyncMode01.Size = new System.Drawing.Size(320, 15);
            this.lblSyncMode01.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblSyncMode01.TabIndex = 23;
            this.lblSyncMode01.Text = "Please choose an option to export or import directory information.";
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX17.ForeColor = System.Drawing.Color.Black;
            this.labelX17.Location = new System.Drawing.Point(8, 12);
            this.labelX17.Margin = new System.Windows.Forms.Padding(2);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(142, 18);
            this.labelX17.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX17.TabIndex = 22;
            this.labelX17.Text = "Synchronization mode";
            // 
            // chkSyncModeImport
            // 
            this.chkSyncModeImport.AutoSize = true;
            // 
            // 
            // 
            this.chkSyncModeImport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeImport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeImport.Enabled = false;
            this.chkSyncModeImport.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeImport.Location = new System.Drawing.Point(8, 140);
            this.chkSyncModeImport.Margin = new System.Windows.Forms.Padding(2);
            this.chkSyncModeImport.Name = "chkSyncModeImport";
            this.chkSyncModeImport.Size = new System.Drawing.Size(338, 15);
            this.chkSyncModeImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSyncModeImport.TabIndex = 21;
            this.chkSyncModeImport.Text = "Import directory information from another exchange organization.";
            // 
            // chkSyncModeExport
            // 
            this.chkSyncModeExport.AutoSize = true;
            // 
            // 
            // 
            this.chkSyncModeExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSyncModeExport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSyncModeExport.Enabled = false;
            this.chkSyncModeExport.ForeColor = System.Drawing.Color.Black;
            this.chkSyncModeExport.Location = new System.Drawing.Point(8, 80);
            this.chkSyncModeExport.Margin = new System.Windows.Forms.Padding(2);
            this.chkSyncModeExport.Name = "chkSyncModeExport";
            this.chkSyncModeExport.Size = new System.Drawing.Size(326, 15);
            this.chkSyncModeExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSyncModeExport.TabIndex = 20;
            this.chkSyncModeExport.Text = "Export directory information to another exchange organization. ";
            // 
            // tabItemDetailsSynchronisationMode
            // 
            this.tabItemDetailsSynchronisationMode.AttachedControl = this.tabDetailsSynchronisationMode;
            this.tabItemDetailsSynchronisationMode.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsSynchronisationMode.Image")));
            this.tabItemDetailsSynchronisationMode.Name = "tabItemDetailsSynchronisationMode";
            this.tabItemDetailsSynchronisationMode.Text = "Synchronisation mode";
            // 
            // tabDetailsLogs
            // 
            this.tabDetailsLogs.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.tabDetailsLogs.Controls.Add(this.pnLogs);
            this.tabDetailsLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsLogs.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsLogs.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsLogs.Name = "tabDetailsLogs";
            this.tabDetailsLogs.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsLogs.Size = new System.Drawing.Size(622, 197);
            // 
            // 
            // 
            this.tabDetailsLogs.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsLogs.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsLogs.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsLogs.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabDetailsLogs.Style.GradientAngle = 90;
            this.tabDetailsLogs.TabIndex = 5;
            this.tabDetailsLogs.TabItem = this.tabItemDetailsLogs;
            // 
            // pnLogs
            // 
            this.pnLogs.AutoScroll = true;
            this.pnLogs.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnLogs.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLogs.Location = new System.Drawing.Point(1, 1);
            this.pnLogs.Margin = new System.Windows.Forms.Padding(2);
            this.pnLogs.Name = "pnLogs";
            this.pnLogs.Size = new System.Drawing.Size(620, 195);
            this.pnLogs.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnLogs.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnLogs.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnLogs.Style.GradientAngle = 90;
            this.pnLogs.TabIndex = 0;
            // 
            // tabItemDetailsLogs
            // 
            this.tabItemDetailsLogs.AttachedControl = this.tabDetailsLogs;
            this.tabItemDetailsLogs.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsLogs.Image")));
            this.tabItemDetailsLogs.Name = "tabItemDetailsLogs";
            this.tabItemDetailsLogs.Text = "Status notification emails";
            // 
            // tabDetailsRun
            // 
            this.tabDetailsRun.Controls.Add(this.pnRun);
            this.tabDetailsRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsRun.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsRun.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsRun.Name = "tabDetailsRun";
            this.tabDetailsRun.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsRun.Size = new System.Drawing.Size(622, 197);
            // 
            // 
            // 
            this.tabDetailsRun.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsRun.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsRun.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsRun.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabDetailsRun.Style.GradientAngle = 90;
            this.tabDetailsRun.TabIndex = 12;
            this.tabDetailsRun.TabItem = this.tabItemDetailsRun;
            // 
            // pnRun
            // 
            this.pnRun.AutoScroll = true;
            this.pnRun.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnRun.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnRun.Controls.Add(this.lblRunPolicyRunTime);
            this.pnRun.Controls.Add(this.lblThreads2);
            this.pnRun.Controls.Add(this.lblRunPolicyEditManager);
            this.pnRun.Controls.Add(this.lblRunPolicyAnalysedManager);
            this.pnRun.Controls.Add(this.lblRunPolicyFreeBusy);
            this.pnRun.Controls.Add(this.lblRunSummary01i);
            this.pnRun.Controls.Add(this.labelX6);
            this.pnRun.Controls.Add(this.labelX5);
            this.pnRun.Controls.Add(this.lblRunPolicyErrors);
            this.pnRun.Controls.Add(this.lblRunSummary);
            this.pnRun.Controls.Add(this.lblRunPolicyDelete);
            this.pnRun.Controls.Add(this.lblRunPolicyEdit);
            this.pnRun.Controls.Add(this.lblRunPolicyAdd);
            this.pnRun.Controls.Add(this.lblRunPolicyAnalysed);
            this.pnRun.Controls.Add(this.lblCancelingOperations);
            this.pnRun.Controls.Add(this.lblThreads);
            this.pnRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRun.Location = new System.Drawing.Point(1, 1);
            this.pnRun.Margin = new System.Windows.Forms.Padding(2);
            this.pnRun.Name = "pnRun";
            this.pnRun.Size = new System.Drawing.Size(620, 195);
            this.pnRun.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnRun.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnRun.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnRun.Style.GradientAngle = 90;
            this.pnRun.TabIndex = 0;
            // 
            // lblRunPolicyRunTime
            // 
            this.lblRunPolicyRunTime.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyRunTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyRunTime.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyRunTime.Location = new System.Drawing.Point(46, 283);
            this.lblRunPolicyRunTime.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyRunTime.Name = "lblRunPolicyRunTime";
            this.lblRunPolicyRunTime.Size = new System.Drawing.Size(111, 15);
            this.lblRunPolicyRunTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyRunTime.TabIndex = 22;
            this.lblRunPolicyRunTime.Text = "Policy runtime 0:00:00";
            this.lblRunPolicyRunTime.Visible = false;
            // 
            // lblThreads2
            // 
            this.lblThreads2.AutoSize = true;
            // 
            // 
            // 
            this.lblThreads2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThreads2.ForeColor = System.Drawing.Color.Black;
            this.lblThreads2.Location = new System.Drawing.Point(46, 62);
            this.lblThreads2.Margin = new System.Windows.Forms.Padding(2);
            this.lblThreads2.Name = "lblThreads2";
            this.lblThreads2.Size = new System.Drawing.Size(59, 15);
            this.lblThreads2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblThreads2.TabIndex = 21;
            this.lblThreads2.Text = "Do nothing.";
            // 
            // lblRunPolicyEditManager
            // 
            this.lblRunPolicyEditManager.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyEditManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyEditManager.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyEditManager.Location = new System.Drawing.Point(46, 259);
            this.lblRunPolicyEditManager.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyEditManager.Name = "lblRunPolicyEditManager";
            this.lblRunPolicyEditManager.Size = new System.Drawing.Size(110, 15);
            this.lblRunPolicyEditManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyEditManager.TabIndex = 20;
            this.lblRunPolicyEditManager.Text = "Edit Manager nothing.";
            this.lblRunPolicyEditManager.Visible = false;
            // 
            // lblRunPolicyAnalysedManager
            // 
            this.lblRunPolicyAnalysedManager.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyAnalysedManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyAnalysedManager.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyAnalysedManager.Location = new System.Drawing.Point(46, 241);
            this.lblRunPolicyAnalysedManager.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyAnalysedManager.Name = "lblRunPolicyAnalysedManager";
            this.lblRunPolicyAnalysedManager.Size = new System.Drawing.Size(136, 15);
            this.lblRunPolicyAnalysedManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyAnalysedManager.TabIndex = 19;
            this.lblRunPolicyAnalysedManager.Text = "Analysed Manager nothing.";
            this.lblRunPolicyAnalysedManager.Visible = false;
            // 
            // lblRunPolicyFreeBusy
            // 
            this.lblRunPolicyFreeBusy.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyFreeBusy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyFreeBusy.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyFreeBusy.Location = new System.Drawing.Point(46, 223);
            this.lblRunPolicyFreeBusy.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyFreeBusy.Name = "lblRunPolicyFreeBusy";
            this.lblRunPolicyFreeBusy.Size = new System.Drawing.Size(92, 15);
            this.lblRunPolicyFreeBusy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyFreeBusy.TabIndex = 18;
            this.lblRunPolicyFreeBusy.Text = "FreeBusy nothing.";
            this.lblRunPolicyFreeBusy.Visible = false;
            // 
            // lblRunSummary01i
            // 
            // 
            // 
            // 
            this.lblRunSummary01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunSummary01i.ForeColor = System.Drawing.Color.Black;
            this.lblRunSummary01i.Image = ((System.Drawing.Image)(resources.GetObject("lblRunSummary01i.Image")));
            this.lblRunSummary01i.Location = new System.Drawing.Point(163, 115);
            this.lblRunSummary01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunSummary01i.Name = "lblRunSummary01i";
            this.lblRunSummary01i.Size = new System.Drawing.Size(28, 19);
            this.lblRunSummary01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.lblRunSummary01i, new DevComponents.DotNetBar.SuperTooltipInfo("Summary", "Click here for help.", "The numbers show all objects analyzed by AlteTia to decide if they have to be exp" +
        "orted or imported.", ((System.Drawing.Image)(resources.GetObject("lblRunSummary01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblRunSummary01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblRunSummary01i.TabIndex = 17;
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Black;
            this.labelX6.Image = ((System.Drawing.Image)(resources.GetObject("labelX6.Image")));
            this.labelX6.Location = new System.Drawing.Point(163, 18);
            this.labelX6.Margin = new System.Windows.Forms.Padding(2);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(28, 19);
            this.labelX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX6, new DevComponents.DotNetBar.SuperTooltipInfo("Operation Status", "Click here for help.", resources.GetString("labelX6.SuperTooltip"), ((System.Drawing.Image)(resources.GetObject("labelX6.SuperTooltip1"))), ((System.Drawing.Image)(resources.GetObject("labelX6.SuperTooltip2"))), DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.labelX6.TabIndex = 16;
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.Color.Black;
            this.labelX5.Location = new System.Drawing.Point(46, 19);
            this.labelX5.Margin = new System.Windows.Forms.Padding(2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(96, 16);
            this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "Operation Status";
            // 
            // lblRunPolicyErrors
            // 
            this.lblRunPolicyErrors.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyErrors.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyErrors.Location = new System.Drawing.Point(46, 155);
            this.lblRunPolicyErrors.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyErrors.Name = "lblRunPolicyErrors";
            this.lblRunPolicyErrors.Size = new System.Drawing.Size(49, 15);
            this.lblRunPolicyErrors.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyErrors.TabIndex = 7;
            this.lblRunPolicyErrors.Text = "No Errors";
            this.lblRunPolicyErrors.Visible = false;
            // 
            // lblRunSummary
            // 
            this.lblRunSummary.AutoSize = true;
            // 
            // 
            // 
            this.lblRunSummary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunSummary.ForeColor = System.Drawing.Color.Black;
            this.lblRunSummary.Location = new System.Drawing.Point(46, 115);
            this.lblRunSummary.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunSummary.Name = "lblRunSummary";
            this.lblRunSummary.Size = new System.Drawing.Size(55, 16);
            this.lblRunSummary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunSummary.TabIndex = 6;
            this.lblRunSummary.Text = "Summary";
            this.lblRunSummary.Visible = false;
            // 
            // lblRunPolicyDelete
            // 
            this.lblRunPolicyDelete.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyDelete.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyDelete.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyDelete.Location = new System.Drawing.Point(46, 205);
            this.lblRunPolicyDelete.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyDelete.Name = "lblRunPolicyDelete";
            this.lblRunPolicyDelete.Size = new System.Drawing.Size(76, 15);
            this.lblRunPolicyDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyDelete.TabIndex = 5;
            this.lblRunPolicyDelete.Text = "Delete nothing.";
            this.lblRunPolicyDelete.Visible = false;
            // 
            // lblRunPolicyEdit
            // 
            this.lblRunPolicyEdit.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyEdit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyEdit.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyEdit.Location = new System.Drawing.Point(46, 188);
            this.lblRunPolicyEdit.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyEdit.Name = "lblRunPolicyEdit";
            this.lblRunPolicyEdit.Size = new System.Drawing.Size(64, 15);
            this.lblRunPolicyEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyEdit.TabIndex = 4;
            this.lblRunPolicyEdit.Text = "Edit nothing.";
            this.lblRunPolicyEdit.Visible = false;
            // 
            // lblRunPolicyAdd
            // 
            this.lblRunPolicyAdd.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyAdd.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyAdd.Location = new System.Drawing.Point(46, 172);
            this.lblRunPolicyAdd.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyAdd.Name = "lblRunPolicyAdd";
            this.lblRunPolicyAdd.Size = new System.Drawing.Size(64, 15);
            this.lblRunPolicyAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyAdd.TabIndex = 3;
            this.lblRunPolicyAdd.Text = "Add nothing.";
            this.lblRunPolicyAdd.Visible = false;
            // 
            // lblRunPolicyAnalysed
            // 
            this.lblRunPolicyAnalysed.AutoSize = true;
            // 
            // 
            // 
            this.lblRunPolicyAnalysed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunPolicyAnalysed.ForeColor = System.Drawing.Color.Black;
            this.lblRunPolicyAnalysed.Location = new System.Drawing.Point(46, 138);
            this.lblRunPolicyAnalysed.Margin = new System.Windows.Forms.Padding(2);
            this.lblRunPolicyAnalysed.Name = "lblRunPolicyAnalysed";
            this.lblRunPolicyAnalysed.Size = new System.Drawing.Size(90, 15);
            this.lblRunPolicyAnalysed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblRunPolicyAnalysed.TabIndex = 2;
            this.lblRunPolicyAnalysed.Text = "Analysed nothing.";
            this.lblRunPolicyAnalysed.Visible = false;
            // 
            // lblCancelingOperations
            // 
            this.lblCancelingOperations.AutoSize = true;
            // 
            // 
            // 
            this.lblCancelingOperations.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCancelingOperations.ForeColor = System.Drawing.Color.Black;
            this.lblCancelingOperations.Location = new System.Drawing.Point(46, 85);
            this.lblCancelingOperations.Margin = new System.Windows.Forms.Padding(2);
            this.lblCancelingOperations.Name = "lblCancelingOperations";
            this.lblCancelingOperations.Size = new System.Drawing.Size(330, 15);
        }

        #endregion
    }
}
