/*
 * A user control that holds the Exchange Online user ID and password of a PolicyHandler and can
 * run a step-by-step connection check. The policy constructor or loadPolicy stores the handler and
 * copies its EOUserId and EOPassword into the two boxes. After that, every edit in either box
 * writes straight back to the same handler, so the control and the handler share the credential
 * state. testCredentials calls policy.EOHelper in a fixed order: PowerShell version, WinRM
 * authentication, execution policy, then the credential test itself. It offers to change settings
 * when a check fails and shows a splash form around each long call. The parameterless constructor
 * leaves policy unset, so loadPolicy must run before the boxes are edited or tested.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTiaLibrary;
using System.Diagnostics;

namespace AlteTia.UserControls
{
    public partial class UcEOCredentials : UserControl
    {
        /// <summary>
        /// The handler that both text boxes write into. Only the reference is copied, so edits here
        /// change the caller's object, and the ref argument at the credential test may replace it.
        /// </summary>
        private PolicyHandler policy;
        /// <summary>
        /// Whether the test button and its info icon are visible; setDefault and the property
        /// setter apply it.
        /// </summary>
        private bool bVisibleTestbutton;
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcEOCredentials));

        public UcEOCredentials()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the controls must exist before setDefault assigns their text and
        /// visibility.
        /// </summary>
        public UcEOCredentials(ref PolicyHandler policy, bool bVisibleTestbutton)
        {
            InitializeComponent();
            this.policy = policy;
            this.bVisibleTestbutton = bVisibleTestbutton;
            setTexte();
            setDefault();
           
        }
        
        public bool VisibleTestbutton 
        {
            get{return bVisibleTestbutton;}
            // The flag is stored before the controls are touched, so it keeps the new value even
            // if setting visibility throws.
            set
            {
                bVisibleTestbutton = value;
                try { 
                    this.btnTestCredentials.Visible = bVisibleTestbutton;
                    this.lblCredentialsTest01i.Visible = bVisibleTestbutton;
                    
                }
                catch (Exception) { }
             }
            
        }



        /// <summary>
        /// Rebinds the control to another handler and reloads the boxes, the same steps the policy
        /// constructor takes.
        /// </summary>
        public void loadPolicy(ref PolicyHandler policy)
        {
            this.policy = policy;
            setTexte();
            setDefault();
        }

        /// <summary>
        /// Assigning the boxes raises their TextChanged handlers when the text differs, and those
        /// handlers dereference policy, so policy must already be set.
        /// </summary>
        private void setDefault()
        {
            this.btnTestCredentials.Visible = bVisibleTestbutton;
            this.lblCredentialsTest01i.Visible = bVisibleTestbutton;

            this.txtEOUserID.Text = policy.EOUserId;
            this.txtEOPassword.Text = policy.EOPassword;
        }

        /// <summary>
        /// True only when both boxes are non-empty. Whitespace counts as filled, so a user ID of "
        /// " passes. Starting from false means an exception also yields false.
        /// </summary>
        public Boolean checkFields()
        {
            Boolean result = false;

            try
            {
                if (string.IsNullOrEmpty(txtEOUserID.Text) || string.IsNullOrEmpty(txtEOPassword.Text))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }

            }
            catch (Exception) { }


            
            return result;

        }

        /// <summary>
        /// Runs on every keystroke and stores the raw text without validation, so an empty box sets
        /// an empty user ID.
        /// </summary>
        private void txtEOUserID_TextChanged(object sender, EventArgs e)
        {
            policy.EOUserId = this.txtEOUserID.Text;
        }

        private void txtEOPassword_TextChanged(object sender, EventArgs e)
        {
            policy.EOPassword = this.txtEOPassword.Text;
        }



        /// <summary>
        /// The success flag is discarded; the user sees the outcome only through the message boxes
        /// shown in testCredentials.
        /// </summary>
        private void btnTestCredentials_Click(object sender, EventArgs e)
        {
            try
            {
                testCredentials(sender, e);

            }
            catch (Exception) { }
        }

        
        /// <summary>
        /// Returns true only when the final EOHelper.testCredentials call reports success. A failed
        /// version check, a declined prompt, a failed change or any exception leaves it false.
        /// </summary>
        public Boolean testCredentials(object sender, EventArgs e)
        {
            Boolean successfull = false;
            try
            {
                Boolean posh = false;
                Boolean winRM = false;
                Boolean winrmServiceStopped = false;

                FrmSplash f = new FrmSplash();
                f.Message.Text = "Connecting Exchange Online ...";
                f.Footer.Text = "This may take several minutes. Please wait.";
                

                f.Show();
                // Everything runs on the UI thread, so DoEvents lets the splash form paint before
                // the blocking helper calls.
                Application.DoEvents();


                this.btnTestCredentials.Enabled = false;


                
                String message = String.Empty;


                Application.DoEvents();


                // The first gate: if it fails, its message is shown and no later step runs.
                posh = policy.EOHelper.checkPowershellVersion2(out message);
                if (!posh)
                {
                    successfull = false;

                    Application.DoEvents();
                    f.Close();
                    Application.DoEvents();


                    System.Windows.Forms.MessageBox.Show(message, "AlteTia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                }
                else
                {


                    // Used only to ask whether the winrm service is still running after the helper
                    // returns.
                    EOServiceController sc = new EOServiceController();
                    Boolean stopServiceAfterCheck = false;
                    Boolean startServiceFailure = false;
                    Application.DoEvents();


                    winRM = policy.EOHelper.checkPSWinRMAuthSettings(sender, e, out message, out stopServiceAfterCheck, out startServiceFailure);


                    // The splash is closed before any message box so the prompts are not hidden
                    // behind it.
                    f.Close();
                    Application.DoEvents();


                    // When the helper sets stopServiceAfterCheck and the service is still running, the user is only
                    // told; the remaining checks go on.
                    if (stopServiceAfterCheck && sc.IsServiceRunning("winrm"))
                    {
                        System.Windows.Forms.MessageBox.Show("AlteTia was not able to stop the WinRM service. It is not needed for executing your policies. \n\nIf you want to stop the WinRM service manually, you can find a tutorial in the AlteTia manual.", "AlteTia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }

                    // The user is asked only when the check failed and startServiceFailure is false. When startServiceFailure is
                    // set, the prompt is skipped and the execution-policy step below still runs.
                    if (!winRM && !startServiceFailure && DialogResult.Yes == System.Windows.Forms.MessageBox.Show(message + "AlteTia needs your WinRM service to support Basic authentication. Otherwise no connection to Exchange Online can be established.\n\nDo you want AlteTia to activate Basic authentication for WinRM?\n", "AlteTia", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The earlier splash was closed, so a new form is created for the settings
                        // change.
                        f = new FrmSplash();
                        f.Message.Text = "Connecting Exchange Online ...";
                        f.Footer.Text = "This may take several minutes. Please wait.";
                        f.Show();
                        Application.DoEvents();

                        message = String.Empty;

                        Application.DoEvents();
                        // Overwrites winRM and both service flags, so the branch at the
                        // execution-policy step uses the result of this change rather than the
                        // first check.
                        winRM = policy.EOHelper.setPSWinRMAuthSettings(sender, e, out message, out stopServiceAfterCheck, out startServiceFailure);

                        if (stopServiceAfterCheck && sc.IsServiceRunning("winrm"))
                        {
                            System.Windows.Forms.MessageBox.Show("AlteTia was not able to stop the WinRM service. It is not needed to run your policies. \n\nIf you want to stop the WinRM service, you can find a tutorial in the AlteTia manual.", "AlteTia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }


                        f.Close();
                        Application.DoEvents();



                        if (!winRM && !startServiceFailure)
                        {

                            System.Windows.Forms.MessageBox.Show(message + "Configuring WinRM to accept Basic authentication failed. \n\nPlease try to configure WinRM manually, so that Basic authentication is allowed. \n\n For further help, please read the tutorial in the AlteTia manual. ", "AlteTia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            Application.DoEvents();

                        }
                    }

                    Application.DoEvents();
                    // True when the check or the requested change succeeded, or when startServiceFailure is set.
                    if (winRM || startServiceFailure)
                    {
                        // ps ExecutionPolicy "Remote Signed"
                        Application.DoEvents();
                        // The last argument is false for this first call; the retry after the user
                        // agrees passes true.
                        posh = policy.EOHelper.checkPSExecutionPolicy(sender, e, out message, false);

                        f.Close();
                        Application.DoEvents();


                        if (!posh && DialogResult.Yes == System.Windows.Forms.MessageBox.Show(message + "The minimum required ExecutionPolicy to enable AlteTia to connect to your Exchange Online is RemoteSigned. Otherwise no connection to Exchange Online can be established.\n\nDo you want set the PowerShell ExecutionPolicy to RemoteSigned?\n", "AlteTia", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {

                            f = new FrmSplash();
                            f.Message.Text = "Connecting Exchange Online ...";
                            f.Footer.Text = "This may take several minutes. Please wait.";
                            f.Show();


                            Application.DoEvents();

                            message = String.Empty;

                            Application.DoEvents();
                            // posh is overwritten, so a failed retry blocks the credential test
                            // below.
                            posh = policy.EOHelper.checkPSExecutionPolicy(sender, e, out message, true);
                            f.Close();
                            Application.DoEvents();



                            if (!posh)
                            {
                                System.Windows.Forms.MessageBox.Show(message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);


                            }
                            Application.DoEvents();
                        }

                        Application.DoEvents();
                        // posh now holds the execution-policy result; if the user declined the
                        // change, it stays false and the credential test is skipped.
                        if (posh)
                        {

                            f = new FrmSplash();
                            f.Message.Text = "Connecting Exchange Online ...";
                            f.Footer.Text = "This may take several minutes. Please wait.";
                            f.Show();


                            Application.DoEvents();


                            this.btnTestCredentials.Enabled = false;


                            message = String.Empty;


                            Application.DoEvents();
                            // The shared cancel flag is cleared before the test starts; an error
                            // while setting it is ignored.
                            try { AlteTiaLibrary.DataFileHandler.bCancel = false; }
                            catch (Exception) { }


                            // The field is passed by ref, so the helper can replace this control's
                            // policy reference.
                            successfull = policy.EOHelper.testCredentials(sender, e, ref policy, out message);

                            f.Close();
                            Application.DoEvents();



                            // The helper's message is shown with the information icon whether the
                            // test succeeded or not.
                            System.Windows.Forms.MessageBox.Show(message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Information);



                            Application.DoEvents();

                        }
                    }
                }

            }

            catch (Exception) { }
            // Placed after the catch, so the button is re-enabled on every path, including
            // exceptions.
            this.btnTestCredentials.Enabled = true;
            return successfull;

        }
        

        /// <summary>
        /// Only switches the cursor; the caller must pass false again to restore the default.
        /// </summary>
        public void loading(Boolean bLoading)
        {
            if (bLoading) this.Cursor = Cursors.WaitCursor;
            else this.Cursor = Cursors.Default;
        }


        private void setTexte()
        {

        }

        /// <summary>
        /// Opens the HRef of the clicked tooltip link with Process.Start, passing it on unchanged.
        /// </summary>
        private void superTooltip1_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
        {
            System.Diagnostics.Process.Start(e.HRef);
        }

        
    }
}
