using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;
using AlteTia.Properties;
using AlteTiaLibrary;

namespace AlteTia;

public partial class FrmWizard : MetroForm
{
	private DevComponents.DotNetBar.WizardPage wpSynchronisationMode;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSyncModeImport;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSyncModeExport;

	private DevComponents.DotNetBar.Wizard wizardNewPolicy;

	private DevComponents.DotNetBar.LabelX lblStep02;

	private DevComponents.DotNetBar.LabelX lblStep03;

	private DevComponents.DotNetBar.WizardPage wpDataTransferMode;

	private DevComponents.DotNetBar.LabelX lblStep06;

	private DevComponents.DotNetBar.LabelX lblStep04;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkTransferShare;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkTransferEmail;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkTransferManual;

	private DevComponents.DotNetBar.LabelX lblTransferManual02;

	private DevComponents.DotNetBar.LabelX lblTransferManual04;

	private DevComponents.DotNetBar.LabelX lblTransferManual03;

	private DevComponents.DotNetBar.LabelX lblTransferManual05;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkTransferFTP;

	private DevComponents.DotNetBar.WizardPage wpEmail;

	private DevComponents.DotNetBar.WizardPage wpFTP;

	private DevComponents.DotNetBar.WizardPage wpNetworkShare;

	private DevComponents.DotNetBar.WizardPage wpDirectoryExport;

	private DevComponents.DotNetBar.WizardPage wpManual;

	private DevComponents.DotNetBar.WizardPage wpScheduleService;

	private DevComponents.DotNetBar.WizardPage wpLogs;

	private DevComponents.DotNetBar.LabelX labelX17;

	private DevComponents.DotNetBar.LabelX labelX16;

	private DevComponents.DotNetBar.WizardPage wpGeneral;

	private DevComponents.DotNetBar.LabelX labelX14;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkGeneralEnabled;

	private DevComponents.DotNetBar.LabelX lblGeneralDescription;

	private DevComponents.DotNetBar.Controls.TextBoxX txtGeneralDescription;

	private DevComponents.DotNetBar.LabelX lblGeneralPolicy;

	private DevComponents.DotNetBar.Controls.TextBoxX txtGeneralPolicyName;

	private DevComponents.DotNetBar.Controls.GroupPanel gpSteps;

	private DevComponents.DotNetBar.LabelX lblStep07;

	private DevComponents.DotNetBar.LabelX lblStep08;

	private DevComponents.DotNetBar.LabelX lblStep09;

	private DevComponents.DotNetBar.LabelX lblStep10;

	private DevComponents.DotNetBar.LabelX labelX1;

	private DevComponents.DotNetBar.LabelX labelX3;

	private DevComponents.DotNetBar.LabelX labelX4;

	private DevComponents.DotNetBar.LabelX labelX19;

	private DevComponents.DotNetBar.WizardPage wpFinish;

	private DevComponents.DotNetBar.LabelX labelX24;

	private AlteTiaLibrary.PolicyHandler policy;

	private System.ComponentModel.IContainer components;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkTransferEncryption;

	private DevComponents.DotNetBar.LabelX lblStep05;

	private DevComponents.DotNetBar.WizardPage wpEncryption;

	private DevComponents.DotNetBar.LabelX labelX10;

	private DevComponents.DotNetBar.LabelX lblSharePath;

	private DevComponents.DotNetBar.Controls.TextBoxX txtSharePath;

	private DevComponents.DotNetBar.LabelX lblSharePath2;

	private DevComponents.DotNetBar.Controls.GroupPanel gpShareAccessInformation;

	private DevComponents.DotNetBar.Controls.TextBoxX txtSharePassword;

	private DevComponents.DotNetBar.LabelX lblSharePassword;

	private DevComponents.DotNetBar.Controls.TextBoxX txtShareUsername;

	private DevComponents.DotNetBar.LabelX lblShareUsername;

	private DevComponents.DotNetBar.Controls.TextBoxX txtShareDomain;

	private DevComponents.DotNetBar.LabelX lblShareDomain;

	private DevComponents.DotNetBar.Controls.GroupPanel gpFTPProxyInformation;

	private DevComponents.DotNetBar.Controls.GroupPanel gpFTPAccessInformation;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPPassword;

	private DevComponents.DotNetBar.LabelX lblFTPPassword;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPUsername;

	private DevComponents.DotNetBar.LabelX lblFTPUsername;

	private DevComponents.DotNetBar.LabelX lblFTPuri2;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPuri;

	private DevComponents.DotNetBar.LabelX lblFTPuri;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPProxyPassword;

