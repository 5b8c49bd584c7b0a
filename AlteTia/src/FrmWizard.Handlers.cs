/*
 * Event handlers that connect the wizard's controls to the shared policy object. Each control
 * change is written straight into a policy property, so the policy always matches what the form
 * shows. The test buttons for FTP and the network share follow the same pattern: call
 * loading(true), write a temporary test file with policy.writeTestfile, run one transfer in the
 * direction the policy names, delete the test file, call loading(false), and report the result in
 * a message box. The direction test is always a prefix check of policy.Direction against the names
 * of DirectionType.export or DirectionType.import.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AlteTiaLibrary;

namespace AlteTia
{
    partial class FrmWizard
    {
        #region Handlers

        // Wired by the designer code (or attached at run time), defined in no other piece.

        /// <summary>
        /// Export: chooses the file to write, as .zip or .xml after the compress box. Import: the
        /// file to read, or the folder when all files of a folder are imported.
        /// </summary>
        private void btnDataFile_Click(object sender, EventArgs e)
        {
            // Any exception from the dialogs is caught and ignored, so the text box keeps its old
            // value.
            try
            {
                // On import, a ticked compress box swaps the file picker for a folder picker and
                // returns before the file dialog is built.
                if (policy.Direction.StartsWith(DirectionType.import.ToString()) && chkCompressManual.Checked)
                {
                    using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                    {
                        folderDialog.SelectedPath = PolicyHandler.datafolder;
                        if (folderDialog.ShowDialog() == DialogResult.OK)
                            txtDataFile.Text = folderDialog.SelectedPath;
                    }
                    return;
                }
                // The cast to FileDialog gives both branches of the conditional one type: export
                // gets a save dialog and import an open dialog.
                using (FileDialog fileDialog = policy.Direction.StartsWith(DirectionType.export.ToString()) ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = PolicyHandler.datafolder;
                    // The filter depends only on the compress box, whatever the direction.
                    fileDialog.Filter = chkCompressManual.Checked ? PolicyHandler.zipFilter : PolicyHandler.xmlFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                        txtDataFile.Text = fileDialog.FileName;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtDataFile_TextChanged(object sender, EventArgs e)
        {
            // This runs on every edit, so policy.manual holds each partial or empty text as it is
            // typed, not only a finished path.
            policy.manual = txtDataFile.Text;
        }

        /// <summary>
        /// Export: uploads a test file beside the data file and deletes it again. Import: downloads
        /// the data file into the test file. The result is shown in a message box.
        /// </summary>
        private void btnTestFTP_Click(object sender, EventArgs e)
        {
            loading(true);
            // The test file is created before the try block, so the delete after the try and catch
            // always has a path to work on.
            string testfile = policy.writeTestfile();
            try
            {
                // One credential object serves both the WebClient transfer and the FtpWebRequest
                // delete.
                NetworkCredential credential = new NetworkCredential(policy.FtpUsername, policy.FtpPassword);
                WebProxy proxy = null;
                if (!string.IsNullOrEmpty(policy.FtpProxyAddress))
                {
                    // An empty port falls back to 8080. A port that is not a number makes
                    // Convert.ToInt32 throw, which is reported as a failed test.
                    proxy = new WebProxy(policy.FtpProxyAddress, string.IsNullOrEmpty(policy.FtpProxyPort) ? 8080 : Convert.ToInt32(policy.FtpProxyPort));
                    proxy.Credentials = new NetworkCredential(policy.FtpProxyUsername, policy.FtpProxyPassword, policy.FtpProxyDomain);
                }
                using (WebClient client = new WebClient())
                {
                    client.Credentials = credential;
                    // A null proxy means the WebClient uses no proxy at all, rather than the
                    // default one.
                    client.Proxy = proxy;
                    if (policy.Direction.StartsWith(DirectionType.export.ToString()))
                    {
                        // Keeps FtpUri up to and including its last slash and appends the test
                        // file's name. For example, a URI ending in "/out/data.zip" and a test
                        // file "t.tmp" give a URI ending in "/out/t.tmp".
                        string uri = policy.FtpUri.Substring(0, policy.FtpUri.LastIndexOf("/") + 1) + Path.GetFileName(testfile);
                        client.UploadFile(uri, testfile);
                        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                        request.Method = WebRequestMethods.Ftp.DeleteFile;
                        request.Credentials = credential;
                        request.Proxy = proxy;
                        // The delete request uses the same URI, credentials and proxy as the
                        // upload. Closing the response releases it once the server has answered.
                        request.GetResponse().Close();
                    }
                    else
                    {
                        // Import downloads the real data file over the test file's path, and the
                        // delete below then removes that copy.
                        client.DownloadFile(policy.FtpUri, testfile);
                    }
                }
                MessageBox.Show("FTP test successful.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("FTP test failed.\n\n" + ex.Message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The test file is deleted whether the test passed or failed, and a failed delete is
            // ignored.
            try { File.Delete(testfile); }
            catch (Exception) { }
            loading(false);
        }

        /// <summary>
        /// Export, or import of a whole folder: copies a test file into the share folder with the
        /// share account. Import of one file: copies the data file into the test file.
        /// </summary>
        private void btnTestNetworkShare_Click(object sender, EventArgs e)
        {
            loading(true);
            string testfile = policy.writeTestfile();
            // Stays false if anything throws, so every exception ends in the "failed" message.
            bool bOK = false;
            try
            {
                // For a single-file import, the share path is the source and the local test file
                // is the target.
                if (policy.Direction.StartsWith(DirectionType.import.ToString()) && !policy.ImportAllFilesInFolder)
                {
                    bOK = policy.transferShare(policy.NetworkSharePath, testfile, policy.NetworkShareDomain, policy.NetworkShareUsername, policy.NetworkSharePassword);
                }
                else
                {
                    // Import treats NetworkSharePath as the folder itself and trims trailing
                    // backslashes: "X:\in\" gives "X:\in". Export cuts off the last path part:
                    // "X:\out\data.zip" gives "X:\out". An export path with no backslash makes
                    // Substring throw, and the test fails.
                    string folder = policy.Direction.StartsWith(DirectionType.import.ToString()) ? policy.NetworkSharePath.TrimEnd('\\') : policy.NetworkSharePath.Substring(0, policy.NetworkSharePath.LastIndexOf("\\"));
                    string target = folder + "\\" + Path.GetFileName(testfile);
                    bOK = policy.transferShare(testfile, target, policy.NetworkShareDomain, policy.NetworkShareUsername, policy.NetworkSharePassword);
                    // Removes the copy left in the share folder. A failed delete is ignored and
                    // does not change bOK.
                    try { File.Delete(target); }
                    catch (Exception) { }
                }
            }
            catch (Exception)
            {
            }
            try { File.Delete(testfile); }
            catch (Exception) { }
            loading(false);
            // The result is shown only after loading(false), so the busy state has ended before
            // the message box appears.
            if (bOK)
                MessageBox.Show("Network share test successful.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Network share test failed. Details are written to the log.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Symmetric: one side generates the key and hands it over, the other side opens it.
        /// Asymmetric: the import side generates the key pair and hands over the public key, which
        /// the export side opens. Also called with null arguments by setStep(5).
        /// </summary>
        private void chkEncryption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A null Direction throws here, and the catch leaves both buttons as they were.
                bool bExport = policy.Direction.StartsWith(DirectionType.export.ToString());
                // Symmetric enables both buttons. Asymmetric enables Open only on export and
                // Generate only on import. With neither box ticked, both buttons are disabled.
                btnEncryptionKeyOpen.Enabled = chkEncryptionSymmetric.Checked || (chkEncryptionAsymmetric.Checked && bExport);
                btnEncryptionKeyGenerate.Enabled = chkEncryptionSymmetric.Checked || (chkEncryptionAsymmetric.Checked && !bExport);
            }
            catch (Exception)
            {
            }
        }

        private void btnEncryptionKeyOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = PolicyHandler.keyfolder;
                    fileDialog.Filter = PolicyHandler.xmlFilter;
                    // Because of the short-circuit, importKey runs only after OK. The key type is
                    // symmetric when that box is ticked and asymmetric otherwise.
                    if (fileDialog.ShowDialog() == DialogResult.OK && !policy.importKey(fileDialog.FileName, chkEncryptionSymmetric.Checked ? Key.symmetric : Key.asymmetric))
                        MessageBox.Show("The key could not be imported. Details are written to the log.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown with their text, while a false result from importKey points
                // to the log instead.
                MessageBox.Show("The key could not be imported.\n\n" + ex.Message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEncryptionKeyGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    fileDialog.InitialDirectory = PolicyHandler.keyfolder;
                    fileDialog.Filter = PolicyHandler.xmlFilter;
                    // Unlike the Open handler, an exception here is caught without any message;
                    // only a false result from generateKey is reported.
                    if (fileDialog.ShowDialog() == DialogResult.OK && !policy.generateKey(fileDialog.FileName, chkEncryptionSymmetric.Checked ? Key.symmetric : Key.asymmetric))
                        MessageBox.Show("The key could not be generated. Details are written to the log.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The schedule choice stores the value ScheduleIsTime compares ("no", "weekly",
        /// "monthly") and shows only the tab of the chosen schedule.
        /// </summary>
        private void chkScheduleNo_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler acts only when its box becomes checked, so the box losing its check
            // does not overwrite the choice.
            if (chkScheduleNo.Checked)
                showSchedule("no");
        }

        private void chkScheduleWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScheduleWeekly.Checked)
                showSchedule("weekly");
        }

        private void chkScheduleMonthly_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScheduleMonthly.Checked)
                showSchedule("monthly");
        }

        private void showSchedule(string schedule)
        {
            // The tab item and its panel are toggled together. "no" hides both schedule tabs.
            tabItemScheduleWeekly.Visible = schedule.Equals("weekly");
            tabScheduleWeekly.Visible = schedule.Equals("weekly");
            tabItemScheduleMonthly.Visible = schedule.Equals("monthly");
            tabScheduleMonthly.Visible = schedule.Equals("monthly");
            // An exception from the policy setter is ignored, so the tabs can change even if the
            // value is not stored.
            try { policy.Schedule = schedule; }
            catch (Exception) { }
        }

        /// <summary>
        /// The ticked days as child elements whose text ScheduleIsTime compares: the English day
        /// name (chkScheduleMonday gives "Monday") or the day of the month (chkSchedule5 gives "5").
        /// </summary>
        private string scheduleDays(Control panel)
        {
            string days = string.Empty;
            // Days come out in the order of panel.Controls. For example, Monday and Friday ticked
            // give "<day>Monday</day><day>Friday</day>", and no ticks give an empty string.
            foreach (Control control in panel.Controls)
            {
                // Every control whose name starts with "chkSchedule" must be a CheckBoxX, or the
                // cast throws.
                if (control.Name.StartsWith("chkSchedule") && ((DevComponents.DotNetBar.Controls.CheckBoxX)control).Checked)
                    days += "<day>" + control.Name.Substring("chkSchedule".Length) + "</day>";
            }
            return days;
        }

        private void chkScheduleWeeklyValue_CheckedChanged(object sender, EventArgs e)
        {
            // The whole panel is read again on each change, so one handler can serve every day
            // box.
            policy.ScheduleWeekly = scheduleDays(pnScheduleWeekly);
        }

        private void chkScheduleMonthlyValue_CheckedChanged(object sender, EventArgs e)
        {
            policy.ScheduleMonthly = scheduleDays(pnScheduleMonthly);
        }

        /// <summary>
        /// The start time wraps like the end time in FrmWizard.4.cs: past 23 (59) gives 0, below
        /// 0 gives 23 (59).
        /// </summary>
        private void iinputWeeklyHour_ValueChanged(object sender, EventArgs e)
        {
            // A value of 24 becomes 0, and -1 becomes 23. Text is set too, so the display shows
            // the wrapped value.
            if (this.iinputWeeklyHour.Value > 23)
            {
                this.iinputWeeklyHour.Value = 0;
                this.iinputWeeklyHour.Text = "0";
            }
            if (this.iinputWeeklyHour.Value < 0)
            {
                this.iinputWeeklyHour.Value = 23;
                this.iinputWeeklyHour.Text = "23";
            }
            // The value is stored only after wrapping, so the policy holds an hour from 0 to 23.
            policy.ScheduleWeeklyHour = this.iinputWeeklyHour.Value;
        }

        private void iinputWeeklyMinutes_ValueChanged(object sender, EventArgs e)
        {
            // A value of 60 becomes 0 and -1 becomes 59, so the policy holds minutes from 0 to 59.
            if (this.iinputWeeklyMinutes.Value > 59)
            {
                this.iinputWeeklyMinutes.Value = 0;
                this.iinputWeeklyMinutes.Text = "0";
            }
            if (this.iinputWeeklyMinutes.Value < 0)
            {
                this.iinputWeeklyMinutes.Value = 59;
                this.iinputWeeklyMinutes.Text = "59";
            }
            policy.ScheduleWeeklyMinutes = this.iinputWeeklyMinutes.Value;
        }

        private void iinputMonthlyHour_ValueChanged(object sender, EventArgs e)
        {
            // The monthly hour wraps in the same way as the weekly hour.
            if (this.iinputMonthlyHour.Value > 23)
            {
                this.iinputMonthlyHour.Value = 0;
                this.iinputMonthlyHour.Text = "0";
            }
            if (this.iinputMonthlyHour.Value < 0)
            {
                this.iinputMonthlyHour.Value = 23;
                this.iinputMonthlyHour.Text = "23";
            }
            policy.ScheduleMonthlyHour = this.iinputMonthlyHour.Value;
        }

        private void iinputMonthlyMinutes_ValueChanged(object sender, EventArgs e)
        {
            // The monthly minutes wrap in the same way as the weekly minutes.
            if (this.iinputMonthlyMinutes.Value > 59)
            {
                this.iinputMonthlyMinutes.Value = 0;
                this.iinputMonthlyMinutes.Text = "0";
            }
            if (this.iinputMonthlyMinutes.Value < 0)
            {
                this.iinputMonthlyMinutes.Value = 59;
                this.iinputMonthlyMinutes.Text = "59";
            }
            policy.ScheduleMonthlyMinutes = this.iinputMonthlyMinutes.Value;
        }

        #endregion
    }
}
