/*
 * Edits the import rules for directory properties. Each rule holds a property, an action (Add,
 * Replace, Build or Ignore), two text values, an order number within its property and a
 * comma-separated list of object classes. The constructor and the Load handler turn the passed
 * ADPropertyImport list into ListView rows grouped by property. listLvItem holds those same rows
 * in rule order as the working copy. The mode check boxes and cboProperty drive an editor whose
 * Add button appends a row or replaces the row being edited, and the bar buttons reorder, edit or
 * delete rows. Apply writes listLvItem back into the caller's list and closes the form; for
 * DirectionType.importEO, names show as "EO name , AD name" and Build tokens are translated both
 * ways.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AlteTia
{
    /// <summary>
    /// Summary description for FrmImportProperties.
    /// </summary>
    public partial class FrmImportProperties : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// The row being edited. btnBarMainEdit_Click sets it, btnAdd_Click removes that row before
        /// appending its replacement and then sets it back to null, and cboProperty_TextChanged
        /// clears it, so choosing another property ends a pending edit.
        /// </summary>
        private ListViewItem lvItem;

        /// <summary>
        /// Every rule row in rule order: the same ListViewItem objects that lvProperties shows.
        /// Move up and down reorder this list and then redraw the ListView from it, and Apply reads
        /// only this list, so any row change must be made here as well as in the ListView.
        /// </summary>
        private List<ListViewItem> listLvItem = new List<ListViewItem>();

        /// Import
        private List<AlteTiaLibrary.PolicyHandler.ADPropertyImport> listADPropertyImport = new List<AlteTiaLibrary.PolicyHandler.ADPropertyImport>();

        /// <summary>
        /// Chooses between plain AD names (import) and "EO , AD" names (importEO) across the form.
        /// Any other value leaves the combo box and the changeable list empty, and makes Apply
        /// clear the caller's list without adding anything.
        /// </summary>
        private AlteTiaLibrary.DirectionType directiontype;

        /// <summary>
        /// Property names, in the same text form as the combo box entries, for which Add, Replace
        /// and Build are offered. Any other selected property can only be ignored (see
        /// cboProperty_TextChanged).
        /// </summary>
        private List<string> listImportChangable = new List<string>();


        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy, so the Clear and refill in
        /// btnApply_Click change the caller's list in place. The changeable list is built here
        /// once, before Load runs.
        /// </summary>
        public FrmImportProperties(List<AlteTiaLibrary.PolicyHandler.ADPropertyImport> listADPropertyImport, AlteTiaLibrary.DirectionType directiontype)
        {
            InitializeComponent();
            // The window title comes from the application's product name and replaces the designer
            // text.
            this.Text = System.Windows.Forms.Application.ProductName;
            this.listADPropertyImport = listADPropertyImport;
            this.directiontype = directiontype;

            // read allowed exchange properties, depending of sync direction
            try
            {
                this.listImportChangable.Clear();
                for (int i = 0; i < AlteTiaLibrary.ADProperties.importChangable.Length; i++)
                {
                    // Each entry has its own try, so an exception for one entry skips only that
                    // entry and the rest are still read.
                    try
                    {
                        // sync type: AD to AD or AD to EO
                        if (directiontype.Equals(AlteTiaLibrary.DirectionType.import))
                        {
                            // For import the AD name is stored unchanged, which matches the plain
                            // names Load puts in the combo box.
                            this.listImportChangable.Add(AlteTiaLibrary.ADProperties.importChangable[i]);
                        }
                        if (directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
                        {
                            // Entries without an EO name are left out, so in importEO those
                            // properties can only be ignored. With getEOProperty giving M for
                            // "mail", the stored text is "M , mail": the same form Load builds for
                            // combo items, which lets the Contains test in cboProperty_TextChanged
                            // match.
                            string exchangeProp = AlteTiaLibrary.EOProperties.getEOProperty(AlteTiaLibrary.ADProperties.importChangable[i]);
                            if (!string.IsNullOrEmpty(exchangeProp))
                            {
                                // display display properties in exportChangable that are available in EO side as property
                                // use pattern like "Menu1 , mail"
                                this.listImportChangable.Add(exchangeProp + " , " + AlteTiaLibrary.ADProperties.importChangable[i]);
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
        /// Returns the list given to the constructor. It holds the edited rules after Apply and is
        /// unchanged until Apply runs.
        /// </summary>
        public List<AlteTiaLibrary.PolicyHandler.ADPropertyImport> getImportProperties()
        {
            return listADPropertyImport;
        }

        /// <summary>
        /// Fills the property combo box for the direction and then builds one row per stored rule.
        /// For importEO it translates names so that rows and combo entries share one text form.
        /// </summary>
        private void FrmImportProperties_Load(object sender, System.EventArgs e)
        {
            // Fill combobox

            lblPrefixFind.Visible = false;
            // The editor fields stay hidden until one of the four mode check boxes is checked with
            // a property selected.
            txtPrefixFind.Visible = false;
            lblSuffixReplace.Visible = false;
            txtSuffixReplace.Visible = false;

            txtPrefixFind.Text = string.Empty;
            txtSuffixReplace.Text = string.Empty;

            btnAdd.Visible = false;

            // Combo items are plain strings. The selected text itself is the key used for groups,
            // for the first row column and for the changeable test.
            cboProperty.Items.Clear();
            
            // default selection from object type
            if (directiontype.Equals(AlteTiaLibrary.DirectionType.import))
            {
                // For import, all five object types are checked and shown. For importEO only user,
                // contact and group stay checked, and the other two are unchecked and hidden, so
                // new rules there list only those three classes.
                this.chkUser.Checked = true;
                this.chkContact.Checked = true;
                this.chkGroup.Checked = true;
                this.chkDynamicDistributionList.Checked = true;
                this.chkPublicFolder.Checked = true;

                this.chkDynamicDistributionList.Visible = true;
                this.chkPublicFolder.Visible = true;
            }

            if (directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
            {
                this.chkUser.Checked = true;
                this.chkContact.Checked = true;
                this.chkGroup.Checked = true;
                this.chkDynamicDistributionList.Checked = false;
                this.chkPublicFolder.Checked = false;

                this.chkDynamicDistributionList.Visible = false;
                this.chkPublicFolder.Visible = false;
            }

            // display ldap displayname
            if (directiontype.Equals(AlteTiaLibrary.DirectionType.import))
            {
                // For import the combo shows AD names as they are: the optional export properties,
                // then givenName and sn, then the schema extensions.
                foreach (string item in AlteTiaLibrary.ADProperties.exportOptional)
                {
                    cboProperty.Items.Add(item);
                }
                cboProperty.Items.Add("givenName");
                cboProperty.Items.Add("sn");
                foreach (string item in AlteTiaLibrary.ADProperties.schemaExtension)
                {
                    cboProperty.Items.Add(item);
                }
            }
            // display exchange displayname
            if (directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
            {
                foreach (string item in AlteTiaLibrary.EOProperties.exportOptional)
                {
                    // When getADProperty gives a name, the item reads "item , name"; otherwise the
                    // EO name stands alone. The schema extension list below is handled the same
                    // way.
                    string ldap = AlteTiaLibrary.EOProperties.getADProperty(item);
                    if (!string.IsNullOrEmpty(ldap))
                    {
                        cboProperty.Items.Add(item + " , " + ldap);
                    }
                    else
                    {
                        cboProperty.Items.Add(item);
                    }
                }
                // Fixed pairs for first and last name, in the same "EO , AD" form.
                cboProperty.Items.Add("FirstName , givenName");
                cboProperty.Items.Add("LastName , sn");
                foreach (string item in AlteTiaLibrary.EOProperties.schemaExtension)
                {
                    string ldap = AlteTiaLibrary.EOProperties.getADProperty(item);
                    if (!string.IsNullOrEmpty(ldap))
                    {
                        cboProperty.Items.Add(item + " , " + ldap);
                    }
                    else
                    {
                        cboProperty.Items.Add(item);
                    }
                }
            }

            // Add entries from cnf to list view

            foreach (AlteTiaLibrary.PolicyHandler.ADPropertyImport import in listADPropertyImport)
            {
                try
                {
                    string propertyName = import.property;
                    string action = import.action;
                    string find = import.find;
                    string replace = import.replace;
                    string order = import.order;
                    string classlist = import.classlist;

                    // Stored rules use AD names. For importEO the row shows "EO , AD" so its group
                    // matches the combo entry; without an EO name the AD name is shown alone.
                    if (directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
                    {
                        // get exchange attribute name from display name, propertyName is LDAP in this case
                        string exchangeProp = AlteTiaLibrary.EOProperties.getEOProperty(propertyName);
                        if (!string.IsNullOrEmpty(exchangeProp))
                        {
                            // propertyName has to be be set
                            propertyName = exchangeProp + " , " + propertyName;
                        }

                        // replace ldap in build
                        if (action.Equals("Build") && action.Equals("Build"))
                        {
                            // strBuildToReplace is a work copy whose tokens are removed one by one
                            // to drive the loop, and strBuildFrom collects the translated text.
                            // Example: with find "%a%-%b%" and getEOProperty giving A for a and B
                            // for b, the first pass leaves the work copy "-%b%" and the result
                            // "%A%-%b%", and the second pass ends with "%A%-%B%". An unknown token
                            // empties both strings, which stops the loop and leaves find empty.
                            string strBuildToReplace = find;
                            string strBuildFrom = find;
                            // Each pass takes the text between the first two % signs as the token.
                            // If no closing % follows, Substring throws, and the catch at the end
                            // of this entry skips the whole rule, so it gets no row.
                            while (strBuildToReplace.Contains("%"))
                            {
                                // retrieves string after first % char
                                string strFragment1 = strBuildToReplace.Substring(strBuildToReplace.IndexOf("%") + 1);
                                // retrieves string up to the next %
                                string strFragment = strFragment1.Substring(0, strFragment1.IndexOf("%"));
                                bool bValid = false;
                                foreach (string fullname in AlteTiaLibrary.ADProperties.allProperties)
                                {
                                    string ntPropertyName = AlteTiaLibrary.EOProperties.getEOProperty(fullname);
                                    if (!string.IsNullOrEmpty(ntPropertyName) && fullname.ToLower().Equals(strFragment.ToLower()))
                                    {
                                        strBuildFrom = strBuildFrom.Replace("%" + strFragment + "%", "%" + ntPropertyName + "%");
                                        strBuildToReplace = strBuildToReplace.Replace("%" + strFragment + "%", "%" + ntPropertyName + "%");
                                        strFragment = ntPropertyName;
                                        bValid = true;
                                    }
                                }
                                if (!bValid)
                                {
                                    // invalid syntax !
                                    strBuildToReplace = string.Empty;
                                    strBuildFrom = string.Empty;
                                }
                                // strFragment holds the new EO name after a match, so this removes
                                // the token just handled and the work copy shrinks on every pass.
                                strBuildToReplace = strBuildToReplace.Replace("%" + strFragment + "%", "");
                            }
                            find = strBuildFrom;
                        }
                    }

                    // Columns are added in the order that Resize and Apply index by: 0 property, 1
                    // action, 2 find, 3 replace, 4 order, 5 class list.
                    ListViewItem item = new ListViewItem(propertyName);
                    item.SubItems.Add(action); // use untranslated values
                    item.SubItems.Add(find);
                    item.SubItems.Add(replace);
                    item.SubItems.Add(order);
                    item.SubItems.Add(classlist);

                    // create listviewgroup
                    ListViewGroup lvg = new ListViewGroup();
                    // Groups are keyed by the property text. A rule joins the existing group of
                    // that name or gets a new one, so all rules for one property appear under one
                    // header whatever their list order.
                    bool bExist = false;
                    foreach (ListViewGroup group in lvProperties.Groups)
                    {
                        if (group.Name.Equals(item.SubItems[0].Text))
                        {
                            lvg = group;
                            bExist = true;
                        }
                    }
                    if (!bExist)
                    {
                        lvg.Name = item.SubItems[0].Text;
                        lvg.Header = item.SubItems[0].Text;
                        lvg.HeaderAlignment = HorizontalAlignment.Left;
                        lvProperties.Groups.Add(lvg);
                    }

                    item.Group = lvg;

                    lvProperties.Items.Add(item);
                    // The same item object goes into listLvItem in stored order, which is what
                    // reorder and Apply work on.
                    listLvItem.Add(item);
                    item = null;
                }
                catch (Exception)
                {
                }
            }
        }

        private void lvProperties_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Widths come from the list width with integer division. Column 0 is zero wide
                // because the group header already shows the property. Example: at the designer
                // width 439, 409 * 2 / 14 = 58 goes to the action, 146 each to find and replace,
                // 10 to the order, and 439 * 11 / 14 = 344 to the class list.
                lvProperties.Columns[0].Width = 0;
                lvProperties.Columns[1].Width = (lvProperties.Width - 30) * 2 / 14;
                lvProperties.Columns[2].Width = (lvProperties.Width - 30) * 5 / 14;
                lvProperties.Columns[3].Width = (lvProperties.Width - 30) * 5 / 14;
                lvProperties.Columns[4].Width = 10;
                lvProperties.Columns[5].Width = lvProperties.Width * 11 / 14;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows Prefix and Suffix fields for an Add rule. With no property selected it warns and
        /// unchecks itself; that uncheck runs this handler again, which does nothing when
        /// unchecked. Unchecking never hides the fields here; btnAdd_Click and
        /// cboProperty_TextChanged do that.
        /// </summary>
        private void chkAddValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkAddValue.Checked)
            {
                if (!string.IsNullOrEmpty(cboProperty.Text))
                {
                    lblPrefixFind.Visible = true;
                    txtPrefixFind.Visible = true;
                    lblSuffixReplace.Visible = true;
                    txtSuffixReplace.Visible = true;
                    lblPrefixFind.Text = "Prefix";
                    lblSuffixReplace.Text = "Suffix";
                    lblImportProp05i.Visible = false;
                    btnAddProperty.Visible = false;
                    btnAdd.Visible = true;
                }
                else
                {
                    MessageBox.Show("Please select a property first.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkAddValue.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same flow as the Add handler. The two fields are labelled Find and Replace, and
        /// btnAdd_Click stores them under the action "Replace".
        /// </summary>
        private void chkFindReplace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkFindReplace.Checked)
            {
                if (!string.IsNullOrEmpty(cboProperty.Text))
                {
                    lblPrefixFind.Visible = true;
                    txtPrefixFind.Visible = true;
                    lblSuffixReplace.Visible = true;
                    txtSuffixReplace.Visible = true;
                    lblPrefixFind.Text = "Find";
                    lblSuffixReplace.Text = "Replace";
                    lblImportProp05i.Visible = false;
                    btnAddProperty.Visible = false;
                    btnAdd.Visible = true;
                }
                else
                {
                    MessageBox.Show("Please select a property first.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkFindReplace.Checked = false;
                }
            }
        }

        /// <summary>
        /// Build uses only the first field, which takes a template of %property% tokens mixed with
        /// literal text. The Add property button and its help label appear so tokens can be
        /// inserted. The Replace field is hidden but still read by btnAdd_Click, so its last text,
        /// normally empty after a reset, goes into the replace column.
        /// </summary>
        private void chkBuildProperties_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkBuildProperties.Checked)
            {
                if (!string.IsNullOrEmpty(cboProperty.Text))
                {
                    lblPrefixFind.Visible = true;
                    txtPrefixFind.Visible = true;
                    lblSuffixReplace.Visible = false;
                    txtSuffixReplace.Visible = false;
                    lblPrefixFind.Text = "Build from properties";
                    lblSuffixReplace.Text = "Replace";
                    lblImportProp05i.Visible = true;
                    btnAddProperty.Visible = true;
                    btnAdd.Visible = true;
                }
                else
                {
                    MessageBox.Show("Please select a property first.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkBuildProperties.Checked = false;
                }
            }
        }

        /// <summary>
        /// Ignore needs no input: only the message label and the Add button are shown, and
        /// btnAdd_Click stores the row with empty find and replace.
        /// </summary>
        private void chkIgnore_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIgnore.Checked)
            {
                if (!string.IsNullOrEmpty(cboProperty.Text))
                {
                    lblPrefixFind.Visible = true;
                    txtPrefixFind.Visible = false;
                    lblSuffixReplace.Visible = false;
                    txtSuffixReplace.Visible = false;
                    lblPrefixFind.Text = "This property will be ignored.";
                    lblSuffixReplace.Text = "<none>";
                    lblImportProp05i.Visible = false;
                    btnAddProperty.Visible = false;
                    btnAdd.Visible = true;
                }
                else
                {
                    MessageBox.Show("Please select a property first.", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkIgnore.Checked = false;
                }
            }
        }

        /// <summary>
        /// The four mode blocks below run in sequence. Each block that adds a row ends by
        /// unchecking all four boxes, so the blocks after it are skipped.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            string strGroup = cboProperty.Text;
            if (!string.IsNullOrEmpty(strGroup))
            {
                // Same find-or-create group lookup as in Load, keyed by the combo text.
                ListViewGroup lvg = new ListViewGroup();
                bool bExist = false;
                foreach (ListViewGroup group in lvProperties.Groups)
                {
                    if (group.Name.Equals(strGroup))
                    {
                        lvg = group;
                        bExist = true;
                    }
                }
                if (!bExist)
                {
                    lvg.Name = strGroup;
                    lvg.Header = strGroup;
                    lvg.HeaderAlignment = HorizontalAlignment.Left;
                    lvProperties.Groups.Add(lvg);
                }

                if (chkAddValue.Checked)
                {
                    // lvItem is non-null here only when an Edit put the selected row into it. That
                    // row is then removed and replaced by a new one.
                    if (this.lvItem != null)
                    {
                        lvProperties.Items.Remove(this.lvItem);
                        this.listLvItem.Remove(this.lvItem);
                    }
                    this.lvItem = new ListViewItem(strGroup);
                    this.lvItem.SubItems.Add("Add");
                    this.lvItem.SubItems.Add(txtPrefixFind.Text);
                    this.lvItem.SubItems.Add(txtSuffixReplace.Text);

                    // Renumbers every existing row of this property 0, 1, 2… in listLvItem order
                    // and gives the new row the next number. Example: rows numbered 0 and 2 after
                    // a delete become 0 and 1, and the new row gets 2. An edited row was removed
                    // above, so its replacement becomes the last rule of its property.
                    int iOrder = 0;
                    for (int i = 0; i < this.listLvItem.Count; i++)
                    {
                        if (this.listLvItem[i].SubItems[0].Text.Equals(strGroup))
                        {
                            this.listLvItem[i].SubItems[4].Text = iOrder.ToString();
                            iOrder++;
                        }
                    }
                    this.lvItem.SubItems.Add(iOrder.ToString());
                    // The class list names each checked object type in a fixed order, comma
                    // separated; with user and group checked it is "user,group".
                    string strOC = string.Empty;
                    try
                    {
                        if (this.chkUser.Checked)
                        {
                            strOC = "user";
                        }
                        if (this.chkContact.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "contact";
                            }
                            else
                            {
                                strOC += ",contact";
                            }
                        }
                        if (this.chkGroup.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "group";
                            }
                            else
                            {
                                strOC += ",group";
                            }
                        }
                        if (this.chkDynamicDistributionList.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "msExchDynamicDistributionList";
                            }
                            else
                            {
                                strOC += ",msExchDynamicDistributionList";
                            }
                        }
                        if (this.chkPublicFolder.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "publicFolder";
                            }
                            else
                            {
                                strOC += ",publicFolder";
                            }
                        }
                    }
                    catch (Exception) { }
                    // Falls back to all five classes when nothing is checked, the same set that
                    // ObjectType_CheckedChanged restores.
                    if (string.IsNullOrEmpty(strOC))
                    {
                        strOC = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                    }
                    this.lvItem.SubItems.Add(strOC);

                    this.lvItem.Group = lvg;

                    lvProperties.Items.Add(this.lvItem);
                    this.listLvItem.Add(this.lvItem);
                    // lvItem is cleared so the next Add appends a row instead of replacing this
                    // one.
                    this.lvItem = null;

                    lblPrefixFind.Visible = false;
                    txtPrefixFind.Visible = false;
                    lblSuffixReplace.Visible = false;
                    txtSuffixReplace.Visible = false;

                    // Unchecking every mode box returns the editor to idle and is also what makes
                    // the later mode blocks skip.
                    chkAddValue.Checked = false;
                    chkFindReplace.Checked = false;
                    chkBuildProperties.Checked = false;
                    chkIgnore.Checked = false;

                    txtPrefixFind.Text = string.Empty;
                    txtSuffixReplace.Text = string.Empty;

                    lblImportProp05i.Visible = false;
                    btnAddProperty.Visible = false;

                    btnAdd.Visible = false;
                }

                // Replace rule: the same steps as the Add block, with the action "Replace".
                if (chkFindReplace.Checked)
                {
                    if (this.lvItem != null)
                    {
                        lvProperties.Items.Remove(this.lvItem);
                        this.listLvItem.Remove(this.lvItem);
                    }
                    this.lvItem = new ListViewItem(strGroup);
                    this.lvItem.SubItems.Add("Replace");
                    this.lvItem.SubItems.Add(txtPrefixFind.Text);
                    this.lvItem.SubItems.Add(txtSuffixReplace.Text);

                    int iOrder = 0;
                    for (int i = 0; i < this.listLvItem.Count; i++)
                    {
                        if (this.listLvItem[i].SubItems[0].Text.Equals(strGroup))
                        {
                            this.listLvItem[i].SubItems[4].Text = iOrder.ToString();
                            iOrder++;
                        }
                    }
                    this.lvItem.SubItems.Add(iOrder.ToString());
                    string strOC = string.Empty;
                    try
                    {
                        if (this.chkUser.Checked)
                        {
                            strOC = "user";
                        }
                        if (this.chkContact.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "contact";
                            }
                            else
                            {
                                strOC += ",contact";
                            }
                        }
                        if (this.chkGroup.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "group";
                            }
                            else
                            {
                                strOC += ",group";
                            }
                        }
                        if (this.chkDynamicDistributionList.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "msExchDynamicDistributionList";
                            }
                            else
                            {
                                strOC += ",msExchDynamicDistributionList";
                            }
                        }
                        if (this.chkPublicFolder.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "publicFolder";
                            }
                            else
                            {
                                strOC += ",publicFolder";
                            }
                        }
                    }
                    catch (Exception) { }
                    if (string.IsNullOrEmpty(strOC))
                    {
                        strOC = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                    }
                    this.lvItem.SubItems.Add(strOC);

                    this.lvItem.Group = lvg;

                    lvProperties.Items.Add(this.lvItem);
                    this.listLvItem.Add(this.lvItem);
                    this.lvItem = null;

                    lblPrefixFind.Visible = false;
                    txtPrefixFind.Visible = false;
                    lblSuffixReplace.Visible = false;
                    txtSuffixReplace.Visible = false;

                    chkAddValue.Checked = false;
                    chkFindReplace.Checked = false;
                    chkBuildProperties.Checked = false;
                    chkIgnore.Checked = false;

                    txtPrefixFind.Text = string.Empty;
                    txtSuffixReplace.Text = string.Empty;

                    lblImportProp05i.Visible = false;
                    btnAddProperty.Visible = false;

                    btnAdd.Visible = false;
                }

                if (chkBuildProperties.Checked)
                {
                    // The template is accepted only when checkBuildString returns the same text
                    // ignoring case. That happens when the % signs pair up and every token is
                    // known, and the box then takes the canonical casing. Otherwise a warning is
                    // shown and the editor keeps its state so the template can be corrected.
                    string strBuildString = checkBuildString(txtPrefixFind.Text);
                    if (txtPrefixFind.Text.ToLower().Equals(strBuildString.ToLower()))
                    {
                        txtPrefixFind.Text = strBuildString;

                        if (this.lvItem != null)
                        {
                            lvProperties.Items.Remove(this.lvItem);
                            this.listLvItem.Remove(this.lvItem);
                        }
                        this.lvItem = new ListViewItem(strGroup);
                        this.lvItem.SubItems.Add("Build");
                        this.lvItem.SubItems.Add(txtPrefixFind.Text);
                        this.lvItem.SubItems.Add(txtSuffixReplace.Text);

                        int iOrder = 0;
                        for (int i = 0; i < this.listLvItem.Count; i++)
                        {
                            if (this.listLvItem[i].SubItems[0].Text.Equals(strGroup))
                            {
                                this.listLvItem[i].SubItems[4].Text = iOrder.ToString();
                                iOrder++;
                            }
                        }
                        this.lvItem.SubItems.Add(iOrder.ToString());
                        string strOC = string.Empty;
                        try
                        {
                            if (this.chkUser.Checked)
                            {
                                strOC = "user";
                            }
                            if (this.chkContact.Checked)
                            {
                                if (string.IsNullOrEmpty(strOC))
                                {
                                    strOC = "contact";
                                }
                                else
                                {
                                    strOC += ",contact";
                                }
                            }
                            if (this.chkGroup.Checked)
                            {
                                if (string.IsNullOrEmpty(strOC))
                                {
                                    strOC = "group";
                                }
                                else
                                {
                                    strOC += ",group";
                                }
                            }
                            if (this.chkDynamicDistributionList.Checked)
                            {
                                if (string.IsNullOrEmpty(strOC))
                                {
                                    strOC = "msExchDynamicDistributionList";
                                }
                                else
                                {
                                    strOC += ",msExchDynamicDistributionList";
                                }
                            }
                            if (this.chkPublicFolder.Checked)
                            {
                                if (string.IsNullOrEmpty(strOC))
                                {
                                    strOC = "publicFolder";
                                }
                                else
                                {
                                    strOC += ",publicFolder";
                                }
                            }
                        }
                        catch (Exception) { }
                        if (string.IsNullOrEmpty(strOC))
                        {
                            strOC = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                        }
                        this.lvItem.SubItems.Add(strOC);

                        this.lvItem.Group = lvg;

                        lvProperties.Items.Add(this.lvItem);
                        this.listLvItem.Add(this.lvItem);
                        this.lvItem = null;

                        lblPrefixFind.Visible = false;
                        txtPrefixFind.Visible = false;
                        lblSuffixReplace.Visible = false;
                        txtSuffixReplace.Visible = false;

                        chkAddValue.Checked = false;
                        chkFindReplace.Checked = false;
                        chkBuildProperties.Checked = false;
                        chkIgnore.Checked = false;

                        txtPrefixFind.Text = string.Empty;
                        txtSuffixReplace.Text = string.Empty;

                        lblImportProp05i.Visible = false;
                        btnAddProperty.Visible = false;

                        btnAdd.Visible = false;
                    }
                    else
                    {
                        // Wrong syntax
                        MessageBox.Show("Wrong syntax", "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Ignore rule: the same steps, with empty find and replace columns.
                if (chkIgnore.Checked)
                {
                    if (this.lvItem != null)
                    {
                        lvProperties.Items.Remove(this.lvItem);
                        this.listLvItem.Remove(this.lvItem);
                    }
                    this.lvItem = new ListViewItem(strGroup);
                    this.lvItem.SubItems.Add("Ignore");
                    this.lvItem.SubItems.Add("");
                    this.lvItem.SubItems.Add("");

                    int iOrder = 0;
                    for (int i = 0; i < this.listLvItem.Count; i++)
                    {
                        if (this.listLvItem[i].SubItems[0].Text.Equals(strGroup))
                        {
                            this.listLvItem[i].SubItems[4].Text = iOrder.ToString();
                            iOrder++;
                        }
                    }
                    this.lvItem.SubItems.Add(iOrder.ToString());
                    string strOC = string.Empty;
                    try
                    {
                        if (this.chkUser.Checked)
                        {
                            strOC = "user";
                        }
                        if (this.chkContact.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "contact";
                            }
                            else
                            {
                                strOC += ",contact";
                            }
                        }
                        if (this.chkGroup.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "group";
                            }
                            else
                            {
                                strOC += ",group";
                            }
                        }
                        if (this.chkDynamicDistributionList.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "msExchDynamicDistributionList";
                            }
                            else
                            {
                                strOC += ",msExchDynamicDistributionList";
                            }
                        }
                        if (this.chkPublicFolder.Checked)
                        {
                            if (string.IsNullOrEmpty(strOC))
                            {
                                strOC = "publicFolder";
                            }
                            else
                            {
                                strOC += ",publicFolder";
                            }
                        }
                    }
                    catch (Exception) { }
                    if (string.IsNullOrEmpty(strOC))
                    {
                        strOC = "user,contact,group,msExchDynamicDistributionList,publicFolder";
                    }
                    this.lvItem.SubItems.Add(strOC);

                    this.lvItem.Group = lvg;

                    lvProperties.Items.Add(this.lvItem);
                    this.listLvItem.Add(this.lvItem);
                    this.lvItem = null;

                    lblPrefixFind.Visible = false;
                    txtPrefixFind.Visible = false;
                    lblSuffixReplace.Visible = false;
                    txtSuffixReplace.Visible = false;

                    chkAddValue.Checked = false;
                    chkFindReplace.Checked = false;
                    chkBuildProperties.Checked = false;
                    chkIgnore.Checked = false;

                    txtPrefixFind.Text = string.Empty;
                    txtSuffixReplace.Text = string.Empty;

                    lblImportProp05i.Visible = false;
                    btnAddProperty.Visible = false;

                    btnAdd.Visible = false;
                }
            }
        }

        /// <summary>
        /// Validates a Build template and returns it with each %token% in its canonical casing, or
        /// an empty string when it is rejected. Text outside tokens is kept. A template with no %
        /// at all, the empty one included, comes back unchanged and so passes the caller's
        /// comparison.
        /// </summary>
        private string checkBuildString(string strValue)
        {
            try
            {
                // Check syntax: there has to be an even counter for char %
                // Example: %givenName%
                string strCheckSyntax = strValue;
                // An odd count of % means some token is unclosed; "%sn% %x" has three and is
                // rejected without any lookup.
                int iCounter = 0;
                foreach (char c in strCheckSyntax)
                {
                    if (c == '%') iCounter++;
                }

                // even number results in 0
                if ((iCounter % 2) == 0)
                {
                    // Each pass reads the first token of strCheckSyntax, checks it against every
                    // name in ADProperties.allProperties and then removes it, so the loop ends
                    // when no % is left. strValue receives the rewrites and is the value returned.
                    while (strCheckSyntax.Contains("%"))
                    {
                        // retrieves string after first % char
                        string strFragment1 = strCheckSyntax.Substring(strCheckSyntax.IndexOf("%") + 1);
                        // retrieves string up to the next %
                        string strFragment = strFragment1.Substring(0, strFragment1.IndexOf("%"));
                        bool bValid = false;
                        foreach (string fullname in AlteTiaLibrary.ADProperties.allProperties)
                        {
                            if (this.directiontype.Equals(AlteTiaLibrary.DirectionType.import) && fullname.ToLower().Equals(strFragment.ToLower()))
                            {
                                // Only the token itself is rewritten. The result still equals
                                // the input ignoring case, because only casing changes.
                                strValue = strValue.Replace("%" + strFragment + "%", "%" + fullname + "%");
                                strCheckSyntax = strCheckSyntax.Replace("%" + strFragment + "%", "%" + fullname + "%");
                                strFragment = fullname;
                                bValid = true;
                            }
                            // For importEO a token must match, ignoring case, the EO name that
                            // getEOProperty gives for some AD property; here the token is
                            // rewritten to that EO name, not to an AD name.
                            if (this.directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
                            {
                                string ntPropertyName = AlteTiaLibrary.EOProperties.getEOProperty(fullname);
                                if (!string.IsNullOrEmpty(ntPropertyName) && ntPropertyName.ToLower().Equals(strFragment.ToLower()))
                                {
                                    strValue = strValue.Replace("%" + strFragment + "%", "%" + ntPropertyName + "%");
                                    strCheckSyntax = strCheckSyntax.Replace("%" + strFragment + "%", "%" + ntPropertyName + "%");
                                    strFragment = ntPropertyName;
                                    bValid = true;
                                }
                            }
                        }
                        // An unknown token empties both strings: the loop stops, and the empty
                        // result differs from the non-empty input, so btnAdd_Click rejects it.
                        if (!bValid)
                        {
                            // invalid syntax !
                            strCheckSyntax = string.Empty;
                            strValue = string.Empty;
                        }
                        // strFragment holds the rewritten name, so this removes exactly the token
                        // just checked.
                        strCheckSyntax = strCheckSyntax.Replace("%" + strFragment + "%", "");
                    }
                }
                else
                {
                    // Wrong syntax
                    strValue = string.Empty;
                }
            }
            catch (Exception)
            {
            }
            // If an exception was caught above, the value is returned as rewritten up to that
            // point.
            return strValue;
        }

        /// <summary>
        /// Moves the selected rule one place later within its property. It swaps order numbers with
        /// the row numbered one higher and swaps the two entries in listLvItem. Example: with rows
        /// 0, 1, 2 and 1 selected, the row holding 2 becomes 1, the selected row becomes 2, and
        /// their list positions swap. The last rule of its property has no higher neighbour and
        /// stays put.
        /// </summary>
        private void btnBarMainMoveDown_Click(object sender, System.EventArgs e)
        {
            if (lvProperties.SelectedItems.Count == 1)
            {
                // intSelected is the selected row's index in listLvItem, not in the ListView, and
                // stays -1 if the row is not found there.
                int intSelected = -1;
                try
                {
                    for (int i = 0; i < lvProperties.Items.Count; i++)
                    {
                        if (lvProperties.Items[i].Selected)
                        {
                            ListViewItem item = lvProperties.Items[i];
                            for (int m = 0; m < listLvItem.Count; m++)
                            {
                                if (listLvItem[m].Equals(item))
                                {
                                    intSelected = m;
                                }
                            }
                        }
                    }
                    if (intSelected > -1)
                    {
                        // Order numbers are compared as text, so they must be the consecutive
                        // numbers btnAdd_Click writes. After a delete leaves a gap, the row before
                        // the gap finds no neighbour until an Add renumbers the property. A
                        // non-numeric order throws here, the catch swallows it, and nothing moves.
                        int iOrder = Convert.ToInt32(listLvItem[intSelected].SubItems[4].Text);
                        string strGroup = listLvItem[intSelected].SubItems[0].Text;
                        for (int i = 0; i < listLvItem.Count; i++)
                        {
                            if (listLvItem[i].SubItems[0].Text.Equals(strGroup))
                            {
                                if (listLvItem[i].SubItems[4].Text.Equals((iOrder + 1).ToString()))
                                {
                                    listLvItem[i].SubItems[4].Text = iOrder.ToString();
                                    listLvItem[intSelected].SubItems[4].Text = (iOrder + 1).ToString();
                                    ListViewItem swap = listLvItem[i];
                                    listLvItem[i] = listLvItem[intSelected];
                                    listLvItem[intSelected] = swap;
                                }
                            }
                        }

                    }
                }
                catch (Exception)
                {
                }

                // Show changes in ListViewItem
                lvProperties.Items.Clear();
                // The ListView is refilled from listLvItem so that its item order follows the new
                // list order. Each row is reattached to the group named by its property.
                for (int i = 0; i < listLvItem.Count; i++)
                {
                    for (int j = 0; j < lvProperties.Groups.Count; j++)
                    {
                        if (lvProperties.Groups[j].Name.Equals(listLvItem[i].SubItems[0].Text))
                        {
                            ListViewItem tempItem = listLvItem[i];
                            tempItem.Group = lvProperties.Groups[j];
                            lvProperties.Items.Add(tempItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of move down: swaps with the row numbered one lower, so the first rule of a
        /// property (order 0) stays put.
        /// </summary>
        private void btnBarMainMoveUp_Click(object sender, System.EventArgs e)
        {
            if (lvProperties.SelectedItems.Count == 1)
            {
                int intSelected = -1;
                try
                {
                    for (int i = 0; i < lvProperties.Items.Count; i++)
                    {
                        if (lvProperties.Items[i].Selected)
                        {
                            ListViewItem item = lvProperties.Items[i];
                            for (int m = 0; m < listLvItem.Count; m++)
                            {
                                if (listLvItem[m].Equals(item))
                                {
                                    intSelected = m;
                                }
                            }
                        }
                    }
                    if (intSelected > -1)
                    {
                        int iOrder = Convert.ToInt32(listLvItem[intSelected].SubItems[4].Text); // 0,1,[2],3
                        string strGroup = listLvItem[intSelected].SubItems[0].Text;
                        for (int i = 0; i < listLvItem.Count; i++)
                        {
                            if (listLvItem[i].SubItems[0].Text.Equals(strGroup))
                            {
                                if (listLvItem[i].SubItems[4].Text.Equals((iOrder - 1).ToString()))
                                {
                                    listLvItem[i].SubItems[4].Text = iOrder.ToString();
                                    listLvItem[intSelected].SubItems[4].Text = (iOrder - 1).ToString();
                                    ListViewItem swap = listLvItem[i];
                                    listLvItem[i] = listLvItem[intSelected];
                                    listLvItem[intSelected] = swap;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Show changes in ListViewItem
                lvProperties.Items.Clear();
                for (int i = 0; i < listLvItem.Count; i++)
                {
                    for (int j = 0; j < lvProperties.Groups.Count; j++)
                    {
                        if (lvProperties.Groups[j].Name.Equals(listLvItem[i].SubItems[0].Text))
                        {
                            ListViewItem tempItem = listLvItem[i];
                            tempItem.Group = lvProperties.Groups[j];
                            lvProperties.Items.Add(tempItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected row from the ListView and from listLvItem, and drops its group once
        /// no rows remain in it. The other rows of that property keep their order numbers, gaps
        /// included, until the next Add renumbers them.
        /// </summary>
        private void btnBarMainDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in lvProperties.Items)
                {
                    if (item.Selected)
                    {
                        string strGroup = item.SubItems[0].Text;
                        ListViewGroup lvg = new ListViewGroup();
                        bool bExist = false;
                        foreach (ListViewGroup group in lvProperties.Groups)
                        {
                            if (group.Name.Equals(strGroup))
                            {
                                lvg = group;
                                bExist = true;
                            }
                        }
                        if (bExist)
                        {
                            lvProperties.Items.Remove(item);
                            listLvItem.Remove(item);
                            if (lvg.Items.Count == 0)
                            {
                                lvProperties.Groups.Remove(lvg);
                            }
                        }
                        else
                        {
                            lvProperties.Items.Remove(item);
                            listLvItem.Remove(item);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the selected rule into the editor and keeps a reference in lvItem, so the next Add
        /// replaces that row. Only "Add" and "Replace" rules are loaded into the fields.
        /// </summary>
        private void btnBarMainEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in lvProperties.Items)
                {
                    if (item.Selected)
                    {
                        // Setting the combo text runs cboProperty_TextChanged when the text
                        // differs, which clears lvItem. That is why lvItem is assigned only after
                        // this line.
                        cboProperty.Text = item.SubItems[0].Text;
                        lvItem = item;

                        switch (item.SubItems[1].Text)
                        {
                            // string a just for developers, they shall not be able to translate these values
                            case "Add":
                                // Checking the box runs chkAddValue_CheckedChanged, which gets
                                // past its empty-property check only because the property text was
                                // set above.
                                chkAddValue.Checked = true;
                                chkFindReplace.Checked = false;
                                chkBuildProperties.Checked = false;

                                lblPrefixFind.Visible = true;
                                txtPrefixFind.Visible = true;
                                lblSuffixReplace.Visible = true;
                                txtSuffixReplace.Visible = true;
                                lblPrefixFind.Text = "Prefix";
                                lblSuffixReplace.Text = "Suffix";
                                btnAdd.Visible = true;

                                // The stored values are loaded into the fields so that Add writes
                                // them, possibly changed, into the replacement row.
                                txtPrefixFind.Text = item.SubItems[2].Text;
                                txtSuffixReplace.Text = item.SubItems[3].Text;
                                break;

                            // string a just for developers, they shall not be able to translate these values
                            case "Replace":
                                chkAddValue.Checked = false;
                                chkFindReplace.Checked = true;
                                chkBuildProperties.Checked = false;

                                lblPrefixFind.Visible = true;
                                txtPrefixFind.Visible = true;
                                lblSuffixReplace.Visible = true;
                                txtSuffixReplace.Visible = true;
                                lblPrefixFind.Text = "Find";
                                lblSuffixReplace.Text = "Replace";
                                btnAdd.Visible = true;

                                txtPrefixFind.Text = item.SubItems[2].Text;
                                txtSuffixReplace.Text = item.SubItems[3].Text;
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any change of property resets the editor, ends a pending edit and restores the default
        /// object types for the direction.
        /// </summary>
        private void cboProperty_TextChanged(object sender, System.EventArgs e)
        {
            // reset boxes
            chkAddValue.Checked = false;
            chkFindReplace.Checked = false;
            chkBuildProperties.Checked = false;
            chkIgnore.Checked = false;
            lblPrefixFind.Visible = false;
            txtPrefixFind.Visible = false;
            lblSuffixReplace.Visible = false;
            txtSuffixReplace.Visible = false;
            txtPrefixFind.Text = string.Empty;
            txtSuffixReplace.Text = string.Empty;
            lblImportProp05i.Visible = false;
            btnAddProperty.Visible = false;
            btnAdd.Visible = false;
            this.lvItem = null;

            // default selection from object type
            if (directiontype.Equals(AlteTiaLibrary.DirectionType.import))
            {
                this.chkUser.Checked = true;
                this.chkContact.Checked = true;
                this.chkGroup.Checked = true;
                this.chkDynamicDistributionList.Checked = true;
                this.chkPublicFolder.Checked = true;

                this.chkDynamicDistributionList.Visible = true;
                this.chkPublicFolder.Visible = true;
            }
            if (directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
            {
                this.chkUser.Checked = true;
                this.chkContact.Checked = true;
                this.chkGroup.Checked = true;
                this.chkDynamicDistributionList.Checked = false;
                this.chkPublicFolder.Checked = false;

                this.chkDynamicDistributionList.Visible = false;
                this.chkPublicFolder.Visible = false;
            }

            // The combo text is looked up exactly, so in importEO it must be the "EO , AD" form
            // built in the constructor. A changeable property gets all four modes and their help
            // labels back, because an earlier non-changeable choice hid them.
            if (this.listImportChangable.Contains(cboProperty.Text))
            {
                chkAddValue.Visible = true;
                chkFindReplace.Visible = true;
                chkBuildProperties.Visible = true;
                chkIgnore.Visible = true;
                lblImportProp02i.Visible = true;
                lblImportProp03i.Visible = true;
                lblImportProp04i.Visible = true;
            }
            else
            {
                // operation different to ignore not possible, force this option
                chkAddValue.Visible = false;
                chkFindReplace.Visible = false;
                chkBuildProperties.Visible = false;
                chkIgnore.Visible = true;
                lblImportProp02i.Visible = false;
                lblImportProp03i.Visible = false;
                lblImportProp04i.Visible = false;
                // Checking chkIgnore runs its handler with the property text already set, so the
                // Ignore message shows and the rule can be added at once.
                chkIgnore.Checked = true;
                btnAdd.Visible = true;
            }
        }

        /// <summary>
        /// Clicking a single row puts its property into the combo box, which resets the editor for
        /// that property through cboProperty_TextChanged.
        /// </summary>
        private void lvProperties_Click(object sender, System.EventArgs e)
        {
            if (lvProperties.SelectedItems.Count == 1)
            {
                cboProperty.Text = lvProperties.SelectedItems[0].SubItems[0].Text;
            }
        }

        /// <summary>
        /// Replaces the contents of the caller's list with one ADPropertyImport per row, in
        /// listLvItem order, and then closes the form.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The list is cleared before the loop. An exception inside the loop ends it,
                // leaving only the rules added before it, and the form still closes.
                listADPropertyImport.Clear();
                for (int i = 0; i < listLvItem.Count; i++)
                {
                    if (directiontype.Equals(AlteTiaLibrary.DirectionType.import))
                    {
                        listADPropertyImport.Add(new AlteTiaLibrary.PolicyHandler.ADPropertyImport(listLvItem[i].SubItems[0].Text, listLvItem[i].SubItems[1].Text, listLvItem[i].SubItems[2].Text, listLvItem[i].SubItems[3].Text, listLvItem[i].SubItems[4].Text, listLvItem[i].SubItems[5].Text));
                    }
                    if (directiontype.Equals(AlteTiaLibrary.DirectionType.importEO))
                    {

                        // In importEO, row names read "EO , AD" and the text after " , " is kept,
                        // so "M , mail" gives "mail". A name without the separator is stored as
                        // shown.
                        string strExchangeprop = listLvItem[i].SubItems[0].Text;
                        if (strExchangeprop.Contains(" , "))
                        {
                            strExchangeprop = strExchangeprop.Substring(strExchangeprop.IndexOf(" , ") + 3);
                        }
                        string strAction = listLvItem[i].SubItems[1].Text;
                        string strFrom = listLvItem[i].SubItems[2].Text;
                        string strTo = listLvItem[i].SubItems[3].Text;
                        // Build templates are translated back from EO names to AD names, the
                        // reverse of the step in Load. A token that matches, ignoring case, the EO
                        // name of an AD property becomes that AD name. An unknown token empties
                        // the template, and an unclosed % throws and ends the whole loop through
                        // the outer catch.
                        if (strAction.Equals("Build"))
                        {
                            // Build String
                            string strBuildToReplace = strFrom;
                            string strBuildFrom = strFrom;
                            while (strBuildToReplace.Contains("%"))
                            {
                                // retrieves string after first % char
                                string strFragment1 = strBuildToReplace.Substring(strBuildToReplace.IndexOf("%") + 1);
                                // retrieves string up to the next %
                                string strFragment = strFragment1.Substring(0, strFragment1.IndexOf("%"));
                                bool bValid = false;
                                foreach (string fullname in AlteTiaLibrary.ADProperties.allProperties)
                                {
                                    string ntPropertyName = AlteTiaLibrary.EOProperties.getEOProperty(fullname);
                                    if (!string.IsNullOrEmpty(ntPropertyName) && ntPropertyName.ToLower().Equals(strFragment.ToLower()))
                                    {
                                        strBuildFrom = strBuildFrom.Replace("%" + strFragment + "%", "%" + fullname + "%");
                                        strBuildToReplace = strBuildToReplace.Replace("%" + strFragment + "%", "%" + fullname + "%");
                                        strFragment = fullname;
                                        bValid = true;
                                    }
                                }
                                if (!bValid)
                                {
                                    // invalid syntax !
                                    strBuildToReplace = string.Empty;
                                    strBuildFrom = string.Empty;
                                }
                                strBuildToReplace = strBuildToReplace.Replace("%" + strFragment + "%", "");
                            }
                            strFrom = strBuildFrom;
                        }
                        string strTyp = listLvItem[i].SubItems[4].Text;
                        string strOC = listLvItem[i].SubItems[5].Text;
                        // The arguments follow the same column order as the import branch above:
                        // property, action, find, replace, order, class list.
                        listADPropertyImport.Add(new AlteTiaLibrary.PolicyHandler.ADPropertyImport(strExchangeprop, strAction, strFrom, strTo, strTyp, strOC));

                    }
                }
            }
            catch (Exception)
            {
            }
            // Close runs even when the loop stopped early, and no DialogResult is set, so the
            // outcome is read through getImportProperties or the caller's own reference to the
            // list.
            this.Close();
        }

        /// <summary>
        /// Closes without touching the caller's list, so every change held in listLvItem is
        /// dropped.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens FrmImportPropertiesAuswahl modally and appends the chosen name, wrapped in %, to
        /// the Build template. An empty selection adds nothing. The name is not checked here;
        /// btnAdd_Click runs checkBuildString on the whole template.
        /// </summary>
        private void btnAddProperty_Click(object sender, System.EventArgs e)
        {
            FrmImportPropertiesAuswahl frmImportPropertyAuswahl = new FrmImportPropertiesAuswahl(directiontype);
            frmImportPropertyAuswahl.ShowDialog();
            if (!string.IsNullOrEmpty(frmImportPropertyAuswahl.selectedProperty))
            {
                this.txtPrefixFind.AppendText("%" + frmImportPropertyAuswahl.selectedProperty + "%");
            }
        }

        /// <summary>
        /// Shared by all five object type boxes. When the last checked box is unchecked, all five
        /// are checked again, so the class list always has at least one entry; in importEO this
        /// also checks the two hidden boxes. After chkUser is set, the handler calls that this
        /// triggers see a checked box and do nothing.
        /// </summary>
        private void ObjectType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.chkUser.Checked && !this.chkContact.Checked && !this.chkGroup.Checked && !this.chkDynamicDistributionList.Checked && !this.chkPublicFolder.Checked)
            {
                // default selection of all object types if no type is selected
                this.chkUser.Checked = true;
                this.chkContact.Checked = true;
                this.chkGroup.Checked = true;
                this.chkDynamicDistributionList.Checked = true;
                this.chkPublicFolder.Checked = true;
            }
        }
    }
}
