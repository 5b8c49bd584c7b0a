/*
 * Runs three actions of the main form: opening a log entry from the logging list, cloning the
 * selected policy, and switching the window into a test view that checks the current policy. A
 * double-click on a log row opens the file named in that row with the log viewer when the row is
 * grouped, and with notepad otherwise or when the viewer fails. Cloning shows a dialog filled from
 * the policy's name, description and enabled flag, then saves with the edited values and reloads
 * both the policy and the policy list. Testing first settles unsaved changes, then hides every
 * other panel and most toolbar buttons and passes the results list and the policy to PolicyTest.
 * All three handlers work on the form's shared policy field.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;
using System.Security.Principal;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using AlteTiaLibrary;
using Microsoft.Win32;


namespace AlteTia
{
    public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
    {

        #region - BarMain btn_Click methods.

        #region - LogViewer double click.

        private void lvAlteTiaLoggingMain_DoubleClick(object sender, EventArgs e)
        {
            if (lvAlteTiaLoggingMain.SelectedItems[0] != null)
            {
                bool bOpenLog = false;
                string sData = string.Empty;
                // Grouped rows go to the log viewer first; ungrouped rows go straight to notepad.
                if (lvAlteTiaLoggingMain.SelectedItems[0].Group != null)
                {
                    try
                    {
                        ProcessStartInfo psi = new ProcessStartInfo("AlteTiaLogViewer.exe");
                        // The file path in subitem 11 is wrapped in quotes so that a path with
                        // spaces reaches the viewer as one argument.
                        psi.Arguments = "\"" + lvAlteTiaLoggingMain.SelectedItems[0].SubItems[11].Text + "\"";
                        psi.RedirectStandardOutput = true;
                        psi.UseShellExecute = false;
                        psi.CreateNoWindow = true;
                        Process.Start(psi);
                    }
                    catch (Exception ex)
                    {
                        // The viewer's error is kept in sData, so if notepad also fails the
                        // message box shows both errors.
                        sData = "Cannot open AlteTiaLogViewer.\n\n" + ex.Message + "\n\n";
                        bOpenLog = true;
                    }
                }
                else
                {
                    bOpenLog = true;
                }
                // bOpenLog is true when the row has no group or when starting the viewer threw.
                if (bOpenLog)
                {
                    try
                    {
                        ProcessStartInfo psi = new ProcessStartInfo("notepad.exe");
                        psi.Arguments = "\"" + lvAlteTiaLoggingMain.SelectedItems[0].SubItems[11].Text + "\"";
                        psi.RedirectStandardOutput = true;
                        psi.UseShellExecute = false;
                        psi.CreateNoWindow = true;
                        Process.Start(psi);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(sData + "Cannot open notepad.\n\n" + ex.Message, "Error");
                    }
                }
            }
        }

        #endregion

        #region - btnBarMainClone

        private void btnBarMainClone_Click(object sender, EventArgs e)
        {
            try
            {
                if (policy != null)
                {
                    FrmPolicyClone cloneDialog = new FrmPolicyClone();
                    // The dialog opens with the current values and "Clone of " in front of the
                    // name, and the user can edit them.
                    cloneDialog.txtGeneralPolicyName.Text = "Clone of " + policy.PolicyName;
                    cloneDialog.txtGeneralDescription.Text = policy.Description;
                    cloneDialog.chkGeneralEnabled.Checked = policy.Enabled;
                    cloneDialog.ShowDialog();
                    // bClone is set by the dialog; if it is false, nothing is saved.
                    if (cloneDialog.bClone)
                    {
                        PolicyHandler tempPolicy = new PolicyHandler();
                        tempPolicy = policy;
                        // The file name is cleared before save, and the name read back after save
                        // is the one loaded into the form.
                        tempPolicy.clearPolicyFileName();
                        tempPolicy.PolicyName = cloneDialog.txtGeneralPolicyName.Text;
                        tempPolicy.Description = cloneDialog.txtGeneralDescription.Text;
                        tempPolicy.Enabled = cloneDialog.chkGeneralEnabled.Checked;
                        tempPolicy.save();
                        loadPolicy(tempPolicy.getPolicyFileName());
                        // The policy list is rebuilt so the new clone appears in it.
                        getPolicies();
                    }
                }
                else
                {
                    MessageBox.Show("Please select a policy.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region - btnBarMainTest

        private void btnBarMainTest_Click(object sender, EventArgs e)
        {
            try
            {
                // With unsaved changes, Yes saves them; No marks the policy as saved and reloads
                // it from its file, dropping the edits held in memory.
                if (!policy.Saved)
                {
                    if (DialogResult.Yes == MessageBox.Show("Do you want save this policy?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        policy.save();
                    }
                    else
                    {
                        policy.Saved = true;
                        loadPolicy(policy.getFilePath());
                    }
                    // The save buttons are refreshed after either answer.
                    saveButtons();
                }
                // loading(true) is paired with loading(false) at the end, which runs after both
                // catch blocks, so it is reached even when a step throws.
                loading(true);
                try
                {
                    // Every tab page is hidden first, so only the test tab is shown in the details
                    // area, which then fills the window.
                    for (int i = 0; i < tabControlDetails.Controls.Count; i++)
                    {
                        tabControlDetails.Controls[i].Visible = false;
                    }
                    tabDetailsTestPolicy.Visible = true;
                    tabControlMain.Visible = false;
                    expandableSplitter2.Visible = false;
                    tabControlDetails.Visible = true;
                    tabControlDetails.Dock = DockStyle.Fill;

                    advTreeMain.Visible = false;
                    expandableSplitter1.Visible = false;

                    btnHBFile.Enabled = false;
                    btnHBAction.Enabled = false;
                    btnHBOptions.Enabled = false;
                    btnHBHelp.Enabled = false;

                    btnBarMainNew.Visible = false;
                    btnBarMainDelete.Visible = false;
                    btnBarMainClone.Visible = false;
                    btnBarMainRun.Visible = false;
                    btnBarMainTest.Visible = false;
                    btnBarMainStop.Visible = false;
                    // Close is the only main bar button left visible, so it is the way out of the
                    // test view.
                    btnBarMainClose.Visible = true;
                    btnBarMainStatus.Visible = false;
                    btnBarMainObjectCounter.Visible = false;
                    try
                    {
                        barMain.RecalcLayout();
                    }
                    catch(Exception)
                    {
                    }

                    // DoEvents lets the hidden and resized controls repaint before the check runs
                    // on the UI thread.
                    Application.DoEvents();
                    checkPolicy();
                    Application.DoEvents();
                }
                catch (Exception)
                {

                }
            }
            catch (Exception)
            {

            }
            loading(false);
        }

        private void checkPolicy()
        {
            try
            {
                PolicyTest pt = new PolicyTest();
                // The results list and the policy are passed by ref, so checkPolicy can replace
                // the form's own references.
                pt.checkPolicy(ref lvPolicyTest, ref policy);
                pt = null;
                // The test object's reference is cleared and a garbage collection is forced once
                // the check has finished.
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion
    }
}
