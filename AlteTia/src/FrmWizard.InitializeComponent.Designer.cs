namespace AlteTia
{
    public partial class FrmWizard : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Suspends layout, then InitializeComponentPart2 through Part5 configure the remaining
        /// controls.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabScheduleMonthly = new DevComponents.DotNetBar.TabControlPanel();
            this.pnScheduleMonthly = new DevComponents.DotNetBar.PanelEx();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.iinputMonthlyMinutesEndTime = new DevComponents.Editors.IntegerInput();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.iinputMonthlyHourEndTime = new DevComponents.Editors.IntegerInput();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.cboMultitimesMonthly = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkSchedule25 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule28 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule24 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule27 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule23 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule26 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule22 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule18 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule21 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule17 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule20 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule16 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule19 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule15 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule11 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule14 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule10 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule13 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule9 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule12 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule8 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSchedule3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMonthlyMinutes = new DevComponents.DotNetBar.LabelX();
            this.chkSchedule6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iinputMonthlyMinutes = new DevComponents.Editors.IntegerInput();
            this.chkSchedule2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMonthlyHour = new DevComponents.DotNetBar.LabelX();
            this.chkSchedule5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iinputMonthlyHour = new DevComponents.Editors.IntegerInput();
            this.chkSchedule1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabItemScheduleMonthly = new DevComponents.DotNetBar.TabItem(this.components);
            this.imageListPolicyTest = new System.Windows.Forms.ImageList(this.components);
            this.gpSteps = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStep01 = new DevComponents.DotNetBar.LabelX();
            this.lblStep05 = new DevComponents.DotNetBar.LabelX();
            this.lblStep07 = new DevComponents.DotNetBar.LabelX();
            this.lblStep08 = new DevComponents.DotNetBar.LabelX();
            this.lblStep09 = new DevComponents.DotNetBar.LabelX();
            this.lblStep10 = new DevComponents.DotNetBar.LabelX();
            this.lblStep02 = new DevComponents.DotNetBar.LabelX();
            this.lblStep03 = new DevComponents.DotNetBar.LabelX();
            this.lblStep04 = new DevComponents.DotNetBar.LabelX();
            this.lblStep06 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblSyncModeImportEO = new DevComponents.DotNetBar.LabelX();
            this.lblSyncModeExportEO = new DevComponents.DotNetBar.LabelX();
            this.lblSyncModeImport = new DevComponents.DotNetBar.LabelX();
            this.lblSyncModeExport = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual06i = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual05i = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual04i = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual03i = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual02i = new DevComponents.DotNetBar.LabelX();
            this.lblDataFileText01i = new DevComponents.DotNetBar.LabelX();
            this.lblTestFTP01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPProxyPassword01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPProxyUsername01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPProxyDomain01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPProxyAddress01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPPassword01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPUsername01i = new DevComponents.DotNetBar.LabelX();
            this.lblFTPuri01i = new DevComponents.DotNetBar.LabelX();
            this.lblTestShare01i = new DevComponents.DotNetBar.LabelX();
            this.lblSharePassword01i = new DevComponents.DotNetBar.LabelX();
            this.lblShareUsername01i = new DevComponents.DotNetBar.LabelX();
            this.lblShareDomain01i = new DevComponents.DotNetBar.LabelX();
            this.lblSharePath01i = new DevComponents.DotNetBar.LabelX();
            this.lblEncryption04i = new DevComponents.DotNetBar.LabelX();
            this.lblEncryption03i = new DevComponents.DotNetBar.LabelX();
            this.lblEncryption02i = new DevComponents.DotNetBar.LabelX();
            this.lblEncryption01i = new DevComponents.DotNetBar.LabelX();
            this.lblScheduleMonthly01i = new DevComponents.DotNetBar.LabelX();
            this.lblScheduleWeekly01i = new DevComponents.DotNetBar.LabelX();
            this.lblScheduleNo01i = new DevComponents.DotNetBar.LabelX();
            this.lblGeneralEnabled01i = new DevComponents.DotNetBar.LabelX();
            this.lblGeneralDescription01i = new DevComponents.DotNetBar.LabelX();
            this.lblGeneralPolicy01i = new DevComponents.DotNetBar.LabelX();
            this.lblCompressManual1i = new DevComponents.DotNetBar.LabelX();
            this.lblCompressFTP1i = new DevComponents.DotNetBar.LabelX();
            this.lblCompressShare1i = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.wizardNewPolicy = new DevComponents.DotNetBar.Wizard();
            this.wpSynchronisationMode = new DevComponents.DotNetBar.WizardPage();
            this.chkSyncModeImportEO = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSyncModeExportEO = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSyncMode01 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.chkSyncModeImport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSyncModeExport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wpCredentials = new DevComponents.DotNetBar.WizardPage();
            this.wpDataTransferMode = new DevComponents.DotNetBar.WizardPage();
            this.lblTransferManual01 = new DevComponents.DotNetBar.LabelX();
            this.chkTransferEncryption = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual05 = new DevComponents.DotNetBar.LabelX();
            this.chkTransferFTP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTransferManual04 = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual03 = new DevComponents.DotNetBar.LabelX();
            this.lblTransferManual02 = new DevComponents.DotNetBar.LabelX();
            this.chkTransferShare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTransferEmail = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTransferManual = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wpManual = new DevComponents.DotNetBar.WizardPage();
            this.chkCompressManual = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDataFileText01 = new DevComponents.DotNetBar.LabelX();
            this.lblDataFile = new DevComponents.DotNetBar.LabelX();
            this.btnDataFile = new DevComponents.DotNetBar.ButtonX();
            this.txtDataFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.wpEmail = new DevComponents.DotNetBar.WizardPage();
            this.wpFTP = new DevComponents.DotNetBar.WizardPage();
            this.chkCompressFTP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTestFTP = new DevComponents.DotNetBar.ButtonX();
            this.gpFTPProxyInformation = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtFTPProxyPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFTPProxyPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPProxyPassword = new DevComponents.DotNetBar.LabelX();
            this.txtFTPProxyUsername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPProxyUsername = new DevComponents.DotNetBar.LabelX();
            this.txtFTPProxyDomain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPProxyDomain = new DevComponents.DotNetBar.LabelX();
            this.txtFTPProxyAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPProxyAddress = new DevComponents.DotNetBar.LabelX();
            this.gpFTPAccessInformation = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtFTPPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPPassword = new DevComponents.DotNetBar.LabelX();
            this.txtFTPUsername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPUsername = new DevComponents.DotNetBar.LabelX();
            this.lblFTPuri2 = new DevComponents.DotNetBar.LabelX();
            this.txtFTPuri = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPuri = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.wpNetworkShare = new DevComponents.DotNetBar.WizardPage();
            this.chkCompressShare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTestNetworkShare = new DevComponents.DotNetBar.ButtonX();
            this.gpShareAccessInformation = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtSharePassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSharePassword = new DevComponents.DotNetBar.LabelX();
            this.txtShareUsername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblShareUsername = new DevComponents.DotNetBar.LabelX();
            this.txtShareDomain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblShareDomain = new DevComponents.DotNetBar.LabelX();
            this.lblSharePath2 = new DevComponents.DotNetBar.LabelX();
            this.lblSharePath = new DevComponents.DotNetBar.LabelX();
            this.txtSharePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.wpEncryption = new DevComponents.DotNetBar.WizardPage();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.btnEncryptionKeyOpen = new DevComponents.DotNetBar.ButtonX();
            this.btnEncryptionKeyGenerate = new DevComponents.DotNetBar.ButtonX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.chkEncryptionAsymmetric = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.chkEncryptionSymmetric = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.wpDirectoryExport = new DevComponents.DotNetBar.WizardPage();
            this.wpDirectoryImport = new DevComponents.DotNetBar.WizardPage();
            this.wpLogs = new DevComponents.DotNetBar.WizardPage();
            this.wpScheduleService = new DevComponents.DotNetBar.WizardPage();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControlSchedule = new DevComponents.DotNetBar.TabControl();
            this.tabScheduleWeekly = new DevComponents.DotNetBar.TabControlPanel();
            this.pnScheduleWeekly = new DevComponents.DotNetBar.PanelEx();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.iinputWeeklyMinutesEndTime = new DevComponents.Editors.IntegerInput();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.iinputWeeklyHourEndTime = new DevComponents.Editors.IntegerInput();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.cboMultitimesWeekly = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkBoxEveryDay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScheduleThursday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScheduleSunday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScheduleWednesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblWeeklyMinutes = new DevComponents.DotNetBar.LabelX();
            this.chkScheduleSaturday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iinputWeeklyMinutes = new DevComponents.Editors.IntegerInput();
            this.chkScheduleTuesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblWeeklyHour = new DevComponents.DotNetBar.LabelX();
            this.chkScheduleFriday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iinputWeeklyHour = new DevComponents.Editors.IntegerInput();
            this.chkScheduleMonday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabItemScheduleWeekly = new DevComponents.DotNetBar.TabItem(this.components);
            this.chkScheduleMonthly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScheduleNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkScheduleWeekly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.wpGeneral = new DevComponents.DotNetBar.WizardPage();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.chkGeneralEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblGeneralDescription = new DevComponents.DotNetBar.LabelX();
            this.txtGeneralDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblGeneralPolicy = new DevComponents.DotNetBar.LabelX();
            this.txtGeneralPolicyName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.wpFinish = new DevComponents.DotNetBar.WizardPage();
            this.lblFinishNotUsed = new DevComponents.DotNetBar.LabelX();
            this.lblFinishOk = new DevComponents.DotNetBar.LabelX();
            this.lblFinishError = new DevComponents.DotNetBar.LabelX();
            this.lvPolicyTest = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.tabScheduleMonthly.SuspendLayout();
            this.pnScheduleMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyMinutesEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyHourEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyHour)).BeginInit();
            this.gpSteps.SuspendLayout();
            this.wizardNewPolicy.SuspendLayout();
            this.wpSynchronisationMode.SuspendLayout();
            this.wpDataTransferMode.SuspendLayout();
            this.wpManual.SuspendLayout();
            this.wpFTP.SuspendLayout();
            this.gpFTPProxyInformation.SuspendLayout();
            this.gpFTPAccessInformation.SuspendLayout();
            this.wpNetworkShare.SuspendLayout();
            this.gpShareAccessInformation.SuspendLayout();
            this.wpEncryption.SuspendLayout();
            this.wpScheduleService.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSchedule)).BeginInit();
            this.tabControlSchedule.SuspendLayout();
            this.tabScheduleWeekly.SuspendLayout();
            this.pnScheduleWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyMinutesEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyHourEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyHour)).BeginInit();
            this.wpGeneral.SuspendLayout();
            this.wpFinish.SuspendLayout();
            this.SuspendLayout();

            //
            //tabScheduleMonthly
            //
            this.tabScheduleMonthly.Controls.Add(this.pnScheduleMonthly);
            this.tabScheduleMonthly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabScheduleMonthly.Location = new System.Drawing.Point(0, 27);
            this.tabScheduleMonthly.Name = "tabScheduleMonthly";
            this.tabScheduleMonthly.Padding = new System.Windows.Forms.Padding(1);
            this.tabScheduleMonthly.Size = new System.Drawing.Size(457, 223);
            this.tabScheduleMonthly.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabScheduleMonthly.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabScheduleMonthly.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 211, 211);
            this.tabScheduleMonthly.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabScheduleMonthly.Style.GradientAngle = 90;
            this.tabScheduleMonthly.TabIndex = 2;
            this.tabScheduleMonthly.TabItem = this.tabItemScheduleMonthly;
            //
            //pnScheduleMonthly
            //
            this.pnScheduleMonthly.AutoScroll = true;
            this.pnScheduleMonthly.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnScheduleMonthly.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnScheduleMonthly.Controls.Add(this.labelX12);
            this.pnScheduleMonthly.Controls.Add(this.labelX13);
            this.pnScheduleMonthly.Controls.Add(this.iinputMonthlyMinutesEndTime);
            this.pnScheduleMonthly.Controls.Add(this.labelX15);
            this.pnScheduleMonthly.Controls.Add(this.iinputMonthlyHourEndTime);
            this.pnScheduleMonthly.Controls.Add(this.labelX7);
            this.pnScheduleMonthly.Controls.Add(this.cboMultitimesMonthly);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule25);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule28);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule24);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule27);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule23);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule26);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule22);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule18);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule21);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule17);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule20);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule16);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule19);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule15);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule11);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule14);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule10);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule13);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule9);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule12);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule8);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule4);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule7);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule3);
            this.pnScheduleMonthly.Controls.Add(this.lblMonthlyMinutes);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule6);
            this.pnScheduleMonthly.Controls.Add(this.iinputMonthlyMinutes);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule2);
            this.pnScheduleMonthly.Controls.Add(this.lblMonthlyHour);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule5);
            this.pnScheduleMonthly.Controls.Add(this.iinputMonthlyHour);
            this.pnScheduleMonthly.Controls.Add(this.chkSchedule1);
            this.pnScheduleMonthly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnScheduleMonthly.Location = new System.Drawing.Point(1, 1);
            this.pnScheduleMonthly.Name = "pnScheduleMonthly";
            this.pnScheduleMonthly.Size = new System.Drawing.Size(455, 221);
            this.pnScheduleMonthly.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnScheduleMonthly.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnScheduleMonthly.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.pnScheduleMonthly.Style.GradientAngle = 90;
            this.pnScheduleMonthly.TabIndex = 0;
            //
            //labelX12
            //
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.Color.Black;
            this.labelX12.Location = new System.Drawing.Point(10, 186);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(68, 23);
            this.labelX12.TabIndex = 73;
            this.labelX12.Text = "end time";
            //
            //labelX13
            //
            this.labelX13.AutoSize = true;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Black;
            this.labelX13.Location = new System.Drawing.Point(220, 187);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(20, 15);
            this.labelX13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX13.TabIndex = 72;
            this.labelX13.Text = "min";
            //
            //iinputMonthlyMinutesEndTime
            //
            this.iinputMonthlyMinutesEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputMonthlyMinutesEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputMonthlyMinutesEndTime.ForeColor = System.Drawing.Color.Black;
            this.iinputMonthlyMinutesEndTime.Location = new System.Drawing.Point(168, 187);
            this.iinputMonthlyMinutesEndTime.MaxValue = 60;
            this.iinputMonthlyMinutesEndTime.MinValue = -1;
            this.iinputMonthlyMinutesEndTime.Name = "iinputMonthlyMinutesEndTime";
            this.iinputMonthlyMinutesEndTime.ShowUpDown = true;
            this.iinputMonthlyMinutesEndTime.Size = new System.Drawing.Size(46, 20);
            this.iinputMonthlyMinutesEndTime.TabIndex = 71;
            this.iinputMonthlyMinutesEndTime.ValueChanged += new System.EventHandler(this.iinputMonthlyMinutesEndTime_ValueChanged);
            //
            //labelX15
            //
            this.labelX15.AutoSize = true;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.ForeColor = System.Drawing.Color.Black;
            this.labelX15.Location = new System.Drawing.Point(141, 187);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(9, 15);
            this.labelX15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX15.TabIndex = 70;
            this.labelX15.Text = "h";
            //
            //iinputMonthlyHourEndTime
            //
            this.iinputMonthlyHourEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputMonthlyHourEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputMonthlyHourEndTime.ForeColor = System.Drawing.Color.Black;
            this.iinputMonthlyHourEndTime.Location = new System.Drawing.Point(89, 187);
            this.iinputMonthlyHourEndTime.MaxValue = 24;
            this.iinputMonthlyHourEndTime.MinValue = -1;
            this.iinputMonthlyHourEndTime.Name = "iinputMonthlyHourEndTime";
            this.iinputMonthlyHourEndTime.ShowUpDown = true;
            this.iinputMonthlyHourEndTime.Size = new System.Drawing.Size(46, 20);
            this.iinputMonthlyHourEndTime.TabIndex = 69;
            this.iinputMonthlyHourEndTime.ValueChanged += new System.EventHandler(this.iinputMonthlyHourEndTime_ValueChanged);
            //
            //labelX7
            //
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Black;
            this.labelX7.Location = new System.Drawing.Point(10, 157);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(68, 23);
            this.labelX7.TabIndex = 68;
            this.labelX7.Text = "start time";
            //
            //cboMultitimesMonthly
            //
            this.cboMultitimesMonthly.DisplayMember = "Text";
            this.cboMultitimesMonthly.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMultitimesMonthly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultitimesMonthly.ForeColor = System.Drawing.Color.Black;
            this.cboMultitimesMonthly.FormattingEnabled = true;
            this.cboMultitimesMonthly.ItemHeight = 16;
            this.cboMultitimesMonthly.Location = new System.Drawing.Point(261, 158);
            this.cboMultitimesMonthly.Name = "cboMultitimesMonthly";
            this.cboMultitimesMonthly.Size = new System.Drawing.Size(162, 22);
            this.cboMultitimesMonthly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboMultitimesMonthly.TabIndex = 67;
            this.cboMultitimesMonthly.TextChanged += new System.EventHandler(this.cboMultitimesMonthly_TextChanged);
            //
            //chkSchedule25
            //
            this.chkSchedule25.AutoSize = true;
            this.chkSchedule25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule25.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule25.Location = new System.Drawing.Point(160, 106);
            this.chkSchedule25.Name = "chkSchedule25";
            this.chkSchedule25.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule25.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule25.TabIndex = 66;
            this.chkSchedule25.Text = "25.";
            //
            //chkSchedule28
            //
            this.chkSchedule28.AutoSize = true;
            this.chkSchedule28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule28.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule28.Location = new System.Drawing.Point(310, 106);
            this.chkSchedule28.Name = "chkSchedule28";
            this.chkSchedule28.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule28.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule28.TabIndex = 65;
            this.chkSchedule28.Text = "28.";
            //
            //chkSchedule24
            //
            this.chkSchedule24.AutoSize = true;
            this.chkSchedule24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule24.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule24.Location = new System.Drawing.Point(110, 106);
            this.chkSchedule24.Name = "chkSchedule24";
            this.chkSchedule24.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule24.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule24.TabIndex = 64;
            this.chkSchedule24.Text = "24.";
            //
            //chkSchedule27
            //
            this.chkSchedule27.AutoSize = true;
            this.chkSchedule27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule27.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule27.Location = new System.Drawing.Point(260, 106);
            this.chkSchedule27.Name = "chkSchedule27";
            this.chkSchedule27.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule27.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule27.TabIndex = 63;
            this.chkSchedule27.Text = "27.";
            //
            //chkSchedule23
            //
            this.chkSchedule23.AutoSize = true;
            this.chkSchedule23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule23.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule23.Location = new System.Drawing.Point(60, 106);
            this.chkSchedule23.Name = "chkSchedule23";
            this.chkSchedule23.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule23.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule23.TabIndex = 62;
            this.chkSchedule23.Text = "23.";
            //
            //chkSchedule26
            //
            this.chkSchedule26.AutoSize = true;
            this.chkSchedule26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule26.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule26.Location = new System.Drawing.Point(210, 106);
            this.chkSchedule26.Name = "chkSchedule26";
            this.chkSchedule26.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule26.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule26.TabIndex = 61;
            this.chkSchedule26.Text = "26.";
            //
            //chkSchedule22
            //
            this.chkSchedule22.AutoSize = true;
            this.chkSchedule22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule22.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule22.Location = new System.Drawing.Point(10, 106);
            this.chkSchedule22.Name = "chkSchedule22";
            this.chkSchedule22.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule22.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule22.TabIndex = 60;
            this.chkSchedule22.Text = "22.";
            //
            //chkSchedule18
            //
            this.chkSchedule18.AutoSize = true;
            this.chkSchedule18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule18.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule18.Location = new System.Drawing.Point(159, 76);
            this.chkSchedule18.Name = "chkSchedule18";
            this.chkSchedule18.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule18.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule18.TabIndex = 59;
            this.chkSchedule18.Text = "18.";
            //
            //chkSchedule21
            //
            this.chkSchedule21.AutoSize = true;
            this.chkSchedule21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule21.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule21.Location = new System.Drawing.Point(309, 76);
            this.chkSchedule21.Name = "chkSchedule21";
            this.chkSchedule21.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule21.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule21.TabIndex = 58;
            this.chkSchedule21.Text = "21.";
            //
            //chkSchedule17
            //
            this.chkSchedule17.AutoSize = true;
            this.chkSchedule17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule17.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule17.Location = new System.Drawing.Point(109, 76);
            this.chkSchedule17.Name = "chkSchedule17";
            this.chkSchedule17.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule17.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule17.TabIndex = 57;
            this.chkSchedule17.Text = "17.";
            //
            //chkSchedule20
            //
            this.chkSchedule20.AutoSize = true;
            this.chkSchedule20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule20.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule20.Location = new System.Drawing.Point(259, 76);
            this.chkSchedule20.Name = "chkSchedule20";
            this.chkSchedule20.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule20.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule20.TabIndex = 56;
            this.chkSchedule20.Text = "20.";
            //
            //chkSchedule16
            //
            this.chkSchedule16.AutoSize = true;
            this.chkSchedule16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule16.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule16.Location = new System.Drawing.Point(59, 76);
            this.chkSchedule16.Name = "chkSchedule16";
            this.chkSchedule16.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule16.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule16.TabIndex = 55;
            this.chkSchedule16.Text = "16.";
            //
            //chkSchedule19
            //
            this.chkSchedule19.AutoSize = true;
            this.chkSchedule19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule19.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule19.Location = new System.Drawing.Point(209, 76);
            this.chkSchedule19.Name = "chkSchedule19";
            this.chkSchedule19.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule19.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule19.TabIndex = 54;
            this.chkSchedule19.Text = "19.";
            //
            //chkSchedule15
            //
            this.chkSchedule15.AutoSize = true;
            this.chkSchedule15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule15.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule15.Location = new System.Drawing.Point(9, 76);
            this.chkSchedule15.Name = "chkSchedule15";
            this.chkSchedule15.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule15.TabIndex = 53;
            this.chkSchedule15.Text = "15.";
            //
            //chkSchedule11
            //
            this.chkSchedule11.AutoSize = true;
            this.chkSchedule11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule11.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule11.Location = new System.Drawing.Point(160, 46);
            this.chkSchedule11.Name = "chkSchedule11";
            this.chkSchedule11.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule11.TabIndex = 52;
            this.chkSchedule11.Text = "11.";
            //
            //chkSchedule14
            //
            this.chkSchedule14.AutoSize = true;
            this.chkSchedule14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule14.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule14.Location = new System.Drawing.Point(310, 46);
            this.chkSchedule14.Name = "chkSchedule14";
            this.chkSchedule14.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule14.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule14.TabIndex = 51;
            this.chkSchedule14.Text = "14.";
            //
            //chkSchedule10
            //
            this.chkSchedule10.AutoSize = true;
            this.chkSchedule10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule10.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule10.Location = new System.Drawing.Point(110, 46);
            this.chkSchedule10.Name = "chkSchedule10";
            this.chkSchedule10.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule10.TabIndex = 50;
            this.chkSchedule10.Text = "10.";
            //
            //chkSchedule13
            //
            this.chkSchedule13.AutoSize = true;
            this.chkSchedule13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule13.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule13.Location = new System.Drawing.Point(260, 46);
            this.chkSchedule13.Name = "chkSchedule13";
            this.chkSchedule13.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule13.TabIndex = 49;
            this.chkSchedule13.Text = "13.";
            //
            //chkSchedule9
            //
            this.chkSchedule9.AutoSize = true;
            this.chkSchedule9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule9.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule9.Location = new System.Drawing.Point(60, 46);
            this.chkSchedule9.Name = "chkSchedule9";
            this.chkSchedule9.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule9.TabIndex = 48;
            this.chkSchedule9.Text = "9.";
            //
            //chkSchedule12
            //
            this.chkSchedule12.AutoSize = true;
            this.chkSchedule12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule12.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule12.Location = new System.Drawing.Point(210, 46);
            this.chkSchedule12.Name = "chkSchedule12";
            this.chkSchedule12.Size = new System.Drawing.Size(38, 15);
            this.chkSchedule12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule12.TabIndex = 47;
            this.chkSchedule12.Text = "12.";
            //
            //chkSchedule8
            //
            this.chkSchedule8.AutoSize = true;
            this.chkSchedule8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule8.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule8.Location = new System.Drawing.Point(10, 46);
            this.chkSchedule8.Name = "chkSchedule8";
            this.chkSchedule8.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule8.TabIndex = 46;
            this.chkSchedule8.Text = "8.";
            //
            //chkSchedule4
            //
            this.chkSchedule4.AutoSize = true;
            this.chkSchedule4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule4.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule4.Location = new System.Drawing.Point(160, 16);
            this.chkSchedule4.Name = "chkSchedule4";
            this.chkSchedule4.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule4.TabIndex = 45;
            this.chkSchedule4.Text = "4.";
            //
            //chkSchedule7
            //
            this.chkSchedule7.AutoSize = true;
            this.chkSchedule7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule7.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule7.Location = new System.Drawing.Point(310, 16);
            this.chkSchedule7.Name = "chkSchedule7";
            this.chkSchedule7.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule7.TabIndex = 44;
            this.chkSchedule7.Text = "7.";
            //
            //chkSchedule3
            //
            this.chkSchedule3.AutoSize = true;
            this.chkSchedule3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule3.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule3.Location = new System.Drawing.Point(110, 16);
            this.chkSchedule3.Name = "chkSchedule3";
            this.chkSchedule3.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule3.TabIndex = 43;
            this.chkSchedule3.Text = "3.";
            //
            //lblMonthlyMinutes
            //
            this.lblMonthlyMinutes.AutoSize = true;
            this.lblMonthlyMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonthlyMinutes.ForeColor = System.Drawing.Color.Black;
            this.lblMonthlyMinutes.Location = new System.Drawing.Point(220, 158);
            this.lblMonthlyMinutes.Name = "lblMonthlyMinutes";
            this.lblMonthlyMinutes.Size = new System.Drawing.Size(20, 15);
            this.lblMonthlyMinutes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblMonthlyMinutes.TabIndex = 38;
            this.lblMonthlyMinutes.Text = "min";
            //
            //chkSchedule6
            //
            this.chkSchedule6.AutoSize = true;
            this.chkSchedule6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule6.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule6.Location = new System.Drawing.Point(260, 16);
            this.chkSchedule6.Name = "chkSchedule6";
            this.chkSchedule6.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule6.TabIndex = 42;
            this.chkSchedule6.Text = "6.";
            //
            //iinputMonthlyMinutes
            //
            this.iinputMonthlyMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputMonthlyMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputMonthlyMinutes.ForeColor = System.Drawing.Color.Black;
            this.iinputMonthlyMinutes.Location = new System.Drawing.Point(168, 158);
            this.iinputMonthlyMinutes.MaxValue = 60;
            this.iinputMonthlyMinutes.MinValue = -1;
            this.iinputMonthlyMinutes.Name = "iinputMonthlyMinutes";
            this.iinputMonthlyMinutes.ShowUpDown = true;
            this.iinputMonthlyMinutes.Size = new System.Drawing.Size(46, 20);
            this.iinputMonthlyMinutes.TabIndex = 37;
            this.iinputMonthlyMinutes.ValueChanged += new System.EventHandler(this.iinputMonthlyMinutes_ValueChanged);
            //
            //chkSchedule2
            //
            this.chkSchedule2.AutoSize = true;
            this.chkSchedule2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule2.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule2.Location = new System.Drawing.Point(60, 16);
            this.chkSchedule2.Name = "chkSchedule2";
            this.chkSchedule2.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule2.TabIndex = 41;
            this.chkSchedule2.Text = "2.";
            //
            //lblMonthlyHour
            //
            this.lblMonthlyHour.AutoSize = true;
            this.lblMonthlyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonthlyHour.ForeColor = System.Drawing.Color.Black;
            this.lblMonthlyHour.Location = new System.Drawing.Point(141, 158);
            this.lblMonthlyHour.Name = "lblMonthlyHour";
            this.lblMonthlyHour.Size = new System.Drawing.Size(9, 15);
            this.lblMonthlyHour.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblMonthlyHour.TabIndex = 36;
            this.lblMonthlyHour.Text = "h";
            //
            //chkSchedule5
            //
            this.chkSchedule5.AutoSize = true;
            this.chkSchedule5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule5.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule5.Location = new System.Drawing.Point(210, 16);
            this.chkSchedule5.Name = "chkSchedule5";
            this.chkSchedule5.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule5.TabIndex = 40;
            this.chkSchedule5.Text = "5.";
            //
            //iinputMonthlyHour
            //
            this.iinputMonthlyHour.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputMonthlyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputMonthlyHour.ForeColor = System.Drawing.Color.Black;
            this.iinputMonthlyHour.Location = new System.Drawing.Point(89, 158);
            this.iinputMonthlyHour.MaxValue = 24;
            this.iinputMonthlyHour.MinValue = -1;
            this.iinputMonthlyHour.Name = "iinputMonthlyHour";
            this.iinputMonthlyHour.ShowUpDown = true;
            this.iinputMonthlyHour.Size = new System.Drawing.Size(46, 20);
            this.iinputMonthlyHour.TabIndex = 35;
            this.iinputMonthlyHour.ValueChanged += new System.EventHandler(this.iinputMonthlyHour_ValueChanged);
            //
            //chkSchedule1
            //
            this.chkSchedule1.AutoSize = true;
            this.chkSchedule1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSchedule1.ForeColor = System.Drawing.Color.Black;
            this.chkSchedule1.Location = new System.Drawing.Point(10, 16);
            this.chkSchedule1.Name = "chkSchedule1";
            this.chkSchedule1.Size = new System.Drawing.Size(32, 15);
            this.chkSchedule1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSchedule1.TabIndex = 39;
            this.chkSchedule1.Text = "1.";
            //
            //tabItemScheduleMonthly
            //
            this.tabItemScheduleMonthly.AttachedControl = this.tabScheduleMonthly;
            this.tabItemScheduleMonthly.Name = "tabItemScheduleMonthly";
            this.tabItemScheduleMonthly.Text = "monthly";
            //
            //imageListPolicyTest
            //
            this.imageListPolicyTest.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListPolicyTest.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListPolicyTest.TransparentColor = System.Drawing.Color.Transparent;
            //
            //gpSteps
            //
            this.gpSteps.BackColor = System.Drawing.Color.White;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