	private DevComponents.DotNetBar.LabelX lblFTPProxyPassword;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPProxyUsername;

	private DevComponents.DotNetBar.LabelX lblFTPProxyUsername;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPProxyDomain;

	private DevComponents.DotNetBar.LabelX lblFTPProxyDomain;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPProxyAddress;

	private DevComponents.DotNetBar.LabelX lblFTPProxyAddress;

	private DevComponents.DotNetBar.Controls.TextBoxX txtFTPProxyPort;

	private DevComponents.DotNetBar.LabelX lblDataFileText01;

	private DevComponents.DotNetBar.LabelX lblDataFile;

	private DevComponents.DotNetBar.ButtonX btnDataFile;

	private DevComponents.DotNetBar.Controls.TextBoxX txtDataFile;

	private DevComponents.DotNetBar.LabelX labelX11;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkEncryptionSymmetric;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkEncryptionAsymmetric;

	private DevComponents.DotNetBar.LabelX labelX26;

	private DevComponents.DotNetBar.LabelX labelX27;

	private DevComponents.DotNetBar.LabelX labelX28;

	private DevComponents.DotNetBar.ButtonX btnEncryptionKeyGenerate;

	private DevComponents.DotNetBar.ButtonX btnEncryptionKeyOpen;

	private DevComponents.DotNetBar.LabelX labelX29;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleWeekly;

	private DevComponents.DotNetBar.LabelX lblWeeklyMinutes;

	private DevComponents.Editors.IntegerInput iinputWeeklyMinutes;

	private DevComponents.DotNetBar.LabelX lblWeeklyHour;

	private DevComponents.Editors.IntegerInput iinputWeeklyHour;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleNo;

	private DevComponents.DotNetBar.WizardPage wpDirectoryImport;

	private bool bNoExchangeOnlyADPrep;

	private bool bNoExchangeUsingEOforMailing;

	private DevComponents.DotNetBar.TabControl tabControlSchedule;

	private DevComponents.DotNetBar.TabControlPanel tabScheduleWeekly;

	private DevComponents.DotNetBar.TabItem tabItemScheduleWeekly;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleMonthly;

	private DevComponents.DotNetBar.PanelEx pnScheduleWeekly;

	private DevComponents.DotNetBar.TabControlPanel tabScheduleMonthly;

	private DevComponents.DotNetBar.TabItem tabItemScheduleMonthly;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleThursday;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleSunday;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleWednesday;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleSaturday;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleTuesday;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleFriday;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkScheduleMonday;

	private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;

	private DevComponents.DotNetBar.PanelEx pnScheduleMonthly;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule4;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule7;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule3;

	private DevComponents.DotNetBar.LabelX lblMonthlyMinutes;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule6;

	private DevComponents.Editors.IntegerInput iinputMonthlyMinutes;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule2;

	private DevComponents.DotNetBar.LabelX lblMonthlyHour;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule5;

	private DevComponents.Editors.IntegerInput iinputMonthlyHour;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule1;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule25;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule28;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule24;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule27;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule23;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule26;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule22;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule18;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule21;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule17;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule20;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule16;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule19;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule15;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule11;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule14;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule10;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule13;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule9;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule12;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSchedule8;

	private DevComponents.DotNetBar.ButtonX btnTestNetworkShare;

	private DevComponents.DotNetBar.ButtonX btnTestFTP;

	private DevComponents.DotNetBar.Controls.ListViewEx lvPolicyTest;

	private DevComponents.DotNetBar.LabelX lblFinishNotUsed;

	private DevComponents.DotNetBar.LabelX lblFinishOk;

	private DevComponents.DotNetBar.LabelX lblFinishError;

	private DevComponents.DotNetBar.LabelX lblSyncMode01;

	private DevComponents.DotNetBar.SuperTooltip superTooltip1;

	private DevComponents.DotNetBar.LabelX lblSyncModeExport;

	private DevComponents.DotNetBar.LabelX lblSyncModeImport;

