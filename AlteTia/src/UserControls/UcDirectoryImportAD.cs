/*
 * Shows which organizational unit imported objects go to, and opens modal dialogs that change that
 * target, the imported properties and the import settings. A policy must reach the control through
 * the second constructor or loadPolicy before any button is used. The OU label text is the only
 * selection state kept in the control: setDefault, loadPolicy and the Choose handler write it, and
 * checkFields reads it to decide whether a target has been picked. Tooltips start with the texts
 * set in InitializeComponent, and setTexte replaces them once a policy arrives.
 */
namespace AlteTia.UserControls
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using AlteTia;
    using AlteTiaLibrary;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Settings panel that picks the import target OU and edits import options; every change is
    /// written straight into the shared policy object.
    /// </summary>
    public class UcDirectoryImportAD : UserControl
    {
        private IContainer components;
        /// <summary>
        /// An info icon whose tooltip describes the Settings button, as 01i does for Choose and 02i
        /// does for Properties.
        /// </summary>
        private LabelX lblDirectoryImport04i;
        private ButtonX btnADSettingsImport;
        private GroupPanel groupPanel1;
        /// <summary>
        /// Its Text is what checkFields tests, so it is the control's record of whether an OU is
        /// selected.
        /// </summary>
        private LabelX lblImportOUName;
        /// <summary>
        /// Shows the distinguished name of the selected OU, or stays empty when none is shown.
        /// </summary>
        private LabelX lblImportOUDistinguishedName;
        private LabelX lblDirectoryImport02i;
        private LabelX lblDirectoryImport01i;
        private ButtonX btnADPropertiesImport;
        /// <summary>
        /// Opens the OU tree. Its handler is wired in InitializeComponent, like the handlers of the
        /// other two buttons.
        /// </summary>
        private ButtonX btnADChooseImport;
        private LabelX labelX33;
        /// <summary>
        /// Holds the tooltips of the three info labels. setTexte replaces them by calling
        /// SetSuperTooltip on the same labels again.
        /// </summary>
        private SuperTooltip superTooltip1;
        /// <summary>
        /// Stays null after the parameterless constructor until loadPolicy runs; all three button
        /// handlers dereference it.
        /// </summary>
        private PolicyHandler policy;

        /// <summary>
        /// Disposes the component container, when one exists, before the base control's own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Images come from this control's resources under keys of the form name.Image. The three
        /// tooltips set here last only until setTexte runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UcDirectoryImportAD));
            this.lblDirectoryImport04i = new LabelX();
            this.btnADSettingsImport = new ButtonX();
            this.groupPanel1 = new GroupPanel();
            this.lblImportOUName = new LabelX();
            this.lblImportOUDistinguishedName = new LabelX();
            this.lblDirectoryImport02i = new LabelX();
            this.lblDirectoryImport01i = new LabelX();
            this.btnADPropertiesImport = new ButtonX();
            this.btnADChooseImport = new ButtonX();
            this.labelX33 = new LabelX();
            this.superTooltip1 = new SuperTooltip();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            this.lblDirectoryImport04i.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblDirectoryImport04i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport04i.Image = (System.Drawing.Image) manager.GetObject("lblDirectoryImport04i.Image");
            this.lblDirectoryImport04i.Location = new System.Drawing.Point(0x7d, 0x72);
            this.lblDirectoryImport04i.Margin = new Padding(2);
            this.lblDirectoryImport04i.Name = "lblDirectoryImport04i";
            this.lblDirectoryImport04i.Size = new System.Drawing.Size(0x19, 0x13);
            this.lblDirectoryImport04i.Style = eDotNetBarStyle.Office2007;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport04i, new SuperTooltipInfo("Settings", "", "This will display special settings for import.", Properties.Resources.information2_48x48, null, eTooltipColor.Yellow));
            this.lblDirectoryImport04i.TabIndex = 0x4c;
            this.btnADSettingsImport.AccessibleRole = AccessibleRole.PushButton;
            this.btnADSettingsImport.ColorTable = eButtonColor.BlueOrb;
            this.btnADSettingsImport.Image = (System.Drawing.Image) manager.GetObject("btnADSettingsImport.Image");
            this.btnADSettingsImport.Location = new System.Drawing.Point(10, 0x6e);
            this.btnADSettingsImport.Margin = new Padding(2);
            this.btnADSettingsImport.Name = "btnADSettingsImport";
            this.btnADSettingsImport.Size = new System.Drawing.Size(90, 0x1a);
            this.btnADSettingsImport.Style = eDotNetBarStyle.Office2007;
            this.btnADSettingsImport.TabIndex = 0x4b;
            this.btnADSettingsImport.Text = "Settings";
            this.btnADSettingsImport.Click += new System.EventHandler(this.btnADSettingsImport_Click);
            this.groupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupPanel1.BackColor = System.Drawing.Color.White;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lblImportOUName);
            this.groupPanel1.Controls.Add(this.lblImportOUDistinguishedName);
            this.groupPanel1.Location = new System.Drawing.Point(10, 0x9f);
            this.groupPanel1.Margin = new Padding(2);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(0x1c7, 0x55);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 0x4a;
            this.groupPanel1.Text = "Selected OU for import";
            this.lblImportOUName.AutoSize = true;
            this.lblImportOUName.BackColor = System.Drawing.Color.Transparent;
            this.lblImportOUName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblImportOUName.ForeColor = System.Drawing.Color.Black;
            this.lblImportOUName.Location = new System.Drawing.Point(10, 0x10);
            this.lblImportOUName.Margin = new Padding(2);
            this.lblImportOUName.Name = "lblImportOUName";
            this.lblImportOUName.Size = new System.Drawing.Size(0x54, 0x0f);
            this.lblImportOUName.Style = eDotNetBarStyle.Office2007;
            this.lblImportOUName.TabIndex = 12;
            this.lblImportOUName.Text = "Nothing selected";
            this.lblImportOUDistinguishedName.AutoSize = true;
            this.lblImportOUDistinguishedName.BackColor = System.Drawing.Color.Transparent;
            this.lblImportOUDistinguishedName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblImportOUDistinguishedName.ForeColor = System.Drawing.Color.Black;
            this.lblImportOUDistinguishedName.Location = new System.Drawing.Point(10, 0x23);
            this.lblImportOUDistinguishedName.Margin = new Padding(2);
            this.lblImportOUDistinguishedName.Name = "lblImportOUDistinguishedName";
            this.lblImportOUDistinguishedName.Size = new System.Drawing.Size(0x73, 0x0f);
            this.lblImportOUDistinguishedName.Style = eDotNetBarStyle.Office2007;
            this.lblImportOUDistinguishedName.TabIndex = 13;
            this.lblImportOUDistinguishedName.Text = "OUDistinguishedName";
            this.lblDirectoryImport02i.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblDirectoryImport02i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport02i.Image = (System.Drawing.Image) manager.GetObject("lblDirectoryImport02i.Image");
            this.lblDirectoryImport02i.Location = new System.Drawing.Point(0x7c, 0x52);
            this.lblDirectoryImport02i.Margin = new Padding(2);
            this.lblDirectoryImport02i.Name = "lblDirectoryImport02i";
            this.lblDirectoryImport02i.Size = new System.Drawing.Size(0x19, 0x13);
            this.lblDirectoryImport02i.Style = eDotNetBarStyle.Office2007;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport02i, new SuperTooltipInfo("Properties", "", "This will display a dialog that lets you modify properties when importing objects.", Properties.Resources.information2_48x48, null, eTooltipColor.Yellow));
            this.lblDirectoryImport02i.TabIndex = 0x49;
            this.lblDirectoryImport01i.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblDirectoryImport01i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport01i.Image = (System.Drawing.Image) manager.GetObject("lblDirectoryImport01i.Image");
            this.lblDirectoryImport01i.Location = new System.Drawing.Point(0x7c, 0x2f);
            this.lblDirectoryImport01i.Margin = new Padding(2);
            this.lblDirectoryImport01i.Name = "lblDirectoryImport01i";
            this.lblDirectoryImport01i.Size = new System.Drawing.Size(0x19, 0x13);
            this.lblDirectoryImport01i.Style = eDotNetBarStyle.Office2007;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport01i, new SuperTooltipInfo("Choose", "", "This will display a dialog to select the organizational unit you want to import to.", Properties.Resources.information2_48x48, null, eTooltipColor.Yellow));
            this.lblDirectoryImport01i.TabIndex = 0x48;
            this.btnADPropertiesImport.AccessibleRole = AccessibleRole.PushButton;
            this.btnADPropertiesImport.ColorTable = eButtonColor.BlueOrb;
            this.btnADPropertiesImport.Image = (System.Drawing.Image) manager.GetObject("btnADPropertiesImport.Image");
            this.btnADPropertiesImport.Location = new System.Drawing.Point(10, 0x4e);
            this.btnADPropertiesImport.Margin = new Padding(2);
            this.btnADPropertiesImport.Name = "btnADPropertiesImport";
            this.btnADPropertiesImport.Size = new System.Drawing.Size(90, 0x1a);
            this.btnADPropertiesImport.Style = eDotNetBarStyle.Office2007;
            this.btnADPropertiesImport.TabIndex = 0x47;
            this.btnADPropertiesImport.Text = "Properties";
            this.btnADPropertiesImport.Click += new System.EventHandler(this.btnADPropertiesImport_Click);
            this.btnADChooseImport.AccessibleRole = AccessibleRole.PushButton;
            this.btnADChooseImport.ColorTable = eButtonColor.BlueOrb;
            this.btnADChooseImport.Image = (System.Drawing.Image) manager.GetObject("btnADChooseImport.Image");
            this.btnADChooseImport.Location = new System.Drawing.Point(10, 0x2d);
            this.btnADChooseImport.Margin = new Padding(2);
            this.btnADChooseImport.Name = "btnADChooseImport";
            this.btnADChooseImport.Size = new System.Drawing.Size(90, 0x1a);
            this.btnADChooseImport.Style = eDotNetBarStyle.Office2007;
            this.btnADChooseImport.TabIndex = 70;
            this.btnADChooseImport.Text = "Choose";
            this.btnADChooseImport.Click += new System.EventHandler(this.btnADChooseImport_Click);
            this.labelX33.AutoSize = true;
            this.labelX33.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelX33.ForeColor = System.Drawing.Color.Black;
            this.labelX33.Location = new System.Drawing.Point(10, 10);
            this.labelX33.Margin = new Padding(2);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(0x3b, 0x12);
            this.labelX33.Style = eDotNetBarStyle.Office2007;
            this.labelX33.TabIndex = 0x45;
            this.labelX33.Text = "Directory";
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            base.Controls.Add(this.lblDirectoryImport04i);
            base.Controls.Add(this.btnADSettingsImport);
            base.Controls.Add(this.groupPanel1);
            base.Controls.Add(this.lblDirectoryImport02i);
            base.Controls.Add(this.lblDirectoryImport01i);
            base.Controls.Add(this.btnADPropertiesImport);
            base.Controls.Add(this.btnADChooseImport);
            base.Controls.Add(this.labelX33);
            base.Name = "UcDirectoryImportAD";
            base.Size = new System.Drawing.Size(0x1dc, 0xfd);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Read only by setTexte for the tooltip image.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(UcDirectoryImportAD));

        /// <summary>
        /// The labels keep the texts from InitializeComponent, including the DN placeholder, until
        /// setDefault or loadPolicy runs.
        /// </summary>
        public UcDirectoryImportAD()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// setTexte runs after InitializeComponent, so its tooltips replace the designer ones. The
        /// parameterless constructor keeps the designer texts.
        /// </summary>
        public UcDirectoryImportAD(ref PolicyHandler policy)
        {
            // Runs first because setTexte and setDefault write to the labels and tooltip that it
            // creates.
            this.InitializeComponent();
            this.policy = policy;
            this.setTexte();
            // Replaces the DN placeholder text from InitializeComponent with an empty string.
            this.setDefault();
        }

        /// <summary>
        /// Calling this again with another policy switches the control to that policy. Direction is
        /// compared case-sensitively with the enum name, and a null Direction throws.
        /// </summary>
        public void loadPolicy(ref PolicyHandler policy)
        {
            // Replaces any earlier policy. setDefault below clears labels left over from it before
            // the new direction is checked.
            this.policy = policy;
            this.setTexte();
            this.setDefault();
            // Only an Import policy shows its selected objects. For other directions the labels
            // keep the defaults set just above.
            if (policy.Direction.Equals(DirectionType.import.ToString()))
            {
                this.lblImportOUName.Text = "Nothing selected";
                this.lblImportOUDistinguishedName.Text = "";
                // Labels are reset and then overwritten on each pass, so only the last selected
                // object is shown. An empty list leaves "Nothing selected". If reading name
                // throws, both labels keep the placeholder. If only distinguishedName throws, the
                // name shows with an empty DN.
                foreach (ADObject obj2 in policy.SelectedObjects)
                {
                    this.lblImportOUName.Text = "Nothing selected";
                    this.lblImportOUDistinguishedName.Text = "";
                    try
                    {
                        this.lblImportOUName.Text = obj2.name;
                        this.lblImportOUDistinguishedName.Text = obj2.distinguishedName;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Resets only the two labels and never touches the policy, so the stored selection
        /// survives even when the labels say nothing is selected.
        /// </summary>
        private void setDefault()
        {
            this.lblImportOUName.Text = "Nothing selected";
            this.lblImportOUDistinguishedName.Text = "";
        }

        /// <summary>
        /// Example: after an OU named Sales is chosen, the label reads Sales and the result is
        /// true. After setDefault it reads the placeholder and the result is false.
        /// </summary>
        public bool checkFields()
        {
            // Starts false, so the catch path reports no selection.
            bool flag = false;
            try
            {
                // The placeholder label text doubles as the "no selection" flag, so this literal
                // must match the one set in setDefault, loadPolicy and the Choose handler. An OU
                // whose name is exactly this text also counts as unselected.
                if (this.lblImportOUName.Text.Equals("Nothing selected"))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return flag;
            }
        }

        private void btnADChooseImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The outer catch covers failures in creating or showing the tree dialog, so these
                // also leave the policy and labels untouched.
                using (FrmADTree tree = new FrmADTree(false))
                {
                    // The dialog result is not checked. Cancel is detected only by an empty
                    // checked list below.
                    tree.ShowDialog();
                    // Taken once after the dialog closes; the same list feeds both the policy and
                    // the labels below.
                    List<ADObject> checkedObjects = tree.listCheckedObjects;
                    try
                    {
                        // With no checked objects, the previous policy selection and labels are
                        // kept. If listCheckedObjects is null, Count throws, the inner catch
                        // absorbs it and the policy is unchanged.
                        if (checkedObjects.Count > 0)
                        {
                            // The old selection is cleared before the new list is assigned.
                            this.policy.clearSelectedObjects();
                            this.policy.SelectedObjects = checkedObjects;
                            // As in loadPolicy, the last checked object ends up on the labels.
                            foreach (ADObject obj3 in checkedObjects)
                            {
                                this.lblImportOUName.Text = "Nothing selected";
                                this.lblImportOUDistinguishedName.Text = "";
                                try
                                {
                                    // If reading name throws, the placeholder stays, and
                                    // checkFields then treats the control as having no selection
                                    // even though the policy holds objects.
                                    this.lblImportOUName.Text = obj3.name;
                                    this.lblImportOUDistinguishedName.Text = obj3.distinguishedName;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Has no try block, so an exception from the dialog reaches WinForms' thread exception
        /// handling instead of being swallowed as in the Choose handler.
        /// </summary>
        private void btnADPropertiesImport_Click(object sender, EventArgs e)
        {
            // The dialog receives the current import properties and the policy's direction, and it
            // returns its list through getImportProperties.
            using (FrmImportProperties properties = new FrmImportProperties(this.policy.adPropertiesImport, this.policy.getDirection()))
            {
                properties.ShowDialog();
                // The result is written back whenever the dialog closes, with no apply check,
                // unlike the Settings dialog.
                this.policy.adPropertiesImport = properties.getImportProperties();
            }
        }

        /// <summary>
        /// Copies every import setting into the dialog, tries to load the address lists and shows
        /// the dialog modally. It writes everything back only when the dialog has set bApply.
        /// </summary>
        private void btnADSettingsImport_Click(object sender, EventArgs e)
        {
            using (FrmADImportSettings settings = new FrmADImportSettings())
            {
                // Loading stays true for every field assignment up to just before ShowDialog.
                // bApply starts false, so closing without applying discards edits.
                settings.Loading = true;
                settings.bApply = false;
                settings.bADImportCreateOU = this.policy.adImportCreateSourceDomainOU;
                // Combo and text values are carried as plain strings in both directions, so
                // whatever text the control shows on close is what the policy stores.
                settings.cboADImportCreateOU.Text = this.policy.adImportCreateSourceDomainOUAttribute;
                settings.bADImportCreateTargetAddress = this.policy.adImportCreateTargetAddress;
                settings.txtADImportCreateTargetAddress.Text = this.policy.adImportCreateTargetAddressValue;
                settings.bADImportCreateSMTPAddress = this.policy.adImportCreateSMTPAddress;
                settings.txtADImportCreateSMTPAddress.Text = this.policy.adImportCreateSMTPAddressValue;
                settings.bADImportCreateMailAddress = this.policy.adImportCreateMailAddress;
                settings.txtADImportCreateMailAddress.Text = this.policy.adImportCreateMailAddressValue;
                settings.bADImportAddSuffixMailNickname = this.policy.adImportAddSuffixMailNickname;
                settings.txtADImportAddSuffixMailNickname.Text = this.policy.adImportAddSuffixMailNicknameValue;
                settings.bADImportHideFromAddressLists = this.policy.adImportHideFromAddressLists;
                // The policy and dialog member names differ for this pair, so match them by this
                // mapping rather than by name.
                settings.bADImportHideFromGAL = this.policy.TransferHiddenObjects;
                settings.bADImportX500Adresses = this.policy.ImportX500Adresses;
                settings.bADImportSIPAdresses = this.policy.ImportSIPAdresses;
                settings.bADImportMainSMTPAdressesOnly = this.policy.ImportMainSMTPAdressesOnly;
                settings.bADImportSyncGroup = this.policy.adImportSyncGroup;
                settings.cboADImportSyncGroup.Text = this.policy.adImportSyncGroupType;
                settings.bADImportSyncGroupAsGroup = this.policy.adImportSyncGroupAsGroup;
                settings.bADImportUseMAPIrichTextFormat = this.policy.adImportUseMAPIrichTextFormat;
                settings.cboADImportUseMAPIrichTextFormat.Text = this.policy.adImportUseMAPIrichTextFormatValue;
                settings.bADImportSyncManager = this.policy.SyncManager;
                settings.bADImportSyncPicture = this.policy.SyncPicture;
                settings.bADImportSupportCrossForestDelegation = this.policy.SupportCrossForestDelegation;
                settings.bADImportAddressListsSetting = this.policy.adImportAddressListsSetting;
                settings.bADImportAddSecondarySmtpAddress = this.policy.adImportAddSecondarySmtpAddress;
                // This method hands the rules list to the dialog and reads the dialog's list back
                // after it closes, making no copy of its own.
                settings.ListADImportAddSecondarySmtpAddress = this.policy.adImportAddSecondarySmtpAddressRules;
                settings.bADImportRetainTargetAddressOfUsers = this.policy.ImportRetainTargetAddressOfUsers;
                try
                {
                    // This call fills the DataFileHandler lists read on the next line, so the two
                    // must stay in this order.
                    this.policy.readADConfigurationPartition();
                    // Passes the GAL and AAL lists that readADConfigurationPartition has just
                    // filled, together with the policy's stored address lists.
                    settings.setAddressLists(DataFileHandler.listADConfigGAL, DataFileHandler.listADConfigAAL, this.policy.adImportAddressLists);
                }
                catch (Exception exception)
                {
                    // On failure the dialog still opens, only without address lists populated.
                    MessageBox.Show("No Address Lists available.\n\n" + exception.Message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                settings.Loading = false;
                // Nothing after this line runs until the modal dialog closes, and bApply alone
                // decides whether its edits reach the policy.
                settings.ShowDialog();
                // Every setting loaded above must also be copied back here, or edits to it are
                // dropped.
                if (settings.bApply)
                {
                    this.policy.adImportCreateSourceDomainOU = settings.bADImportCreateOU;
                    this.policy.adImportCreateSourceDomainOUAttribute = settings.cboADImportCreateOU.Text;
                    this.policy.adImportCreateTargetAddress = settings.bADImportCreateTargetAddress;
                    this.policy.adImportCreateTargetAddressValue = settings.txtADImportCreateTargetAddress.Text;
                    this.policy.adImportCreateSMTPAddress = settings.bADImportCreateSMTPAddress;
                    this.policy.adImportCreateSMTPAddressValue = settings.txtADImportCreateSMTPAddress.Text;
                    this.policy.adImportCreateMailAddress = settings.bADImportCreateMailAddress;
                    this.policy.adImportCreateMailAddressValue = settings.txtADImportCreateMailAddress.Text;
                    this.policy.adImportAddSuffixMailNickname = settings.bADImportAddSuffixMailNickname;
                    this.policy.adImportAddSuffixMailNicknameValue = settings.txtADImportAddSuffixMailNickname.Text;
                    this.policy.adImportHideFromAddressLists = settings.bADImportHideFromAddressLists;
                    this.policy.TransferHiddenObjects = settings.bADImportHideFromGAL;
                    this.policy.ImportX500Adresses = settings.bADImportX500Adresses;
                    this.policy.ImportSIPAdresses = settings.bADImportSIPAdresses;
                    this.policy.ImportMainSMTPAdressesOnly = settings.bADImportMainSMTPAdressesOnly;
                    this.policy.adImportSyncGroup = settings.bADImportSyncGroup;
                    this.policy.adImportSyncGroupType = settings.cboADImportSyncGroup.Text;
                    this.policy.adImportSyncGroupAsGroup = settings.bADImportSyncGroupAsGroup;
                    this.policy.adImportUseMAPIrichTextFormat = settings.bADImportUseMAPIrichTextFormat;
                    this.policy.adImportUseMAPIrichTextFormatValue = settings.cboADImportUseMAPIrichTextFormat.Text;
                    this.policy.SyncManager = settings.bADImportSyncManager;
                    this.policy.SyncPicture = settings.bADImportSyncPicture;
                    this.policy.SupportCrossForestDelegation = settings.bADImportSupportCrossForestDelegation;
                    this.policy.adImportAddressListsSetting = settings.bADImportAddressListsSetting;
                    // Runs even when setAddressLists above failed, so the dialog's current list
                    // replaces the policy's.
                    this.policy.adImportAddressLists = settings.getAddressLists();
                    this.policy.adImportAddSecondarySmtpAddress = settings.bADImportAddSecondarySmtpAddress;
                    this.policy.adImportAddSecondarySmtpAddressRules = settings.ListADImportAddSecondarySmtpAddress;
                    this.policy.ImportRetainTargetAddressOfUsers = settings.bADImportRetainTargetAddressOfUsers;
                }
            }
        }

        /// <summary>
        /// Only switches the cursor and does not disable any control.
        /// </summary>
        public void loading(bool bLoading)
        {
            // true shows the wait cursor over this control and false restores the default one, so
            // the caller must pair the two calls.
            if (bLoading)
            {
                base.Cursor = Cursors.WaitCursor;
            }
            else
            {
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the tooltips of the three info labels. All three use the same resource image
        /// key.
        /// </summary>
        private void setTexte()
        {
            // ResourceManager.GetObject returns null for a missing key. If the
            // lblTransferManual02i.SuperTooltip entry is absent from this control's resources, the
            // tooltips show without an image.
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport01i, new SuperTooltipInfo("Choose", "", "Choose an OU where to store the new objects.", (System.Drawing.Image) this.resources.GetObject("lblTransferManual02i.SuperTooltip"), null, eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport02i, new SuperTooltipInfo("Properties", "", "You may want to modify the properties of the imported objects.", (System.Drawing.Image) this.resources.GetObject("lblTransferManual02i.SuperTooltip"), null, eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport04i, new SuperTooltipInfo("Settings", "", "Import settings only for this policy", (System.Drawing.Image) this.resources.GetObject("lblTransferManual02i.SuperTooltip"), null, eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
        }
    }
}
