using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;

namespace AlteTia
{
    /// <summary>
    /// GUI to configure the propagation of exchange objects between Exchange organization and Active Directory
    /// </summary>
    public partial class FrmAlteTia : MetroForm
    {
        #region Fields

        ////************* controls *****************

        public AdvTree advTreeMain;
        public NodeConnector nodeConnector1;
        public ElementStyle elementStyle1;
        public PanelEx panelExMain;
        /// <summary>
        /// Left divider beside advTreeMain; Expandable is false, so it cannot collapse the tree.
        /// </summary>
        public ExpandableSplitter expandableSplitter1;
        public DevComponents.DotNetBar.TabControl tabControlMain;
        public DevComponents.DotNetBar.TabControl tabControlDetails;
        public TabItem tabItemDetailsRun;
        public PanelEx pnTestPolicy;
        public TabItem tabItemDetailsTestPolicy;

        /// <summary>
        /// Starts hidden.
        /// </summary>
        public LabelX lblCancelingOperations;

        #endregion Fields
        #region Methods

        #endregion Methods
        #region Runtime Controls
        /// <summary>
        /// Only sets properties on controls and never creates them, so every field used here must
        /// already be instantiated before this runs; image resources are looked up by control name.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
            // 
            // lblCancelingOperations
            //
            this.lblCancelingOperations.Style = eDotNetBarStyle.Metro;
            this.lblCancelingOperations.TabIndex = 1;
            this.lblCancelingOperations.Text = "Canceling Operations... Please Wait, this can take several minutes!";
            this.lblCancelingOperations.Visible = false;
            // 
            // lblThreads
            // 
            this.lblThreads.AutoSize = true;
            this.lblThreads.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThreads.ForeColor = System.Drawing.Color.Black;
            this.lblThreads.Location = new System.Drawing.Point(46, 42);
            this.lblThreads.Margin = new System.Windows.Forms.Padding(2);
            this.lblThreads.Name = "lblThreads";
            this.lblThreads.Size = new System.Drawing.Size(59, 15);
            this.lblThreads.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblThreads.TabIndex = 0;
            this.lblThreads.Text = "Do nothing.";

