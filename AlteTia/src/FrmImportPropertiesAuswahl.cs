/*
 * Fills a single-select list with names taken from ADProperties.allProperties, each mapped through
 * EOProperties.getEOProperty when the direction is importEO. OK takes the selected row's text, and
 * Cancel clears selectedProperty.
 */
using System;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Picks one property name for a build rule. selectedProperty is the chosen name, or empty
    /// when the dialog was closed without a choice.
    /// </summary>
    public class FrmImportPropertiesAuswahl : MetroForm
    {
        private DirectionType directiontype;

        private DevComponents.DotNetBar.Controls.ListViewEx lvProperties;
        private ColumnHeader columnProperty;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        public string selectedProperty = string.Empty;

        public FrmImportPropertiesAuswahl(DirectionType directiontype)
        {
            InitializeComponent();
            this.directiontype = directiontype;
            // directiontype must be set before fillProperties, which reads it.
            fillProperties();
        }

        /// <summary>
        /// Lists the property names the import direction offers.
        /// </summary>
        private void fillProperties()
        {
            // Build rules name AD properties by their LDAP name and EO properties by their
            // Exchange name, as FrmImportProperties.checkBuildString accepts them.
            foreach (string property in ADProperties.allProperties)
            {
                string name = directiontype.Equals(DirectionType.importEO) ? EOProperties.getEOProperty(property) : property;
                // Properties for which getEOProperty returns null or empty get no row.
                if (!string.IsNullOrEmpty(name))
                {
                    lvProperties.Items.Add(name);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK leaves selectedProperty at its empty initial value, which
            // the caller reads as no choice.
            if (lvProperties.SelectedItems.Count > 0)
            {
                // MultiSelect is false, so index 0 is the only possible selection.
                selectedProperty = lvProperties.SelectedItems[0].Text;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared even if set before.
            selectedProperty = string.Empty;
            Close();
        }

        private void InitializeComponent()
        {
            this.lvProperties = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnProperty = new ColumnHeader();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // columnProperty
            // 
            this.columnProperty.Text = "Property";
            this.columnProperty.Width = 300;
            // 
            // lvProperties
            // 
            this.lvProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvProperties.Columns.AddRange(new ColumnHeader[] {
            this.columnProperty});
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.Location = new System.Drawing.Point(12, 12);
            this.lvProperties.MultiSelect = false;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.Size = new System.Drawing.Size(360, 380);
            this.lvProperties.TabIndex = 0;
            this.lvProperties.View = View.Details;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(216, 403);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(297, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmImportPropertiesAuswahl
            // 
            this.ClientSize = new System.Drawing.Size(384, 438);
            this.Controls.Add(this.lvProperties);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmImportPropertiesAuswahl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Choose Property";
            this.ResumeLayout(false);
        }
    }
}
