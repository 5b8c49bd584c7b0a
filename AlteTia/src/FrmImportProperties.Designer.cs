using System;

namespace AlteTia
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for FrmImportProperties.
    /// </summary>
    partial class FrmImportProperties : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportProperties));
            this.lvProperties = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cboProperty = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblPrefixFind = new DevComponents.DotNetBar.LabelX();
            this.lblSuffixReplace = new DevComponents.DotNetBar.LabelX();
            this.chkAddValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFindReplace = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPrefixFind = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSuffixReplace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.barMain = new DevComponents.DotNetBar.Bar();
            this.btnBarMainMoveUp = new DevComponents.DotNetBar.ButtonItem();
            this.btnBarMainMoveDown = new DevComponents.DotNetBar.ButtonItem();
            this.btnBarMainEdit = new DevComponents.DotNetBar.ButtonItem();
            this.btnBarMainDelete = new DevComponents.DotNetBar.ButtonItem();
            this.lblImportProp01i = new DevComponents.DotNetBar.LabelX();
            this.lblImportProp02i = new DevComponents.DotNetBar.LabelX();
            this.lblImportProp03i = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblImportProp04i = new DevComponents.DotNetBar.LabelX();
            this.lblImportProp05i = new DevComponents.DotNetBar.LabelX();
            this.lblImportProp06i = new DevComponents.DotNetBar.LabelX();
            this.chkBuildProperties = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnAddProperty = new DevComponents.DotNetBar.ButtonX();
            this.chkIgnore = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupRuleOnlyFor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkPublicFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDynamicDistributionList = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkContact = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
            this.groupRuleOnlyFor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvProperties
            // 
            this.lvProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lvProperties.Border.Class = "ListViewBorder";
            this.lvProperties.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvProperties.Location = new System.Drawing.Point(12, 35);
            this.lvProperties.MultiSelect = false;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lvProperties.Size = new System.Drawing.Size(439, 440);
            this.lvProperties.TabIndex = 0;
            this.lvProperties.UseCompatibleStateImageBehavior = false;
            this.lvProperties.View = System.Windows.Forms.View.Details;
            this.lvProperties.Click += new System.EventHandler(this.lvProperties_Click);
            this.lvProperties.Resize += new System.EventHandler(this.lvProperties_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            // 
            // cboProperty
            // 
            this.cboProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboProperty.DisplayMember = "Text";
            this.cboProperty.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProperty.FormattingEnabled = true;
            this.cboProperty.ItemHeight = 16;
            this.cboProperty.Location = new System.Drawing.Point(480, 65);
            this.cboProperty.Name = "cboProperty";
            this.cboProperty.Size = new System.Drawing.Size(240, 22);
            this.cboProperty.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cboProperty.TabIndex = 1;
            this.cboProperty.TextChanged += new System.EventHandler(this.cboProperty_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(480, 36);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(136, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Property to modify";
            // 
            // lblPrefixFind
            // 
            this.lblPrefixFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrefixFind.AutoSize = true;
            // 
            // 
            // 
            this.lblPrefixFind.BackgroundStyle.Class = "";
            this.lblPrefixFind.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrefixFind.Location = new System.Drawing.Point(480, 218);
            this.lblPrefixFind.Name = "lblPrefixFind";
            this.lblPrefixFind.Size = new System.Drawing.Size(24, 15);
            this.lblPrefixFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblPrefixFind.TabIndex = 6;
            this.lblPrefixFind.Text = "Find";
            // 
            // lblSuffixReplace
            // 
            this.lblSuffixReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuffixReplace.AutoSize = true;
            // 
            // 
            // 
            this.lblSuffixReplace.BackgroundStyle.Class = "";
            this.lblSuffixReplace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSuffixReplace.Location = new System.Drawing.Point(480, 284);
            this.lblSuffixReplace.Name = "lblSuffixReplace";
            this.lblSuffixReplace.Size = new System.Drawing.Size(43, 15);
            this.lblSuffixReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.lblSuffixReplace.TabIndex = 8;
            this.lblSuffixReplace.Text = "Replace";
            // 
            // chkAddValue
            // 
            this.chkAddValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddValue.AutoSize = true;
            // 
            // 
            // 
            this.chkAddValue.BackgroundStyle.Class = "";
            this.chkAddValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAddValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAddValue.Location = new System.Drawing.Point(480, 100);
            this.chkAddValue.Name = "chkAddValue";
            this.chkAddValue.Size = new System.Drawing.Size(71, 15);
            this.chkAddValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkAddValue.TabIndex = 11;
            this.chkAddValue.Text = "Add value";
            this.chkAddValue.CheckedChanged += new System.EventHandler(this.chkAddValue_CheckedChanged);
            // 
            // chkFindReplace
            // 
            this.chkFindReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFindReplace.AutoSize = true;
            // 
            // 
            // 
            this.chkFindReplace.BackgroundStyle.Class = "";
            this.chkFindReplace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFindReplace.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkFindReplace.Location = new System.Drawing.Point(480, 128);
            this.chkFindReplace.Name = "chkFindReplace";
            this.chkFindReplace.Size = new System.Drawing.Size(104, 15);
            this.chkFindReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkFindReplace.TabIndex = 12;
            this.chkFindReplace.Text = "Find and replace";
            this.chkFindReplace.CheckedChanged += new System.EventHandler(this.chkFindReplace_CheckedChanged);
            // 
            // txtPrefixFind
            // 
            this.txtPrefixFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtPrefixFind.Border.Class = "TextBoxBorder";
            this.txtPrefixFind.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPrefixFind.Location = new System.Drawing.Point(480, 241);
            this.txtPrefixFind.Name = "txtPrefixFind";
            this.txtPrefixFind.Size = new System.Drawing.Size(240, 20);
            this.txtPrefixFind.TabIndex = 13;
            // 
            // txtSuffixReplace
            // 
            this.txtSuffixReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtSuffixReplace.Border.Class = "TextBoxBorder";
            this.txtSuffixReplace.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSuffixReplace.Location = new System.Drawing.Point(480, 307);
            this.txtSuffixReplace.Name = "txtSuffixReplace";
            this.txtSuffixReplace.Size = new System.Drawing.Size(240, 20);
            this.txtSuffixReplace.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(631, 446);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 29);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.Location = new System.Drawing.Point(520, 446);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(89, 29);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnApply.TabIndex = 19;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(480, 406);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(240, 29);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "Add";
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // barMain
            // 
            this.barMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.barMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBarMainMoveUp,
            this.btnBarMainMoveDown,
            this.btnBarMainEdit,
            this.btnBarMainDelete});
            this.barMain.Location = new System.Drawing.Point(0, 0);
            this.barMain.Name = "barMain";
            this.barMain.Size = new System.Drawing.Size(732, 25);
            this.barMain.Stretch = true;
            this.barMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barMain.TabIndex = 22;
            this.barMain.TabStop = false;
            this.barMain.Text = "bar1";
            // 
            // btnBarMainMoveUp
            // 
            this.btnBarMainMoveUp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarMainMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainMoveUp.Image")));
            this.btnBarMainMoveUp.Name = "btnBarMainMoveUp";
            this.btnBarMainMoveUp.Text = "Move up";
            this.btnBarMainMoveUp.Click += new System.EventHandler(this.btnBarMainMoveUp_Click);
            // 
            // btnBarMainMoveDown
            // 
            this.btnBarMainMoveDown.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarMainMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainMoveDown.Image")));
            this.btnBarMainMoveDown.Name = "btnBarMainMoveDown";
            this.btnBarMainMoveDown.Text = "Move Down";
            this.btnBarMainMoveDown.Click += new System.EventHandler(this.btnBarMainMoveDown_Click);
            // 
            // btnBarMainEdit
            // 
            this.btnBarMainEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarMainEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainEdit.Image")));
            this.btnBarMainEdit.Name = "btnBarMainEdit";
            this.btnBarMainEdit.Text = "Edit";
            this.btnBarMainEdit.Visible = false;
            this.btnBarMainEdit.Click += new System.EventHandler(this.btnBarMainEdit_Click);
            // 
            // btnBarMainDelete
            // 
            this.btnBarMainDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBarMainDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnBarMainDelete.Image")));
            this.btnBarMainDelete.Name = "btnBarMainDelete";
            this.btnBarMainDelete.Text = "Delete";
            this.btnBarMainDelete.Click += new System.EventHandler(this.btnBarMainDelete_Click);
            // 
            // lblImportProp01i
            // 
            this.lblImportProp01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblImportProp01i.BackgroundStyle.Class = "";
            this.lblImportProp01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportProp01i.Image = ((System.Drawing.Image)(resources.GetObject("lblImportProp01i.Image")));
            this.lblImportProp01i.Location = new System.Drawing.Point(631, 36);
            this.lblImportProp01i.Name = "lblImportProp01i";
            this.lblImportProp01i.Size = new System.Drawing.Size(33, 23);
            this.lblImportProp01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblImportProp01i, new DevComponents.DotNetBar.SuperTooltipInfo("Property to modify", "", "Select the properties you want to modify.", ((System.Drawing.Image)(resources.GetObject("lblImportProp01i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblImportProp01i.TabIndex = 46;
            // 
            // lblImportProp02i
            // 
            this.lblImportProp02i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblImportProp02i.BackgroundStyle.Class = "";
            this.lblImportProp02i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportProp02i.Image = ((System.Drawing.Image)(resources.GetObject("lblImportProp02i.Image")));
            this.lblImportProp02i.Location = new System.Drawing.Point(631, 97);
            this.lblImportProp02i.Name = "lblImportProp02i";
            this.lblImportProp02i.Size = new System.Drawing.Size(33, 23);
            this.lblImportProp02i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblImportProp02i, new DevComponents.DotNetBar.SuperTooltipInfo("Add value", "", "You can add a prefix or a suffix to the original values.", ((System.Drawing.Image)(resources.GetObject("lblImportProp02i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblImportProp02i.TabIndex = 47;
            // 
            // lblImportProp03i
            // 
            this.lblImportProp03i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblImportProp03i.BackgroundStyle.Class = "";
            this.lblImportProp03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportProp03i.Image = ((System.Drawing.Image)(resources.GetObject("lblImportProp03i.Image")));
            this.lblImportProp03i.Location = new System.Drawing.Point(631, 125);
            this.lblImportProp03i.Name = "lblImportProp03i";
            this.lblImportProp03i.Size = new System.Drawing.Size(33, 23);
            this.lblImportProp03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblImportProp03i, new DevComponents.DotNetBar.SuperTooltipInfo("Find and replace", "", "You can use regular expressions to find and replace strings in the selected prope" +
                        "rty.", ((System.Drawing.Image)(resources.GetObject("lblImportProp03i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblImportProp03i.TabIndex = 48;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.DelayTooltipHideDuration = 500;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // lblImportProp04i
            // 
            this.lblImportProp04i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblImportProp04i.BackgroundStyle.Class = "";
            this.lblImportProp04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportProp04i.Image = ((System.Drawing.Image)(resources.GetObject("lblImportProp04i.Image")));
            this.lblImportProp04i.Location = new System.Drawing.Point(631, 154);
            this.lblImportProp04i.Name = "lblImportProp04i";
            this.lblImportProp04i.Size = new System.Drawing.Size(33, 23);
            this.lblImportProp04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblImportProp04i, new DevComponents.DotNetBar.SuperTooltipInfo("Build from properties", "", "You can fill properties by combining properties of the imported object and/or ot" +
                        "her custom values.", ((System.Drawing.Image)(resources.GetObject("lblImportProp04i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblImportProp04i.TabIndex = 50;
            // 
            // lblImportProp05i
            // 
            this.lblImportProp05i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblImportProp05i.BackgroundStyle.Class = "";
            this.lblImportProp05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportProp05i.Image = ((System.Drawing.Image)(resources.GetObject("lblImportProp05i.Image")));
            this.lblImportProp05i.Location = new System.Drawing.Point(631, 215);
            this.lblImportProp05i.Name = "lblImportProp05i";
            this.lblImportProp05i.Size = new System.Drawing.Size(33, 23);
            this.lblImportProp05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblImportProp05i, new DevComponents.DotNetBar.SuperTooltipInfo("Build from properties", "", "You may construct a value for this property by using other properties.\r\n\r\nUse" +
                        " button \"Add property\" to get a list to choose from. \r\n\r\nExample for displ" +
                        "ayname: \r\n%sn%, %givenName%", ((System.Drawing.Image)(resources.GetObject("lblImportProp05i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblImportProp05i.TabIndex = 52;
            this.lblImportProp05i.Visible = false;
            // 
            // lblImportProp06i
            // 
            this.lblImportProp06i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblImportProp06i.BackgroundStyle.Class = "";
            this.lblImportProp06i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportProp06i.Image = ((System.Drawing.Image)(resources.GetObject("lblImportProp06i.Image")));
            this.lblImportProp06i.Location = new System.Drawing.Point(631, 183);
            this.lblImportProp06i.Name = "lblImportProp06i";
            this.lblImportProp06i.Size = new System.Drawing.Size(33, 23);
            this.lblImportProp06i.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.superTooltip1.SetSuperTooltip(this.lblImportProp06i, new DevComponents.DotNetBar.SuperTooltipInfo("Ignore this property", "", "This property will be ignored.", ((System.Drawing.Image)(resources.GetObject("lblImportProp06i.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblImportProp06i.TabIndex = 54;
            // 
            // chkBuildProperties
            // 
            this.chkBuildProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBuildProperties.AutoSize = true;
            // 
            // 
            // 
            this.chkBuildProperties.BackgroundStyle.Class = "";
            this.chkBuildProperties.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBuildProperties.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBuildProperties.Location = new System.Drawing.Point(480, 157);
            this.chkBuildProperties.Name = "chkBuildProperties";
            this.chkBuildProperties.Size = new System.Drawing.Size(124, 15);
            this.chkBuildProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkBuildProperties.TabIndex = 49;
            this.chkBuildProperties.Text = "Build from properties";
            this.chkBuildProperties.CheckedChanged += new System.EventHandler(this.chkBuildProperties_CheckedChanged);
            // 
            // btnAddProperty
            // 
            this.btnAddProperty.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddProperty.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddProperty.Image = ((System.Drawing.Image)(resources.GetObject("btnAddProperty.Image")));
            this.btnAddProperty.Location = new System.Drawing.Point(590, 269);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new System.Drawing.Size(130, 29);
            this.btnAddProperty.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnAddProperty.TabIndex = 51;
            this.btnAddProperty.Text = "Add property";
            this.btnAddProperty.Visible = false;
            this.btnAddProperty.Click += new System.EventHandler(this.btnAddProperty_Click);
            // 
            // chkIgnore
            // 
            this.chkIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIgnore.AutoSize = true;
            // 
            // 
            // 
            this.chkIgnore.BackgroundStyle.Class = "";
            this.chkIgnore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkIgnore.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkIgnore.Location = new System.Drawing.Point(480, 186);
            this.chkIgnore.Name = "chkIgnore";
            this.chkIgnore.Size = new System.Drawing.Size(117, 15);
            this.chkIgnore.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkIgnore.TabIndex = 53;
            this.chkIgnore.Text = "Ignore this property";
            this.chkIgnore.CheckedChanged += new System.EventHandler(this.chkIgnore_CheckedChanged);
            // 
            // groupRuleOnlyFor
            // 
            this.groupRuleOnlyFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupRuleOnlyFor.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRuleOnlyFor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupRuleOnlyFor.Controls.Add(this.chkPublicFolder);
            this.groupRuleOnlyFor.Controls.Add(this.chkDynamicDistributionList);
            this.groupRuleOnlyFor.Controls.Add(this.chkGroup);
            this.groupRuleOnlyFor.Controls.Add(this.chkContact);
            this.groupRuleOnlyFor.Controls.Add(this.chkUser);
            this.groupRuleOnlyFor.Location = new System.Drawing.Point(480, 334);
            this.groupRuleOnlyFor.Name = "groupRuleOnlyFor";
            this.groupRuleOnlyFor.Size = new System.Drawing.Size(240, 65);
            // 
            // 
            // 
            this.groupRuleOnlyFor.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupRuleOnlyFor.Style.BackColorGradientAngle = 90;
            this.groupRuleOnlyFor.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupRuleOnlyFor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderBottomWidth = 1;
            this.groupRuleOnlyFor.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRuleOnlyFor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderLeftWidth = 1;
            this.groupRuleOnlyFor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderRightWidth = 1;
            this.groupRuleOnlyFor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRuleOnlyFor.Style.BorderTopWidth = 1;
            this.groupRuleOnlyFor.Style.Class = "";
            this.groupRuleOnlyFor.Style.CornerDiameter = 4;
            this.groupRuleOnlyFor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRuleOnlyFor.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupRuleOnlyFor.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRuleOnlyFor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupRuleOnlyFor.StyleMouseDown.Class = "";
            this.groupRuleOnlyFor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupRuleOnlyFor.StyleMouseOver.Class = "";
            this.groupRuleOnlyFor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRuleOnlyFor.TabIndex = 60;
            this.groupRuleOnlyFor.Text = "Rule is only valid for source object";
            // 
            // chkPublicFolder
            // 
            this.chkPublicFolder.AutoSize = true;
            this.chkPublicFolder.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkPublicFolder.BackgroundStyle.Class = "";
            this.chkPublicFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPublicFolder.Checked = true;
            this.chkPublicFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPublicFolder.CheckValue = "Y";
            this.chkPublicFolder.Location = new System.Drawing.Point(151, 26);
            this.chkPublicFolder.Name = "chkPublicFolder";
            this.chkPublicFolder.Size = new System.Drawing.Size(84, 15);
            this.chkPublicFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkPublicFolder.TabIndex = 64;
            this.chkPublicFolder.Text = "PublicFolder";
            this.chkPublicFolder.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
            // 
            // chkDynamicDistributionList
            // 
            this.chkDynamicDistributionList.AutoSize = true;
            this.chkDynamicDistributionList.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkDynamicDistributionList.BackgroundStyle.Class = "";
            this.chkDynamicDistributionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDynamicDistributionList.Checked = true;
            this.chkDynamicDistributionList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDynamicDistributionList.CheckValue = "Y";
            this.chkDynamicDistributionList.Location = new System.Drawing.Point(0, 26);
            this.chkDynamicDistributionList.Name = "chkDynamicDistributionList";
            this.chkDynamicDistributionList.Size = new System.Drawing.Size(138, 15);
            this.chkDynamicDistributionList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkDynamicDistributionList.TabIndex = 63;
            this.chkDynamicDistributionList.Text = "DynamicDistributionList";
            this.chkDynamicDistributionList.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkGroup.BackgroundStyle.Class = "";
            this.chkGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup.Checked = true;
            this.chkGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup.CheckValue = "Y";
            this.chkGroup.Location = new System.Drawing.Point(151, 5);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(53, 15);
            this.chkGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkGroup.TabIndex = 62;
            this.chkGroup.Text = "Group";
            this.chkGroup.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
            // 
            // chkContact
            // 
            this.chkContact.AutoSize = true;
            this.chkContact.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkContact.BackgroundStyle.Class = "";
            this.chkContact.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkContact.Checked = true;
            this.chkContact.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContact.CheckValue = "Y";
            this.chkContact.Location = new System.Drawing.Point(70, 5);
            this.chkContact.Name = "chkContact";
            this.chkContact.Size = new System.Drawing.Size(60, 15);
            this.chkContact.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkContact.TabIndex = 61;
            this.chkContact.Text = "Contact";
            this.chkContact.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkUser.BackgroundStyle.Class = "";
            this.chkUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUser.Checked = true;
            this.chkUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUser.CheckValue = "Y";
            this.chkUser.Location = new System.Drawing.Point(0, 5);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(46, 15);
            this.chkUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkUser.TabIndex = 60;
            this.chkUser.Text = "User";
            this.chkUser.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
            // 
            // FrmImportProperties
            // 
            this.ClientSize = new System.Drawing.Size(732, 487);
            this.Controls.Add(this.groupRuleOnlyFor);
            this.Controls.Add(this.lblImportProp06i);
            this.Controls.Add(this.chkIgnore);
            this.Controls.Add(this.lblImportProp05i);
            this.Controls.Add(this.btnAddProperty);
            this.Controls.Add(this.lblImportProp04i);
            this.Controls.Add(this.chkBuildProperties);
            this.Controls.Add(this.lblImportProp03i);
            this.Controls.Add(this.lblImportProp02i);
            this.Controls.Add(this.lblImportProp01i);
            this.Controls.Add(this.barMain);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtSuffixReplace);
            this.Controls.Add(this.txtPrefixFind);
            this.Controls.Add(this.chkFindReplace);
            this.Controls.Add(this.chkAddValue);
            this.Controls.Add(this.lblSuffixReplace);
            this.Controls.Add(this.lblPrefixFind);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cboProperty);
            this.Controls.Add(this.lvProperties);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 450);
            this.Name = "FrmImportProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmImportProperties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmImportProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
            this.groupRuleOnlyFor.ResumeLayout(false);
            this.groupRuleOnlyFor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ListViewEx lvProperties;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboProperty;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX lblPrefixFind;
        private DevComponents.DotNetBar.LabelX lblSuffixReplace;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAddValue;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFindReplace;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrefixFind;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSuffixReplace;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.Bar barMain;
        private DevComponents.DotNetBar.ButtonItem btnBarMainMoveUp;
        private DevComponents.DotNetBar.ButtonItem btnBarMainMoveDown;
        private DevComponents.DotNetBar.ButtonItem btnBarMainEdit;
        private DevComponents.DotNetBar.ButtonItem btnBarMainDelete;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private DevComponents.DotNetBar.LabelX lblImportProp01i;
        private DevComponents.DotNetBar.LabelX lblImportProp02i;
        private DevComponents.DotNetBar.LabelX lblImportProp03i;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX lblImportProp04i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBuildProperties;
        private DevComponents.DotNetBar.ButtonX btnAddProperty;
        private DevComponents.DotNetBar.LabelX lblImportProp05i;
        private DevComponents.DotNetBar.LabelX lblImportProp06i;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkIgnore;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRuleOnlyFor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPublicFolder;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDynamicDistributionList;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkContact;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUser;
        private System.Windows.Forms.ColumnHeader columnHeader6;
    }
}