	private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));

	private DevComponents.DotNetBar.LabelX lblTransferManual01;

	private DevComponents.DotNetBar.LabelX lblTransferManual06i;

	private DevComponents.DotNetBar.LabelX lblTransferManual05i;

	private DevComponents.DotNetBar.LabelX lblTransferManual04i;

	private DevComponents.DotNetBar.LabelX lblTransferManual03i;

	private DevComponents.DotNetBar.LabelX lblTransferManual02i;

	private DevComponents.DotNetBar.LabelX lblDataFileText01i;

	private DevComponents.DotNetBar.LabelX lblFTPuri01i;

	private DevComponents.DotNetBar.LabelX lblFTPProxyDomain01i;

	private DevComponents.DotNetBar.LabelX lblFTPProxyAddress01i;

	private DevComponents.DotNetBar.LabelX lblFTPPassword01i;

	private DevComponents.DotNetBar.LabelX lblFTPUsername01i;

	private DevComponents.DotNetBar.LabelX lblFTPProxyPassword01i;

	private DevComponents.DotNetBar.LabelX lblFTPProxyUsername01i;

	private DevComponents.DotNetBar.LabelX lblTestFTP01i;

	private DevComponents.DotNetBar.LabelX lblSharePath01i;

	private DevComponents.DotNetBar.LabelX lblShareDomain01i;

	private DevComponents.DotNetBar.LabelX lblShareUsername01i;

	private DevComponents.DotNetBar.LabelX lblSharePassword01i;

	private DevComponents.DotNetBar.LabelX lblTestShare01i;

	private DevComponents.DotNetBar.LabelX labelX25;

	private DevComponents.DotNetBar.LabelX lblEncryption04i;

	private DevComponents.DotNetBar.LabelX lblEncryption03i;

	private DevComponents.DotNetBar.LabelX lblEncryption02i;

	private DevComponents.DotNetBar.LabelX lblEncryption01i;

	private DevComponents.DotNetBar.LabelX lblScheduleMonthly01i;

	private DevComponents.DotNetBar.LabelX lblScheduleWeekly01i;

	private DevComponents.DotNetBar.LabelX lblScheduleNo01i;

	private DevComponents.DotNetBar.LabelX lblGeneralPolicy01i;

	private DevComponents.DotNetBar.LabelX lblGeneralDescription01i;

	private DevComponents.DotNetBar.LabelX lblGeneralEnabled01i;

	private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEveryDay;

	private DevComponents.DotNetBar.LabelX labelX6;

	private DevComponents.DotNetBar.Controls.ComboBoxEx cboMultitimesWeekly;

	private DevComponents.DotNetBar.LabelX labelX8;

	private DevComponents.DotNetBar.LabelX labelX7;

	private DevComponents.DotNetBar.Controls.ComboBoxEx cboMultitimesMonthly;

	private DevComponents.DotNetBar.LabelX labelX12;

	private DevComponents.DotNetBar.LabelX labelX13;

	private DevComponents.Editors.IntegerInput iinputMonthlyMinutesEndTime;

	private DevComponents.DotNetBar.LabelX labelX15;

	private DevComponents.Editors.IntegerInput iinputMonthlyHourEndTime;

	private DevComponents.DotNetBar.LabelX labelX22;

	private DevComponents.DotNetBar.LabelX labelX23;

	private DevComponents.Editors.IntegerInput iinputWeeklyMinutesEndTime;

	private DevComponents.DotNetBar.LabelX labelX30;

	private DevComponents.Editors.IntegerInput iinputWeeklyHourEndTime;

	private System.Windows.Forms.ImageList imageListPolicyTest;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkCompressManual;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkCompressFTP;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkCompressShare;

	private DevComponents.DotNetBar.LabelX lblSyncModeImportEO;

	private DevComponents.DotNetBar.LabelX lblSyncModeExportEO;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSyncModeImportEO;

	private DevComponents.DotNetBar.Controls.CheckBoxX chkSyncModeExportEO;

	private DevComponents.DotNetBar.LabelX lblStep01;

	private DevComponents.DotNetBar.WizardPage wpCredentials;

	private DevComponents.DotNetBar.LabelX lblCompressManual1i;

	private DevComponents.DotNetBar.LabelX lblCompressFTP1i;

	private DevComponents.DotNetBar.LabelX lblCompressShare1i;

	private bool bScheduleWeeklyAll;

	private string strNoExchangeEOUserID = string.Empty;

	private string strNoExchangeEOPassword = string.Empty;

	private string tempDataFileManual = string.Empty;

	private string tempDataFileShare = string.Empty;

	private string tempDataFileFTP = string.Empty;

	private System.Windows.Forms.ListViewGroup grpUser = new System.Windows.Forms.ListViewGroup();

	private System.Windows.Forms.ListViewGroup grpContact = new System.Windows.Forms.ListViewGroup();

	private System.Windows.Forms.ListViewGroup grpGroup = new System.Windows.Forms.ListViewGroup();

	private System.Windows.Forms.ListViewGroup grpQueryBasedGroup = new System.Windows.Forms.ListViewGroup();

	private System.Windows.Forms.ListViewGroup grpContainer = new System.Windows.Forms.ListViewGroup();

	private System.Windows.Forms.ListViewGroup grpOU = new System.Windows.Forms.ListViewGroup();

	private System.Windows.Forms.ListViewGroup grpPublicFolder = new System.Windows.Forms.ListViewGroup();

	private bool bpStep01 = true;

	private bool bpStep02 = true;

	private bool bpStep03 = true;

	private bool bpStep04 = true;

	private bool bpStep05 = true;

	private bool bpStep06 = true;

	private bool bpStep07 = true;

	private bool bpStep08 = true;

	private bool bpStep09 = true;

	private bool bpStep10 = true;

	private string strGlobalExchangeServer = string.Empty;

	private string strGlobalUsername = string.Empty;

	[System.Runtime.InteropServices.DllImport("advapi32.dll")]
	private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref nint phToken);

	public FrmWizard(bool bNoExchangeOnlyADPrep, bool bExchangeUsingEOforMailing = false, string strNoExchangeEOUserID = "", string strNoExchangeEOPassword = "")
	{
		InitializeComponent();
		this.bNoExchangeOnlyADPrep = bNoExchangeOnlyADPrep;
		bNoExchangeUsingEOforMailing = bExchangeUsingEOforMailing;
		this.strNoExchangeEOUserID = strNoExchangeEOUserID;
		this.strNoExchangeEOPassword = strNoExchangeEOPassword;
		initializeWizard();
		if (!string.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName))
		{
			chkSyncModeExport.Enabled = true;
			chkSyncModeImport.Enabled = true;
			lblSyncModeExport.Enabled = true;
			lblSyncModeImport.Enabled = true;
		}
		else
		{
			chkSyncModeExport.Enabled = false;
			chkSyncModeImport.Enabled = false;
			lblSyncModeExport.Enabled = false;
			lblSyncModeImport.Enabled = false;
		}
		chkSyncModeExportEO.Enabled = true;
		chkSyncModeImportEO.Enabled = true;
		lblSyncModeExportEO.Enabled = true;
		lblSyncModeImportEO.Enabled = true;
	}

	public FrmWizard(string strDirection, bool bNoExchangeOnlyADPrep, bool bExchangeUsingEOforMailing = false, string strNoExchangeEOUserID = "", string strNoExchangeEOPassword = "")
	{
		InitializeComponent();
		this.bNoExchangeOnlyADPrep = bNoExchangeOnlyADPrep;
		bNoExchangeUsingEOforMailing = bExchangeUsingEOforMailing;
		this.strNoExchangeEOUserID = strNoExchangeEOUserID;
		this.strNoExchangeEOPassword = strNoExchangeEOPassword;
		initializeWizard();
		if (strDirection.Equals(DirectionType.export.ToString()) || strDirection.Equals(DirectionType.exportEO.ToString()))
		{
			if (!string.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName))
			{
				chkSyncModeExport.Enabled = true;
				chkSyncModeImport.Enabled = false;
				lblSyncModeExport.Enabled = true;
				lblSyncModeImport.Enabled = false;
			}
			else
			{
				chkSyncModeExport.Enabled = false;
				chkSyncModeImport.Enabled = false;
				lblSyncModeExport.Enabled = false;
				lblSyncModeImport.Enabled = false;
			}
			chkSyncModeExportEO.Enabled = true;
			chkSyncModeImportEO.Enabled = false;
			lblSyncModeExportEO.Enabled = true;
			lblSyncModeImportEO.Enabled = false;
		}
		if (strDirection.Equals(DirectionType.import.ToString()) || strDirection.Equals(DirectionType.importEO.ToString()))
		{
			if (!string.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName))
			{
				chkSyncModeExport.Enabled = false;
				chkSyncModeImport.Enabled = true;
				lblSyncModeExport.Enabled = false;
				lblSyncModeImport.Enabled = true;
			}
			else
			{
				chkSyncModeExport.Enabled = false;
				chkSyncModeImport.Enabled = false;
				lblSyncModeExport.Enabled = false;
				lblSyncModeImport.Enabled = false;
			}
			chkSyncModeExportEO.Enabled = false;
			chkSyncModeImportEO.Enabled = true;
			lblSyncModeExportEO.Enabled = false;
			lblSyncModeImportEO.Enabled = true;
		}
	}

	private void initializeWizard()
	{
		base.TopLevel = true;
		try
		{
			imageListPolicyTest.Images.Add(Resources.ok_16x16);
			imageListPolicyTest.Images.Add(Resources.error_16x16);
			imageListPolicyTest.Images.Add(Resources.sign_forbidden_16x16);
		}
		catch (Exception)
		{
		}
		try
		{
			chkScheduleNo.Checked = true;
			tabItemScheduleMonthly.Visible = false;
			tabScheduleMonthly.Visible = false;
			tabItemScheduleWeekly.Visible = false;
			tabScheduleWeekly.Visible = false;
		}
		catch (Exception)
		{
		}
		try
		{
			foreach (Control control in pnScheduleWeekly.Controls)
			{
				if (control.Name.StartsWith("chkSchedule"))
				{
					((DevComponents.DotNetBar.Controls.CheckBoxX)control).CheckedChanged += chkScheduleWeeklyValue_CheckedChanged;
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		try
		{
			foreach (Control control2 in pnScheduleMonthly.Controls)
			{
				if (!control2.Name.StartsWith("chkSchedule"))
				{
					continue;
				}
				try
				{
					((DevComponents.DotNetBar.Controls.CheckBoxX)control2).CheckedChanged += chkScheduleMonthlyValue_CheckedChanged;
				}
				catch (Exception ex3)
				{
					MessageBox.Show(ex3.Message);
				}
			}
		}
		catch (Exception ex2)
		{
			MessageBox.Show(ex2.Message);
		}
		try
		{
			policy = new PolicyHandler();
			try
			{
				policy.checkFolders();
			}
			catch (Exception)
			{
			}
			setDefault();
			wizardNewPolicy.SelectedPage = wpSynchronisationMode;
			setStep(1);
			try
			{
				txtDataFile.Text = PolicyHandler.datafolder.ToString() + "\\datafile.xml";
				policy.manual = PolicyHandler.datafolder.ToString() + "\\datafile.xml";
			}
			catch (Exception)
			{
			}
		}
		catch (Exception)
		{
		}
	}

	private void FrmWizard_Load(object sender, EventArgs e)
	{
		tabControlSchedule.SelectedTabFont = tabControlSchedule.Font;
	}

	private void setDefault()
	{
		try
		{
			cboMultitimesWeekly.Items.Clear();
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("24h", "once a day"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("15m", "every 15 minutes"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("30m", "every 30 minutes"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("45m", "every 45 minutes"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("1h", "every hour"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("2h", "every 2 hours"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("3h", "every 3 hours"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("4h", "every 4 hours"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("6h", "every 6 hours"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("8h", "every 8 hours"));
			cboMultitimesWeekly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("12h", "every 12 hours"));
			foreach (DevComponents.DotNetBar.ComboBoxItem item in cboMultitimesWeekly.Items)
			{
				string scheduleWeeklyMultiTimes = policy.ScheduleWeeklyMultiTimes;
				if (item.Name.Equals(scheduleWeeklyMultiTimes))
				{
					cboMultitimesWeekly.SelectedItem = item;
					cboMultitimesWeekly.Text = item.Text;
					break;
				}
			}
		}
		catch (Exception)
		{
		}
		try
		{
			cboMultitimesMonthly.Items.Clear();
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("24h", "once a day"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("15m", "every 15 minutes"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("30m", "every 30 minutes"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("45m", "every 45 minutes"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("1h", "every hour"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("2h", "every 2 hours"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("3h", "every 3 hours"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("4h", "every 4 hours"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("6h", "every 6 hours"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("8h", "every 8 hours"));
			cboMultitimesMonthly.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("12h", "every 12 hours"));
			foreach (DevComponents.DotNetBar.ComboBoxItem item2 in cboMultitimesMonthly.Items)
			{
				string scheduleMonthlyMultiTimes = policy.ScheduleMonthlyMultiTimes;
				if (item2.Name.Equals(scheduleMonthlyMultiTimes))
				{
					cboMultitimesMonthly.SelectedItem = item2;
					cboMultitimesMonthly.Text = item2.Text;
					break;
				}
			}
		}
		catch (Exception)
		{
		}
	}

	private void setPageTitle(string PageTitle)
	{
		try
		{
			wpCredentials.PageTitle = PageTitle;
			wpDataTransferMode.PageTitle = PageTitle;
			wpDirectoryExport.PageTitle = PageTitle;
			wpDirectoryImport.PageTitle = PageTitle;
			wpEmail.PageTitle = PageTitle;
			wpFTP.PageTitle = PageTitle;
			wpGeneral.PageTitle = PageTitle;
			wpLogs.PageTitle = PageTitle;
			wpManual.PageTitle = PageTitle;
			wpNetworkShare.PageTitle = PageTitle;
			wpEncryption.PageTitle = PageTitle;
			wpScheduleService.PageTitle = PageTitle;
			wpSynchronisationMode.PageTitle = PageTitle;
		}
		catch (Exception)
		{
		}
	}
}
