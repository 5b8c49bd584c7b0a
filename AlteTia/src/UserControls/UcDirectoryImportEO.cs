/*
 * A panel with two buttons, each opening a modal dialog that edits import options stored on a
 * shared PolicyHandler. The policy comes in through the constructor or loadPolicy, and both click
 * handlers read from and write back into that same object, so the caller sees edits without any
 * return value. The parameterless constructor leaves policy null, so loadPolicy must run before
 * either button is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AlteTiaLibrary;

namespace AlteTia.UserControls
{
    public partial class UcDirectoryImportEO : UserControl
    {
        /// <summary>
        /// Set by the constructor or loadPolicy; both dialog handlers write their results straight
        /// into this object.
        /// </summary>
        PolicyHandler policy;
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(UcDirectoryImportEO));
        
        public UcDirectoryImportEO()
        {
            InitializeComponent();
        }
        public UcDirectoryImportEO(ref PolicyHandler policy)
        {
            InitializeComponent();
            this.policy = policy;
            setTexte();
            setDefault();
        }

        public void loadPolicy(ref  PolicyHandler policy)
        {
            this.policy = policy;
            setTexte();
            setDefault();
        }
        private void setDefault()
        {

        }
        /// <summary>
        /// Reports whether the panel's fields are valid; as written it returns true in every case.
        /// </summary>
        public bool checkFields()
        {
            bool bCheckField = false;
            try
            {
                bCheckField = true;
            }
            catch (Exception)
            { }
            return bCheckField;
        }
        /// <summary>
        /// Pass true before a long load and false afterwards; each call only swaps the cursor, so
        /// the calls must be paired.
        /// </summary>
        public void loading(bool bLoading)
        {
            if (bLoading)
                this.Cursor = Cursors.WaitCursor;
            else
                this.Cursor = Cursors.Default;
        }
        private void setTexte()
        {

        }
 
        private void btnEOSettingsImport_Click(object sender, EventArgs e)
        {
            FrmEOImportSettings frmEOImportSettings = new FrmEOImportSettings();
            // Cleared first so that closing the dialog without applying leaves the policy
            // unchanged.
            frmEOImportSettings.bApply = false;
            frmEOImportSettings.bEOImportCreateSMTPAddress = policy.adImportCreateSMTPAddress;
            frmEOImportSettings.txtEOImportCreateSMTPAddress.Text = policy.adImportCreateSMTPAddressValue;
            frmEOImportSettings.bEOImportMainSMTPAdressesOnly = policy.ImportMainSMTPAdressesOnly;
            frmEOImportSettings.bEOImportSyncGroup = policy.adImportSyncGroup;
            frmEOImportSettings.bEOImportSyncManager = policy.SyncManager;
            frmEOImportSettings.bEOImportRetainTargetAddressOfUsers = policy.ImportRetainTargetAddressOfUsers;
            frmEOImportSettings.ShowDialog();
            // Values are copied back only when the dialog set bApply; otherwise every policy field
            // keeps its earlier value.
            if (frmEOImportSettings.bApply)
            {
                policy.adImportCreateSMTPAddress = frmEOImportSettings.bEOImportCreateSMTPAddress;
                policy.adImportCreateSMTPAddressValue = frmEOImportSettings.txtEOImportCreateSMTPAddress.Text;
                policy.ImportMainSMTPAdressesOnly = frmEOImportSettings.bEOImportMainSMTPAdressesOnly;
                policy.adImportSyncGroup = frmEOImportSettings.bEOImportSyncGroup;
                policy.SyncManager = frmEOImportSettings.bEOImportSyncManager;
                policy.ImportRetainTargetAddressOfUsers = frmEOImportSettings.bEOImportRetainTargetAddressOfUsers;
            }
            frmEOImportSettings.Dispose();
        }

        private void btnEOPropertiesImport_Click(object sender, EventArgs e)
        {
            FrmImportProperties frmImportProperties = new FrmImportProperties(policy.adPropertiesImport, policy.getDirection());
            // Unlike the settings dialog, there is no apply check: getImportProperties replaces
            // policy.adPropertiesImport however the dialog is closed.
            frmImportProperties.ShowDialog();
            // Get import Properties from Dialog
            policy.adPropertiesImport = frmImportProperties.getImportProperties();
            frmImportProperties.Dispose();
        }

    }
}
