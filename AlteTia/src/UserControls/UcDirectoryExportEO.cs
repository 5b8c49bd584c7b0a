/*
 * Lets the user build the set of objects an export covers. That set holds specific objects picked
 * in FrmEOPicker and whole recipient types picked in FrmEOSelectRecipientType. The selection lives
 * in eoObjectSettings, is mirrored row by row in lvEOObjects, and is written back to the policy's
 * EOSelectedObjects string by ListToPolicy after each change. loadPolicy, called directly or by
 * the second constructor, stores the policy, resets the list and rebuilds rows from the stored
 * string. Rows for whole recipient types sit in lvGroup, while specific objects sit in the
 * lvGroups entry named after their recipient type. The Properties and Settings buttons edit other
 * policy fields through their own dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;
using AlteTiaLibrary;

namespace AlteTia.UserControls
{
    public partial class UcDirectoryExportEO : UserControl
    {
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(UcDirectoryExportEO));
        /// <summary>
        /// Set only by loadPolicy. The button handlers read it and write to it, so with the
        /// parameterless constructor they have no policy until loadPolicy is called.
        /// </summary>
        private PolicyHandler policy;
        /// <summary>
        /// One group per recipient type from EOObjectSettingsRecipientTypes.getTypes, named after
        /// the type string so ConvertEODisplayObjectToListViewItem can find one by name.
        /// </summary>
        private List<ListViewGroup> lvGroups = new List<ListViewGroup>();
        /// <summary>
        /// The group for rows that stand for a whole recipient type. Choose and Remove compare a
        /// row's Group to this reference to tell those rows from specific-object rows.
        /// </summary>
        private ListViewGroup lvGroup;
        /// <summary>
        /// The selection model. lvEOObjects is kept in step with it, and setDefault replaces it
        /// with an empty instance.
        /// </summary>
        public EOObjectSettings eoObjectSettings;

        // Programm
	    public UcDirectoryExportEO()
	    {
		    InitializeComponent();
		    // Set texts
		    setTexte();
            setDefault();
	    }
	    
        public UcDirectoryExportEO(ref PolicyHandler policy)
	    {
            InitializeComponent();
            // Set texts
            setTexte();
            setDefault();
            loadPolicy(ref policy);
	    }

        /// <summary>
        /// The policy is taken by ref and its reference is kept, so later edits here land on the
        /// caller's policy object. An empty EOSelectedObjects leaves an empty list and a fresh
        /// model.
        /// </summary>
        public void loadPolicy(ref PolicyHandler policy)
        {
            this.policy = policy;
            setTexte();
            setDefault();
            if (!string.IsNullOrEmpty(this.policy.EOSelectedObjects))
            {
                // FromString is called on the empty instance setDefault just created, and its
                // result replaces that instance.
                eoObjectSettings = eoObjectSettings.FromString(this.policy.EOSelectedObjects);
                if (eoObjectSettings.RecipientTypes.Count > 0 || eoObjectSettings.SpecificEOObjects.Count > 0) { ObjectsToList(); }
            }
        }

        /// <summary>
        /// Appends rows without clearing, so it relies on setDefault having emptied the list first.
        /// Specific objects are added before recipient types.
        /// </summary>
        private void ObjectsToList()
        {
            try
            {

                foreach (EODisplayObject item in eoObjectSettings.SpecificEOObjects)
                {
                    lvEOObjects.Items.Add(ConvertEODisplayObjectToListViewItem(item));
                }
                foreach (EOObjectSettingsRecipientType recipientType in eoObjectSettings.RecipientTypes)
                {
                    lvEOObjects.Items.Add(ConvertEOObjectSettingsRecipientTypeToListViewItem(recipientType));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Serialises the whole model, not just the changed part, so the policy string always
        /// reflects the complete current selection.
        /// </summary>
        private void ListToPolicy()
        {
            try
            {
                policy.EOSelectedObjects = eoObjectSettings.ToString();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Groups and columns are cleared before being rebuilt, so repeated calls from loadPolicy
        /// don't stack duplicate headers. lvGroup is added before the per-type groups.
        /// </summary>
        private void setDefault()
        {
            try
            {
                lvEOObjects.Items.Clear();
                lvEOObjects.Groups.Clear();
                lvEOObjects.Columns.Clear();
                initializeResultList();
                lvGroup = new ListViewGroup();
                lvGroup.Name = "RecipientType";
                lvGroup.Header = "Recipient Type";
                lvGroup.HeaderAlignment = HorizontalAlignment.Left;
                lvEOObjects.Groups.Add(lvGroup);
                initializeListViewGroups();
                eoObjectSettings = new EOObjectSettings();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Widths come from the list's width at call time, minus 50. With the designer width of
        /// 458: 408*3/10 = 122 for Name and 408*2/10 = 81 (integer division) for each of the four
        /// two-tenths columns, plus 25 for column 0.
        /// </summary>
        private void initializeResultList()
        {
	        // Fill columns with headers
            lvEOObjects.Columns.Add("");
            lvEOObjects.Columns[0].Width = 25;
            lvEOObjects.Columns.Add("name");
            lvEOObjects.Columns[1].Text = "Name";
	        lvEOObjects.Columns[1].Width = ((lvEOObjects.Width-50)*3)/10;
            lvEOObjects.Columns.Add("displayName");
            lvEOObjects.Columns[2].Text = "Display Name";
	        lvEOObjects.Columns[2].Width = ((lvEOObjects.Width-50)*2)/10;
            lvEOObjects.Columns.Add("objectClass" );
            // The objectClass column is kept at width 0 so subitem positions still match the row
            // layout built by the Convert methods.
            lvEOObjects.Columns[3].Width = 0;
            lvEOObjects.Columns.Add("mail");
            lvEOObjects.Columns[4].Text = "Mail";
	        lvEOObjects.Columns[4].Width = ((lvEOObjects.Width-50)*2)/10;
            lvEOObjects.Columns.Add("Recipient Type");
            lvEOObjects.Columns[5].Text = "Recipient Type";
            lvEOObjects.Columns[5].Width = ((lvEOObjects.Width-50)*2)/10;
            lvEOObjects.Columns.Add("groupOption");
            lvEOObjects.Columns[6].Text = "Group Option";
            lvEOObjects.Columns[6].Width = ((lvEOObjects.Width-50)*2)/10;
        }

        /// <summary>
        /// Each group's Name and Header are both the raw type string. lvGroups is cleared here so
        /// it holds only the groups just added to the list view.
        /// </summary>
        private void initializeListViewGroups()
        {
            try
            {
                List<EOObjectSettingsRecipientType> Types = EOObjectSettingsRecipientTypes.getTypes();
                lvGroups.Clear();
                foreach (EOObjectSettingsRecipientType Type in Types)
                {
                    ListViewGroup group = new ListViewGroup();
                    group.Name = Type.Type;
                    group.Header = Type.Type;
                    group.HeaderAlignment = HorizontalAlignment.Left;
                    lvGroups.Add(group);
                    lvEOObjects.Groups.Add(group);
                    
                }
            }
            catch (Exception)
            {
            }
        }
     

        /// <summary>
        /// True when at least one recipient type or specific object is selected. It stays false if
        /// reading the model throws.
        /// </summary>
        public bool checkFields()
        {
            bool returnTrue = false;
            try
            {
                if (eoObjectSettings.RecipientTypes.Count > 0 || eoObjectSettings.SpecificEOObjects.Count > 0)
                {
                    returnTrue = true;
                }
                else
                {
                    returnTrue = false;
                }
            }
            catch (Exception)
            {
            }
            return returnTrue;
        }

        /// <summary>
        /// Objects come back from the picker only when bOK is set. ListToPolicy runs whether or not
        /// the dialog was confirmed.
        /// </summary>
        private void btnEOSearch_Click(object sender, EventArgs e)
        { 
            try
            {
                FrmEOPicker eoPicker;
                eoPicker = new FrmEOPicker(ref policy);
                eoPicker.ShowDialog();
                if (eoPicker.bOK)
                {
                    List<EODisplayObject> ResultObjects = eoPicker.checkedEOObjects;
                    foreach (EODisplayObject item in ResultObjects)
                    {
                        // Skips any object whose DistinguishedName already appears in the
                        // selection, so picking the same object twice adds only one row.
                        if (!eoObjectSettings.SpecificEOObjects.Exists(delegate(EODisplayObject s) { if (s.DistinguishedName.Equals(item.DistinguishedName)) { return true; } return false; }))
                        {
                            eoObjectSettings.SpecificEOObjects.Add(item);
                            ListViewItem listViewItem = ConvertEODisplayObjectToListViewItem(item);
                            lvEOObjects.Items.Add(listViewItem);
                        }
                    } 
                }
                eoPicker.Dispose();
                ListToPolicy();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The dialog is seeded with the current types. On OK the whole type list is replaced, so
        /// every existing lvGroup row is removed and rows are rebuilt from the new list.
        /// </summary>
        private void btnEOChoose_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEOSelectRecipientType eoRecipientTypes = new FrmEOSelectRecipientType(eoObjectSettings.RecipientTypes);
                List<ListViewItem> listViewItemsToRemove = new List<ListViewItem>();
                eoRecipientTypes.ShowDialog();
                if (eoRecipientTypes.bOK)
                {
                    eoObjectSettings.RecipientTypes = eoRecipientTypes.SelectedTypes;
                    // Rows to drop are gathered first and removed afterwards, because removing
                    // inside this indexed loop would shift later rows down and skip some.
                    for (int i = 0; i < lvEOObjects.Items.Count; i++)
                    {
                        if (lvEOObjects.Items[i].Group == lvGroup) { listViewItemsToRemove.Add(lvEOObjects.Items[i]); }
                    }
                    foreach (ListViewItem item in listViewItemsToRemove)
                    {
                        lvEOObjects.Items.Remove(item);
                    }
                    foreach (EOObjectSettingsRecipientType item in eoObjectSettings.RecipientTypes)
                    {
                        ListViewItem listViewItem = ConvertEOObjectSettingsRecipientTypeToListViewItem(item);
                        lvEOObjects.Items.Add(listViewItem);
                    }
                    eoRecipientTypes.Dispose();
                    ListToPolicy();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnEORemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Collected separately because SelectedItems shrinks as rows leave the list view,
                // which would disturb the foreach over it.
                List<ListViewItem> itemsToRemove = new List<ListViewItem>();
                foreach (ListViewItem item in lvEOObjects.SelectedItems)
                {
                // Rows outside the "RecipientType" group are specific objects. They are matched by
                // the object stored in the row's Tag. Recipient-type rows are matched by
                // the Name column (subitem 1, the type name).
                if (item.Group != lvGroup)
                    {
                        eoObjectSettings.SpecificEOObjects.Remove((EODisplayObject)item.Tag);
                    }
                    else
                    {
                        // If no type name matches, FindIndex returns -1 and RemoveAt throws. The
                        // catch then skips the remaining rows and ListToPolicy.
                        eoObjectSettings.RecipientTypes.RemoveAt(eoObjectSettings.RecipientTypes.FindIndex(delegate(EOObjectSettingsRecipientType s) { return s.Type == item.SubItems[1].Text; }));
                    }
                    itemsToRemove.Add(item);
                }
                foreach (ListViewItem item in itemsToRemove)
                {
                    lvEOObjects.Items.Remove(item);
                }
                ListToPolicy();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// strProperties is copied back to adPropertiesExport however the dialog was closed.
        /// </summary>
        private void btnEOProperties_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEOPropertiesExport eoPropertiesExport = new FrmEOPropertiesExport(policy.adPropertiesExport);
                eoPropertiesExport.ShowDialog();
                policy.adPropertiesExport = eoPropertiesExport.strProperties;
                eoPropertiesExport.Dispose();
            }
            catch (Exception)
            {
            }
    	}

        /// <summary>
        /// Four policy values are copied into the dialog and written back only when it sets bApply.
        /// bApply is cleared before showing so a dialog closed without applying leaves the policy
        /// unchanged.
        /// </summary>
        private void btnEOSettingsExport_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEOExportSettings eoExportSettings = new FrmEOExportSettings();
                eoExportSettings.bApply = false;
                eoExportSettings.intADExportLimitedErrors = policy.TransferLimitErrors;
                eoExportSettings.intADExportMinimumObjects = policy.TransferMinimumObjects;
                eoExportSettings.bADExportSyncManager = policy.SyncManager;
                eoExportSettings.bEOExportMasteredOnPremise = policy.EOExportMasteredOnPremise;
                eoExportSettings.ShowDialog();
                if (eoExportSettings.bApply)
                {
                    policy.TransferLimitErrors = eoExportSettings.intADExportLimitedErrors;
                    policy.TransferMinimumObjects = eoExportSettings.intADExportMinimumObjects;
                    policy.SyncManager = eoExportSettings.bADExportSyncManager;
                    policy.EOExportMasteredOnPremise = eoExportSettings.bEOExportMasteredOnPremise;
                }
                eoExportSettings.Dispose();
            }
            catch (Exception)
            {
            }
        }

        // Settings
        public void loading(bool bLoading)
        {
	        // Switches this control's cursor between the wait cursor and the default.
	        if(bLoading)
	        {
		        this.Cursor = Cursors.WaitCursor;
	        }else{
		        this.Cursor = Cursors.Default;
	        }
        }

	    private void setTexte()
	    {

	    }

        /// <summary>
        /// A new ListViewItem already holds one empty subitem as its Text, so the six Adds fill
        /// columns 1 to 6. The row is created before the try, so a failure still returns a row,
        /// though it may be partly filled.
        /// </summary>
        private ListViewItem ConvertEODisplayObjectToListViewItem(EODisplayObject eoObject)
        {
            ListViewItem listViewItem = new ListViewItem();
            try
            {
                listViewItem = new ListViewItem();
            listViewItem.SubItems.Add(eoObject.DisplayName);
            listViewItem.SubItems.Add(eoObject.DisplayName);
            listViewItem.SubItems.Add(eoObject.ObjectClass);
            // The mail address is shown in subitem 4. btnEORemove_Click finds the object through
            // the row's Tag.
            listViewItem.Tag = eoObject;
            listViewItem.SubItems.Add(eoObject.MainSMTPAddress);
            listViewItem.SubItems.Add(eoObject.RecipientType.Type);
            listViewItem.SubItems.Add(eoObject.GroupOption.ToString());
            // Finds the group whose name equals the object's recipient type. With no match the row
            // stays ungrouped.
            int index = lvGroups.FindIndex(delegate(ListViewGroup lvg) { return lvg.Name == eoObject.RecipientType.Type; });
            if (index > -1)
            {
                listViewItem.Group = lvGroups[index];
            }
            }
            catch (Exception)
            {
            }
            return listViewItem;
        }

        /// <summary>
        /// Both the Name column and the Recipient Type column show the type string.
        /// btnEORemove_Click reads subitem 1 to find the type again, so that position must hold the
        /// type.
        /// </summary>
        private ListViewItem ConvertEOObjectSettingsRecipientTypeToListViewItem(EOObjectSettingsRecipientType eortObject)
        {
            ListViewItem returnListViewItem = new ListViewItem();
            try
            {
                returnListViewItem = new ListViewItem();
                returnListViewItem.SubItems.Add(eortObject.Type);
                returnListViewItem.SubItems.Add("");
                returnListViewItem.SubItems.Add("");
                returnListViewItem.SubItems.Add("");
                returnListViewItem.SubItems.Add(eortObject.Type);
                returnListViewItem.SubItems.Add(eortObject.GroupOption.ToString());
                // Putting the row in lvGroup is what lets Choose and Remove recognise it as a
                // recipient-type row.
                returnListViewItem.Group = lvGroup;
            }
            catch (Exception)
            {
            }
            return returnListViewItem;
        }

    }
}
