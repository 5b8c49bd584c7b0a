/*
 * Lists the Active Directory objects chosen for export in two columns, name and distinguished
 * name. It opens modal dialogs that change the selection, the exported properties and the export
 * settings. loadPolicy must run before any button is used, because every handler reads the stored
 * policy. Each dialog is filled from the policy, and its results are copied back when it closes;
 * the settings dialog copies them back only when applied.
 */
namespace AlteTia.UserControls
{
    using AlteTiaLibrary;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Settings panel of an Active Directory export: the objects to export, the exported
    /// properties and the export settings (FrmADExportSettings). Every change is written straight
    /// into the shared policy object.
    /// </summary>
    public class UcDirectoryExportAD : UserControl
    {
        private ButtonX btnADChooseExport;
        private ButtonX btnADPropertiesExport;
        private ButtonX btnADSettingsExport;
        private GroupPanel groupPanel1;
        private ListViewEx lvADObjects;
        private ColumnHeader columnName;
        private ColumnHeader columnDistinguishedName;

        /// <summary>
        /// Null until loadPolicy runs.
        /// </summary>
        private PolicyHandler policy;

        /// <summary>
        /// Leaves policy null, so showSelectedObjects and all three handlers would throw until
        /// loadPolicy supplies one.
        /// </summary>
        public UcDirectoryExportAD()
        {
            InitializeComponent();
        }

        public void loadPolicy(ref PolicyHandler policy)
        {
            this.policy = policy;
            showSelectedObjects();
        }

        /// <summary>
        /// Clearing first makes this a full rebuild, so repeated calls never duplicate rows. Each
        /// row adds the DN as the subitem under the second column.
        /// </summary>
        private void showSelectedObjects()
        {
            lvADObjects.Items.Clear();
            foreach (ADObject adObject in policy.SelectedObjects)
            {
                ListViewItem item = new ListViewItem(adObject.name);
                item.SubItems.Add(adObject.distinguishedName);
                lvADObjects.Items.Add(item);
            }
        }

        private void btnADChooseExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the tree dialog or the policy update is swallowed, which
                // leaves the previous selection and rows in place.
                using (FrmADTree tree = new FrmADTree(true))
                {
                    tree.ShowDialog();
                    // As in UcDirectoryImportAD, nothing ticked (or Cancel) keeps the selection.
                    if (tree.listCheckedObjects.Count > 0)
                    {
                        policy.clearSelectedObjects();
                        policy.SelectedObjects = tree.listCheckedObjects;
                        showSelectedObjects();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnADPropertiesExport_Click(object sender, EventArgs e)
        {
            // There is no apply check here, so whatever strProperties holds when the dialog
            // closes, even after a cancel, replaces the policy's export properties.
            using (FrmEOPropertiesExport properties = new FrmEOPropertiesExport(policy.adPropertiesExport, ADProperties.allProperties))
            {
                properties.ShowDialog();
                policy.adPropertiesExport = properties.strProperties;
            }
        }

        private void btnADSettingsExport_Click(object sender, EventArgs e)
        {
            using (FrmADExportSettings settings = new FrmADExportSettings())
            {
                settings.bADExportHideFromGAL = policy.TransferHiddenObjects;
                settings.intADExportLimitedErrors = policy.TransferLimitErrors;
                settings.intADExportMinimumObjects = policy.TransferMinimumObjects;
                settings.bADExportSyncManager = policy.SyncManager;
                settings.bADExportSyncPicture = policy.SyncPicture;
                settings.bADExportSupportCrossForestDelegation = policy.SupportCrossForestDelegation;
                settings.ShowDialog();
                // The same six members are copied in both directions. A setting added to only one
                // side would be lost or never shown.
                if (settings.bApply)
                {
                    policy.TransferHiddenObjects = settings.bADExportHideFromGAL;
                    policy.TransferLimitErrors = settings.intADExportLimitedErrors;
                    policy.TransferMinimumObjects = settings.intADExportMinimumObjects;
                    policy.SyncManager = settings.bADExportSyncManager;
                    policy.SyncPicture = settings.bADExportSyncPicture;
                    policy.SupportCrossForestDelegation = settings.bADExportSupportCrossForestDelegation;
                }
            }
        }

        /// <summary>
        /// The list fills a panel anchored on all sides, so it grows with the control while the
        /// buttons stay pinned to the bottom-left.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new GroupPanel();
            this.lvADObjects = new ListViewEx();
            this.columnName = new ColumnHeader();
            this.columnDistinguishedName = new ColumnHeader();
            this.btnADChooseExport = new ButtonX();
            this.btnADPropertiesExport = new ButtonX();
            this.btnADSettingsExport = new ButtonX();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            // 
            // columns
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 140;
            this.columnDistinguishedName.Text = "Distinguished Name";
            this.columnDistinguishedName.Width = 300;
            // 
            // lvADObjects
            // 
            this.lvADObjects.Columns.AddRange(new ColumnHeader[] {
            this.columnName,
            this.columnDistinguishedName});
            this.lvADObjects.Dock = DockStyle.Fill;
            this.lvADObjects.FullRowSelect = true;
            this.lvADObjects.Name = "lvADObjects";
            this.lvADObjects.TabIndex = 0;
            this.lvADObjects.View = View.Details;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupPanel1.Controls.Add(this.lvADObjects);
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(479, 270);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Objects to export";
            // 
            // btnADChooseExport
            // 
            this.btnADChooseExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnADChooseExport.Location = new System.Drawing.Point(3, 290);
            this.btnADChooseExport.Name = "btnADChooseExport";
            this.btnADChooseExport.Size = new System.Drawing.Size(100, 23);
            this.btnADChooseExport.TabIndex = 1;
            this.btnADChooseExport.Text = "Choose";
            this.btnADChooseExport.Click += new System.EventHandler(this.btnADChooseExport_Click);
            // 
            // btnADPropertiesExport
            // 
            this.btnADPropertiesExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnADPropertiesExport.Location = new System.Drawing.Point(109, 290);
            this.btnADPropertiesExport.Name = "btnADPropertiesExport";
            this.btnADPropertiesExport.Size = new System.Drawing.Size(100, 23);
            this.btnADPropertiesExport.TabIndex = 2;
            this.btnADPropertiesExport.Text = "Properties";
            this.btnADPropertiesExport.Click += new System.EventHandler(this.btnADPropertiesExport_Click);
            // 
            // btnADSettingsExport
            // 
            this.btnADSettingsExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnADSettingsExport.Location = new System.Drawing.Point(215, 290);
            this.btnADSettingsExport.Name = "btnADSettingsExport";
            this.btnADSettingsExport.Size = new System.Drawing.Size(100, 23);
            this.btnADSettingsExport.TabIndex = 3;
            this.btnADSettingsExport.Text = "Settings";
            this.btnADSettingsExport.Click += new System.EventHandler(this.btnADSettingsExport_Click);
            // 
            // UcDirectoryExportAD
            // 
            base.Controls.Add(this.groupPanel1);
            base.Controls.Add(this.btnADChooseExport);
            base.Controls.Add(this.btnADPropertiesExport);
            base.Controls.Add(this.btnADSettingsExport);
            base.Name = "UcDirectoryExportAD";
            base.Size = new System.Drawing.Size(485, 331);
            this.groupPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
