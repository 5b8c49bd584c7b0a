/*
 * Drives the new-policy wizard and keeps the policy object in step with the form's controls. The
 * page-changing handler picks the target page from the page being left, the Back or Next button,
 * the policy direction and the checked transfer and encryption boxes, and moves the step indicator
 * with setStep. Checkbox and textbox handlers write each choice into the shared policy as it
 * changes, so navigation and the final check read current values. Reaching the finish page runs
 * checkPolicy, and the Finish button saves the policy and closes the form only when the save
 * succeeds.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using AlteTiaLibrary;
using System.IO;
using System.DirectoryServices;
using System.Resources;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using AlteTia.UserControls;


namespace AlteTia
{
  public partial class FrmWizard : DevComponents.DotNetBar.Metro.MetroForm
  {
    /// <summary>
    /// Routes every page change. Each region tests the pair of the page being left and the button
    /// pressed, so only the regions matching that pair run. A matching region sets e.NewPage and
    /// usually calls setStep; where a branch assigns nothing, NewPage keeps the value the wizard
    /// passed in. Regions that check input clear or set the bpStep flags, but they still move on to
    /// the next page when the input is incomplete. Only the credentials test can keep the user on
    /// the current page.
    /// </summary>
    private void wizard1_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
    {
      // Any exception is swallowed. e then holds whatever the failing region had set so far, and
      // the user sees no message.
      try
      {
        #region [from Synchronisation Mode to Credentials]
        // Leaving the sync mode page takes one of two paths. Exchange Online directions go to the
        // credentials page (step 2). Plain import and export skip it and go straight to data
        // transfer mode (step 3).
        if (e.OldPage == wpSynchronisationMode && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // getDirection is compared against DirectionType values here, while some other checks
          // compare the Direction string against the enum's ToString. Both forms have to stay
          // consistent if the direction names change.
          if (policy.getDirection().Equals(DirectionType.exportEO) || policy.getDirection().Equals(DirectionType.importEO))
          {
            // -> Data Transfer Option shows Email of, so show up in the next wizard tab
            chkTransferEmail.Enabled = true;
            // lblStep07 is switched off for Exchange Online here and back on in the other branch.
            // chkSyncMode_CheckedChanged keeps it in line as well.
            lblTransferManual03.Enabled = true;
            // -> Directory Export und Data Export Labels
            lblStep07.Enabled = false;
            // -> show the credentials to connect to the Exchange Server
            setCredentials();
            // setCredentials runs before the page is shown, so the credentials control is prepared
            // by the time the Next test below looks it up.
            e.NewPage = wpCredentials;
            setStep(2);
          }
          else
          {
            // For plain import or export, the email transfer option is disabled only when the
            // ADPrep-only flag is set and the flag for using Exchange Online for mailing is not.
            // For example, with bNoExchangeOnlyADPrep true, bNoExchangeUsingEOforMailing false and
            // Direction "export", the email box is disabled. Every other combination enables it.
            if (bNoExchangeOnlyADPrep && !bNoExchangeUsingEOforMailing && (policy.Direction.Equals(DirectionType.import.ToString()) || policy.Direction.Equals(DirectionType.export.ToString())))
            {
              // -> Data Transfer Option shows Email of, so show up in the next wizard tab
              chkTransferEmail.Enabled = false;
              lblTransferManual03.Enabled = false;
            }
            else
            {
              // -> Data Transfer Option shows Email of, so show up in the next wizard tab
              chkTransferEmail.Enabled = true;
              lblTransferManual03.Enabled = true;
            }
            lblStep07.Enabled = true;
            // Plain directions land on step 3, skipping the credentials step number.
            e.NewPage = wpDataTransferMode;
            setStep(3);
          }
        }
        #endregion
        #region [from Credentials to Data Transfer Mode]
        // Next on the credentials page moves on only if the control keyed "ucEOCredentials" exists
        // and its testCredentials call returns true. A missing control or a failed test keeps the
        // user on the credentials page.
        if (e.OldPage == wpCredentials && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // Test the Exchange Online credentials
          if (wpCredentials.Controls.ContainsKey("ucEOCredentials"))
          {
            // testCredentials is called with null sender and args, as when it is invoked outside
            // an event.
            if ( ((UcEOCredentials)wpCredentials.Controls["ucEOCredentials"]).testCredentials(null, null))
            {
              // Show the next tab
              e.NewPage = wpDataTransferMode;
              setStep(3);
            }
            else
              e.NewPage = wpCredentials;
          }
          else
            e.NewPage = wpCredentials;
        }
        #endregion
        #region [from Credentials to Synchronisation Mode]
        // Back from credentials always returns to sync mode, because only Exchange Online
        // directions reach this page.
        if (e.OldPage == wpCredentials && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpSynchronisationMode;
          setStep(1);
        }
        #endregion
        #region [from Data Transfer Mode to Manual / Email / FTP / Share]
        // The transfer page is chosen by four independent ifs in a fixed order. If more than one
        // box were checked, the last match would win: share over FTP over email over manual.
        if (e.OldPage == wpDataTransferMode && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // Show up manual forms
          if (chkTransferManual.Checked)
          {
            e.NewPage = wpManual;
          }
          // Show up email forms
          if (chkTransferEmail.Checked)
          {
            // setViaEmail prepares the email page before it becomes the target. Every branch below
            // that navigates to wpEmail does the same.
            setViaEmail();
            e.NewPage = wpEmail;
          }
          // Show up ftp forms
          if (chkTransferFTP.Checked)
          {
            e.NewPage = wpFTP;
          }
          // Show up network share forms
          if (chkTransferShare.Checked)
          {
            e.NewPage = wpNetworkShare;
          }
          // Adjust Compression Switch
          if (policy.Direction.StartsWith(DirectionType.export.ToString()))
          {
            chkCompressManual.Visible = true;
            chkCompressFTP.Visible = true;
            chkCompressShare.Visible = true;
            lblCompressManual1i.Visible = true;
            lblCompressFTP1i.Visible = true;
            lblCompressShare1i.Visible = true;
          }
          else
          {
            // For import directions only the FTP compression switch and its label are hidden. The
            // manual and share switches stay visible.
            chkCompressManual.Visible = true;
            chkCompressFTP.Visible = false;
            chkCompressShare.Visible = true;
            lblCompressManual1i.Visible = true;
            lblCompressFTP1i.Visible = false;
            lblCompressShare1i.Visible = true;
          }
          // Step 4 is set even when no transfer box is checked and NewPage was left unchanged.
          setStep(4);
        }
        #endregion
        #region [from Data Transfer Mode to Synchronisation Mode]
        if (e.OldPage == wpDataTransferMode && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          // Back from data transfer mode mirrors the forward path. Exchange Online returns to
          // credentials (re-running setCredentials), and plain directions return to sync mode.
          if (policy.getDirection().Equals(DirectionType.exportEO) || policy.getDirection().Equals(DirectionType.importEO))
          {
            setCredentials();
            e.NewPage = wpCredentials;
            setStep(2);
          }
          else
          {
            e.NewPage = wpSynchronisationMode;
            setStep(1);
          }
        }
        #endregion
        #region [Transfer File: from Manual to Endcryption / Directory Export / Directory Import]
        // The next four regions share one shape. They validate the transfer page into bpStep04.
        // Then they go to encryption (step 5) if it is checked, or else to the directory export or
        // import page (step 6) for the current direction.
        if (e.OldPage == wpManual && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // An empty data file path clears bpStep04. A filled path leaves the flag at whatever
          // value it already had.
          if (String.IsNullOrEmpty(txtDataFile.Text))
            bpStep04 = false;
          if (chkTransferEncryption.Checked)
          {
            e.NewPage = wpEncryption;
            setStep(5);
          }
          else
          {
            // Export and exportEO go to directory export, and import and importEO go to directory
            // import. For any other direction, NewPage is not assigned here.
            if (policy.getDirection().Equals(DirectionType.export) || policy.getDirection().Equals(DirectionType.exportEO))
            {
              setDirectoryExport();
              e.NewPage = wpDirectoryExport;
            }
            if (policy.getDirection().Equals(DirectionType.import) || policy.getDirection().Equals(DirectionType.importEO))
            {
              setDirectoryImport();
              e.NewPage = wpDirectoryImport;
            }
            setStep(6);
          }
        }
        #endregion
        #region [Transfer File: from Manual to Data Transfer Mode]
        if (e.OldPage == wpManual && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpDataTransferMode;
          setStep(3);
        }
        #endregion
        #region [Transfer Email: from Email to Endcryption / Directory Export /  Directory Import]
        // bpStep04 is reset first and then set from the email control's checkFields. If the
        // "ucViaEmailEO" control is absent, the flag stays false.
        if (e.OldPage == wpEmail && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // check if all fields are filled out
          bpStep04 = false;
          if (wpEmail.Controls.ContainsKey("ucViaEmailEO"))
          {
            bpStep04 = ((UcViaEmailEO)wpEmail.Controls["ucViaEmailEO"]).checkFields();
          }
          if (chkTransferEncryption.Checked)
          {
            e.NewPage = wpEncryption;
            setStep(5);
          }
          else
          {
            if (policy.getDirection().Equals(DirectionType.export) || policy.getDirection().Equals(DirectionType.exportEO))
            {
              setDirectoryExport();
              e.NewPage = wpDirectoryExport;
            }
            if (policy.getDirection().Equals(DirectionType.import) || policy.getDirection().Equals(DirectionType.importEO))
            {
              setDirectoryImport();
              e.NewPage = wpDirectoryImport;
            }
            setStep(6);
          }
        }
        #endregion
        #region [Transfer Email: from Email to Data Transfer Mode]
        if (e.OldPage == wpEmail && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpDataTransferMode;
          setStep(3);
        }
        #endregion
        #region [from FTP to Endcryption / Directory Export / Directory Import]
        // FTP counts as complete when URI, username and password are all non-empty. The proxy
        // fields are optional and are not checked.
        if (e.OldPage == wpFTP && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // check if all fields are filled out
          if (String.IsNullOrEmpty(txtFTPuri.Text) || String.IsNullOrEmpty(txtFTPUsername.Text) || String.IsNullOrEmpty(txtFTPPassword.Text))
            bpStep04 = false;
          else
            bpStep04 = true;
          if (chkTransferEncryption.Checked)
          {
            e.NewPage = wpEncryption;
            setStep(5);
          }
          else
          {
            if (policy.getDirection().Equals(DirectionType.export) || policy.getDirection().Equals(DirectionType.exportEO))
            {
              setDirectoryExport();
              e.NewPage = wpDirectoryExport;
            }
            if (policy.getDirection().Equals(DirectionType.import) || policy.getDirection().Equals(DirectionType.importEO))
            {
              setDirectoryImport();
              e.NewPage = wpDirectoryImport;
            }
            setStep(6);
          }
        }
        #endregion
        #region [from FTP to Data Transfer Mode]
        if (e.OldPage == wpFTP && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpDataTransferMode;
          setStep(3);
        }
        #endregion
        #region [from Network Share to Endcryption / Directory Export / Directory Import]
        // A network share needs all four fields (path, username, password and domain) before
        // bpStep04 becomes true.
        if (e.OldPage == wpNetworkShare && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // check if all fields are filled out
          if (String.IsNullOrEmpty(txtSharePath.Text) || String.IsNullOrEmpty(txtShareUsername.Text) || String.IsNullOrEmpty(txtSharePassword.Text) || String.IsNullOrEmpty(txtShareDomain.Text))
            bpStep04 = false;
          else
            bpStep04 = true;
          if (chkTransferEncryption.Checked)
          {
            e.NewPage = wpEncryption;
            setStep(5);
          }
          else
          {
            if (policy.getDirection().Equals(DirectionType.export) || policy.getDirection().Equals(DirectionType.exportEO))
            {
              setDirectoryExport();
              e.NewPage = wpDirectoryExport;
            }
            if (policy.getDirection().Equals(DirectionType.import) || policy.getDirection().Equals(DirectionType.importEO))
            {
              setDirectoryImport();
              e.NewPage = wpDirectoryImport;
            }
            setStep(6);
          }
        }
        #endregion
        #region [from Network Share to Data Transfer Mode]
        if (e.OldPage == wpNetworkShare && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpDataTransferMode;
          setStep(3);
        }
        #endregion
        #region [from Endcryption to Directory Export / Directory Import]
        // bpStep05 is true when at least one of the asymmetric or symmetric encryption boxes is
        // checked.
        if (e.OldPage == wpEncryption && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          if (!chkEncryptionAsymmetric.Checked && !chkEncryptionSymmetric.Checked)
            bpStep05 = false;
          else
            bpStep05 = true;
          if (policy.getDirection().Equals(DirectionType.export) || policy.getDirection().Equals(DirectionType.exportEO))
          {
            setDirectoryExport();
            e.NewPage = wpDirectoryExport;
          }
          if (policy.getDirection().Equals(DirectionType.import) || policy.getDirection().Equals(DirectionType.importEO))
          {
            setDirectoryImport();
            e.NewPage = wpDirectoryImport;
          }
          setStep(6);
        }
        #endregion
        #region [from Endcryption to Transfer Records]
        // Back from encryption returns to whichever transfer page is checked, using the same
        // last-match order as the forward path. setStep(4) runs first, even when no box is
        // checked.
        if (e.OldPage == wpEncryption && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          setStep(4);
          if (chkTransferManual.Checked)
          {
            e.NewPage = wpManual;
          }
          if (chkTransferEmail.Checked)
          {
            setViaEmail();
            e.NewPage = wpEmail;
          }
          if (chkTransferFTP.Checked)
          {
            e.NewPage = wpFTP;
          }
          if (chkTransferShare.Checked)
          {
            e.NewPage = wpNetworkShare;
          }
        }
        #endregion
        #region [Directory Export to Logfile]
        // setLogs prepares the log page before the move to step 7. The import path below does the
        // same.
        if (e.OldPage == wpDirectoryExport && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          setLogs();
          e.NewPage = wpLogs;
          setStep(7);
        }
        #endregion
        #region [Directory Export to Endcryption / Transfer Records]
        // With encryption on, only the step marker is set to 5 and NewPage is not assigned, so the
        // target stays as the wizard passed it. Without encryption, the user returns to the
        // checked transfer page at step 4.
        if (e.OldPage == wpDirectoryExport && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          if (chkTransferEncryption.Checked)
          {
            setStep(5);
          }
          else
          {
            setStep(4);
            if (chkTransferManual.Checked)
            {
              e.NewPage = wpManual;
            }
            if (chkTransferEmail.Checked)
            {
              setViaEmail();
              e.NewPage = wpEmail;
            }
            if (chkTransferFTP.Checked)
            {
              e.NewPage = wpFTP;
            }
            if (chkTransferShare.Checked)
            {
              e.NewPage = wpNetworkShare;
            }
          }
        }
        #endregion
        #region [Directory Import to Endcryption / Transfer Records]
        // Same back logic as directory export: step 5 only when encrypting, otherwise the checked
        // transfer page.
        if (e.OldPage == wpDirectoryImport && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          if (chkTransferEncryption.Checked)
          {
            setStep(5);
          }
          else
          {
            setStep(4);
            if (chkTransferManual.Checked)
            {
              e.NewPage = wpManual;
            }
            if (chkTransferEmail.Checked)
            {
              setViaEmail();
              e.NewPage = wpEmail;
            }
            if (chkTransferFTP.Checked)
            {
              e.NewPage = wpFTP;
            }
            if (chkTransferShare.Checked)
            {
              e.NewPage = wpNetworkShare;
            }
          }
        }
        #endregion
        #region [Directory Import to Logfile]
        if (e.OldPage == wpDirectoryImport && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          setLogs();
          e.NewPage = wpLogs;
          setStep(7);
        }
        #endregion
        #region [Logfile to Schedule the Policy]
        // bpStep07 is set from the "ucLogsEO" control's checkFields when that control exists.
        // Otherwise the flag keeps its earlier value. The move to scheduling happens either way.
        if (e.OldPage == wpLogs && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          // check if all fields are filled out
          if (wpLogs.Controls.ContainsKey("ucLogsEO"))
          {
            bpStep07 = ((UcLogsEO)wpLogs.Controls["ucLogsEO"]).checkFields();
          }
          e.NewPage = wpScheduleService;
          setStep(8);
        }
        #endregion
        #region [Logfile to Directory Export / Directory Import]
        if (e.OldPage == wpLogs && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          // The direction is tested by its text prefix, so "export" and "exportEO" both return to
          // directory export. Every other value goes to directory import.
          if (policy.getDirection().ToString().StartsWith("export"))
          {
            setDirectoryExport();
            e.NewPage = wpDirectoryExport;
            setStep(6);
          }
          else
          {
            setDirectoryImport();
            e.NewPage = wpDirectoryImport;
            setStep(6);
          }
        }
        #endregion
        #region [Schedule the Service from here to General]
        // Scheduling leads to the general page, which carries step 9.
        if (e.OldPage == wpScheduleService && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          e.NewPage = wpGeneral;
          setStep(9);
        }
        #endregion
        #region [Schedule the Service from here to Logfile]
        if (e.OldPage == wpScheduleService && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpLogs;
          setStep(7);
        }
        #endregion
        #region [from General to Finish]
        // The general page's name, description and enabled state are copied into the policy only
        // here, on Next. Text typed there is not in the policy until the user leaves forward.
        if (e.OldPage == wpGeneral && e.PageChangeSource == eWizardPageChangeSource.NextButton)
        {
          policy.PolicyName = txtGeneralPolicyName.Text;
          policy.Description = txtGeneralDescription.Text;
          policy.Enabled = chkGeneralEnabled.Checked;
          e.NewPage = wpFinish;
          // The finish page shares step 9 with the general page, so the step indicator does not
          // advance here.
          setStep(9);
        }
        #endregion
        #region [from General to Schedule the Service]
        if (e.OldPage == wpGeneral && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpScheduleService;
          setStep(8);
        }
        #endregion
        #region [from Finish to General]
        // Back from finish stays at step 9 for the same reason.
        if (e.OldPage == wpFinish && e.PageChangeSource == eWizardPageChangeSource.BackButton)
        {
          e.NewPage = wpGeneral;
          setStep(9);
        }
        #endregion
      }
      catch (Exception)
      {
      }
    }


    /// <summary>
    /// Fires after a page change has completed. Only arrival on the finish page triggers the policy
    /// check.
    /// </summary>
    private void wizardNewPolicy_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
    {
      // Application.DoEvents around checkPolicy lets the loading indicator paint before the check
      // blocks the UI thread, and repaint after it.
      if (wizardNewPolicy.SelectedPage == wpFinish)
      {
        #region Check Policy
        loading(true);

        // Display
        Application.DoEvents();

        // check
        checkPolicy();

        // Display
        Application.DoEvents();

        // checkPolicy already calls loading(true) and loading(false) itself, so this outer call is
        // the second time loading(false) runs.
        loading(false);
        #endregion
      }
    }


    #region Functions for Checking
    /// <summary>
    /// function to check all Policy settings if they are valid
    /// </summary>
    private  void checkPolicy()
    {
      // loading(false) sits after the try/catch, so it runs even when the test throws.
      loading(true);
      try
      {
        PolicyTest test = new PolicyTest();
        // Both the result list view and the policy are passed by ref, so PolicyTest.checkPolicy
        // may replace the references this form holds as well as fill them.
        test.checkPolicy(ref lvPolicyTest, ref policy);
        test = null;
        // The PolicyTest reference is dropped and a full garbage collection is forced right after
        // the check.
        GC.Collect();
      }
      catch (Exception)
      {
        
      }
      loading(false);
    }
    #endregion



    //***********************************************************
    #region [Radio- Checkbox changed]

    private void chkSyncMode_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // Next on the sync mode page is enabled only while one of the four direction boxes is
        // checked. Each checked box writes its direction as the enum name string into
        // policy.Direction and sets the page title.
        if (chkSyncModeExport.Checked || chkSyncModeImport.Checked || chkSyncModeExportEO.Checked || chkSyncModeImportEO.Checked)
        {
          wizardNewPolicy.SelectedPage.NextButtonEnabled = eWizardButtonState.True;
          if (chkSyncModeExport.Checked)
          {
            setPageTitle("New Export Policy");
            policy.Direction = DirectionType.export.ToString();
          }
          if (chkSyncModeImport.Checked)
          {
            setPageTitle("New Import Policy");
            policy.Direction = DirectionType.import.ToString();
          }
          if (chkSyncModeExportEO.Checked)
          {
            setPageTitle("New Export Policy for Exchange Online");
            policy.Direction = DirectionType.exportEO.ToString();
          }
          if (chkSyncModeImportEO.Checked)
          {
            setPageTitle("New Import Policy for Exchange Online");
            policy.Direction = DirectionType.importEO.ToString();
          }
          // Credentials are shown only for Exchange Online
          if (policy.getDirection().Equals(DirectionType.export) || policy.getDirection().Equals(DirectionType.import))
            lblStep02.Enabled = false;
          else
            lblStep02.Enabled = true;
          // Directory Export und Data Export Labels
          if (policy.getDirection().Equals(DirectionType.exportEO) || policy.getDirection().Equals(DirectionType.importEO))
            lblStep07.Enabled = false;
          else
            lblStep07.Enabled = true;
        }
        else
        {
          wizardNewPolicy.SelectedPage.NextButtonEnabled = eWizardButtonState.False;
        }
      }
      catch (Exception)
      {
      }
    }

    private void chkTransfer_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // Next on the data transfer page is enabled only while one transfer box is checked. The
        // checked box sets the step 4 label text and the policy's TransferTyp as the enum name
        // string.
        if (chkTransferManual.Checked || chkTransferEmail.Checked || chkTransferFTP.Checked || chkTransferShare.Checked)
        {
          wizardNewPolicy.SelectedPage.NextButtonEnabled = eWizardButtonState.True;
          if (chkTransferManual.Checked)
          {
            lblStep04.Text = "manual";
            policy.TransferTyp = AlteTiaLibrary.TransferType.manual.ToString();
          }
          if (chkTransferEmail.Checked)
          {
            lblStep04.Text = "via email";
            // Compress is forced true when email is picked, and no branch here sets it back to
            // false if another transfer type is chosen later.
            policy.TransferTyp = AlteTiaLibrary.TransferType.email.ToString();
            // Email is always compressed
            policy.Compress = true;
          }
          if (chkTransferFTP.Checked)
          {
            lblStep04.Text = "via FTP";
            policy.TransferTyp = AlteTiaLibrary.TransferType.ftp.ToString();
          }
          if (chkTransferShare.Checked)
          {
            lblStep04.Text = "via network share";
            policy.TransferTyp = AlteTiaLibrary.TransferType.networkshare.ToString();
          }
        }
        else
        {
          wizardNewPolicy.SelectedPage.NextButtonEnabled = eWizardButtonState.False;
        }
      }
      catch (Exception)
      {

      }
    }



    #endregion //Radio Buttons changed

    //***********************************************************


    //***********************************************************
    #region [Submit the page]

    private void wpFinish_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // write policy
      try
      {
        // Save all
        // The form closes only if save succeeds. A failed save is reported to the user and leaves
        // the wizard open.
        if (policy.save())
          this.Close();
        else
        {
          // Setting Cancel stops the wizard from finishing, so the user can retry from the finish
          // page. If save throws instead, the exception is swallowed with no message and Cancel is
          // left unset.
          e.Cancel = true;
          MessageBox.Show(this, "The policy could not be saved. Details are written to the log.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch (Exception)
      {

      }
    }

    #endregion //Submit the page

    //***********************************************************
    //**********************************************************
    #region [General]

    private void txtGeneralPolicyName_TextChanged(object sender, EventArgs e)
    {
      try
      {
        // Next on the general page tracks whether the policy name is empty. A name made only of
        // spaces still counts as filled.
        if (String.IsNullOrEmpty(txtGeneralPolicyName.Text))
          wpGeneral.NextButtonEnabled = eWizardButtonState.False;
        else
          wpGeneral.NextButtonEnabled = eWizardButtonState.True;
      }
      catch (Exception)
      {
      }
    }


    #endregion

    //***********************************************************
    //**********************************************************
    #region [Data Transfer Mode]

    /// <summary>
    /// Encryption check Box changed
    /// </summary>
    private void chkTransferEncryption_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // policy.Encryption mirrors the checkbox, and the step 5 label is enabled with it. The
        // page-changing handler reads the same checkbox to decide whether the encryption page is
        // visited.
        policy.Encryption = chkTransferEncryption.Checked;
        // show up labels with description
        lblStep05.Enabled = chkTransferEncryption.Checked;
      }
      catch (Exception)
      {

      }     
    }

    #endregion

    //***********************************************************
    //**********************************************************
    #region [Transfer via network share]

    /// <summary>
    /// Share path textbox changed
    /// </summary>
    private void txtSharePath_TextChanged(object sender, EventArgs e)
    {
      // The share handlers copy each textbox into the policy on every change, unvalidated.
      // Completeness is judged only when leaving the network share page.
      policy.NetworkSharePath = txtSharePath.Text;
    }

    /// <summary>
    /// Share domain textbox changed
    /// </summary>
    private void txtShareDomain_TextChanged(object sender, EventArgs e)
    {
      policy.NetworkShareDomain = txtShareDomain.Text;
    }

    /// <summary>
    /// Share username textbox changed
    /// </summary>
    private void txtShareUsername_TextChanged(object sender, EventArgs e)
    {
      policy.NetworkShareUsername = txtShareUsername.Text;
    }

    /// <summary>
    /// Share password textbox changed
    /// </summary>
    private void txtSharePassword_TextChanged(object sender, EventArgs e)
    {
      // The password is stored in the policy as the plain textbox text.
      policy.NetworkSharePassword = txtSharePassword.Text;
    }

    #endregion

    //***********************************************************
    //**********************************************************
    #region [Transfer via FTP]

    private void txtFTPuri_TextChanged(object sender, EventArgs e)
    {
      // The FTP handlers likewise copy each textbox into the policy on every change. Only URI,
      // username and password are checked when leaving the FTP page.
      policy.FtpUri = txtFTPuri.Text;
    }

    private void txtFTPUsername_TextChanged(object sender, EventArgs e)
    {
      policy.FtpUsername = txtFTPUsername.Text;
    }

    private void txtFTPPassword_TextChanged(object sender, EventArgs e)
    {
      policy.FtpPassword = txtFTPPassword.Text;
    }

    private void txtFTPProxyAddress_TextChanged(object sender, EventArgs e)
    {
      policy.FtpProxyAddress = txtFTPProxyAddress.Text;
    }

    private void txtFTPProxyPort_TextChanged(object sender, EventArgs e)
    {
      // The proxy port is stored as raw text. Nothing here parses it or checks its range.
      policy.FtpProxyPort = txtFTPProxyPort.Text;
    }

    private void txtFTPProxyDomain_TextChanged(object sender, EventArgs e)
    {
      policy.FtpProxyDomain = txtFTPProxyDomain.Text;
    }
    private void txtFTPProxyUsername_TextChanged(object sender, EventArgs e)
    {
      policy.FtpProxyUsername = txtFTPProxyUsername.Text;
    }

    private void txtFTPProxyPassword_TextChanged(object sender, EventArgs e)
    {
      // The proxy password is stored as the plain textbox text, like the other passwords.
      policy.FtpProxyPassword = txtFTPProxyPassword.Text;
    }

    #endregion

    //***********************************************************
  }
}
