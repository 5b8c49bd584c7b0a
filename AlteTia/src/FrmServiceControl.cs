/*
 * Drives a three-page wizard that installs a Windows service from the executable beside this
 * assembly, sets the account it logs on as, and starts, stops or uninstalls it. The constructor
 * chooses between a domain-account layout and a LocalSystem layout from the machine's DNS domain
 * name. wizard1_WizardPageChanging then routes Next and Back, checking credentials against the
 * directory and calling setServiceAccount before the Service Control page is reached. The fields
 * naming the service are shared by every handler that touches it, and timer1_Tick refreshes the
 * status and account labels every five seconds while the form is open. Most failures are
 * swallowed, so the wizard stays on screen.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Reflection;

using System.ServiceProcess;
using System.Management;
using System.DirectoryServices;

using System.Net.NetworkInformation;

namespace AlteTia
{

    /// <summary>
    /// FrmServiceControl
    /// </summary>
    public partial class FrmServiceControl : DevComponents.DotNetBar.Metro.MetroForm
    {

        public FrmServiceControl()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Re-enables the three service buttons. The uninstall and credentials handlers disable
            // them, and this constructor is the only place that turns them back on, so a disabled
            // state lasts until a new form is created.
            try
            {
                btnServiceControlStart.Enabled = true;
                btnServiceControlCredentials.Enabled = true;
                btnServiceControlUninstall.Enabled = true;
            }
            catch ( Exception ) { }

            //
            // AD
            //
            try
            {
                // A non-empty DNS domain name is the only test for domain membership used
                // throughout this form. In the domain case the account and password fields and the
                // Change Credentials button are shown. Otherwise they are hidden and the text says
                // the service will run as LocalSystem.
                String domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                if ( !string.IsNullOrEmpty(domainName) )
                {
                    lblLogonInfo.Text = "Specify a user account to be used by the application, either for running a service or for logging onto other servers.\n\nChoose a mail-enabled user account from your Active Directory. The account is used to run the AlteTia services. It should be member of domain user group.";
                    lblAccountName.Visible = true;
                    txtAccountName.Visible = true;
                    btnAccountName.Visible = true;
                    lblPassword.Visible = true; 
                    txtPassword.Visible = true;
                    btnServiceControlCredentials.Visible = true;
                }
                else
                {
                    lblLogonInfo.Text = "AlteTia detected that your computer is not member of a domain.\n\nThis is only valid for a cloud-only scenario.\n\nNo logon information required, the service will log on as LocalSystem.";
                    lblAccountName.Visible = false;
                    txtAccountName.Visible = false;
                    btnAccountName.Visible = false;
                    lblPassword.Visible = false; 
                    txtPassword.Visible = false;
                    btnServiceControlCredentials.Visible = false;
                }

            }
            catch ( Exception ) { }

        }

        /// <summary>
        /// The service key name is used for every installed check, WMI lookup and start/stop call.
        /// The display name and file name are used only when installing, and the file is expected
        /// in the same folder as this assembly.
        /// </summary>
        String servicename = "AlteTiaService";
        String servicedisplayname = "AlteTia Service";
        String servicefilename = "AlteTiaService.exe";


        /// <summary>
        /// Opens the user picker modally. When it returns a distinguished name, that name is kept
        /// in txtAccountName.Tag and the alias is shown as the text. Only the Text is later passed
        /// to checkCredentials and setServiceAccount.
        /// </summary>
        private void btnAccountName_Click ( object sender, EventArgs e )
        {
            try
            {
                //
                // Show dialog to choose user
                //
                FrmChooseUserItem chooseUserDialog = new FrmChooseUserItem();
                chooseUserDialog.ShowDialog();
                if ( !string.IsNullOrEmpty(chooseUserDialog.pstrDistinguishedName) )
                {
                    txtAccountName.Tag = chooseUserDialog.pstrDistinguishedName;
                    txtAccountName.Text = chooseUserDialog.pstrAlias;
                }
                chooseUserDialog.Dispose();
            }
            catch ( Exception ex )
            {
                MessageBox.Show(ex.Message, "AlteTia Service Control");
            }
        }


        /// <summary>
        /// Runs every five seconds. The state is turned into lower-case text, so a Running state
        /// reads "AlteTia Service is running.".
        /// </summary>
        private void timer1_Tick ( object sender, EventArgs e )
        {
            if ( ServicesManager.IsServiceInstalled(servicename) )
            {
                lblServiceStatus.Text = "AlteTia Service is " + ServicesManager.GetServiceState(servicename).ToString().ToLower() + ".";

                try
                {
                    ManagementObject service = new ManagementObject("Win32_Service.Name='" + servicename + "'");
                    service.Get();

                    lblServiceCredentials.Text = "Service Account is " + service["StartName"].ToString();
                    lblServiceCredentials.ForeColor = System.Drawing.Color.Black;

                    //
                    // AD?
                    //
                    String domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                    // On a domain machine a LocalSystem logon is flagged in red, because that
                    // account only reaches this computer. The comparison is case-insensitive, so
                    // "LocalSystem" and "localsystem" both match.
                    if ( !string.IsNullOrEmpty(domainName) && service["StartName"].ToString().ToLower().Equals("localsystem") )
                    {
                        lblServiceCredentials.Text = "The AlteTiaService is currently logging on as local system. This account does only have access to your computer.";
                        lblServiceCredentials.ForeColor = System.Drawing.Color.Red;
                    }

                }
                catch ( Exception ) { }

                // Keeps the toggle button's caption in step with the real state, including when
                // the service is started or stopped outside this form.
                if ( ServicesManager.GetServiceState(servicename).ToString().Equals("Running") )
                {
                    btnServiceControlStart.Text = "Stop service";
                }
                else
                {
                    btnServiceControlStart.Text = "Start service";
                }
            }
            else
            {
                lblServiceStatus.Text = "AlteTiaService is not installed.";
                lblServiceCredentials.Text = "";
            }
        }

        /// <summary>
        /// Installs the service or changes its logon account after a Yes/No confirmation. It
        /// returns true when WMI reads back the requested account, when the install reports
        /// success, or when a stopped service is started. An empty username means LocalSystem: no
        /// logon right is granted and no Change call is made.
        /// </summary>
        private bool setServiceAccount ( String username, String password )
        {
            bool bret = false;

            try
            {
                ServicesManager sm = new ServicesManager();
                //
                // LocalSystem or provided username
                //
                String spnusername = username;
                String printusername = spnusername;
                // The fallback name is only for the confirmation text; spnusername stays empty.
                if ( string.IsNullOrEmpty(printusername) ) { printusername = "LocalSystem"; }

                //
                // Do it?
                //
                if ( MessageBox.Show("Are you sure you want to run the service as " + printusername + "?", "AlteTia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    //
                    // Set the SeServiceLogonRight
                    //
                    try
                    {
                        if ( !string.IsNullOrEmpty(spnusername) )
                        {
                            // Passes the Windows log-on-as-a-service right name to
                            // LsaUtility.SetRight for the account before it is assigned. Any
                            // failure here is ignored, and the account change still goes ahead.
                            LsaUtility.SetRight(spnusername, LsaUtility.SeServiceLogonRight);
                        }
                    }
                    catch ( Exception ) { }

                    if ( ServicesManager.IsServiceInstalled(servicename) )
                    {
                        try
                        {
                            //
                            // Find the service
                            //
                            ServiceController controller = new ServiceController();
                            controller.MachineName = ".";
                            controller.ServiceName = servicename;

                            //
                            // Stop the service
                            //
                            try
                            {
                                // The service is stopped before the account change, so the later
                                // Start runs it under the new account. Stop throws when the
                                // service is already stopped, and that is ignored. WaitForStatus
                                // has no timeout, so the UI thread waits until Stopped is
                                // reported.
                                controller.Stop();
                                controller.WaitForStatus(ServiceControllerStatus.Stopped);

                            }
                            catch ( Exception ) { }

                            if ( !string.IsNullOrEmpty(spnusername) && !string.IsNullOrEmpty(txtPassword.Text) )
                            {
                                if ( ServicesManager.IsServiceInstalled(servicename) )
                                {
                                    string objPath = String.Format("Win32_Service.Name='{0}'", servicename);

                                    using ( ManagementObject mo = new ManagementObject(new ManagementPath(objPath)) )
                                    {
                                        // Win32_Service.Change takes eleven positional arguments,
                                        // and a null leaves that setting unchanged. Only StartName
                                        // and StartPassword are altered here; the final null is
                                        // ServiceDependencies.
                                        mo.InvokeMethod("Change", new object[] { null,    //  DisplayName
                                                                        null,    //  PathName
                                                                        null,    //  ServiceType
                                                                        null,    //  ErrorControl
                                                                        null,    //  StartMode
                                                                        null,    //  DesktopInteract obsolete -> (false/true)
                                                                        spnusername,    //  StartName
                                                                        password,    //  StartPassword
                                                                        null,    //  LoadOrderGroup
                                                                        null,    //  LoadOrderGroupDependencies
                                                                        null});
                                    }
                                }
                            }

                            //
                            // Check for success!
                            //
                            try
                            {
                                //
                                // WMI object of the service
                                //
                                ManagementObject service = new ManagementObject("Win32_Service.Name='" + controller.ServiceName + "'");
                                service.Get();

                                // Success is judged by reading StartName back and comparing
                                // case-insensitively, so "DOMAIN\svc" matches a stored
                                // "domain\SVC". With an empty username the comparison fails
                                // against any stored name.
                                if ( spnusername.ToLower().Equals(service["StartName"].ToString().ToLower()) )
                                {
                                    bret = true;
                                }
                            }
                            catch ( Exception ) { }

                            //
                            // Try to start the service
                            //
                            try
                            {
                                // A restart is attempted whatever the check above found.
                                controller.Start();
                            }
                            catch ( Exception ) { }
                        }
                        catch ( Exception ) { }
                    }
                    else
                    {
                        //
                        // New service...
                        //
                        if ( !ServicesManager.IsServiceInstalled(servicename) )
                        {
                            try
                            {
                                if ( !ServicesManager.IsServiceInstalled(servicename) )
                                {
                                    // Installs an own-process, automatic-start service. With the
                                    // assembly in C:\App, the path is C:\App\AlteTiaService.exe.
                                    // The result is compared as text, so any value other than
                                    // Success is shown to the user and bret stays false.
                                    ServicesManager.ReturnValue retval = ServicesManager.InstallService(servicename, servicedisplayname, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + servicefilename, ServicesManager.ServiceType.OwnProcess, ServicesManager.OnError.UserIsNotNotified, ServicesManager.StartMode.Automatic, false, null, null, null, null, null);

                                    if ( !retval.ToString().ToLower().Equals("success") )
                                    {
                                        System.Windows.Forms.MessageBox.Show(retval.ToString());
                                    }
                                    else
                                    {
                                        bret = true;
                                    }
                                }
                            }
                            catch ( Exception ) { }
                        }


                        //
                        // Start the service (if installed, and not running)
                        //
                        try
                        {

                            ServiceController controller = new ServiceController();
                            controller.MachineName = ".";
                            controller.ServiceName = servicename;

                            // For a new install, the account is applied with Change afterwards.
                            // Here both the username and the password argument must be non-empty.
                            if ( !string.IsNullOrEmpty(spnusername) && !string.IsNullOrEmpty(password) && ServicesManager.IsServiceInstalled(servicename) )
                            {
                                string objPath = String.Format("Win32_Service.Name='{0}'", controller.ServiceName);

                                using ( ManagementObject mo = new ManagementObject(new ManagementPath(objPath)) )
                                {
                                    mo.InvokeMethod("Change", new object[] { null,    //  DisplayName
                                                                    null,    //  PathName
                                                                    null,    //  ServiceType
                                                                    null,    //  ErrorControl
                                                                    null,    //  StartMode
                                                                    null,    //  DesktopInteract obsolete -> (false/true)
                                                                    spnusername,    //  StartName
                                                                    password,    //  StartPassword
                                                                    null,    //  LoadOrderGroup
                                                                    null,    //  LoadOrderGroupDependencies
                                                                    null});
                                }
                            }

                            // Status is compared as text. Starting a service found Stopped sets
                            // bret to true regardless of what the install step reported.
                            if ( controller.Status.ToString().Equals("Stopped") )
                            {
                                controller.Start();
                                bret = true;
                            }
                        }
                        catch ( Exception ) { }
                    }
                }

            }
            catch ( Exception ex )
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            return bret;
        }
        /// <summary>
        /// Validates the account by binding to RootDSE with it. DirectoryEntry binds lazily, so
        /// reading Name forces the LDAP bind, which throws on wrong credentials or when no
        /// directory is reachable. Any exception yields false.
        /// </summary>
        private bool checkCredentials ( String username, String password )
        {
            bool ret = false;

            try
            {
                //
                // AD credentials
                //
                DirectoryEntry entry = new DirectoryEntry("LDAP://RootDSE", username, password);
                string name = entry.Name;

                ret = true;
            }
            catch ( Exception )
            {
            }

            return ret;
        }

        /// <summary>
        /// Stops, then removes, the service if it is installed. Errors are ignored, so callers
        /// cannot tell whether removal worked.
        /// </summary>
        public void deinstallservice ()
        {
            try
            {
                if ( ServicesManager.IsServiceInstalled(servicename) )
                {
                    ServicesManager.StopService(servicename);
                    ServicesManager.UninstallService(servicename);
                }
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// The buttons are disabled even if removal failed, and only a new form instance re-enables
        /// them.
        /// </summary>
        private void btnServiceControlUninstall_Click ( object sender, EventArgs e )
        {
            deinstallservice();
            btnServiceControlStart.Enabled = false;
            btnServiceControlCredentials.Enabled = false;
            btnServiceControlUninstall.Enabled = false;
        }


        /// <summary>
        /// Replaces the wizard's linear navigation by assigning e.NewPage. Each rule tests a
        /// different pair of old page and button, and each runs in its own try block.
        /// </summary>
        private void wizard1_WizardPageChanging ( object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e )
        {

            //
            // Welcome --> Service Control
            //
            try
            {
                // Next from Welcome skips the logon page when the service already exists, so an
                // installed service goes straight to Service Control.
                if ( e.OldPage == wpWelcome && e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton )
                {
                    if ( ServicesManager.IsServiceInstalled(servicename) )
                    {
                        e.NewPage = wpServiceControll;
                    }
                    else // if service is not installed, needs credentials
                    {
                        e.NewPage = wpLogonInformation;
                    }
                }
            }
            catch ( Exception ) { }


            //
            // Logon Information -->> Service Control
            //
            try
            {
                // For Next from Logon Information on a domain machine, an empty account name or
                // rejected credentials keep the user on this page. Valid credentials advance only
                // if setServiceAccount returns true. Without a domain the fields are hidden, so
                // setServiceAccount normally gets an empty name, meaning LocalSystem.
                if ( e.OldPage == wpLogonInformation && e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton )
                {
                    //
                    // AD check not required for LocalSystem account
                    //
                    String domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                    if ( !string.IsNullOrEmpty(domainName) )
                    {
                        //
                        // Check username and password
                        //
                        if ( !string.IsNullOrEmpty(txtAccountName.Text) )
                        {
                            if ( !checkCredentials(txtAccountName.Text, txtPassword.Text) )
                            {
                                e.NewPage = wpLogonInformation;
                                System.Windows.Forms.MessageBox.Show("Please enter the correct username and password.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                //
                                // Set service account
                                //
                                if ( setServiceAccount(txtAccountName.Text, txtPassword.Text) )
                                {
                                    e.NewPage = wpServiceControll;
                                }
                                else
                                {
                                    e.NewPage = wpLogonInformation;
                                }
                            }

                        }
                        else
                        {
                            e.NewPage = wpLogonInformation;
                        }
                    }
                    else
                    {
                        //
                        // No AD
                        //
                        if ( setServiceAccount(txtAccountName.Text, txtPassword.Text) )
                        {
                            e.NewPage = wpServiceControll;
                        }
                        else
                        {
                            e.NewPage = wpLogonInformation;
                        }
                    }
                }
            }
            catch ( Exception ) { }

            //
            // Logon Information -->> Welcome
            //
            try
            {
                // Back from Logon Information always returns to Welcome.
                if ( e.OldPage == wpLogonInformation && e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.BackButton )
                {
                    e.NewPage = wpWelcome;
                }
            }
            catch ( Exception ) { }

            //            
            // Service Control --> Back --> Service Control
            //
            try
            {
                // Back on Service Control is redirected to the same page, so the logon step is
                // reached from here only through the Change Credentials button.
                if ( e.OldPage == wpServiceControll && e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.BackButton )
                {
                    e.NewPage = wpServiceControll;
                }
            }
            catch ( Exception ) { }

        }

        /// <summary>
        /// Toggles the service by its current state and updates the caption at once rather than
        /// waiting for the next timer tick. Nothing happens if the service is not installed.
        /// </summary>
        private void btnServiceControlStart_Click ( object sender, EventArgs e )
        {
            if ( ServicesManager.IsServiceInstalled(servicename) )
            {
                if ( ServicesManager.GetServiceState(servicename).ToString().Equals("Running") )
                {
                    ServicesManager.StopService(servicename);
                    btnServiceControlStart.Text = "Start service";
                }
                else
                {
                    ServicesManager.StartService(servicename);
                    btnServiceControlStart.Text = "Stop service";
                }
            }
        }

        /// <summary>
        /// Closes with DialogResult OK, so a caller using ShowDialog receives OK.
        /// </summary>
        private void wizard1_FinishButtonClick ( object sender, System.ComponentModel.CancelEventArgs e )
        {
            //
            // Service control finish
            //
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Jumps back to Logon Information by setting SelectedPage directly. If the service is no
        /// longer installed, the three service buttons are disabled instead.
        /// </summary>
        private void btnServiceControlCredentials_Click ( object sender, EventArgs e )
        {

            try
            {
                if ( ServicesManager.IsServiceInstalled(servicename) )
                {
                    //
                    // Show credentials form
                    //
                    this.wizard1.SelectedPage = wpLogonInformation;
                }
                else
                {
                    btnServiceControlStart.Enabled = false;
                    btnServiceControlCredentials.Enabled = false;
                    btnServiceControlUninstall.Enabled = false;
                }
            }
            catch ( Exception ) { }

        }
    }
}
