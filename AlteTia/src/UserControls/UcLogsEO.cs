/*
 * A settings panel that edits the status-email options of a PolicyHandler: whether a summary is
 * sent, its subject, its recipient and whether to send only on error. loadPolicy stores the
 * handler and copies its values into the controls. From then on the change handlers write each
 * edit straight back into that same handler, so panel and handler stay in step. checkFields
 * reports whether the entries are complete, and testLogEmail sends a test mail through the
 * handler's EOHelper while a splash form is shown. Most methods swallow exceptions in empty catch
 * blocks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteTia.UserControls
{
    public partial class UcLogsEO : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handler shared with the caller and written by every change handler. The two text
        /// handlers use it without a null check, so loadPolicy must run before the user can edit.
        /// </summary>
        private AlteTiaLibrary.PolicyHandler policy;
        /// <summary>
        /// Used by setTexte to fetch the tooltip image.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcLogsEO));

        /// <summary>
        /// Leaves policy unset; loadPolicy has to be called before the panel is used.
        /// </summary>
        public UcLogsEO()
        {
            InitializeComponent();
        }

        public UcLogsEO(ref AlteTiaLibrary.PolicyHandler policy)
        {
            InitializeComponent();
            this.loadPolicy(ref policy);
        }

        /// <summary>
        /// policy is stored before the controls are filled because setting Text and Checked below
        /// raises the change handlers, which write into this.policy. Each loaded value is therefore
        /// echoed back into the same handler.
        /// </summary>
        public  void loadPolicy(ref AlteTiaLibrary.PolicyHandler policy)
        {
            this.policy = policy;
            setTexte();


            setDefault();

            try
            {
                // If LogsSend is true, this flips the box from its designer default of false. That
                // raises chkLogsSummary_CheckedChanged and enables the four dependent controls. If
                // LogsSend is false, no event fires and they stay disabled as InitializeComponent
                // left them.
                this.chkLogsSummary.Checked = policy.LogsSend;
                this.txtLogsSubject.Text = policy.LogsSubject;
                this.txtLogsTo.Text = policy.LogsTo;
                this.chkSendOnlyOnError.Checked = policy.LogsSendOnlyOnError;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Empty; runs after the tooltips are set and before the policy values are loaded.
        /// </summary>
        private  void setDefault()
        {
        }

        /// <summary>
        /// True when sending is off, or when it is on and a recipient is filled in. For example,
        /// checked with an empty recipient gives false. The recipient's form is not checked, and an
        /// exception leaves the result false.
        /// </summary>
        public  bool checkFields()
        {
            bool bResult = false;
            try
            {
                if (this.chkLogsSummary.Checked)
                {
                    if (String.IsNullOrEmpty(txtLogsTo.Text))
                        bResult = false;
                    else
                        bResult = true;
                }
                else
                    bResult = true;

            }
            catch (Exception)
            { }
            return bResult;
        }


        /// <summary>
        /// Runs on every keystroke, so the handler always holds the current text.
        /// </summary>
        private  void txtLogsSubject_TextChanged(object sender, EventArgs e)
        {
            this.policy.LogsSubject = this.txtLogsSubject.Text;
        }

        private  void txtLogsTo_TextChanged(object sender, EventArgs e)
        {
            this.policy.LogsTo = this.txtLogsTo.Text;
        }

        private  void chkLogsSummary_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // LogsSend mirrors the box and then drives the enabled state below. Subject,
                // recipient, Test and only-on-error are editable only while sending is on.
                if (chkLogsSummary.Checked)
                    this.policy.LogsSend = true;
                else
                    this.policy.LogsSend = false;

                this.txtLogsSubject.Enabled = this.policy.LogsSend;
                this.txtLogsTo.Enabled = this.policy.LogsSend;
                this.btnTestLogEmail.Enabled = this.policy.LogsSend;
                chkSendOnlyOnError.Enabled = this.policy.LogsSend;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The bool returned by testLogEmail is discarded here.
        /// </summary>
        private  void btnTestLogEmail_Click(object sender, EventArgs e)
        {
            try
            {
                this.testLogEmail(sender, e);
            }
            catch (Exception)
            { }
        }

        private  void chkSendOnlyOnError_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSendOnlyOnError.Checked)
                    this.policy.LogsSendOnlyOnError = true;
                else
                    this.policy.LogsSendOnlyOnError = false;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Runs synchronously on the UI thread. The DoEvents calls let the splash and button state
        /// repaint around the blocking send. The Test button is disabled during the send so it
        /// cannot be pressed again.
        /// </summary>
        public  bool testLogEmail(System.Object sender, System.EventArgs e)
        {
            bool bResult = false;
            try
            {
                FrmSplash splash = new FrmSplash();
                splash.Message.Text = "Sending mail ...";
                splash.Footer.Text = "This may take several minutes. Please wait.";
                splash.Show();
                Application.DoEvents();

                this.btnTestLogEmail.Enabled = false;
                string sResult = String.Empty;
                System.Windows.Forms.Application.DoEvents();
                // policy is passed by ref, so the helper can replace the handler this field refers
                // to. sResult carries the text shown to the user.
                bResult = policy.EOHelper.testLogEmail(sender, e, ref policy, out sResult);
                System.Windows.Forms.Application.DoEvents();
                splash.Close();
                System.Windows.Forms.Application.DoEvents();

                MessageBox.Show(sResult, "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.btnTestLogEmail.Enabled = true;
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception)
            { }
            return bResult;
        }

        /// <summary>
        /// Switches the wait cursor; callers pair true with a later false.
        /// </summary>
        public  void loading(bool bLoading)
        {
            if (bLoading)
                this.Cursor = Cursors.WaitCursor;
            else
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Replaces the empty tooltips set in InitializeComponent with titled texts. All five share
        /// one image looked up from resources under the same key.
        /// </summary>
        private  void setTexte()
        {
            try
            {
                this.superTooltip1.SetSuperTooltip(this.lblLogsSendSummary, new DevComponents.DotNetBar.SuperTooltipInfo("Send Summary", "", "AlteTia can send status notification emails to inform you about errors that may have occurred. If you untick this option no notification emails will be sent.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                this.superTooltip1.SetSuperTooltip(this.lblLogsSubject01i, new DevComponents.DotNetBar.SuperTooltipInfo("Subject", "", "The text specified here will appear in the subject field of the email containing the directory information AlteTia sends to the other exchange organization.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                this.superTooltip1.SetSuperTooltip(this.lblLogsTo01i, new DevComponents.DotNetBar.SuperTooltipInfo("Send to", "", "Notifications can be sent by email to the recipient specified here.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                this.superTooltip1.SetSuperTooltip(this.lblLogsTest01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the user’s mailbox and send a test email to the recipient.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                this.superTooltip1.SetSuperTooltip(this.lblSendOnlyOnError01i, new DevComponents.DotNetBar.SuperTooltipInfo("Send only on error", "", "AlteTia will send only status notification mails, if at least one error occurred during a running policy." + System.Environment.NewLine + System.Environment.NewLine + "Note: AlteTia does not send a status notification mail if a policy has not been started due to an error.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            }
            catch (Exception)
            { }
        }
    }
}
