/*
 * Sets up the form's policy list, the status log view with its filter bar and retention setting,
 * the help text and a hidden global catalog tab, and connects their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using AlteTia;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using Ionic.Zip;

namespace AlteTia
{
    public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// One resource manager supplies every image and long tooltip text below, so it is created
        /// before any control uses it.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
            labelX51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX51.ForeColor = System.Drawing.Color.Black;
            labelX51.Image = global::AlteTia.Properties.Resources.information2_16x16;
            labelX51.Location = new System.Drawing.Point(489, 301);
            labelX51.Margin = new System.Windows.Forms.Padding(2);
            labelX51.Name = "labelX51";
            labelX51.Size = new System.Drawing.Size(28, 19);
            labelX51.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(this.labelX51, new DevComponents.DotNetBar.SuperTooltipInfo("Move lost packet emails to AlteTiaArchiv mail folder", "Click here for help.", resources.GetString("labelX51.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            labelX51.TabIndex = 62;
            // 
            // lblSettingsAlteTiaMailLostPacketDays
            // 
            lblSettingsAlteTiaMailLostPacketDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblSettingsAlteTiaMailLostPacketDays.ForeColor = System.Drawing.Color.Black;
            lblSettingsAlteTiaMailLostPacketDays.Location = new System.Drawing.Point(441, 300);
            lblSettingsAlteTiaMailLostPacketDays.Margin = new System.Windows.Forms.Padding(2);
            lblSettingsAlteTiaMailLostPacketDays.Name = "lblSettingsAlteTiaMailLostPacketDays";
            lblSettingsAlteTiaMailLostPacketDays.Size = new System.Drawing.Size(56, 19);
            lblSettingsAlteTiaMailLostPacketDays.TabIndex = 61;
            lblSettingsAlteTiaMailLostPacketDays.Text = " days.";
            // 
            // iinputSettingsAlteTiaMailLostPacketDays
            // 
            iinputSettingsAlteTiaMailLostPacketDays.BackgroundStyle.Class = "DateTimeInputBackground";
            iinputSettingsAlteTiaMailLostPacketDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            iinputSettingsAlteTiaMailLostPacketDays.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            iinputSettingsAlteTiaMailLostPacketDays.Enabled = false;
            iinputSettingsAlteTiaMailLostPacketDays.ForeColor = System.Drawing.Color.Black;
            iinputSettingsAlteTiaMailLostPacketDays.Location = new System.Drawing.Point(391, 300);
            iinputSettingsAlteTiaMailLostPacketDays.Margin = new System.Windows.Forms.Padding(2);
            iinputSettingsAlteTiaMailLostPacketDays.MinValue = 0;
            iinputSettingsAlteTiaMailLostPacketDays.Name = "iinputSettingsAlteTiaMailLostPacketDays";
            iinputSettingsAlteTiaMailLostPacketDays.ShowUpDown = true;
            iinputSettingsAlteTiaMailLostPacketDays.Size = new System.Drawing.Size(45, 20);
            iinputSettingsAlteTiaMailLostPacketDays.TabIndex = 60;
            iinputSettingsAlteTiaMailLostPacketDays.ValueChanged += new System.EventHandler(this.iinputSettingsAlteTiaMailLostPacketDays_ValueChanged);
            // 
            // chkSettingsAlteTiaMailLostPacketDays
            // 
            chkSettingsAlteTiaMailLostPacketDays.AutoSize = true;
            chkSettingsAlteTiaMailLostPacketDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkSettingsAlteTiaMailLostPacketDays.ForeColor = System.Drawing.Color.Black;
            chkSettingsAlteTiaMailLostPacketDays.Location = new System.Drawing.Point(19, 303);
            chkSettingsAlteTiaMailLostPacketDays.Margin = new System.Windows.Forms.Padding(2);
            chkSettingsAlteTiaMailLostPacketDays.Name = "chkSettingsAlteTiaMailLostPacketDays";
            chkSettingsAlteTiaMailLostPacketDays.Size = new System.Drawing.Size(309, 15);
            chkSettingsAlteTiaMailLostPacketDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            chkSettingsAlteTiaMailLostPacketDays.TabIndex = 59;
            chkSettingsAlteTiaMailLostPacketDays.Text = "Move lost packet emails to AlteTiaArchiv mail folder after ";
            chkSettingsAlteTiaMailLostPacketDays.CheckedChanged += new System.EventHandler(this.chkSettingsAlteTiaMailLostPacketDays_CheckedChanged);
            // 
            // tabItemAlteTiaExchange
            // 
            this.tabItemAlteTiaExchange.AttachedControl = this.tabAlteTiaExchange;
            this.tabItemAlteTiaExchange.Image = ((System.Drawing.Image)(resources.GetObject("tabItemAlteTiaExchange.Image")));
            this.tabItemAlteTiaExchange.Name = "tabItemAlteTiaExchange";
            this.tabItemAlteTiaExchange.Text = "Exchange";
            // 
            // tabAlteTiaPolicies
            // 
            this.tabAlteTiaPolicies.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tabAlteTiaPolicies.Controls.Add(this.lvPolicies);
            this.tabAlteTiaPolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAlteTiaPolicies.Location = new System.Drawing.Point(0, 27);
            this.tabAlteTiaPolicies.Margin = new System.Windows.Forms.Padding(2);
            this.tabAlteTiaPolicies.Name = "tabAlteTiaPolicies";
            this.tabAlteTiaPolicies.Padding = new System.Windows.Forms.Padding(1);
            this.tabAlteTiaPolicies.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabAlteTiaPolicies.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabAlteTiaPolicies.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabAlteTiaPolicies.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabAlteTiaPolicies.Style.GradientAngle = 90;
            this.tabAlteTiaPolicies.Size = new System.Drawing.Size(622, 91);
            this.tabAlteTiaPolicies.TabIndex = 2;
            this.tabAlteTiaPolicies.TabItem = this.tabItemAlteTiaPolicies;
            // 
            // lvPolicies
            // 
            this.lvPolicies.BackColor = System.Drawing.Color.White;
            this.lvPolicies.Border.Class = "ListViewBorder";
            this.lvPolicies.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvPolicies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvPolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPolicies.ForeColor = System.Drawing.Color.Black;
            this.lvPolicies.FullRowSelect = true;
            this.lvPolicies.Location = new System.Drawing.Point(1, 1);
            this.lvPolicies.Margin = new System.Windows.Forms.Padding(2);
            this.lvPolicies.MultiSelect = false;
            this.lvPolicies.Name = "lvPolicies";
            this.lvPolicies.Size = new System.Drawing.Size(620, 89);
            this.lvPolicies.TabIndex = 0;
            this.lvPolicies.UseCompatibleStateImageBehavior = false;
            this.lvPolicies.View = System.Windows.Forms.View.Details;
            this.lvPolicies.SelectedIndexChanged += new System.EventHandler(this.lvPolicies_SelectedIndexChanged);
            this.lvPolicies.Click += new System.EventHandler(this.lvPolicies_Click);
            this.lvPolicies.DoubleClick += new System.EventHandler(this.lvPolicies_DoubleClick);
            this.lvPolicies.Resize += new System.EventHandler(this.lvPolicies_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "PolicyName";
            this.columnHeader1.Width = 162;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 430;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Path";
            this.columnHeader3.Width = 0;
            // 
            // tabItemAlteTiaPolicies
            // 
            this.tabItemAlteTiaPolicies.AttachedControl = this.tabAlteTiaPolicies;
            this.tabItemAlteTiaPolicies.Image = ((System.Drawing.Image)(resources.GetObject("tabItemAlteTiaPolicies.Image")));
            this.tabItemAlteTiaPolicies.Name = "tabItemAlteTiaPolicies";
            this.tabItemAlteTiaPolicies.Text = "Policies";
            // 
            // tabAlteTiaSatus
            // 
            this.tabAlteTiaSatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabAlteTiaSatus.Controls.Add(this.pnAlteTiaLogging);
            this.tabAlteTiaSatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAlteTiaSatus.Location = new System.Drawing.Point(0, 27);
            this.tabAlteTiaSatus.Margin = new System.Windows.Forms.Padding(2);
            this.tabAlteTiaSatus.Name = "tabAlteTiaSatus";
            this.tabAlteTiaSatus.Padding = new System.Windows.Forms.Padding(1);
            this.tabAlteTiaSatus.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabAlteTiaSatus.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabAlteTiaSatus.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabAlteTiaSatus.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabAlteTiaSatus.Style.GradientAngle = 90;
            this.tabAlteTiaSatus.Size = new System.Drawing.Size(622, 91);
            this.tabAlteTiaSatus.TabIndex = 3;
            this.tabAlteTiaSatus.TabItem = this.tabItemAlteTiaStatus;
            // 
            // pnAlteTiaLogging
            // 
            this.pnAlteTiaLogging.AutoScroll = true;
            this.pnAlteTiaLogging.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnAlteTiaLogging.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnAlteTiaLogging.Controls.Add(this.lvAlteTiaLoggingMain);
            this.pnAlteTiaLogging.Controls.Add(this.lblBarLogSpace3);
            this.pnAlteTiaLogging.Controls.Add(this.barAlteTiaLogging);
            this.pnAlteTiaLogging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAlteTiaLogging.Location = new System.Drawing.Point(1, 1);
            this.pnAlteTiaLogging.Margin = new System.Windows.Forms.Padding(2);
            this.pnAlteTiaLogging.Name = "pnAlteTiaLogging";
            this.pnAlteTiaLogging.Size = new System.Drawing.Size(620, 89);
            this.pnAlteTiaLogging.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnAlteTiaLogging.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnAlteTiaLogging.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnAlteTiaLogging.Style.GradientAngle = 90;
            this.pnAlteTiaLogging.TabIndex = 0;
            // 
            // lvAlteTiaLoggingMain
            // 
            this.lvAlteTiaLoggingMain.BackColor = System.Drawing.Color.White;
            this.lvAlteTiaLoggingMain.Border.Class = "ListViewBorder";
            this.lvAlteTiaLoggingMain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvAlteTiaLoggingMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlteTiaLoggingMain.ForeColor = System.Drawing.Color.Black;
            this.lvAlteTiaLoggingMain.FullRowSelect = true;
            this.lvAlteTiaLoggingMain.GridLines = true;
            this.lvAlteTiaLoggingMain.Location = new System.Drawing.Point(0, 28);
            this.lvAlteTiaLoggingMain.Margin = new System.Windows.Forms.Padding(2);
            this.lvAlteTiaLoggingMain.MultiSelect = false;
            this.lvAlteTiaLoggingMain.Name = "lvAlteTiaLoggingMain";
            this.lvAlteTiaLoggingMain.Size = new System.Drawing.Size(620, 33);
            this.lvAlteTiaLoggingMain.SmallImageList = this.imageListForm;
            this.lvAlteTiaLoggingMain.TabIndex = 2;
            this.lvAlteTiaLoggingMain.UseCompatibleStateImageBehavior = false;
            this.lvAlteTiaLoggingMain.View = System.Windows.Forms.View.Details;
            this.lvAlteTiaLoggingMain.DoubleClick += new System.EventHandler(this.lvAlteTiaLoggingMain_DoubleClick);
            this.lvAlteTiaLoggingMain.Resize += new System.EventHandler(this.lvAlteTiaLoggingMain_Resize);
            // 
            // imageListForm
            // 
            this.imageListForm.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListForm.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListForm.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblBarLogSpace3
            // 
            this.lblBarLogSpace3.BackColor = System.Drawing.Color.White;
            this.lblBarLogSpace3.Controls.Add(this.iinputSettingsLoggingDays);
            this.lblBarLogSpace3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBarLogSpace3.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.lblBarLogSpace3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBarLogSpace3.ForeColor = System.Drawing.Color.Black;
            this.lblBarLogSpace3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblBarLog2RetainStatus,
            this.controlContainerItem1,
            this.lblBarLog2RetainStatus2,
            this.labelItem1,
            this.lblBarLogSpace4,
            this.lblSettingsLoggingFolder});
            this.lblBarLogSpace3.Location = new System.Drawing.Point(0, 61);
            this.lblBarLogSpace3.Margin = new System.Windows.Forms.Padding(2);
            this.lblBarLogSpace3.Name = "lblBarLogSpace3";
            this.lblBarLogSpace3.Size = new System.Drawing.Size(620, 28);
            this.lblBarLogSpace3.Stretch = true;
            this.lblBarLogSpace3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblBarLogSpace3.TabIndex = 5;
            this.lblBarLogSpace3.TabStop = false;
            this.lblBarLogSpace3.Text = "   ";
            // 
            // iinputSettingsLoggingDays
            // 
            this.iinputSettingsLoggingDays.BackColor = System.Drawing.Color.White;
            this.iinputSettingsLoggingDays.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputSettingsLoggingDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputSettingsLoggingDays.ForeColor = System.Drawing.Color.Black;
            this.iinputSettingsLoggingDays.Location = new System.Drawing.Point(177, 2);
            this.iinputSettingsLoggingDays.Margin = new System.Windows.Forms.Padding(2);
            this.iinputSettingsLoggingDays.MinValue = 0;
            this.iinputSettingsLoggingDays.Name = "iinputSettingsLoggingDays";
            this.iinputSettingsLoggingDays.ShowUpDown = true;
            this.iinputSettingsLoggingDays.Size = new System.Drawing.Size(34, 23);
            this.iinputSettingsLoggingDays.TabIndex = 1;
            this.iinputSettingsLoggingDays.ValueChanged += new System.EventHandler(this.iinputSettingsLoggingDays_ValueChanged);
            // 
            // lblBarLog2RetainStatus
            // 
            this.lblBarLog2RetainStatus.ForeColor = System.Drawing.Color.Black;
            this.lblBarLog2RetainStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblBarLog2RetainStatus.Image")));
            this.lblBarLog2RetainStatus.Name = "lblBarLog2RetainStatus";
            this.lblBarLog2RetainStatus.Text = "Retain status information for";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.iinputSettingsLoggingDays;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // lblBarLog2RetainStatus2
            // 
            this.lblBarLog2RetainStatus2.ForeColor = System.Drawing.Color.Black;
            this.lblBarLog2RetainStatus2.Name = "lblBarLog2RetainStatus2";
            this.lblBarLog2RetainStatus2.Text = "day(s).";
            // 
            // labelItem1
            // 
            this.labelItem1.Image = ((System.Drawing.Image)(resources.GetObject("labelItem1.Image")));
            this.labelItem1.Name = "labelItem1";
            superTooltip1.SetSuperTooltip(this.labelItem1, new DevComponents.DotNetBar.SuperTooltipInfo("Information retention policy", "", "Choose how long status information should be stored. Status information older than the specified number of days will be permanently deleted.", ((System.Drawing.Image)(resources.GetObject("labelItem1.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            // 
            // lblBarLogSpace4
            // 
            this.lblBarLogSpace4.Name = "lblBarLogSpace4";
            this.lblBarLogSpace4.Text = "   ";
            // 
            // lblSettingsLoggingFolder
            // 
            this.lblSettingsLoggingFolder.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsLoggingFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblSettingsLoggingFolder.Image")));
            this.lblSettingsLoggingFolder.Name = "lblSettingsLoggingFolder";
            superTooltip1.SetSuperTooltip(this.lblSettingsLoggingFolder, new DevComponents.DotNetBar.SuperTooltipInfo("Open log file folder", "", "Click to open your log file folder with Microsoft explorer", ((System.Drawing.Image)(resources.GetObject("lblSettingsLoggingFolder.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblSettingsLoggingFolder.Text = "Log Folder";
            this.lblSettingsLoggingFolder.Click += new System.EventHandler(this.lblSettingsLoggingFolder_Click);
            // 
            // barAlteTiaLogging
            // 
            this.barAlteTiaLogging.BackColor = System.Drawing.Color.White;
            this.barAlteTiaLogging.Dock = System.Windows.Forms.DockStyle.Top;
            this.barAlteTiaLogging.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.barAlteTiaLogging.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barAlteTiaLogging.ForeColor = System.Drawing.Color.Black;
            this.barAlteTiaLogging.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblBarLogFilter,
            this.cboBarLogFilterDate,
            this.lblBarLogPolicy,
            this.cboBarLogPolicy,
            this.lblBarLogSpace1,
            this.lblBarLogHide,
            this.btnBarLogCompleted,
            this.btnBarLogCanceled,
            this.btnBarLogErrors,
            this.lblBarLogSpace2,
            this.btnBarLogRefresh});
            this.barAlteTiaLogging.Location = new System.Drawing.Point(0, 0);
            this.barAlteTiaLogging.Margin = new System.Windows.Forms.Padding(2);
            this.barAlteTiaLogging.Name = "barAlteTiaLogging";
            this.barAlteTiaLogging.Size = new System.Drawing.Size(620, 28);
            this.barAlteTiaLogging.Stretch = true;
            this.barAlteTiaLogging.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barAlteTiaLogging.TabIndex = 3;
            this.barAlteTiaLogging.TabStop = false;
            this.barAlteTiaLogging.Text = "bar2";
            // 
            // lblBarLogFilter
            // 
            this.lblBarLogFilter.Name = "lblBarLogFilter";
            this.lblBarLogFilter.Text = "Filter";
            // 
            // cboBarLogFilterDate
            // 
            this.cboBarLogFilterDate.ComboWidth = 100;
            this.cboBarLogFilterDate.DropDownHeight = 106;
            this.cboBarLogFilterDate.DropDownWidth = 100;
            this.cboBarLogFilterDate.ItemHeight = 17;
            this.cboBarLogFilterDate.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8});
            this.cboBarLogFilterDate.Name = "cboBarLogFilterDate";
            this.cboBarLogFilterDate.SelectedIndexChanged += new System.EventHandler(this.cboBarLogFilterDate_SelectedIndexChanged);
            this.cboBarLogFilterDate.TextChanged += new System.EventHandler(this.cboBarLogFilterDate_TextChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Last 10 minutes";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Today";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Yesterday";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Last hour";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Last week";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Last month";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Last year";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "All";
            // 
            // lblBarLogPolicy
            // 
            this.lblBarLogPolicy.Name = "lblBarLogPolicy";
            this.lblBarLogPolicy.Text = "Policy";
            // 
            // cboBarLogPolicy
            // 
            this.cboBarLogPolicy.ComboWidth = 100;
            this.cboBarLogPolicy.DropDownHeight = 106;
            this.cboBarLogPolicy.DropDownWidth = 150;
            this.cboBarLogPolicy.ItemHeight = 17;
            this.cboBarLogPolicy.Name = "cboBarLogPolicy";
            this.cboBarLogPolicy.SelectedIndexChanged += new System.EventHandler(this.cboBarLogPolicy_SelectedIndexChanged);
            this.cboBarLogPolicy.TextChanged += new System.EventHandler(this.cboBarLogPolicy_TextChanged);
            // 
            // lblBarLogSpace1
            // 
            this.lblBarLogSpace1.Name = "lblBarLogSpace1";
            this.lblBarLogSpace1.Text = "  ";
            // 
            // lblBarLogHide
            // 
            this.lblBarLogHide.Name = "lblBarLogHide";
            this.lblBarLogHide.Text = "Hide";
            // 
            // btnBarLogCompleted
            // 
            this.btnBarLogCompleted.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarLogCompleted.Image = ((System.Drawing.Image)(resources.GetObject("btnBarLogCompleted.Image")));
            this.btnBarLogCompleted.Name = "btnBarLogCompleted";
            this.btnBarLogCompleted.Text = "Completed";
            this.btnBarLogCompleted.Click += new System.EventHandler(this.btnBarLogCompleted_Click);
            // 
            // btnBarLogCanceled
            // 
            this.btnBarLogCanceled.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarLogCanceled.Image = ((System.Drawing.Image)(resources.GetObject("btnBarLogCanceled.Image")));
            this.btnBarLogCanceled.Name = "btnBarLogCanceled";
            this.btnBarLogCanceled.Text = "Canceled";
            this.btnBarLogCanceled.Click += new System.EventHandler(this.btnBarLogCanceled_Click);
            // 
            // btnBarLogErrors
            // 
            this.btnBarLogErrors.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarLogErrors.Image = ((System.Drawing.Image)(resources.GetObject("btnBarLogErrors.Image")));
            this.btnBarLogErrors.Name = "btnBarLogErrors";
            this.btnBarLogErrors.Text = "Errors";
            this.btnBarLogErrors.Click += new System.EventHandler(this.btnBarLogErrors_Click);
            // 
            // lblBarLogSpace2
            // 
            this.lblBarLogSpace2.Name = "lblBarLogSpace2";
            this.lblBarLogSpace2.Text = "  ";
            // 
            // btnBarLogRefresh
            // 
            this.btnBarLogRefresh.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarLogRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnBarLogRefresh.Image")));
            this.btnBarLogRefresh.Name = "btnBarLogRefresh";
            this.btnBarLogRefresh.Text = "Reload";
            this.btnBarLogRefresh.Click += new System.EventHandler(this.btnBarLogRefresh_Click);
            // 
            // tabItemAlteTiaStatus
            // 
            this.tabItemAlteTiaStatus.AttachedControl = this.tabAlteTiaSatus;
            this.tabItemAlteTiaStatus.Image = ((System.Drawing.Image)(resources.GetObject("tabItemAlteTiaStatus.Image")));
            this.tabItemAlteTiaStatus.Name = "tabItemAlteTiaStatus";
            this.tabItemAlteTiaStatus.Text = "Status";
            // 
            // tabAlteTiaHelp
            // 
            this.tabAlteTiaHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabAlteTiaHelp.Controls.Add(this.pnAlteTiaHelp);
            this.tabAlteTiaHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAlteTiaHelp.Location = new System.Drawing.Point(0, 27);
            this.tabAlteTiaHelp.Margin = new System.Windows.Forms.Padding(2);
            this.tabAlteTiaHelp.Name = "tabAlteTiaHelp";
            this.tabAlteTiaHelp.Padding = new System.Windows.Forms.Padding(1);
            this.tabAlteTiaHelp.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabAlteTiaHelp.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabAlteTiaHelp.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabAlteTiaHelp.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabAlteTiaHelp.Style.GradientAngle = 90;
            this.tabAlteTiaHelp.Size = new System.Drawing.Size(622, 91);
            this.tabAlteTiaHelp.TabIndex = 4;
            this.tabAlteTiaHelp.TabItem = this.tabItemAlteTiaHelp;
            // 
            // pnAlteTiaHelp
            // 
            this.pnAlteTiaHelp.AutoScroll = true;
            this.pnAlteTiaHelp.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnAlteTiaHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnAlteTiaHelp.Controls.Add(this.labelX34);
            this.pnAlteTiaHelp.Controls.Add(this.labelX35);
            this.pnAlteTiaHelp.Controls.Add(this.labelX36);
            this.pnAlteTiaHelp.Controls.Add(this.labelX15);
            this.pnAlteTiaHelp.Controls.Add(this.labelX22);
            this.pnAlteTiaHelp.Controls.Add(this.labelX32);
            this.pnAlteTiaHelp.Controls.Add(this.labelX13);
            this.pnAlteTiaHelp.Controls.Add(this.labelX7);
            this.pnAlteTiaHelp.Controls.Add(this.labelX8);
            this.pnAlteTiaHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAlteTiaHelp.Location = new System.Drawing.Point(1, 1);
            this.pnAlteTiaHelp.Margin = new System.Windows.Forms.Padding(2);
            this.pnAlteTiaHelp.Name = "pnAlteTiaHelp";
            this.pnAlteTiaHelp.Size = new System.Drawing.Size(620, 89);
            this.pnAlteTiaHelp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnAlteTiaHelp.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnAlteTiaHelp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnAlteTiaHelp.Style.GradientAngle = 90;
            this.pnAlteTiaHelp.TabIndex = 0;
            // 
            // labelX34
            // 
            this.labelX34.AutoSize = true;
            this.labelX34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX34.ForeColor = System.Drawing.Color.Black;
            this.labelX34.Location = new System.Drawing.Point(28, 225);
            this.labelX34.Margin = new System.Windows.Forms.Padding(2);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(223, 15);
            this.labelX34.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX34.TabIndex = 17;
            this.labelX34.Text = "sales@vendor.example or call +00 0000 000 00 00.";
            // 
            // labelX35
            // 
            this.labelX35.AutoSize = true;
            this.labelX35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX35.ForeColor = System.Drawing.Color.Black;
            this.labelX35.Location = new System.Drawing.Point(28, 184);
            this.labelX35.Margin = new System.Windows.Forms.Padding(2);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(34, 16);
            this.labelX35.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX35.TabIndex = 16;
            this.labelX35.Text = "Sales";
            // 
            // labelX36
            // 
            this.labelX36.AutoSize = true;
            this.labelX36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX36.ForeColor = System.Drawing.Color.Black;
            this.labelX36.Location = new System.Drawing.Point(28, 208);
            this.labelX36.Margin = new System.Windows.Forms.Padding(2);
            this.labelX36.Name = "labelX36";
            this.labelX36.Size = new System.Drawing.Size(345, 15);
            this.labelX36.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX36.TabIndex = 15;
            this.labelX36.Text = "For a new license or other questions regarding licenses please contact";
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.ForeColor = System.Drawing.Color.Black;
            this.labelX15.Location = new System.Drawing.Point(28, 145);
            this.labelX15.Margin = new System.Windows.Forms.Padding(2);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(234, 15);
            this.labelX15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX15.TabIndex = 14;
            this.labelX15.Text = "support@vendor.example or call +00 0000 000 00 00.";
            // 
            // labelX22
            // 
            this.labelX22.AutoSize = true;
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX22.ForeColor = System.Drawing.Color.Black;
            this.labelX22.Location = new System.Drawing.Point(28, 104);
            this.labelX22.Margin = new System.Windows.Forms.Padding(2);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(46, 16);
            this.labelX22.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX22.TabIndex = 13;
            this.labelX22.Text = "Support";
            // 
            // labelX32
            // 
            this.labelX32.AutoSize = true;
            this.labelX32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX32.ForeColor = System.Drawing.Color.Black;
            this.labelX32.Location = new System.Drawing.Point(28, 128);
            this.labelX32.Margin = new System.Windows.Forms.Padding(2);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(238, 15);
            this.labelX32.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX32.TabIndex = 12;
            this.labelX32.Text = "For support in English or German please contact";
            // 
            // labelX13
            // 
            this.labelX13.AutoSize = true;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Black;
            this.labelX13.Location = new System.Drawing.Point(28, 58);
            this.labelX13.Margin = new System.Windows.Forms.Padding(2);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(220, 15);
            this.labelX13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX13.TabIndex = 11;
            this.labelX13.Text = "http://www.vendor.example/en/documents/altetia/";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.ForeColor = System.Drawing.Color.Black;
            this.labelX7.Location = new System.Drawing.Point(28, 18);
            this.labelX7.Margin = new System.Windows.Forms.Padding(2);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(28, 16);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX7.TabIndex = 10;
            this.labelX7.Text = "Help";
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Black;
            this.labelX8.Location = new System.Drawing.Point(28, 41);
            this.labelX8.Margin = new System.Windows.Forms.Padding(2);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(433, 15);
            this.labelX8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX8.TabIndex = 9;
            this.labelX8.Text = "For further assistance please refer to the newest version of AlteTia manual availa" +
    "ble at";
            // 
            // tabItemAlteTiaHelp
            // 
            this.tabItemAlteTiaHelp.AttachedControl = this.tabAlteTiaHelp;
            this.tabItemAlteTiaHelp.Image = ((System.Drawing.Image)(resources.GetObject("tabItemAlteTiaHelp.Image")));
            this.tabItemAlteTiaHelp.Name = "tabItemAlteTiaHelp";
            this.tabItemAlteTiaHelp.Text = "Help";
            // 
            // tabAlteTiaGlobalCatalog
            // 
            this.tabAlteTiaGlobalCatalog.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tabAlteTiaGlobalCatalog.Controls.Add(this.pnAlteTiaGlobalCatalog);
            this.tabAlteTiaGlobalCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAlteTiaGlobalCatalog.Location = new System.Drawing.Point(0, 27);
            this.tabAlteTiaGlobalCatalog.Name = "tabAlteTiaGlobalCatalog";
            this.tabAlteTiaGlobalCatalog.Padding = new System.Windows.Forms.Padding(1);
            this.tabAlteTiaGlobalCatalog.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabAlteTiaGlobalCatalog.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabAlteTiaGlobalCatalog.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabAlteTiaGlobalCatalog.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabAlteTiaGlobalCatalog.Style.GradientAngle = 90;
            this.tabAlteTiaGlobalCatalog.Size = new System.Drawing.Size(622, 91);
            this.tabAlteTiaGlobalCatalog.TabIndex = 6;
            this.tabAlteTiaGlobalCatalog.TabItem = this.tabItemAlteTiaGlobalCatalog;
            // 
            // pnAlteTiaGlobalCatalog
            // 
            this.pnAlteTiaGlobalCatalog.AutoScroll = true;
            this.pnAlteTiaGlobalCatalog.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnAlteTiaGlobalCatalog.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.labelX57);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.labelX56);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.lblSettingsChooseGCMyLocation);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.labelX49);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.lblSettingsChooseGCName);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.lblSettingsChooseGCLoading);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.advTreeADGlobalCatalog);
            this.pnAlteTiaGlobalCatalog.Controls.Add(this.chkSettingsChooseGC);
            this.pnAlteTiaGlobalCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAlteTiaGlobalCatalog.Location = new System.Drawing.Point(1, 1);
            this.pnAlteTiaGlobalCatalog.Margin = new System.Windows.Forms.Padding(2);
            this.pnAlteTiaGlobalCatalog.Name = "pnAlteTiaGlobalCatalog";
            this.pnAlteTiaGlobalCatalog.Size = new System.Drawing.Size(620, 89);
            this.pnAlteTiaGlobalCatalog.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnAlteTiaGlobalCatalog.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnAlteTiaGlobalCatalog.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnAlteTiaGlobalCatalog.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnAlteTiaGlobalCatalog.Style.GradientAngle = 90;
            this.pnAlteTiaGlobalCatalog.TabIndex = 0;
            // 
            // labelX57
            // 
            this.labelX57.AutoSize = true;
            this.labelX57.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX57.ForeColor = System.Drawing.Color.Black;
            this.labelX57.Location = new System.Drawing.Point(11, 58);
            this.labelX57.Name = "labelX57";
            this.labelX57.Size = new System.Drawing.Size(462, 15);
            this.labelX57.TabIndex = 68;
            this.labelX57.Text = "Note: AlteTia uses the selected server as domain controller and thus it may not be" +
    " read only.";
            // 
            // labelX56
            // 
            this.labelX56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX56.ForeColor = System.Drawing.Color.Black;
            this.labelX56.Image = global::AlteTia.Properties.Resources.information2_16x16;
            this.labelX56.Location = new System.Drawing.Point(163, 11);
            this.labelX56.Margin = new System.Windows.Forms.Padding(2);
            this.labelX56.Name = "labelX56";
            this.labelX56.Size = new System.Drawing.Size(28, 19);
            this.labelX56.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            superTooltip1.SetSuperTooltip(this.labelX56, new DevComponents.DotNetBar.SuperTooltipInfo("Choose a Global Catalog", "Click here for help.", resources.GetString("labelX56.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX56.TabIndex = 67;
            // 
            // lblSettingsChooseGCMyLocation
            // 
            this.lblSettingsChooseGCMyLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSettingsChooseGCMyLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingsChooseGCMyLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingsChooseGCMyLocation.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsChooseGCMyLocation.Location = new System.Drawing.Point(350, 6);
            this.lblSettingsChooseGCMyLocation.Name = "lblSettingsChooseGCMyLocation";
            this.lblSettingsChooseGCMyLocation.SingleLineColor = System.Drawing.Color.Transparent;
            this.lblSettingsChooseGCMyLocation.Size = new System.Drawing.Size(242, 42);
            this.lblSettingsChooseGCMyLocation.TabIndex = 5;
            this.lblSettingsChooseGCMyLocation.Text = "My Location";
            // 
            // labelX49
            // 
            this.labelX49.AutoSize = true;
            this.labelX49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX49.ForeColor = System.Drawing.Color.Black;
            this.labelX49.Location = new System.Drawing.Point(11, 37);
            this.labelX49.Name = "labelX49";
            this.labelX49.Size = new System.Drawing.Size(127, 15);
            this.labelX49.TabIndex = 4;
            this.labelX49.Text = "Selected Global Catalog :";
            // 
            // lblSettingsChooseGCName
            // 
            this.lblSettingsChooseGCName.AutoSize = true;
            this.lblSettingsChooseGCName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingsChooseGCName.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsChooseGCName.Location = new System.Drawing.Point(156, 37);
            this.lblSettingsChooseGCName.Name = "lblSettingsChooseGCName";
            this.lblSettingsChooseGCName.Size = new System.Drawing.Size(75, 15);
            this.lblSettingsChooseGCName.TabIndex = 3;
            this.lblSettingsChooseGCName.Text = "Global Catalog";
            this.lblSettingsChooseGCName.TextChanged += new System.EventHandler(this.lblSettingsChooseGCName_TextChanged);
            // 
            // lblSettingsChooseGCLoading
            // 
            this.lblSettingsChooseGCLoading.AutoSize = true;
            this.lblSettingsChooseGCLoading.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingsChooseGCLoading.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsChooseGCLoading.Location = new System.Drawing.Point(190, 13);
            this.lblSettingsChooseGCLoading.Name = "lblSettingsChooseGCLoading";
            this.lblSettingsChooseGCLoading.Size = new System.Drawing.Size(54, 15);
            this.lblSettingsChooseGCLoading.TabIndex = 2;
            this.lblSettingsChooseGCLoading.Text = "Loading ...";
            this.lblSettingsChooseGCLoading.Visible = false;
            // 
            // advTreeADGlobalCatalog
            // 
            this.advTreeADGlobalCatalog.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeADGlobalCatalog.AllowDrop = true;
            this.advTreeADGlobalCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeADGlobalCatalog.BackColor = System.Drawing.Color.White;
            this.advTreeADGlobalCatalog.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeADGlobalCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeADGlobalCatalog.Enabled = false;
            this.advTreeADGlobalCatalog.ForeColor = System.Drawing.Color.Black;
            this.advTreeADGlobalCatalog.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
            this.advTreeADGlobalCatalog.Location = new System.Drawing.Point(11, 78);
            this.advTreeADGlobalCatalog.Name = "advTreeADGlobalCatalog";
            this.advTreeADGlobalCatalog.NodesConnector = this.nodeConnector2;
            this.advTreeADGlobalCatalog.NodeStyle = this.elementStyle2;
            this.advTreeADGlobalCatalog.PathSeparator = ";";
            this.advTreeADGlobalCatalog.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.ApplicationScroll;
            this.advTreeADGlobalCatalog.Size = new System.Drawing.Size(599, 8);
            this.advTreeADGlobalCatalog.Styles.Add(this.elementStyle2);
            this.advTreeADGlobalCatalog.TabIndex = 1;
            this.advTreeADGlobalCatalog.Text = "advTreeADGlobalCatalog";
            this.advTreeADGlobalCatalog.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTreeADGlobalCatalog_AfterCheck);
            this.advTreeADGlobalCatalog.BeforeCheck += new DevComponents.AdvTree.AdvTreeCellBeforeCheckEventHandler(this.advTreeADGlobalCatalog_BeforeCheck);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // chkSettingsChooseGC
            // 
            this.chkSettingsChooseGC.AutoSize = true;
            this.chkSettingsChooseGC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingsChooseGC.ForeColor = System.Drawing.Color.Black;
            this.chkSettingsChooseGC.Location = new System.Drawing.Point(11, 12);
            this.chkSettingsChooseGC.Name = "chkSettingsChooseGC";
            this.chkSettingsChooseGC.Size = new System.Drawing.Size(145, 15);
            this.chkSettingsChooseGC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSettingsChooseGC.TabIndex = 0;
            this.chkSettingsChooseGC.Text = "Choose a Global Catalog";
            this.chkSettingsChooseGC.CheckedChanged += new System.EventHandler(this.chkSettingsChooseGC_CheckedChanged);
            // 
            // tabItemAlteTiaGlobalCatalog
            // 
            this.tabItemAlteTiaGlobalCatalog.AttachedControl = this.tabAlteTiaGlobalCatalog;
            this.tabItemAlteTiaGlobalCatalog.Image = global::AlteTia.Properties.Resources.book_blue_view_16x16;
            this.tabItemAlteTiaGlobalCatalog.Name = "tabItemAlteTiaGlobalCatalog";
            this.tabItemAlteTiaGlobalCatalog.Text = "Global Catalog";
            this.tabItemAlteTiaGlobalCatalog.Visible = false;
            // 
            // labelX50
            // 
            this.labelX50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX50.ForeColor = System.Drawing.Color.Black;
            this.labelX50.Location = new System.Drawing.Point(465, 151);
            this.labelX50.Name = "labelX50";
            this.labelX50.Size = new System.Drawing.Size(75, 10);
            this.labelX50.TabIndex = 5;
            this.labelX50.Text = "labelX50";
            this.labelX50.Visible = false;
            // 
            // tabControlDetails
            // 
            this.tabControlDetails.BackColor = System.Drawing.Color.White;
            this.tabControlDetails.CanReorderTabs = true;
            this.tabControlDetails.Controls.Add(this.tabDetailsManual);
            this.tabControlDetails.Controls.Add(this.tabDetailsFTP);
            this.tabControlDetails.Controls.Add(this.tabDetailsNetworkShare);
            this.tabControlDetails.Controls.Add(this.tabDetailsGeneral);
            this.tabControlDetails.Controls.Add(this.tabDetailsEmail);
            this.tabControlDetails.Controls.Add(this.tabDetailsEncryption);
            this.tabControlDetails.Controls.Add(this.tabDetailsDataTransferMode);
            this.tabControlDetails.Controls.Add(this.tabDetailsCredentials);
            this.tabControlDetails.Controls.Add(this.tabDetailsActiveDirectoryExport);
            this.tabControlDetails.Controls.Add(this.DetailsActiveDirectoryImport);
            this.tabControlDetails.Controls.Add(this.tabDetailsSynchronisationMode);
            this.tabControlDetails.Controls.Add(this.tabDetailsLogs);
            this.tabControlDetails.Controls.Add(this.tabDetailsScheduleService);
            this.tabControlDetails.Controls.Add(this.tabDetailsRun);
            this.tabControlDetails.Controls.Add(this.tabDetailsTestPolicy);
            this.tabControlDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControlDetails.ForeColor = System.Drawing.Color.Black;
            this.tabControlDetails.Location = new System.Drawing.Point(0, 174);
            this.tabControlDetails.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlDetails.Name = "tabControlDetails";
            this.tabControlDetails.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlDetails.SelectedTabIndex = 0;
            this.tabControlDetails.Size = new System.Drawing.Size(622, 224);
            this.tabControlDetails.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControlDetails.TabIndex = 14;
            this.tabControlDetails.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsGeneral);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsSynchronisationMode);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsCredentials);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsDataTransferMode);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsManual);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsEmail);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsFTP);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsNetworkShare);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsEncryption);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsActiveDirectoryExport);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsActiveDirectoryImport);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsLogs);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsScheduleService);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsRun);
            this.tabControlDetails.Tabs.Add(this.tabItemDetailsTestPolicy);
            this.tabControlDetails.Text = "tabControlDetails";
            // 
            // tabDetailsManual
            // 
            this.tabDetailsManual.Controls.Add(this.pnManual);
            this.tabDetailsManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsManual.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsManual.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsManual.Name = "tabDetailsManual";
            this.tabDetailsManual.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsManual.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsManual.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsManual.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsManual.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsManual.Style.GradientAngle = 90;
            this.tabDetailsManual.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsManual.TabIndex = 11;
            this.tabDetailsManual.TabItem = this.tabItemDetailsManual;
            // 
            // pnManual
            // 
            this.pnManual.AutoScroll = true;
            this.pnManual.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnManual.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnManual.Controls.Add(this.lblCompressManual1i);
        }
    }
}
