/*
 * Lists every name in allProperties as a checkable row and ticks those found in the incoming
 * strProperties. OK rewrites strProperties from the ticked rows, and Cancel leaves it exactly as
 * it was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Chooses the properties an export writes: Exchange Online properties, or the list given (the
    /// AD export passes ADProperties.allProperties). strProperties holds the ";"-ended list
    /// ("a;b;") it was given, and the ticked properties once OK is pressed.
    /// </summary>
    public class FrmEOPropertiesExport : MetroForm
    {
        private DevComponents.DotNetBar.Controls.ListViewEx lvProperties;
        private ColumnHeader columnProperty;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        public string strProperties;

        /// <summary>
        /// The one-argument form offers the Exchange Online property list.
        /// </summary>
        public FrmEOPropertiesExport(string properties) : this(properties, EOProperties.allProperties)
        {
        }

        public FrmEOPropertiesExport(string properties, string[] allProperties)
        {
            InitializeComponent();
            // Must be set before fillProperties, which reads it to decide which rows start ticked.
            this.strProperties = properties;
            fillProperties(allProperties);
        }

        private void fillProperties(string[] allProperties)
        {
            List<string> selected = new List<string>();
            if (!string.IsNullOrEmpty(strProperties))
            {
                // RemoveEmptyEntries drops the empty piece after the last ";", so "a;b;" gives a
                // and b; a null or empty string ticks nothing.
                selected.AddRange(strProperties.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            foreach (string property in allProperties)
            {
                ListViewItem item = new ListViewItem(property);
                // Matching is exact and case-sensitive, and a saved name not in allProperties gets
                // no row, so OK drops it.
                item.Checked = selected.Contains(property);
                lvProperties.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            foreach (ListViewItem item in lvProperties.Items)
            {
                if (item.Checked)
                {
                    // The result keeps list order and not the incoming order: ticking a and c of
                    // a, b, c gives "a;c;", and ticking none gives an empty string.
                    result += item.Text + ";";
                }
            }
            strProperties = result;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
            this.lvProperties.CheckBoxes = true;
            this.lvProperties.Columns.AddRange(new ColumnHeader[] {
            this.columnProperty});
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.Location = new System.Drawing.Point(12, 12);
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
            // FrmEOPropertiesExport
            // 
            this.ClientSize = new System.Drawing.Size(384, 438);
            this.Controls.Add(this.lvProperties);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmEOPropertiesExport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export Properties";
            this.ResumeLayout(false);
        }
    }
}
