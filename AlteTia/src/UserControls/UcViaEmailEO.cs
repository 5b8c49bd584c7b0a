/*
 * Edits a policy's mail subject and recipient and lets the user send a test mail. loadPolicy
 * stores the policy, sets labels, tooltips and visibility according to whether Direction starts
 * with "export" or "import", and then copies MailSubject and MailTo into the text boxes. After
 * that, the TextChanged handlers write every edit straight back into the stored policy.
 * checkFields, testEmail and both handlers all use that policy, so loadPolicy must run before any
 * of them; the parameterless constructor leaves it null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AlteTiaLibrary;

namespace AlteTia.UserControls {
    public partial class UcViaEmailEO : UserControl {
        
        /// <summary>
        /// Set only by loadPolicy. The TextChanged handlers, checkFields and testEmail read or
        /// write through it.
        /// </summary>
        private PolicyHandler policy = null;
        /// <summary>
        /// Used by setTexte to load tooltip images by resource key.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(UcViaEmailEO));

        public UcViaEmailEO() {
            InitializeComponent();
        }
        public UcViaEmailEO(ref PolicyHandler policy) {
            InitializeComponent();
            loadPolicy(ref policy);
        }
        public void loadPolicy(ref PolicyHandler policy) {
            this.policy = policy;
            // textvalues according AD-Direction depending
            setTexte();
            // settings depending on AD-Direction
            setDefault();
            // Assigning Text can raise the TextChanged handlers, which write the same values back
            // into policy. An exception here is swallowed, and the boxes keep their previous text.
            try {
                txtMailSubject.Text = policy.MailSubject;
                txtMailTo.Text = policy.MailTo;
            } catch (Exception) { }
        }

        /// <summary>
        /// The recipient label, box and info icon show only when Direction starts with "export".
        /// For example, "import…" or any other value hides all three.
        /// </summary>
        private void setDefault() {
            // visible or not
            if (policy.Direction.StartsWith("export")) {
                lblMailTo.Visible = true;
                txtMailTo.Visible = true;
                lblMailTo01i.Visible = true;
            } else {
                lblMailTo.Visible = false;
                txtMailTo.Visible = false;
                lblMailTo01i.Visible = false;
            }
        }
        /// <summary>
        /// Returns true for non-export policies. For export it returns true only when the recipient
        /// box is non-empty, and whitespace counts as filled. If policy or Direction is null, the
        /// exception is caught and false is returned.
        /// </summary>
        public bool checkFields() {
            bool bValid = false;
            try {
                // mailto is mandatory field
                if (policy.Direction.StartsWith("export")) {
                    if (string.IsNullOrEmpty(txtMailTo.Text)) {
                        bValid = false;
                    } else {
                        bValid = true;
                    }
                } else {
                    bValid = true;
                }
            }
            catch (Exception) {}
            return bValid;    
        }
        private void txtMailSubject_TextChanged(object sender, EventArgs e) {
            policy.MailSubject = txtMailSubject.Text;
        }
        private void txtMailTo_TextChanged(object sender, EventArgs e) {
            policy.MailTo = txtMailTo.Text;
        }
        private void btnTestEmail_Click(object sender, EventArgs e) {
            try {
                testEmail(sender, e);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Shows a splash, disables the button and runs the helper's test on the UI thread. The
        /// DoEvents calls let the splash repaint while the test runs. It returns the helper's
        /// result and shows its message. If any step throws, the remaining steps are skipped: the
        /// splash is not closed, the button is not re-enabled, and false is returned.
        /// </summary>
        public bool testEmail(object sender, EventArgs e) {
            bool bRetval = false;
            try {
                FrmSplash splash = new FrmSplash();
                splash.Message.Text = "Sending mail ...";
                splash.Footer.Text = "This may take several minutes. Please wait.";
                splash.Show(); Application.DoEvents();
                btnTestEmail.Enabled = false;
                string msg = string.Empty;
                Application.DoEvents();
                bRetval = policy.EOHelper.testViaEmail(sender, e, ref policy, out msg);
                Application.DoEvents();
                splash.Close(); Application.DoEvents();
                MessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnTestEmail.Enabled = true;
                Application.DoEvents();
            } catch (Exception) {}
            return bRetval;
        }
        /// <summary>
        /// Sets this control's cursor to the wait cursor while bLoading is true and back to the
        /// default otherwise.
        /// </summary>
        public void loading(bool bLoading) {
            if (bLoading) {
                this.Cursor = Cursors.WaitCursor;
            } else {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// For export, the tooltips describe subject, recipient and test. For import, the subject
        /// label becomes a filter and no recipient tooltip is set, since setDefault hides those
        /// controls. A Direction starting with neither keeps the designer's texts.
        /// </summary>
        private void setTexte() {
            // export
            if (policy.Direction.StartsWith("export")) {
                lblMailSubject.Text = "Subject";
                superTooltip1.SetSuperTooltip(lblMailSubject01i, new SuperTooltipInfo("Subject", "", "The text specified here will appear in the subject field of the email containing the directory information AlteTia sends to the other exchange organization.", (Image)resources.GetObject("lblMailSubject01i.SuperTooltip"), (Image)null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblMailTo01i, new SuperTooltipInfo("Send to", "", "Directory informations are sent by email to the recipient. The recipient usually is a mailbox of the other exchange organization.", (Image)resources.GetObject("lblMailTo01i.SuperTooltip"), (Image)null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblMailTest01i, new SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the user’s mailbox and send a test email to the recipient.", (Image)resources.GetObject("lblMailTest01i.SuperTooltip"), (Image)null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            }
            // import
            if (policy.Direction.StartsWith("import")) {
                lblMailSubject.Text = "Filter: Subject";
                superTooltip1.SetSuperTooltip(lblMailSubject01i, new SuperTooltipInfo("Filter: Subject", "", "If you leave the subject field empty AlteTia will read all messages in the mailbox for checking, if new directory information has been sent from another exchange organization. If you receive directory information from multiple exchange organizations you might distinguish them using different subjects. AlteTia recognizes the strings by using the 'starts with' operator.", (Image)resources.GetObject("lblMailSubject01i.SuperTooltip"), (Image)null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblMailTest01i, new SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the user’s mailbox and send a test email to the recipient.", (Image)resources.GetObject("lblMailTest01i.SuperTooltip"), (Image)null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            }
        }
    }
}