            // 
            //  tabItemDetailsRun
            //
            this.tabItemDetailsRun.AttachedControl = this.tabDetailsRun;
            this.tabItemDetailsRun.Name = "tabItemDetailsRun";
            this.tabItemDetailsRun.Text = "Run policy";
            this.tabItemDetailsRun.Visible = false;
            // 
            // tabDetailsTestPolicy
            // 
            this.tabDetailsTestPolicy.Controls.Add(this.pnTestPolicy);
            this.tabDetailsTestPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsTestPolicy.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsTestPolicy.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsTestPolicy.Name = "tabDetailsTestPolicy";
            this.tabDetailsTestPolicy.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsTestPolicy.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsTestPolicy.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsTestPolicy.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsTestPolicy.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsTestPolicy.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabDetailsTestPolicy.Style.GradientAngle = 90;
            this.tabDetailsTestPolicy.TabIndex = 14;
            this.tabDetailsTestPolicy.TabItem = this.tabItemDetailsTestPolicy;
            this.tabDetailsTestPolicy.Visible = false;
            // 
            // pnTestPolicy
            // 
            this.pnTestPolicy.AutoScroll = true;
            this.pnTestPolicy.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnTestPolicy.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnTestPolicy.Controls.Add(this.lblFinishNotUsed);
            this.pnTestPolicy.Controls.Add(this.lblFinishOk);
            this.pnTestPolicy.Controls.Add(this.lblFinishError);
            this.pnTestPolicy.Controls.Add(this.lvPolicyTest);
            this.pnTestPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTestPolicy.Location = new System.Drawing.Point(1, 1);
            this.pnTestPolicy.Margin = new System.Windows.Forms.Padding(2);
            this.pnTestPolicy.Name = "pnTestPolicy";
            this.pnTestPolicy.Size = new System.Drawing.Size(620, 195);
            this.pnTestPolicy.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnTestPolicy.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnTestPolicy.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnTestPolicy.Style.GradientAngle = 90;
            this.pnTestPolicy.TabIndex = 0;
            // 
            //lblFinishNotUsed
            // 
            this.lblFinishNotUsed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinishNotUsed.ForeColor = System.Drawing.Color.Black;
            this.lblFinishNotUsed.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishNotUsed.Image")));
            this.lblFinishNotUsed.Location = new System.Drawing.Point(158, 14);
            this.lblFinishNotUsed.Margin = new System.Windows.Forms.Padding(2);
            this.lblFinishNotUsed.Name = "lblFinishNotUsed";
            this.lblFinishNotUsed.Size = new System.Drawing.Size(70, 19);
            this.lblFinishNotUsed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFinishNotUsed.TabIndex = 14;
            this.lblFinishNotUsed.Text = "Not Used";
            // 
            // lblFinishOk
            // 
            this.lblFinishOk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinishOk.ForeColor = System.Drawing.Color.Black;
            this.lblFinishOk.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishOk.Image")));
            this.lblFinishOk.Location = new System.Drawing.Point(83, 14);
            this.lblFinishOk.Margin = new System.Windows.Forms.Padding(2);
            this.lblFinishOk.Name = "lblFinishOk";
            this.lblFinishOk.Size = new System.Drawing.Size(70, 19);
            this.lblFinishOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFinishOk.TabIndex = 13;
            this.lblFinishOk.Text = "Ok";
            // 
            // lblFinishError
            // 
            this.lblFinishError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinishError.ForeColor = System.Drawing.Color.Black;
            this.lblFinishError.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishError.Image")));
            this.lblFinishError.Location = new System.Drawing.Point(8, 14);
            this.lblFinishError.Margin = new System.Windows.Forms.Padding(2);
            this.lblFinishError.Name = "lblFinishError";
            this.lblFinishError.Size = new System.Drawing.Size(70, 19);
            this.lblFinishError.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblFinishError.TabIndex = 12;
            this.lblFinishError.Text = "Error";
            // 
            // lvPolicyTest
            // 
            this.lvPolicyTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lvPolicyTest.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lvPolicyTest.Border.Class = "ListViewBorder";
            this.lvPolicyTest.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvPolicyTest.ForeColor = System.Drawing.Color.Black;
            this.lvPolicyTest.FullRowSelect = true;
            this.lvPolicyTest.GridLines = true;
            this.lvPolicyTest.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvPolicyTest.Location = new System.Drawing.Point(8, 37);
            this.lvPolicyTest.Margin = new System.Windows.Forms.Padding(2);
            this.lvPolicyTest.Name = "lvPolicyTest";
            this.lvPolicyTest.Size = new System.Drawing.Size(607, 154);
            this.lvPolicyTest.SmallImageList = this.imageListPolicyTest;
            this.lvPolicyTest.TabIndex = 11;
            this.lvPolicyTest.UseCompatibleStateImageBehavior = false;
            this.lvPolicyTest.View = System.Windows.Forms.View.Details;
            // 
            // imageListPolicyTest
            // 
            this.imageListPolicyTest.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListPolicyTest.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListPolicyTest.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabItemDetailsTestPolicy
            // 
            this.tabItemDetailsTestPolicy.AttachedControl = this.tabDetailsTestPolicy;
            this.tabItemDetailsTestPolicy.Name = "tabItemDetailsTestPolicy";
            this.tabItemDetailsTestPolicy.Text = "Test policy";
            this.tabItemDetailsTestPolicy.Visible = false;
            // 
            // buttonItem3
            //
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "&Help";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "&Options";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem4});
            this.buttonItem1.Text = "&File";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "&Close";
            // 
            // dotNetBarManagerForm
            // 
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManagerForm.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManagerForm.BottomDockSite = this.dockSite4;
            this.dotNetBarManagerForm.EnableFullSizeDock = false;
            this.dotNetBarManagerForm.LeftDockSite = this.dockSite1;
            this.dotNetBarManagerForm.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManagerForm.ParentForm = this;
            this.dotNetBarManagerForm.RightDockSite = this.dockSite2;
            this.dotNetBarManagerForm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.dotNetBarManagerForm.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManagerForm.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManagerForm.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManagerForm.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManagerForm.TopDockSite = this.dockSite3;
         
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.BackColor = System.Drawing.Color.White;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.ForeColor = System.Drawing.Color.Black;
            this.dockSite4.Location = new System.Drawing.Point(0, 444);
            this.dockSite4.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(764, 0);
            this.dockSite4.TabIndex = 19;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.BackColor = System.Drawing.Color.White;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.ForeColor = System.Drawing.Color.Black;
            this.dockSite1.Location = new System.Drawing.Point(0, 25);
            this.dockSite1.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 419);
            this.dockSite1.TabIndex = 16;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.BackColor = System.Drawing.Color.White;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.ForeColor = System.Drawing.Color.Black;
            this.dockSite2.Location = new System.Drawing.Point(764, 25);
            this.dockSite2.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 419);
            this.dockSite2.TabIndex = 17;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.BackColor = System.Drawing.Color.White;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.ForeColor = System.Drawing.Color.Black;
            this.dockSite8.Location = new System.Drawing.Point(0, 444);
            this.dockSite8.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(764, 0);
            this.dockSite8.TabIndex = 23;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.BackColor = System.Drawing.Color.White;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.ForeColor = System.Drawing.Color.Black;
            this.dockSite5.Location = new System.Drawing.Point(0, 25);
            this.dockSite5.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 419);
            this.dockSite5.TabIndex = 20;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.BackColor = System.Drawing.Color.White;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.ForeColor = System.Drawing.Color.Black;
            this.dockSite6.Location = new System.Drawing.Point(764, 25);
            this.dockSite6.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 419);
            this.dockSite6.TabIndex = 21;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.BackColor = System.Drawing.Color.White;
            this.dockSite7.Controls.Add(this.bar1);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.ForeColor = System.Drawing.Color.Black;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(764, 25);
            this.dockSite7.TabIndex = 22;
            this.dockSite7.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar1.BackColor = System.Drawing.Color.White;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.EqualButtonSize = true;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.ForeColor = System.Drawing.Color.Black;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHBFile,
            this.btnHBAction,
            this.btnHBOptions,
            this.btnHBHelp});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Margin = new System.Windows.Forms.Padding(2);
            this.bar1.MenuBar = true;
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(764, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnHBFile
            // 
            this.btnHBFile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHBFile.Name = "btnHBFile";
            this.btnHBFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHBFileSave,
            this.btnHBFileClose});
            this.btnHBFile.Text = "&FILE";
            // 
            // btnHBFileSave
            // 
            this.btnHBFileSave.Enabled = false;
            this.btnHBFileSave.Image = global::AlteTia.Properties.Resources.floppy_disk_16x16;
            this.btnHBFileSave.Name = "btnHBFileSave";
            this.btnHBFileSave.Text = "&Save";
            this.btnHBFileSave.Click += new System.EventHandler(this.btnHBFileSave_Click);
            // 
            // btnHBFileClose
            // 
            this.btnHBFileClose.Image = global::AlteTia.Properties.Resources.delete2_16x16;
            this.btnHBFileClose.Name = "btnHBFileClose";
            this.btnHBFileClose.Text = "&Close";
            this.btnHBFileClose.Click += new System.EventHandler(this.btnHBFileClose_Click);
            // 
            // btnHBAction
            // 
            this.btnHBAction.Name = "btnHBAction";
            this.btnHBAction.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHBActionCreatePolicy,
            this.btnHBActionExportConfig,
            this.btnHBActionImportConfig,
            this.btnHBActionExportLog,
            this.btnHBActionImportLog,
            this.btnHBActionConfigurateService});
            this.btnHBAction.Text = "&ACTION";
            // 
            // btnHBActionCreatePolicy
            // 
            this.btnHBActionCreatePolicy.Image = global::AlteTia.Properties.Resources.id_card_new_16x16;
            this.btnHBActionCreatePolicy.Name = "btnHBActionCreatePolicy";
            this.btnHBActionCreatePolicy.Text = "Create Policy";
            this.btnHBActionCreatePolicy.Click += new System.EventHandler(this.btnHBActionCreatePolicy_Click);
            // 
            // btnHBActionExportConfig
            // 
            this.btnHBActionExportConfig.Image = global::AlteTia.Properties.Resources.export2_16x16;
            this.btnHBActionExportConfig.Name = "btnHBActionExportConfig";
            this.btnHBActionExportConfig.Text = "Export Configuration";
            this.btnHBActionExportConfig.Click += new System.EventHandler(this.btnHBActionExportConfig_Click);
            // 
            // btnHBActionImportConfig
            // 
            this.btnHBActionImportConfig.Image = global::AlteTia.Properties.Resources.import_16x16;
            this.btnHBActionImportConfig.Name = "btnHBActionImportConfig";
            this.btnHBActionImportConfig.Text = "Import Configuration";
            this.btnHBActionImportConfig.Click += new System.EventHandler(this.btnHBActionImportConfig_Click);
            // 
            // btnHBActionExportLog
            // 
            this.btnHBActionExportLog.Image = global::AlteTia.Properties.Resources.export2_16x16;
            this.btnHBActionExportLog.Name = "btnHBActionExportLog";
            this.btnHBActionExportLog.Text = "Export Status";
            this.btnHBActionExportLog.Click += new System.EventHandler(this.btnHBActionExportLog_Click);
            // 
            // btnHBActionImportLog
            // 
            this.btnHBActionImportLog.Image = global::AlteTia.Properties.Resources.import_16x16;
            this.btnHBActionImportLog.Name = "btnHBActionImportLog";
            this.btnHBActionImportLog.Text = "Import Status";
            this.btnHBActionImportLog.Click += new System.EventHandler(this.btnHBActionImportLog_Click);
            // 
            // btnHBActionConfigurateService
            // 
            this.btnHBActionConfigurateService.Image = global::AlteTia.Properties.Resources.gear_16x16;
            this.btnHBActionConfigurateService.Name = "btnHBActionConfigurateService";
            this.btnHBActionConfigurateService.Text = "Configure Service";
            this.btnHBActionConfigurateService.Click += new System.EventHandler(this.btnHBActionConfigurateService_Click);
            // 
            // btnHBOptions
            // 
            this.btnHBOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHBOptions.Name = "btnHBOptions";
            this.btnHBOptions.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHBOptionsSettings,
            this.btnHBOptionsExchange,
            this.btnHBOptionsStatus});
            this.btnHBOptions.Text = "&OPTIONS";
            // 
            // btnHBOptionsSettings
            // 
            this.btnHBOptionsSettings.Image = global::AlteTia.Properties.Resources.gear_16x16;
            this.btnHBOptionsSettings.Name = "btnHBOptionsSettings";
            this.btnHBOptionsSettings.Text = "Settings";
            this.btnHBOptionsSettings.Click += new System.EventHandler(this.btnHBOptionsSettings_Click);
            // 
            // btnHBOptionsExchange
            // 
            this.btnHBOptionsExchange.Image = global::AlteTia.Properties.Resources.mail_16x16;
            this.btnHBOptionsExchange.Name = "btnHBOptionsExchange";
            this.btnHBOptionsExchange.Text = "Exchange";
            this.btnHBOptionsExchange.Click += new System.EventHandler(this.btnHBOptionsExchange_Click);
            // 
            // btnHBOptionsStatus
            // 
            this.btnHBOptionsStatus.Image = global::AlteTia.Properties.Resources.chart_column_16x16;
            this.btnHBOptionsStatus.Name = "btnHBOptionsStatus";
            this.btnHBOptionsStatus.Text = "Status";
            this.btnHBOptionsStatus.Click += new System.EventHandler(this.btnHBOptionsStatus_Click);
            // 
            // btnHBHelp
            //
            this.btnHBHelp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHBHelp.Name = "btnHBHelp";
            this.btnHBHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnHBHelpHelp,
            this.btnHBHelpAbout});
            this.btnHBHelp.Text = "&HELP";
            // 
            // btnHBHelpHelp
            // 
            this.btnHBHelpHelp.Image = global::AlteTia.Properties.Resources.help2_16x16;
            this.btnHBHelpHelp.Name = "btnHBHelpHelp";
            this.btnHBHelpHelp.Text = "Help";
            this.btnHBHelpHelp.Click += new System.EventHandler(this.btnHBHelpHelp_Click);
            // 
            // btnHBHelpAbout
            // 
            this.btnHBHelpAbout.Image = global::AlteTia.Properties.Resources.information2_16x16;
            this.btnHBHelpAbout.Name = "btnHBHelpAbout";
            this.btnHBHelpAbout.Text = "About";
            this.btnHBHelpAbout.Click += new System.EventHandler(this.btnHBHelpAbout_Click);
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.BackColor = System.Drawing.Color.White;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.ForeColor = System.Drawing.Color.Black;
            this.dockSite3.Location = new System.Drawing.Point(0, 25);
            this.dockSite3.Margin = new System.Windows.Forms.Padding(2);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(764, 0);
            this.dockSite3.TabIndex = 18;
            this.dockSite3.TabStop = false;
            
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "statusStrip1";
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "statusStripMain";
            // 
            // barFooter
            // 
            this.barFooter.AccessibleDescription = "DotNetBar Bar (barFooter)";
            this.barFooter.AccessibleName = "DotNetBar Bar";
            this.barFooter.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.barFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barFooter.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.barFooter, DevComponents.DotNetBar.eAmbientSettings.Background | DevComponents.DotNetBar.eAmbientSettings.Border);
            this.barFooter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barFooter.ForeColor = System.Drawing.Color.Black;
            this.barFooter.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barFooter.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblFooterRunAs,
            this.lblFooterCurrentUser,
            this.lblFooterSpace,
            this.lblFooterCPU,
            this.lblFooterSpace3,
            this.lblFooterService,
            this.lblFooterSpace4,
            this.lblFooterRunAsService,
            this.lblFooterCurrentUserService,
            this.lblFooterSpace2,
            this.lblFooterTrialIcon,
            this.lblFooterTrial,
            this.lblFooterSupportIcon,
            this.lblFooterSupport});
            this.barFooter.Location = new System.Drawing.Point(0, 423);
            this.barFooter.Margin = new System.Windows.Forms.Padding(2);
            this.barFooter.Name = "barFooter";
            this.barFooter.Size = new System.Drawing.Size(764, 21);
            this.barFooter.Stretch = true;
            this.barFooter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barFooter.TabIndex = 24;
            this.barFooter.TabStop = false;
            this.barFooter.Text = "Footer";
            // 
            // lblFooterRunAs
            // 
            this.lblFooterRunAs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterRunAs.Image = ((System.Drawing.Image)(resources.GetObject("lblFooterRunAs.Image")));
            this.lblFooterRunAs.Name = "lblFooterRunAs";
            this.superTooltip1.SetSuperTooltip(this.lblFooterRunAs, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "User running the GUI.", ((System.Drawing.Image)(resources.GetObject("lblFooterRunAs.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            // 
            // lblFooterCurrentUser
            // 
            this.lblFooterCurrentUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterCurrentUser.ForeColor = System.Drawing.Color.White;
            this.lblFooterCurrentUser.Name = "lblFooterCurrentUser";
            this.lblFooterCurrentUser.Text = "myself";
            // 
            // lblFooterSpace
            // 
            this.lblFooterSpace.Name = "lblFooterSpace";
            this.lblFooterSpace.Text = "   ";
            // 
            // lblFooterCPU
            // 
            this.lblFooterCPU.ForeColor = System.Drawing.Color.White;
            this.lblFooterCPU.Image = global::AlteTia.Properties.Resources.cpu2_16x16;
            this.lblFooterCPU.Name = "lblFooterCPU";
            this.lblFooterCPU.Text = "CPU";
            // 
            // lblFooterSpace3
            // 
            this.lblFooterSpace3.Name = "lblFooterSpace3";
            this.lblFooterSpace3.Text = "   ";
            // 
            // lblFooterService
            // 
            this.lblFooterService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterService.ForeColor = System.Drawing.Color.White;
            this.lblFooterService.Image = ((System.Drawing.Image)(resources.GetObject("lblFooterService.Image")));
            this.lblFooterService.Name = "lblFooterService";
            this.lblFooterService.Text = "Service";
            this.lblFooterService.DoubleClick += new System.EventHandler(this.lblFooterService_DoubleClick);
            // 
            // lblFooterSpace4
            // 
            this.lblFooterSpace4.Name = "lblFooterSpace4";
            this.lblFooterSpace4.Text = "   ";
            // 
            // lblFooterRunAsService
            // 
            this.lblFooterRunAsService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterRunAsService.Image = ((System.Drawing.Image)(resources.GetObject("lblFooterRunAsService.Image")));
            this.lblFooterRunAsService.Name = "lblFooterRunAsService";
            this.superTooltip1.SetSuperTooltip(this.lblFooterRunAsService, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "User running Service", ((System.Drawing.Image)(resources.GetObject("lblFooterRunAsService.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, false, false, new System.Drawing.Size(0, 0)));
            // 
            // lblFooterCurrentUserService
            // 
            this.lblFooterCurrentUserService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterCurrentUserService.ForeColor = System.Drawing.Color.White;
            this.lblFooterCurrentUserService.Name = "lblFooterCurrentUserService";
            this.lblFooterCurrentUserService.Text = "<none>";
            // 
            // lblFooterSpace2
            // 
            this.lblFooterSpace2.Name = "lblFooterSpace2";
            this.lblFooterSpace2.Text = "   ";
            // 
            // lblFooterTrialIcon
            // 
            this.lblFooterTrialIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterTrialIcon.Image = global::AlteTia.Properties.Resources.sign_warning;
            this.lblFooterTrialIcon.Name = "lblFooterTrialIcon";
            this.superTooltip1.SetSuperTooltip(this.lblFooterTrialIcon, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Trial version with random results.\r\n\r\nFor purchase please contact sales@vendor.example", global::AlteTia.Properties.Resources.sign_warning_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // lblFooterTrial
            // 
            this.lblFooterTrial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterTrial.ForeColor = System.Drawing.Color.Gold;
            this.lblFooterTrial.Name = "lblFooterTrial";
            this.superTooltip1.SetSuperTooltip(this.lblFooterTrial, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Trial version with random results.\r\n\r\nFor purchase please contact sales@vendor.example", global::AlteTia.Properties.Resources.sign_warning_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.lblFooterTrial.Text = "Trial version with random results. For purchase please contact sales@vendor.example";
            // 
            // lblFooterSupportIcon
            // 
            this.lblFooterSupportIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterSupportIcon.Image = global::AlteTia.Properties.Resources.sign_warning_16x16;
            this.lblFooterSupportIcon.Name = "lblFooterSupportIcon";
            this.superTooltip1.SetSuperTooltip(this.lblFooterSupportIcon, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Support expired.\r\n\r\nPlease contact: sales@vendor.example", global::AlteTia.Properties.Resources.sign_warning_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // lblFooterSupport
            // 
            this.lblFooterSupport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lblFooterSupport.ForeColor = System.Drawing.Color.Gold;
            this.lblFooterSupport.Name = "lblFooterSupport";
            this.superTooltip1.SetSuperTooltip(this.lblFooterSupport, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Support expired.\r\n\r\nPlease contact: sales@vendor.example", global::AlteTia.Properties.Resources.sign_warning_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.lblFooterSupport.Text = "Support expired. Please contact: sales@vendor.example";
            this.lblFooterSupport.Visible = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Expandable = false;
            this.expandableSplitter1.ExpandableControl = this.advTreeMain;
            this.expandableSplitter1.ExpandActionClick = false;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(140, 25);
            this.expandableSplitter1.Margin = new System.Windows.Forms.Padding(2);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(2, 398);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.expandableSplitter1.TabIndex = 25;
            this.expandableSplitter1.TabStop = false;
            // 
            // advTreeMain
            // 
            this.advTreeMain.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeMain.AllowDrop = true;
            this.advTreeMain.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.advTreeMain.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.advTreeMain.DragDropEnabled = false;
            this.advTreeMain.ForeColor = System.Drawing.Color.Black;
            this.advTreeMain.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTreeMain.Location = new System.Drawing.Point(0, 25);
            this.advTreeMain.Margin = new System.Windows.Forms.Padding(2);
            this.advTreeMain.Name = "advTreeMain";
            this.advTreeMain.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeAlteTia});
            this.advTreeMain.NodesConnector = this.nodeConnector1;
            this.advTreeMain.NodeStyle = this.elementStyle1;
            this.advTreeMain.PathSeparator = ";";
            this.advTreeMain.Size = new System.Drawing.Size(140, 398);
            this.advTreeMain.TabIndex = 0;
            this.advTreeMain.Text = "advTree1";
            // 
            // nodeAlteTia
            // 
            this.nodeAlteTia.Expanded = true;
            this.nodeAlteTia.Image = ((System.Drawing.Image)(resources.GetObject("nodeAlteTia.Image")));
            this.nodeAlteTia.Name = "nodeAlteTia";
            this.nodeAlteTia.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeExportPolicies,
            this.nodeImportPolicies});
            this.nodeAlteTia.Text = "AlteTia";
            this.nodeAlteTia.NodeClick += new System.EventHandler(this.eventNodeClick);
            // 
            // nodeExportPolicies
            // 
            this.nodeExportPolicies.Expanded = true;
            this.nodeExportPolicies.Image = ((System.Drawing.Image)(resources.GetObject("nodeExportPolicies.Image")));
            this.nodeExportPolicies.Name = "nodeExportPolicies";
            this.nodeExportPolicies.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodePolice1});
            this.nodeExportPolicies.Text = "Export Policies";
            this.nodeExportPolicies.NodeClick += new System.EventHandler(this.eventNodeClick);
            // 
            // nodePolice1
            // 
            this.nodePolice1.Expanded = true;
            this.nodePolice1.Image = ((System.Drawing.Image)(resources.GetObject("nodePolice1.Image")));
            this.nodePolice1.Name = "nodePolice1";
            this.nodePolice1.Text = "New Export Policy";
            // 
            // nodeImportPolicies
            // 
            this.nodeImportPolicies.Expanded = true;
            this.nodeImportPolicies.Image = ((System.Drawing.Image)(resources.GetObject("nodeImportPolicies.Image")));
            this.nodeImportPolicies.Name = "nodeImportPolicies";
            this.nodeImportPolicies.Text = "Import Policies";
            this.nodeImportPolicies.NodeClick += new System.EventHandler(this.eventNodeClick);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Black;
            // 
            // panelExMain
            // 
            this.panelExMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExMain.Controls.Add(this.expandableSplitter2);
            this.panelExMain.Controls.Add(this.tabControlMain);
            this.panelExMain.Controls.Add(this.tabControlDetails);
            this.panelExMain.Controls.Add(this.barMain);
            this.panelExMain.Controls.Add(this.panelHeader);
            this.panelExMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExMain.Location = new System.Drawing.Point(142, 25);
            this.panelExMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelExMain.Name = "panelExMain";
            this.panelExMain.Size = new System.Drawing.Size(622, 398);
            this.panelExMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExMain.Style.GradientAngle = 90;
            this.panelExMain.TabIndex = 26;
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitter2.Expandable = false;
            this.expandableSplitter2.ExpandableControl = this.tabControlDetails;
            this.expandableSplitter2.ExpandActionClick = false;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(0, 172);
            this.expandableSplitter2.Margin = new System.Windows.Forms.Padding(2);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(622, 2);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.expandableSplitter2.TabIndex = 15;
            this.expandableSplitter2.TabStop = false;
            // 
            // barMain
            // 
            this.barMain.BackColor = System.Drawing.Color.White;
            this.barMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.barMain.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.barMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barMain.ForeColor = System.Drawing.Color.Black;
            this.barMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBarMainNew,
            this.btnBarMainDelete,
            this.btnBarMainClone,
            this.btnBarMainTest,
            this.btnBarMainObjectCounter,
            this.btnBarMainRun,
            this.btnBarMainStop,
            this.btnBarMainStatus,
            this.btnBarMainClose});
            this.barMain.Location = new System.Drawing.Point(0, 31);
            this.barMain.Margin = new System.Windows.Forms.Padding(2);
            this.barMain.Name = "barMain";
            this.barMain.RoundCorners = false;
            this.barMain.Size = new System.Drawing.Size(622, 25);
            this.barMain.Stretch = true;
            this.barMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barMain.TabIndex = 17;
            this.barMain.TabStop = false;
            this.barMain.Text = "bar1";
            // 
            // btnBarMainNew
            // 
            this.btnBarMainNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarMainNew.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainNew.Image")));
            this.btnBarMainNew.Name = "btnBarMainNew";
            this.btnBarMainNew.Text = "Create Policy";
            this.btnBarMainNew.Click += new System.EventHandler(this.btnBarMainNew_Click);
            // 
            // btnBarMainDelete
            // 
            this.btnBarMainDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;  
            this.btnBarMainDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainDelete.Image")));
            this.btnBarMainDelete.Name = "btnBarMainDelete";
            this.btnBarMainDelete.Text = "Delete";
            this.btnBarMainDelete.Visible = false;
            this.btnBarMainDelete.Click += new System.EventHandler(this.btnBarMainDelete_Click);
            // 
            // btnBarMainClone
            // 
            this.btnBarMainClone.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;   
            this.btnBarMainClone.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainClone.Image")));
            this.btnBarMainClone.Name = "btnBarMainClone";
            this.btnBarMainClone.Text = "Clone";
            this.btnBarMainClone.Visible = false;
            this.btnBarMainClone.Click += new System.EventHandler(this.btnBarMainClone_Click);
            // 
            // btnBarMainTest
            // 
            this.btnBarMainTest.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;           
            this.btnBarMainTest.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainTest.Image")));
            this.btnBarMainTest.Name = "btnBarMainTest";
            this.btnBarMainTest.Text = "Test";
            this.btnBarMainTest.Click += new System.EventHandler(this.btnBarMainTest_Click);
            // 
            // btnBarMainObjectCounter
            // 
            this.btnBarMainObjectCounter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;   
            this.btnBarMainObjectCounter.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainObjectCounter.Image")));
            this.btnBarMainObjectCounter.Name = "btnBarMainObjectCounter";
            this.btnBarMainObjectCounter.Text = "Counter";
            this.btnBarMainObjectCounter.Click += new System.EventHandler(this.btnBarMainObjectCounter_Click);
            // 
            // btnBarMainRun
            // 
            this.btnBarMainRun.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;    
            this.btnBarMainRun.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainRun.Image")));
            this.btnBarMainRun.Name = "btnBarMainRun";
            this.btnBarMainRun.Text = "Run";
            this.btnBarMainRun.Click += new System.EventHandler(this.btnBarMainRun_Click);
            // 
            // btnBarMainStop
            // 
            this.btnBarMainStop.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;          
            this.btnBarMainStop.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainStop.Image")));
            this.btnBarMainStop.Name = "btnBarMainStop";
            this.btnBarMainStop.Text = "Stop";
            this.btnBarMainStop.Visible = false;
            this.btnBarMainStop.Click += new System.EventHandler(this.btnBarMainStop_Click);
            // 
            // btnBarMainStatus
            // 
            this.btnBarMainStatus.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;           
            this.btnBarMainStatus.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainStatus.Image")));
            this.btnBarMainStatus.Name = "btnBarMainStatus";
            this.btnBarMainStatus.Text = "Status";
            this.btnBarMainStatus.Visible = false;
            this.btnBarMainStatus.Click += new System.EventHandler(this.btnBarMainStatus_Click);            
            // 
            // btnBarMainClose
            // 
            this.btnBarMainClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;           
            this.btnBarMainClose.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainClose.Image")));
            this.btnBarMainClose.Name = "btnBarMainClose";
            this.btnBarMainClose.Text = "Close";
            this.btnBarMainClose.Visible = false;
            this.btnBarMainClose.Click += new System.EventHandler(this.btnBarMainClose_Click);
            // 
            // panelHeader
            //
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.panelHeader.Controls.Add(this.lblHeaderIcon);
            this.panelHeader.Controls.Add(this.btnHeaderCancel);
            this.panelHeader.Controls.Add(this.btnHeaderSave);
            this.panelHeader.Controls.Add(this.lblHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.panelHeader, DevComponents.DotNetBar.eAmbientSettings.Background | DevComponents.DotNetBar.eAmbientSettings.Border);
            this.panelHeader.ForeColor = System.Drawing.Color.Black;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(2);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(622, 31);
            this.panelHeader.TabIndex = 16;
            // 
            // lblHeaderIcon
            // 
            this.lblHeaderIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderIcon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderIcon.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderIcon.Image = ((System.Drawing.Image)(resources.GetObject("lblHeaderIcon.Image")));
            this.lblHeaderIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHeaderIcon.Location = new System.Drawing.Point(6, 5);
            this.lblHeaderIcon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeaderIcon.Name = "lblHeaderIcon";
            this.lblHeaderIcon.Size = new System.Drawing.Size(23, 21);
            this.lblHeaderIcon.TabIndex = 3;
            this.lblHeaderIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // btnHeaderCancel
            // 
            this.btnHeaderCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHeaderCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeaderCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnHeaderCancel.Enabled = false;
            this.btnHeaderCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeaderCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnHeaderCancel.Image")));
            this.btnHeaderCancel.Location = new System.Drawing.Point(544, 4);
            this.btnHeaderCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnHeaderCancel.Name = "btnHeaderCancel";
            this.btnHeaderCancel.Size = new System.Drawing.Size(71, 22);
            this.btnHeaderCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnHeaderCancel.TabIndex = 2;
            this.btnHeaderCancel.Text = "&Cancel";
            this.btnHeaderCancel.Click += new System.EventHandler(this.btnHeaderCancel_Click);
            // 
            // btnHeaderSave
            // 
            this.btnHeaderSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHeaderSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeaderSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnHeaderSave.Enabled = false;
            this.btnHeaderSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeaderSave.Image = ((System.Drawing.Image)(resources.GetObject("btnHeaderSave.Image")));
            this.btnHeaderSave.Location = new System.Drawing.Point(465, 4);
            this.btnHeaderSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnHeaderSave.Name = "btnHeaderSave";
            this.btnHeaderSave.Size = new System.Drawing.Size(71, 22);
            this.btnHeaderSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnHeaderSave.TabIndex = 1;
            this.btnHeaderSave.Text = "&Save";
            this.btnHeaderSave.Click += new System.EventHandler(this.btnHeaderSave_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.lblHeader, DevComponents.DotNetBar.eAmbientSettings.Background | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHeader.Location = new System.Drawing.Point(40, 8);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        }
        #endregion Runtime Controls
    }
}
