namespace AlteTia
{
    partial class FrmAlteTia
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
            this.tabDetailsGeneral.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsGeneral.Name = "tabDetailsGeneral";
            this.tabDetailsGeneral.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsGeneral.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsGeneral.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsGeneral.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsGeneral.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsGeneral.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsGeneral.Style.GradientAngle = 90;
            this.tabDetailsGeneral.TabIndex = 6;
            this.tabDetailsGeneral.TabItem = this.tabItemDetailsGeneral;
            // 
            // pnDetailsGeneral
            // 
            this.pnDetailsGeneral.AutoScroll = true;
            this.pnDetailsGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnDetailsGeneral.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnDetailsGeneral.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnDetailsGeneral.Controls.Add(this.lblGeneralEnabled01i);
            this.pnDetailsGeneral.Controls.Add(this.lblGeneralDescription01i);
            this.pnDetailsGeneral.Controls.Add(this.lblGeneralPolicy01i);
            this.pnDetailsGeneral.Controls.Add(this.labelX14);
            this.pnDetailsGeneral.Controls.Add(this.chkGeneralEnabled);
            this.pnDetailsGeneral.Controls.Add(this.lblGeneralDescription);
            this.pnDetailsGeneral.Controls.Add(this.txtGeneralDescription);
            this.pnDetailsGeneral.Controls.Add(this.lblGeneralPolicy);
            this.pnDetailsGeneral.Controls.Add(this.txtGeneralName);
            this.pnDetailsGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnDetailsGeneral, ((DevComponents.DotNetBar.eAmbientSettings)(DevComponents.DotNetBar.eAmbientSettings.None)));
            this.pnDetailsGeneral.Location = new System.Drawing.Point(1, 1);
            this.pnDetailsGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.pnDetailsGeneral.Name = "pnDetailsGeneral";
            this.pnDetailsGeneral.Size = new System.Drawing.Size(620, 195);
            this.pnDetailsGeneral.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnDetailsGeneral.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnDetailsGeneral.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnDetailsGeneral.Style.GradientAngle = 90;
            this.pnDetailsGeneral.TabIndex = 0;
            // 
            // lblGeneralEnabled01i
            // 
            this.lblGeneralEnabled01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralEnabled01i.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralEnabled01i.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralEnabled01i.Image")));
            this.lblGeneralEnabled01i.Location = new System.Drawing.Point(69, 230);
            this.lblGeneralEnabled01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblGeneralEnabled01i.Name = "lblGeneralEnabled01i";
            this.lblGeneralEnabled01i.Size = new System.Drawing.Size(25, 19);
            this.lblGeneralEnabled01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblGeneralEnabled01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblGeneralEnabled01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblGeneralEnabled01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblGeneralEnabled01i.TabIndex = 62;
            // 
            // lblGeneralDescription01i
            // 
            this.lblGeneralDescription01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralDescription01i.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralDescription01i.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription01i.Image")));
            this.lblGeneralDescription01i.Location = new System.Drawing.Point(69, 96);
            this.lblGeneralDescription01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblGeneralDescription01i.Name = "lblGeneralDescription01i";
            this.lblGeneralDescription01i.Size = new System.Drawing.Size(25, 19);
            this.lblGeneralDescription01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblGeneralDescription01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblGeneralDescription01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblGeneralDescription01i.TabIndex = 61;
            // 
            // lblGeneralPolicy01i
            // 
            this.lblGeneralPolicy01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralPolicy01i.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralPolicy01i.Image = ((System.Drawing.Image)(resources.GetObject("lblGeneralPolicy01i.Image")));
            this.lblGeneralPolicy01i.Location = new System.Drawing.Point(69, 38);
            this.lblGeneralPolicy01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblGeneralPolicy01i.Name = "lblGeneralPolicy01i";
            this.lblGeneralPolicy01i.Size = new System.Drawing.Size(25, 19);
            this.lblGeneralPolicy01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblGeneralPolicy01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblGeneralPolicy01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblGeneralPolicy01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblGeneralPolicy01i.TabIndex = 60;
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX14.ForeColor = System.Drawing.Color.Black;
            this.labelX14.Location = new System.Drawing.Point(8, 12);
            this.labelX14.Margin = new System.Windows.Forms.Padding(2);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(56, 19);
            this.labelX14.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX14.TabIndex = 59;
            this.labelX14.Text = "General";
            // 
            // chkGeneralEnabled
            // 
            this.chkGeneralEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGeneralEnabled.Checked = true;
            this.chkGeneralEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGeneralEnabled.CheckValue = "Y";
            this.chkGeneralEnabled.ForeColor = System.Drawing.Color.Black;
            this.chkGeneralEnabled.Location = new System.Drawing.Point(8, 230);
            this.chkGeneralEnabled.Margin = new System.Windows.Forms.Padding(2);
            this.chkGeneralEnabled.Name = "chkGeneralEnabled";
            this.chkGeneralEnabled.Size = new System.Drawing.Size(56, 19);
            this.chkGeneralEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkGeneralEnabled.TabIndex = 58;
            this.chkGeneralEnabled.Text = "Enabled";
            this.chkGeneralEnabled.CheckedChanged += new System.EventHandler(this.chkGeneralEnabled_CheckedChanged);
            // 
            // lblGeneralDescription
            // 
            this.lblGeneralDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralDescription.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralDescription.Location = new System.Drawing.Point(8, 96);
            this.lblGeneralDescription.Margin = new System.Windows.Forms.Padding(2);
            this.lblGeneralDescription.Name = "lblGeneralDescription";
            this.lblGeneralDescription.Size = new System.Drawing.Size(56, 19);
            this.lblGeneralDescription.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblGeneralDescription.TabIndex = 57;
            this.lblGeneralDescription.Text = "Description";
            // 
            // txtGeneralDescription
            // 
            this.txtGeneralDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGeneralDescription.BackColor = System.Drawing.Color.White;
            this.txtGeneralDescription.Border.Class = "TextBoxBorder";
            this.txtGeneralDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGeneralDescription.ForeColor = System.Drawing.Color.Black;
            this.txtGeneralDescription.Location = new System.Drawing.Point(8, 119);
            this.txtGeneralDescription.Margin = new System.Windows.Forms.Padding(2);
            this.txtGeneralDescription.MinimumSize = new System.Drawing.Size(215, 106);
            this.txtGeneralDescription.Multiline = true;
            this.txtGeneralDescription.Name = "txtGeneralDescription";
            this.txtGeneralDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGeneralDescription.Size = new System.Drawing.Size(215, 106);
            this.txtGeneralDescription.TabIndex = 56;
            this.txtGeneralDescription.TextChanged += new System.EventHandler(this.txtGeneralDescription_TextChanged);
            // 
            // lblGeneralPolicy
            // 
            this.lblGeneralPolicy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralPolicy.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralPolicy.Location = new System.Drawing.Point(8, 38);
            this.lblGeneralPolicy.Margin = new System.Windows.Forms.Padding(2);
            this.lblGeneralPolicy.Name = "lblGeneralPolicy";
            this.lblGeneralPolicy.Size = new System.Drawing.Size(56, 19);
            this.lblGeneralPolicy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblGeneralPolicy.TabIndex = 55;
            this.lblGeneralPolicy.Text = "Name";
            // 
            // txtGeneralName
            // 
            this.txtGeneralName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGeneralName.BackColor = System.Drawing.Color.White;
            this.txtGeneralName.Border.Class = "TextBoxBorder";
            this.txtGeneralName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGeneralName.ForeColor = System.Drawing.Color.Black;
            this.txtGeneralName.Location = new System.Drawing.Point(8, 62);
            this.txtGeneralName.Margin = new System.Windows.Forms.Padding(2);
            this.txtGeneralName.MinimumSize = new System.Drawing.Size(215, 20);
            this.txtGeneralName.Name = "txtGeneralName";
            this.txtGeneralName.Size = new System.Drawing.Size(215, 20);
            this.txtGeneralName.TabIndex = 54;
            this.txtGeneralName.TextChanged += new System.EventHandler(this.txtGeneralName_TextChanged);
            // 
            // tabItemDetailsGeneral
            // 
            this.tabItemDetailsGeneral.AttachedControl = this.tabDetailsGeneral;
            this.tabItemDetailsGeneral.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsGeneral.Image")));
            this.tabItemDetailsGeneral.Name = "tabItemDetailsGeneral";
            this.tabItemDetailsGeneral.Text = "General";
            // 
            // tabDetailsNetworkShare
            // 
            this.tabDetailsNetworkShare.Controls.Add(this.pnNetworkShare);
            this.tabDetailsNetworkShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsNetworkShare.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsNetworkShare.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsNetworkShare.Name = "tabDetailsNetworkShare";
            this.tabDetailsNetworkShare.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsNetworkShare.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsNetworkShare.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsNetworkShare.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsNetworkShare.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsNetworkShare.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsNetworkShare.Style.GradientAngle = 90;
            this.tabDetailsNetworkShare.TabIndex = 8;
            this.tabDetailsNetworkShare.TabItem = this.tabItemDetailsNetworkShare;
            // 
            // pnNetworkShare
            // 
            this.pnNetworkShare.AutoScroll = true;
            this.pnNetworkShare.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnNetworkShare.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnNetworkShare.Controls.Add(this.lblCompressShare1i);
            this.pnNetworkShare.Controls.Add(this.chkCompressShare);
            this.pnNetworkShare.Controls.Add(this.lblTestShare01i);
            this.pnNetworkShare.Controls.Add(this.lblSharePassword01i);
            this.pnNetworkShare.Controls.Add(this.lblShareUsername01i);
            this.pnNetworkShare.Controls.Add(this.lblShareDomain01i);
            this.pnNetworkShare.Controls.Add(this.lblSharePath01i);
            this.pnNetworkShare.Controls.Add(this.btnTestNetworkShare);
            this.pnNetworkShare.Controls.Add(this.gpShareAccessInformation);
            this.pnNetworkShare.Controls.Add(this.lblSharePath2);
            this.pnNetworkShare.Controls.Add(this.lblSharePath);
            this.pnNetworkShare.Controls.Add(this.txtSharePath);
            this.pnNetworkShare.Controls.Add(this.labelX4);
            this.pnNetworkShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNetworkShare.Location = new System.Drawing.Point(1, 1);
            this.pnNetworkShare.Margin = new System.Windows.Forms.Padding(2);
            this.pnNetworkShare.Name = "pnNetworkShare";
            this.pnNetworkShare.Size = new System.Drawing.Size(620, 195);
            this.pnNetworkShare.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnNetworkShare.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnNetworkShare.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnNetworkShare.Style.GradientAngle = 90;
            this.pnNetworkShare.TabIndex = 0;
            // 
            // lblCompressShare1i
            // 
            this.lblCompressShare1i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressShare1i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompressShare1i.ForeColor = System.Drawing.Color.Black;
            this.lblCompressShare1i.Image = ((System.Drawing.Image)(resources.GetObject("lblCompressShare1i.Image")));
            this.lblCompressShare1i.Location = new System.Drawing.Point(567, 88);
            this.lblCompressShare1i.Margin = new System.Windows.Forms.Padding(2);
            this.lblCompressShare1i.Name = "lblCompressShare1i";
            this.lblCompressShare1i.Size = new System.Drawing.Size(28, 19);
            this.lblCompressShare1i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblCompressShare1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "Click here for help.", "Compress the data file to a zip file.", ((System.Drawing.Image)(resources.GetObject("lblCompressShare1i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblCompressShare1i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompressShare1i.TabIndex = 58;
            // 
            // chkCompressShare
            // 
            this.chkCompressShare.AutoSize = true;
            this.chkCompressShare.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompressShare.ForeColor = System.Drawing.Color.Black;
            this.chkCompressShare.Location = new System.Drawing.Point(53, 87);
            this.chkCompressShare.Name = "chkCompressShare";
            this.chkCompressShare.Size = new System.Drawing.Size(97, 15);
            this.chkCompressShare.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCompressShare.TabIndex = 57;
            this.chkCompressShare.Text = "Compress data";
            this.chkCompressShare.CheckedChanged += new System.EventHandler(this.chkCompressShare_CheckedChanged);
            // 
            // lblTestShare01i
            // 
            this.lblTestShare01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestShare01i.ForeColor = System.Drawing.Color.Black;
            this.lblTestShare01i.Image = ((System.Drawing.Image)(resources.GetObject("lblTestShare01i.Image")));
            this.lblTestShare01i.Location = new System.Drawing.Point(70, 284);
            this.lblTestShare01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblTestShare01i.Name = "lblTestShare01i";
            this.lblTestShare01i.Size = new System.Drawing.Size(25, 19);
            this.lblTestShare01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblTestShare01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblTestShare01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblTestShare01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblTestShare01i.TabIndex = 54;
            // 
            // lblSharePassword01i
            // 
            this.lblSharePassword01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSharePassword01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePassword01i.ForeColor = System.Drawing.Color.Black;
            this.lblSharePassword01i.Image = ((System.Drawing.Image)(resources.GetObject("lblSharePassword01i.Image")));
            this.lblSharePassword01i.Location = new System.Drawing.Point(567, 227);
            this.lblSharePassword01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblSharePassword01i.Name = "lblSharePassword01i";
            this.lblSharePassword01i.Size = new System.Drawing.Size(25, 19);
            this.lblSharePassword01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSharePassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblSharePassword01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSharePassword01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSharePassword01i.TabIndex = 53;
            // 
            // lblShareUsername01i
            // 
            this.lblShareUsername01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShareUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareUsername01i.ForeColor = System.Drawing.Color.Black;
            this.lblShareUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblShareUsername01i.Image")));
            this.lblShareUsername01i.Location = new System.Drawing.Point(567, 188);
            this.lblShareUsername01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblShareUsername01i.Name = "lblShareUsername01i";
            this.lblShareUsername01i.Size = new System.Drawing.Size(25, 19);
            this.lblShareUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblShareUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblShareUsername01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblShareUsername01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblShareUsername01i.TabIndex = 52;
            // 
            // lblShareDomain01i
            // 
            this.lblShareDomain01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShareDomain01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareDomain01i.ForeColor = System.Drawing.Color.Black;
            this.lblShareDomain01i.Image = ((System.Drawing.Image)(resources.GetObject("lblShareDomain01i.Image")));
            this.lblShareDomain01i.Location = new System.Drawing.Point(567, 148);
            this.lblShareDomain01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblShareDomain01i.Name = "lblShareDomain01i";
            this.lblShareDomain01i.Size = new System.Drawing.Size(25, 19);
            this.lblShareDomain01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblShareDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblShareDomain01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblShareDomain01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblShareDomain01i.TabIndex = 51;
            // 
            // lblSharePath01i
            // 
            this.lblSharePath01i.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSharePath01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePath01i.ForeColor = System.Drawing.Color.Black;
            this.lblSharePath01i.Image = ((System.Drawing.Image)(resources.GetObject("lblSharePath01i.Image")));
            this.lblSharePath01i.Location = new System.Drawing.Point(567, 60);
            this.lblSharePath01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblSharePath01i.Name = "lblSharePath01i";
            this.lblSharePath01i.Size = new System.Drawing.Size(25, 19);
            this.lblSharePath01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSharePath01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblSharePath01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblSharePath01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSharePath01i.TabIndex = 50;
            // 
            // btnTestNetworkShare
            // 
            this.btnTestNetworkShare.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestNetworkShare.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnTestNetworkShare.Location = new System.Drawing.Point(8, 284);
            this.btnTestNetworkShare.Margin = new System.Windows.Forms.Padding(2);
            this.btnTestNetworkShare.Name = "btnTestNetworkShare";
            this.btnTestNetworkShare.Size = new System.Drawing.Size(56, 19);
            this.btnTestNetworkShare.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestNetworkShare.TabIndex = 49;
            this.btnTestNetworkShare.Text = "Test";
            this.btnTestNetworkShare.Click += new System.EventHandler(this.btnTestNetworkShare_Click);
            // 
            // gpShareAccessInformation
            // 
            this.gpShareAccessInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpShareAccessInformation.BackColor = System.Drawing.Color.White;
            this.gpShareAccessInformation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.gpShareAccessInformation.Controls.Add(this.txtSharePassword);
            this.gpShareAccessInformation.Controls.Add(this.lblSharePassword);
            this.gpShareAccessInformation.Controls.Add(this.txtShareUsername);
            this.gpShareAccessInformation.Controls.Add(this.lblShareUsername);
            this.gpShareAccessInformation.Controls.Add(this.txtShareDomain);
            this.gpShareAccessInformation.Controls.Add(this.lblShareDomain);
            this.gpShareAccessInformation.Location = new System.Drawing.Point(8, 115);
            this.gpShareAccessInformation.Margin = new System.Windows.Forms.Padding(2);
            this.gpShareAccessInformation.Name = "gpShareAccessInformation";
            this.gpShareAccessInformation.Size = new System.Drawing.Size(545, 161);
            this.gpShareAccessInformation.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpShareAccessInformation.Style.BackColorGradientAngle = 90;
            this.gpShareAccessInformation.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpShareAccessInformation.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShareAccessInformation.Style.BorderBottomWidth = 1;
            this.gpShareAccessInformation.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpShareAccessInformation.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShareAccessInformation.Style.BorderLeftWidth = 1;
            this.gpShareAccessInformation.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShareAccessInformation.Style.BorderRightWidth = 1;
            this.gpShareAccessInformation.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpShareAccessInformation.Style.BorderTopWidth = 1;
            this.gpShareAccessInformation.Style.CornerDiameter = 4;
            this.gpShareAccessInformation.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpShareAccessInformation.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpShareAccessInformation.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpShareAccessInformation.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpShareAccessInformation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShareAccessInformation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShareAccessInformation.TabIndex = 48;
            this.gpShareAccessInformation.Text = "Access Information";
            // 
            // txtSharePassword
            // 
            this.txtSharePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSharePassword.BackColor = System.Drawing.Color.White;
            this.txtSharePassword.Border.Class = "TextBoxBorder";
            this.txtSharePassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSharePassword.ForeColor = System.Drawing.Color.Black;
            this.txtSharePassword.Location = new System.Drawing.Point(60, 98);
            this.txtSharePassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtSharePassword.Name = "txtSharePassword";
            this.txtSharePassword.PasswordChar = '*';
            this.txtSharePassword.Size = new System.Drawing.Size(471, 20);
            this.txtSharePassword.TabIndex = 5;
            this.txtSharePassword.UseSystemPasswordChar = true;
            this.txtSharePassword.TextChanged += new System.EventHandler(this.txtSharePassword_TextChanged);
            // 
            // lblSharePassword
            // 
            this.lblSharePassword.BackColor = System.Drawing.Color.White;
            this.lblSharePassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePassword.ForeColor = System.Drawing.Color.Black;
            this.lblSharePassword.Location = new System.Drawing.Point(4, 98);
            this.lblSharePassword.Margin = new System.Windows.Forms.Padding(2);
            this.lblSharePassword.Name = "lblSharePassword";
            this.lblSharePassword.Size = new System.Drawing.Size(56, 19);
            this.lblSharePassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSharePassword.TabIndex = 4;
            this.lblSharePassword.Text = "Password";
            // 
            // txtShareUsername
            // 
            this.txtShareUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShareUsername.BackColor = System.Drawing.Color.White;
            this.txtShareUsername.Border.Class = "TextBoxBorder";
            this.txtShareUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtShareUsername.ForeColor = System.Drawing.Color.Black;
            this.txtShareUsername.Location = new System.Drawing.Point(60, 57);
            this.txtShareUsername.Margin = new System.Windows.Forms.Padding(2);
            this.txtShareUsername.Name = "txtShareUsername";
            this.txtShareUsername.Size = new System.Drawing.Size(471, 20);
            this.txtShareUsername.TabIndex = 3;
            this.txtShareUsername.TextChanged += new System.EventHandler(this.txtShareUsername_TextChanged);
            // 
            // lblShareUsername
            // 
            this.lblShareUsername.BackColor = System.Drawing.Color.White;
            this.lblShareUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareUsername.ForeColor = System.Drawing.Color.Black;
            this.lblShareUsername.Location = new System.Drawing.Point(4, 57);
            this.lblShareUsername.Margin = new System.Windows.Forms.Padding(2);
            this.lblShareUsername.Name = "lblShareUsername";
            this.lblShareUsername.Size = new System.Drawing.Size(56, 19);
            this.lblShareUsername.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblShareUsername.TabIndex = 2;
            this.lblShareUsername.Text = "User name";
            // 
            // txtShareDomain
            // 
            this.txtShareDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShareDomain.BackColor = System.Drawing.Color.White;
            this.txtShareDomain.Border.Class = "TextBoxBorder";
            this.txtShareDomain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtShareDomain.ForeColor = System.Drawing.Color.Black;
            this.txtShareDomain.Location = new System.Drawing.Point(60, 16);
            this.txtShareDomain.Margin = new System.Windows.Forms.Padding(2);
            this.txtShareDomain.Name = "txtShareDomain";
            this.txtShareDomain.Size = new System.Drawing.Size(471, 20);
            this.txtShareDomain.TabIndex = 1;
            this.txtShareDomain.TextChanged += new System.EventHandler(this.txtShareDomain_TextChanged);
            // 
            // lblShareDomain
            // 
            this.lblShareDomain.BackColor = System.Drawing.Color.White;
            this.lblShareDomain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareDomain.ForeColor = System.Drawing.Color.Black;
            this.lblShareDomain.Location = new System.Drawing.Point(4, 16);
            this.lblShareDomain.Margin = new System.Windows.Forms.Padding(2);
            this.lblShareDomain.Name = "lblShareDomain";
            this.lblShareDomain.Size = new System.Drawing.Size(56, 19);
            this.lblShareDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblShareDomain.TabIndex = 0;
            this.lblShareDomain.Text = "Domain";
            // 
            // lblSharePath2
            // 
            this.lblSharePath2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePath2.ForeColor = System.Drawing.Color.Black;
            this.lblSharePath2.Location = new System.Drawing.Point(53, 38);
            this.lblSharePath2.Margin = new System.Windows.Forms.Padding(2);
            this.lblSharePath2.Name = "lblSharePath2";
            this.lblSharePath2.Size = new System.Drawing.Size(500, 19);
            this.lblSharePath2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSharePath2.TabIndex = 47;
            this.lblSharePath2.Text = "\\\\server\\share\\datafile.zip   or   \\\\server\\share\\datafile.xml";
            // 
            // lblSharePath
            // 
            this.lblSharePath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePath.ForeColor = System.Drawing.Color.Black;
            this.lblSharePath.Location = new System.Drawing.Point(8, 62);
            this.lblSharePath.Margin = new System.Windows.Forms.Padding(2);
            this.lblSharePath.Name = "lblSharePath";
            this.lblSharePath.Size = new System.Drawing.Size(40, 19);
            this.lblSharePath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSharePath.TabIndex = 46;
            this.lblSharePath.Text = "Path";
            // 
            // txtSharePath
            // 
            this.txtSharePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSharePath.BackColor = System.Drawing.Color.White;
            this.txtSharePath.Border.Class = "TextBoxBorder";
            this.txtSharePath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSharePath.ForeColor = System.Drawing.Color.Black;
            this.txtSharePath.Location = new System.Drawing.Point(53, 62);
            this.txtSharePath.Margin = new System.Windows.Forms.Padding(2);
            this.txtSharePath.Name = "txtSharePath";
            this.txtSharePath.Size = new System.Drawing.Size(500, 20);
            this.txtSharePath.TabIndex = 45;
            this.txtSharePath.TextChanged += new System.EventHandler(this.txtSharePath_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Location = new System.Drawing.Point(8, 12);
            this.labelX4.Margin = new System.Windows.Forms.Padding(2);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(113, 18);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX4.TabIndex = 44;
            this.labelX4.Text = "via network share";
            // 
            // tabItemDetailsNetworkShare
            // 
            this.tabItemDetailsNetworkShare.AttachedControl = this.tabDetailsNetworkShare;
            this.tabItemDetailsNetworkShare.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsNetworkShare.Image")));
            this.tabItemDetailsNetworkShare.Name = "tabItemDetailsNetworkShare";
            this.tabItemDetailsNetworkShare.Text = "Via Network Share";
            // 
            // tabDetailsEmail
            // 
            this.tabDetailsEmail.Controls.Add(this.pnEmail);
            this.tabDetailsEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsEmail.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsEmail.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsEmail.Name = "tabDetailsEmail";
            this.tabDetailsEmail.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsEmail.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsEmail.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsEmail.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsEmail.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsEmail.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsEmail.Style.GradientAngle = 90;
            this.tabDetailsEmail.TabIndex = 9;
            this.tabDetailsEmail.TabItem = this.tabItemDetailsEmail;
            // 
            // pnEmail
            // 
            this.pnEmail.AutoScroll = true;
            this.pnEmail.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnEmail.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEmail.Location = new System.Drawing.Point(1, 1);
            this.pnEmail.Margin = new System.Windows.Forms.Padding(2);
            this.pnEmail.Name = "pnEmail";
            this.pnEmail.Size = new System.Drawing.Size(620, 195);
            this.pnEmail.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnEmail.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnEmail.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnEmail.Style.GradientAngle = 90;
            this.pnEmail.TabIndex = 0;
            // 
            // tabItemDetailsEmail
            // 
            this.tabItemDetailsEmail.AttachedControl = this.tabDetailsEmail;
            this.tabItemDetailsEmail.Image = ((System.Drawing.Image)(resources.GetObject("tabItemDetailsEmail.Image")));
            this.tabItemDetailsEmail.Name = "tabItemDetailsEmail";
            this.tabItemDetailsEmail.Text = "Via email";
            // 
            // tabDetailsEncryption
            // 
            this.tabDetailsEncryption.Controls.Add(this.pnEncryption);
            this.tabDetailsEncryption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetailsEncryption.Location = new System.Drawing.Point(0, 27);
            this.tabDetailsEncryption.Margin = new System.Windows.Forms.Padding(2);
            this.tabDetailsEncryption.Name = "tabDetailsEncryption";
            this.tabDetailsEncryption.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetailsEncryption.Size = new System.Drawing.Size(622, 197);
            this.tabDetailsEncryption.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabDetailsEncryption.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabDetailsEncryption.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabDetailsEncryption.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabDetailsEncryption.Style.GradientAngle = 90;
            this.tabDetailsEncryption.TabIndex = 10;
            this.tabDetailsEncryption.TabItem = this.tabItemDetailsEncryption;
            // 
            // pnEncryption
            // 
            this.pnEncryption.AutoScroll = true;
            this.pnEncryption.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnEncryption.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnEncryption.Controls.Add(this.lblEncryption04i);
            this.pnEncryption.Controls.Add(this.lblEncryption03i);
            this.pnEncryption.Controls.Add(this.lblEncryption02i);
            this.pnEncryption.Controls.Add(this.lblEncryption01i);
            this.pnEncryption.Controls.Add(this.labelX29);
            this.pnEncryption.Controls.Add(this.labelX28);
            this.pnEncryption.Controls.Add(this.btnEncryptionKeyOpen);
            this.pnEncryption.Controls.Add(this.btnEncryptionKeyGenerate);
            this.pnEncryption.Controls.Add(this.labelX27);
            this.pnEncryption.Controls.Add(this.labelX26);
            this.pnEncryption.Controls.Add(this.labelX25);
            this.pnEncryption.Controls.Add(this.chkEncryptionAsymmetric);
            this.pnEncryption.Controls.Add(this.labelX11);
            this.pnEncryption.Controls.Add(this.chkEncryptionSymmetric);
            this.pnEncryption.Controls.Add(this.labelX10);
            this.pnEncryption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEncryption.Location = new System.Drawing.Point(1, 1);
            this.pnEncryption.Margin = new System.Windows.Forms.Padding(2);
            this.pnEncryption.Name = "pnEncryption";
            this.pnEncryption.Size = new System.Drawing.Size(620, 195);
            this.pnEncryption.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnEncryption.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnEncryption.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnEncryption.Style.GradientAngle = 90;
            this.pnEncryption.TabIndex = 0;
            // 
            // lblEncryption04i
            // 
            this.lblEncryption04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption04i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption04i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption04i.Image")));
            this.lblEncryption04i.Location = new System.Drawing.Point(354, 257);
            this.lblEncryption04i.Margin = new System.Windows.Forms.Padding(2);
            this.lblEncryption04i.Name = "lblEncryption04i";
            this.lblEncryption04i.Size = new System.Drawing.Size(25, 19);
            this.lblEncryption04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption04i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption04i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption04i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption04i.TabIndex = 62;
            // 
            // lblEncryption03i
            // 
            this.lblEncryption03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption03i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption03i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption03i.Image")));
            this.lblEncryption03i.Location = new System.Drawing.Point(354, 223);
            this.lblEncryption03i.Margin = new System.Windows.Forms.Padding(2);
            this.lblEncryption03i.Name = "lblEncryption03i";
            this.lblEncryption03i.Size = new System.Drawing.Size(25, 19);
            this.lblEncryption03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption03i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption03i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption03i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption03i.TabIndex = 61;
            // 
            // lblEncryption02i
            // 
            this.lblEncryption02i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption02i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption02i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption02i.Image")));
            this.lblEncryption02i.Location = new System.Drawing.Point(134, 125);
            this.lblEncryption02i.Margin = new System.Windows.Forms.Padding(2);
            this.lblEncryption02i.Name = "lblEncryption02i";
            this.lblEncryption02i.Size = new System.Drawing.Size(25, 19);
            this.lblEncryption02i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption02i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption02i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption02i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption02i.TabIndex = 60;
            // 
            // lblEncryption01i
            // 
            this.lblEncryption01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEncryption01i.ForeColor = System.Drawing.Color.Black;
            this.lblEncryption01i.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryption01i.Image")));
            this.lblEncryption01i.Location = new System.Drawing.Point(134, 76);
            this.lblEncryption01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblEncryption01i.Name = "lblEncryption01i";
            this.lblEncryption01i.Size = new System.Drawing.Size(25, 19);
            this.lblEncryption01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblEncryption01i, new DevComponents.DotNetBar.SuperTooltipInfo("Export Policy", "Click here for help.", "You configure an export policy if you want to send directory information" +
                    " to another exchange organization. ", ((System.Drawing.Image)(resources.GetObject("lblEncryption01i.SuperTooltip"))), ((System.Drawing.Image)(resources.GetObject("lblEncryption01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblEncryption01i.TabIndex = 59;
            // 
            // labelX29
            // 
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.ForeColor = System.Drawing.Color.Black;
        }
    }
}
