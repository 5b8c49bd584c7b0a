/*
 * Builds the main window at startup and keeps its footer current while it stays open. The
 * constructor fills image lists and footer labels, reads the stored preferences from a new
 * ConfigHandler into the settings controls, and lays out the logging list view columns. It then
 * loads the policy list, starts the service watch timer and sets the trial and support footer
 * labels; if the AlteTiaService is not installed, it shows the service setup dialog before
 * returning. On each tick, timerServiceWatch_Tick calls getServiceStatus and reads the service's
 * logon account through WMI, which can raise a one-time LocalSystem warning. getPolicies rebuilds
 * both the policy list view and the export and import tree nodes from the XML files in the
 * policies folder, filtered by the policydirection field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;

using AlteTiaLibrary;
using System.Net.NetworkInformation;
using System.Management;
using System.ServiceProcess;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Schedule.Model;
using System.Linq;

namespace AlteTia
{
    public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
    {
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAlteTia));
        /// <summary>
        /// getServiceStatus replaces this controller with a new one on every call, so it only ever
        /// reflects the most recent status query.
        /// </summary>
        private ServiceController service = new ServiceController();
        /// <summary>
        /// Starts true and is cleared the first time the LocalSystem warning is shown, so the
        /// message box appears at most once for each form instance, while the gold footer text is
        /// repeated on every tick.
        /// </summary>
        bool bShowServiceWarning = true;
        /// <summary>
        /// Each step has its own try block, so a failure in one (a missing resource, WMI, the
        /// config file) leaves the controls it would have set at their designer values and startup
        /// carries on. The outer try also swallows anything not caught inside.
        /// </summary>
        public FrmAlteTia()
        {
            InitializeComponent();

            try
            {
                // The order of these Add calls fixes each image's index in its list, so inserting
                // or reordering images changes which icon every index refers to.
                imageListForm.Images.Add(AlteTia.Properties.Resources.id_card_16x16);
                imageListForm.Images.Add(AlteTia.Properties.Resources.error_16x16);
                imageListForm.Images.Add(AlteTia.Properties.Resources.ok_16x16);
                imageListForm.Images.Add(AlteTia.Properties.Resources.sign_warning_16x16);
                imageListForm.Images.Add(AlteTia.Properties.Resources.nav_refresh_blue16x16);
                imageListPolicyTest.Images.Add(AlteTia.Properties.Resources.ok_16x16);
                imageListPolicyTest.Images.Add(AlteTia.Properties.Resources.error_16x16);
                imageListPolicyTest.Images.Add(AlteTia.Properties.Resources.sign_forbidden_16x16);
                imageListGlobalCatalog.Images.Add(AlteTia.Properties.Resources.books_blue_16x16);
                imageListGlobalCatalog.Images.Add(AlteTia.Properties.Resources.book_blue_16x16);
                imageListGlobalCatalog.Images.Add(AlteTia.Properties.Resources.folder);
                imageListGlobalCatalog.Images.Add(AlteTia.Properties.Resources.book_blue_view_16x16);
            }
            catch (Exception) { }
            try
            {
                this.Text = "LannoTia " + Application.ProductName;
                lblFooterCurrentUser.Text = System.Environment.UserName;
                try
                {
                    // If the environment lookup throws, the footer keeps its designer text.
                    lblFooterCPU.Text = PolicyHandler.getEnvironment();
                }
                catch (Exception) { }
                // Cleared before the WMI lookup so the label stays empty when the service cannot
                // be found.
                lblFooterCurrentUserService.Text = string.Empty;
                try
                {
                    // The controller only carries the machine and service name here. The logon
                    // account itself comes from the WMI Win32_Service instance with that name.
                    ServiceController sc = new ServiceController();
                    sc.MachineName = ".";
                    sc.ServiceName = "AlteTiaService";
                    ManagementObject wmiService;
                    wmiService = new ManagementObject("Win32_Service.Name='" + sc.ServiceName + "'");
                    // Get loads the WMI instance and throws when no service of that name exists.
                    // The catch below then leaves the label empty.
                    wmiService.Get();

                    // StartName is the account the service logs on as, for example LocalSystem or
                    // a domain account.
                    lblFooterCurrentUserService.Text = wmiService["StartName"].ToString();

                }
                catch (Exception) { }
                
                try
                {
                    // Runs before getPolicies further down, which reads from the policies folder.
                    PolicyHandler cfg = new PolicyHandler();
                    cfg.checkFolders();
                }
                catch (Exception) { }

                // set initial settings
                advTreeMain.SelectedNode = nodeAlteTia;
                // Initial layout: the policies tab is selected, and the detail tabs and the run,
                // test, status and counter buttons stay hidden until something else shows them.
                tabControlMain.SelectedTab = tabItemAlteTiaPolicies;
                tabControlDetails.Visible = false;
                expandableSplitter2.Visible = false;
                btnBarMainRun.Visible = false;
                btnBarMainTest.Visible = false;
                btnBarMainStatus.Visible = false;
                btnBarMainObjectCounter.Visible = false;

                // set ldap properties
                foreach (string prop in ADProperties.importMarks)
                {
                    // options for general marks
                    cboSettingsImportSourceDomain.Items.Add(prop);
                    // The same importMarks list fills all three combo boxes, so each offers the
                    // same property names.
                    cboSettingsImportMarks.Items.Add(prop);

                    // exchange online mark/object filter
                    cboSettingsExchangeOnline.Items.Add(prop);
                }

                // config must exist before the settings block, the SavedEvent subscription and
                // checkLicense, because each of them reads it.
                config = new ConfigHandler();
                
                // user preferred settings from settings.xml

                try
                {
                    /* Settings TAB -> "Import" */
                    cboSettingsImportSourceDomain.Text = config.SourceDomainProperty;
                    // All settings share one try block: if any property read or control assignment
                    // throws, the assignments after it in this block are skipped and those
                    // controls keep their designer values.
                    cboSettingsImportMarks.Text = config.MarkProperty;
                    chkSettingsImportMarksDelete.Checked = config.MarkDelete;
                    chkSettingsImportMarksChanged.Checked = config.MarkChange;
                    chkSettingsImportMarksCreated.Checked = config.MarkCreate;

                    /* Settings TAB -> "Exchange" */
                    cboSettingsExchangeOnline.Text = config.ExchangeOnlineProperty;

                    /* Settings TAB -> "System and Logging" */
                    iinputSettingsLoggingDays.Value = config.LogfilesDays;
                    txtSettingsLogfileDirectory.Text = config.LogfileDirectory;
                    
                    /* Settings TAB -> "AlteTia for Exchange Server" */
                    iinputAlteTiaArchivMailsDay.Value = config.AlteTiaArchivMailsDays;
                    // The value stored here also decides whether the attachment size check box
                    // below is checked.
                    dinputSettingsAlteTiaMailAttachmentSize.Value = config.AlteTiaMailAttachmentSize;
                    iinputSettingsAlteTiaMailLostPacketDays.Value = config.AlteTiaMailLostPacketDays;

                    // Exchange
                    rbExchangeManualSetting.Checked = config.EWSAutodiscoverManual;
                    rbExchangeOnlyADPrep.Checked = config.NoExchangeOnlyADPrep;
                    chkExchangeUsingEOforMailing.Checked = config.UsingEOforMailing;

                    txtEOUserID.Text = config.EOUserId;
                    txtEOPassword.Text = config.EOPassword;
                    txtExchangeURL.Text = config.EWSAutodiscoverURL;

                    lblSettingsChooseGCName.Text = config.GlobalCatalogName;
                    chkSettingsChooseGC.Checked = config.GlobalCatalog;
                    
                }
                catch (Exception) { }

                // The check box is derived from the loaded size: 0 leaves it unchecked, while any
                // other value, for example 10, checks it. A conversion failure is ignored and the
                // check box keeps its designer state.
                try
                {
                    // uncheck the check box if the value of AlteTia Mail Attachment Size is 0,
                    // else check it
                    if ((double)dinputSettingsAlteTiaMailAttachmentSize.Value == (double)0)
                        chkSettingsAlteTiaMailAttachmentSize.Checked = false;
                    else
                        chkSettingsAlteTiaMailAttachmentSize.Checked = true;
                }
                catch (Exception) { }

                // The freshly loaded configuration is marked as saved first, and only then is
                // saveButtons subscribed to SavedEvent.
                config.Saved = true;
                config.SavedEvent += new EventHandler2(saveButtons);

                // Clear also removes the columns, so all twelve are added again in a fixed order.
                // Columns 2, 3 and 11 get width 0 and so hold the policy file, direction and log
                // file path out of view.
                lvAlteTiaLoggingMain.Clear();
                lvAlteTiaLoggingMain.Columns.Add("");
                lvAlteTiaLoggingMain.Columns[0].Width = 25;
                lvAlteTiaLoggingMain.Columns.Add("policyname");
                lvAlteTiaLoggingMain.Columns[1].Text = "Policy Name";
                // Visible widths split the list width minus 50 into 18 parts, using integer
                // division: 3 parts each for name and start time, and 2 parts each for the other
                // six. For example, a width of 950 gives 900 / 18 = 50, so the widths are 150 and
                // 100, and together with the 25-pixel icon column they total 925. A width of 940
                // gives 890 / 18 = 49, so the widths are 147 and 98.
                lvAlteTiaLoggingMain.Columns[1].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 3;
                lvAlteTiaLoggingMain.Columns.Add("policyfile");
                lvAlteTiaLoggingMain.Columns[2].Text = "Policy File";
                lvAlteTiaLoggingMain.Columns[2].Width = 0;
                lvAlteTiaLoggingMain.Columns.Add("direction");
                lvAlteTiaLoggingMain.Columns[3].Text = "Direction";
                lvAlteTiaLoggingMain.Columns[3].Width = 0;
                lvAlteTiaLoggingMain.Columns.Add("start time");
                lvAlteTiaLoggingMain.Columns[4].Text = "Start Time";
                lvAlteTiaLoggingMain.Columns[4].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 3;
                lvAlteTiaLoggingMain.Columns.Add("operation");
                lvAlteTiaLoggingMain.Columns[5].Text = "Operation";
                lvAlteTiaLoggingMain.Columns[5].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns.Add("errors");
                lvAlteTiaLoggingMain.Columns[6].Text = "Errors";
                lvAlteTiaLoggingMain.Columns[6].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns.Add("analyzed");
                lvAlteTiaLoggingMain.Columns[7].Text = "Analyzed";
                lvAlteTiaLoggingMain.Columns[7].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns.Add("added");
                lvAlteTiaLoggingMain.Columns[8].Text = "Added";
                lvAlteTiaLoggingMain.Columns[8].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns.Add("modified");
                lvAlteTiaLoggingMain.Columns[9].Text = "Modified";
                lvAlteTiaLoggingMain.Columns[9].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns.Add("deleted");
                lvAlteTiaLoggingMain.Columns[10].Text = "Deleted";
                lvAlteTiaLoggingMain.Columns[10].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns.Add("logfile");
                lvAlteTiaLoggingMain.Columns[11].Text = "Log File";
                lvAlteTiaLoggingMain.Columns[11].Width = 0;
                try
                {
                    // With nothing selected, the eighth date filter entry becomes the default. If
                    // the combo box has fewer than eight items, the index throws and the catch
                    // leaves the selection empty.
                    if (cboBarLogFilterDate.SelectedItem == null)
                    {
                        cboBarLogFilterDate.SelectedItem = cboBarLogFilterDate.Items[7];
                    }
                }
                catch (Exception) { }
                try
                {
                    // The policy list is loaded once here. Any later refresh has to call
                    // getPolicies again.
                    getPolicies();
                }
                catch (Exception) { }

                // From here on, timerServiceWatch_Tick runs periodically and keeps the service
                // labels up to date.
                timerServiceWatch.Enabled = true;
                try
                {
                    lblSettingsChooseGCMyLocation.Text = myLocation();
                }
                catch (Exception) { }
                // Runs after config has been created, because each license object is built from
                // config.LicenseFile.
                checkLicense();
            }
            catch (Exception) { }

            try
            {
                // The check runs in the constructor, so the setup dialog is modal and appears
                // before the main window is shown.
                if (!ServicesManager.IsServiceInstalled("AlteTiaService"))
                {
                    // Show service screen if the service is not installed
                    FrmServiceControl frmServiceControl = new FrmServiceControl();
                    frmServiceControl.ShowDialog();
                    frmServiceControl = null;
                }
            }
            catch (Exception) { }
        }

        public void setImageLists()
        {
            try
            {
                List<Bitmap> largeImages = new List<Bitmap>();
                largeImages.Add(AlteTia.Properties.Resources.ok_16x16);
                largeImages.Add(AlteTia.Properties.Resources.error_16x16);
                largeImages.Add(AlteTia.Properties.Resources.unknown_16x16);

                List<Bitmap> largeImages2 = new List<Bitmap>();
                largeImages2.Add(AlteTia.Properties.Resources.gear_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_forbidden_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_run_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_pause_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_refresh_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_stop_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_warning_16x16);
                largeImages2.Add(AlteTia.Properties.Resources.gear_error_16x16);

                List<Bitmap> largeImages3 = new List<Bitmap>();
                largeImages3.Add(AlteTia.Properties.Resources.id_card_16x16);
                largeImages3.Add(AlteTia.Properties.Resources.ok_16x16);
                largeImages3.Add(AlteTia.Properties.Resources.error_16x16);
                largeImages3.Add(AlteTia.Properties.Resources.sign_warning_16x16);

                List<Bitmap> largeImages4 = new List<Bitmap>();
                largeImages4.Add(AlteTia.Properties.Resources.ok_16x16);
                largeImages4.Add(AlteTia.Properties.Resources.error_16x16);
                largeImages4.Add(AlteTia.Properties.Resources.sign_forbidden_16x16);

                List<Bitmap> largeImages5 = new List<Bitmap>();
                largeImages4.Add(AlteTia.Properties.Resources.bullet_square_glass_grey_16x16);
                largeImages4.Add(AlteTia.Properties.Resources.bullet_square_glass_yellow_16x16);
                largeImages4.Add(AlteTia.Properties.Resources.bullet_square_glass_green_16x16);
                largeImages4.Add(AlteTia.Properties.Resources.bullet_square_glass_red_16x16);
            }
            catch (Exception) { }

        }

        /// <summary>
        /// The flag islicensed ends up true when the trial labels should be shown. The first block
        /// sets it from IsTrial, but the second block overwrites it whenever Versionnnumber can be
        /// read. If both license reads fail, the flag keeps its initial true. When the flag is
        /// true, the trial labels show and the support labels stay hidden. When it is false, the
        /// support labels show only if today is past the support end date.
        /// </summary>
        private void checkLicense()
        {
            bool islicensed = true;
            try
            {
                nsLicense.nsLicense lic = new nsLicense.nsLicense(config.LicenseFile);
                islicensed = lic.IsTrial;
            }
            catch (Exception) { }
            try
            {
                nsLicense.nsLicense lici = new nsLicense.nsLicense(config.LicenseFile);

                // The version check is case-insensitive and looks at the leading character only. A
                // version starting with 5 starts out not flagged. Versions starting with 4, 3 or
                // anything else always set the flag.
                if (lici.Versionnnumber.ToLower().StartsWith("5"))
                {
                    islicensed = false;

                    if (lici.IsLimitedDate)
                    {
                        // If LimitDate cannot be read, licexpinday stays 0, which counts as not
                        // yet expired.
                        int licexpinday = 0;
                        try
                        {
                            TimeSpan licexpspan = lici.LimitDate - DateTime.Now;
                            // Days truncates toward zero, so a limit date reached only 12 hours
                            // ago gives 0, not -1. At least one full day must pass before the
                            // check below sets the flag.
                            licexpinday = licexpspan.Days;
                        }
                        catch (Exception) { }

                        if (licexpinday < 0)
                        {
                            islicensed = true;
                        }
                    }
                }
                else if (lici.Versionnnumber.ToLower().StartsWith("4"))
                {
                    islicensed = true;
                }
                else if (lici.Versionnnumber.ToLower().StartsWith("3"))
                {
                    islicensed = true;
                }
                else
                {
                    islicensed = true;
                }
            }
            catch (Exception) { }
            try
            {
                if (!islicensed)
                {
                    nsLicense.nsLicense licsup = new nsLicense.nsLicense(config.LicenseFile);
                    DateTime supportEnd = licsup.SupportEndDate;
                    DateTime buildtime = Global.Information.published;

                    // Compares the build date against the support end date. For example, a support
                    // end of 1 January and a build published on 10 April give 99 days, which is
                    // more than 92, so the flag is set. A build published on 1 April gives 90
                    // days, so the flag stays unset.
                    if (buildtime > licsup.SupportEndDate.Date)
                    {
                        TimeSpan tspv3t4 = buildtime - licsup.SupportEndDate;
                        if (tspv3t4.Days > 92)
                        {
                            islicensed = true;
                        }
                    }
                }
            }
            catch (Exception) { }
            lblFooterTrial.Visible = islicensed;
            lblFooterTrialIcon.Visible = islicensed;
            // Support labels start hidden and are only turned on by the check below.
            lblFooterSupport.Visible = false;
            lblFooterSupportIcon.Visible = false;

            try
            {
                if (!islicensed)
                {
                    nsLicense.nsLicense licsup = new nsLicense.nsLicense(config.LicenseFile);
                    DateTime now = DateTime.Now;

                    // Only calendar dates are compared, so the support labels appear from the day
                    // after the support end date onward.
                    if (now.Date > licsup.SupportEndDate.Date)
                    {
                        lblFooterSupport.Visible = true;
                        lblFooterSupportIcon.Visible = true;
                    }
                }
            }
            catch (Exception) { }

            try
            {
                // Label visibility has changed, so the footer bar is laid out again.
                barFooter.RecalcLayout();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Uses the same width formula as the constructor, so the two must be kept in step. The
        /// width-0 columns are set back to 0 as well, so resizing does not reveal them.
        /// </summary>
        private void lvAlteTiaLoggingMain_Resize(object sender, EventArgs e)
        {
            try
            {
                lvAlteTiaLoggingMain.Columns[0].Width = 25;
                lvAlteTiaLoggingMain.Columns[1].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 3;
                lvAlteTiaLoggingMain.Columns[2].Width = 0;
                lvAlteTiaLoggingMain.Columns[3].Width = 0;
                lvAlteTiaLoggingMain.Columns[4].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 3;
                lvAlteTiaLoggingMain.Columns[5].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns[6].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns[7].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns[8].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns[9].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns[10].Width = (lvAlteTiaLoggingMain.Width - 50) / 18 * 2;
                lvAlteTiaLoggingMain.Columns[11].Width = 0;
            }
            catch (Exception) { }
        }

        private void FrmAlteTia_Load(object sender, EventArgs e)
        {
            // on small sized display cut name of active tabs
            try
            {
                tabControlMain.SelectedTabFont = tabControlMain.Font;
                tabControlDetails.SelectedTabFont = tabControlDetails.Font;
                tabControlSchedule.SelectedTabFont = tabControlSchedule.Font;
            }
            catch { }
        }

        #region class Serviceprocess
        /// <summary>
        /// On each tick: refresh the service status, then the logon account, then the LocalSystem
        /// warning. DoEvents between the steps lets the window handle pending messages around the
        /// service and WMI calls.
        /// </summary>
        private void timerServiceWatch_Tick(object sender, EventArgs e)
        {
            try
            {
                getServiceStatus();
            }
            catch (Exception) { }

            try
            {
                Application.DoEvents();
            }
            catch (Exception) { }

            try
            {
                try
                {
                    ServiceController sc = new ServiceController();
                    sc.MachineName = ".";
                    sc.ServiceName = "AlteTiaService";
                    ManagementObject wmiService;
                    // This is the same WMI lookup as in the constructor, repeated so the footer
                    // follows changes to the logon account made while the window is open.
                    wmiService = new ManagementObject("Win32_Service.Name='" + sc.ServiceName + "'");
                    wmiService.Get();

                    lblFooterCurrentUserService.Text = wmiService["StartName"].ToString();

                    // The colour is reset to white on each tick, so the gold warning colour goes
                    // away once the service no longer runs as LocalSystem.
                    lblFooterCurrentUserService.ForeColor = Color.White;

                    // PowerShell and AlteTiaService has to use same user, if AD join
                    try
                    {
                        // AD join?
                        string adjoin = IPGlobalProperties.GetIPGlobalProperties().DomainName;

                        // Comparing the lowercased StartName matches LocalSystem in any
                        // capitalisation.
                        if ((!string.IsNullOrEmpty(adjoin)) && (wmiService["StartName"].ToString().ToLower().Equals("localsystem")))
                        {
                            lblFooterCurrentUserService.Text = "WARNING: " + wmiService["StartName"].ToString();
                            lblFooterCurrentUserService.ForeColor = Color.Gold;

                            if (bShowServiceWarning)
                            {
                                // The flag is cleared before the message box is shown, so later
                                // ticks never open a second box.
                                bShowServiceWarning = false;
                                MessageBox.Show("The AlteTiaService is currently logging on as local system. " +
                                    "This account does only have access to your computer. " +
                                    "Please open 'ACTION' -> 'Configure Service' and provide an AD Account with proper permissions.", "AlteTiaService", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                            
                    }
                    catch (Exception) { }
                }
                catch (Exception) { lblFooterCurrentUserService.Text = string.Empty; }
            }
            catch (Exception) { }

            try
            {
                Application.DoEvents();
                barFooter.RecalcLayout();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reading Status throws when the service does not exist. The catch then shows the
        /// forbidden icon and "No service installed." and hides the run-as labels. If the service
        /// is found, those labels are shown again.
        /// </summary>
        private void getServiceStatus()
        {
            try
            {
                service = new ServiceController();
                service.MachineName = ".";
                service.ServiceName = "AlteTiaService";
                lblFooterService.Text = "AlteTiaService is " + service.Status.ToString();

                // All four pending states share the refresh icon. Any other status value keeps the
                // previous image, while the text still shows the current status.
                switch (service.Status)
                {
                    case ServiceControllerStatus.Running:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_run_16x16;
                        break;
                    case ServiceControllerStatus.Stopped:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_stop_16x16;
                        break;
                    case ServiceControllerStatus.Paused:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_pause_16x16;
                        break;
                    case ServiceControllerStatus.StartPending:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_refresh_16x16;
                        break;
                    case ServiceControllerStatus.ContinuePending:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_refresh_16x16;
                        break;
                    case ServiceControllerStatus.PausePending:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_refresh_16x16;
                        break;
                    case ServiceControllerStatus.StopPending:
                        lblFooterService.Image = AlteTia.Properties.Resources.gear_refresh_16x16;
                        break;
                }

                try
                {
                    lblFooterRunAsService.Visible = true;
                    lblFooterCurrentUserService.Visible = true;
                }
                catch (Exception) { }
            }
            catch (Exception)
            {
                lblFooterService.Image = AlteTia.Properties.Resources.gear_forbidden_16x16;
                lblFooterService.Text = "No service installed.";
                lblFooterRunAsService.Visible = false;
                lblFooterCurrentUserService.Visible = false;
            }
        }
        #endregion

        #region class Policy
        private List<string> listPolicy = new List<string>();

        private ListViewGroup logfilegroup = new ListViewGroup();
        private ListViewGroup exportgroup = new ListViewGroup();
        private ListViewGroup importgroup = new ListViewGroup();
        private ListViewGroup grpUser = new ListViewGroup();
        private ListViewGroup grpContact = new ListViewGroup();
        private ListViewGroup grpGroup = new ListViewGroup();
        private ListViewGroup grpQueryBasedGroup = new ListViewGroup();
        private ListViewGroup grpContainer = new ListViewGroup();
        private ListViewGroup grpOU = new ListViewGroup();
        private ListViewGroup grpPublicFolder = new ListViewGroup();

        private string strElements = string.Empty;

        /// <summary>
        /// Filter read by getPolicies. "all" shows both groups, while "export" or "import" limits
        /// the list view to that group. The tree nodes are not affected by it.
        /// </summary>
        private string policydirection = "all"; // export, import, all
        private string rundirection = "";

        private string tempDataFileManual = string.Empty;
        private string tempDataFileShare = string.Empty;
        private string tempDataFileFTP = string.Empty;
               
        #region class Policies
        private void lvPolicies_Resize(object sender, EventArgs e)
        {
            try
            {
                // The path column stays at width 0, and the remaining width minus 30 is split one
                // third to name and two thirds to description. For example, a width of 330 gives
                // 100 and 200.
                lvPolicies.Columns[0].Width = (lvPolicies.Width - 30) / 3;
                lvPolicies.Columns[1].Width = (lvPolicies.Width - 30) * 2 / 3;
                lvPolicies.Columns[2].Width = 0;
            }
            catch (Exception) { }
        }

        #region class Policies - get policies
        /// <summary>
        /// Rebuilds everything from disk on each call: both tree branches and the list view are
        /// cleared first, so policies are not added twice. Every readable policy gets a tree node,
        /// but only those matching policydirection get a list view row.
        /// </summary>
        public void getPolicies()
        {
            try
            {
                nodeExportPolicies.Nodes.Clear();
                nodeImportPolicies.Nodes.Clear();

                lvPolicies.Clear();
                lvPolicies.Columns.Clear();
                lvPolicies.Columns.Add("Policy Name");
                lvPolicies.Columns[0].Width = (lvPolicies.Width - 30) / 3;
                lvPolicies.Columns.Add("Description");
                lvPolicies.Columns[1].Width = (lvPolicies.Width - 30) * 2 / 3;
                lvPolicies.Columns.Add("Path");
                lvPolicies.Columns[2].Width = 0;

                // groups
                exportgroup = new ListViewGroup();
                exportgroup.Name = "Export Policies";
                exportgroup.Header = "Export Policies";
                exportgroup.HeaderAlignment = HorizontalAlignment.Left;
                
                importgroup = new ListViewGroup();
                importgroup.Name = "Import Policies";
                importgroup.Header = "Import Policies";
                importgroup.HeaderAlignment = HorizontalAlignment.Left;

                // A group is only attached when policydirection allows that direction. Items are
                // likewise only added for those directions, so none are left pointing to a
                // detached group.
                lvPolicies.Groups.Clear();
                if (policydirection.Equals("all") || policydirection.Equals("export"))
                {
                    lvPolicies.Groups.Add(exportgroup);
                }
                if (policydirection.Equals("all") || policydirection.Equals("import"))
                {
                    lvPolicies.Groups.Add(importgroup);
                }

                // A missing policies folder is created instead of being reported. If creation
                // throws, the outer catch ends the method with the list already cleared.
                if (!Directory.Exists(PolicyHandler.policiesfolder))
                {
                        Directory.CreateDirectory(PolicyHandler.policiesfolder);
                }

                if (Directory.Exists(PolicyHandler.policiesfolder))
                {
                    PolicyHandler policyhandler;
                    ReadOnlyCollection<FileInfo> filecoll = PolicyHandler.FindFiles(PolicyHandler.policiesfolder, "*.xml", true);

                    foreach (FileInfo file in filecoll)
                    {
                        // Each file has its own try block, so one XML file that fails to load as a
                        // policy is skipped and the remaining files still appear.
                        try
                        {
                            policyhandler = new PolicyHandler(file.FullName);
                            
                            // Direction is matched by prefix against the enum name. A file whose
                            // direction starts with neither export nor import is read but shown
                            // nowhere.
                            if (policyhandler.Direction.StartsWith(DirectionType.export.ToString()))
                            {
                                if (policydirection.Equals("all") || policydirection.StartsWith("export"))
                                {
                                    // Sub-items follow the column order: name, then description,
                                    // then the full path in the hidden third column.
                                    ListViewItem lvi = new ListViewItem(policyhandler.PolicyName.ToString());
                                    lvi.SubItems.Add(policyhandler.Description);
                                    lvi.SubItems.Add(file.FullName);
                                    lvi.Group = exportgroup;
                                    lvPolicies.Items.Add(lvi);
                                }
                                Node nodeExport = new Node();
                                // The node keeps the policy file's full path in TagString, and
                                // each new node gets eventNodeClick attached.
                                nodeExport.TagString = file.FullName.ToString();
                                nodeExport.Text = policyhandler.PolicyName.ToString();
                                nodeExport.Image = AlteTia.Properties.Resources.id_card_16x16;
                                nodeExport.NodeClick += eventNodeClick;
                                nodeExportPolicies.Nodes.Add(nodeExport);
                            }
                            if (policyhandler.Direction.StartsWith(DirectionType.import.ToString()))
                            {
                                if (policydirection.Equals("all") || policydirection.StartsWith("import"))
                                {
                                    ListViewItem lvi = new ListViewItem(policyhandler.PolicyName.ToString());
                                    lvi.SubItems.Add(policyhandler.Description);
                                    lvi.SubItems.Add(file.FullName);
                                    lvi.Group = importgroup;
                                    lvPolicies.Items.Add(lvi);
                                }
                                // Import nodes are built the same way as export nodes and go under
                                // the import branch of the tree, whatever the list view filter is.
                                Node nodeImport = new Node();
                                nodeImport.TagString = file.FullName.ToString();
                                nodeImport.Text = policyhandler.PolicyName.ToString();
                                nodeImport.Image = AlteTia.Properties.Resources.id_card_16x16;
                                nodeImport.NodeClick += eventNodeClick;
                                nodeImportPolicies.Nodes.Add(nodeImport);
                            }
                        }
                        catch (Exception) { }
                    }
                }
                else { MessageBox.Show("No policies folder found. " + PolicyHandler.policiesfolder, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            catch (Exception) { }
        }
        #endregion

        #endregion

        #endregion
        
        #region class ListViewColumnSorter
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter();

        #endregion
        
    }
}
