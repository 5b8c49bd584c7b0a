namespace AlteTia
{
    partial class FrmAlteTia
    {

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
            // 
            // labelX24
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.ForeColor = System.Drawing.Color.Black;
            this.labelX24.Image = ((System.Drawing.Image)(resources.GetObject("labelX24.Image")));
            this.labelX24.Location = new System.Drawing.Point(344, 79);
            this.labelX24.Margin = new System.Windows.Forms.Padding(2);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(28, 19);
            this.labelX24.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX24, new DevComponents.DotNetBar.SuperTooltipInfo("Only mark to delete", "Click here for help.", resources.GetString("labelX24.SuperTooltip"),
                    ((System.Drawing.Image)(resources.GetObject("labelX24.SuperTooltip1"))),
                    ((System.Drawing.Image)(resources.GetObject("labelX24.SuperTooltip2"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX24.TabIndex = 17;
            // 
            // labelX23
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.ForeColor = System.Drawing.Color.Black;
            this.labelX23.Image = ((System.Drawing.Image)(resources.GetObject("labelX23.Image")));
            this.labelX23.Location = new System.Drawing.Point(344, 54);
            this.labelX23.Margin = new System.Windows.Forms.Padding(2);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(28, 19);
            this.labelX23.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX23, new DevComponents.DotNetBar.SuperTooltipInfo("Property for marks", "Click here for help.", resources.GetString("labelX23.SuperTooltip"),
                ((System.Drawing.Image)(resources.GetObject("labelX23.SuperTooltip1"))), ((System.Drawing.Image)(resources.GetObject("labelX23.SuperTooltip2"))),
                DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX23.TabIndex = 16;
            // 
            // labelX21
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.ForeColor = System.Drawing.Color.Black;
            this.labelX21.Image = ((System.Drawing.Image)(resources.GetObject("labelX21.Image")));
            this.labelX21.Location = new System.Drawing.Point(344, 18);
            this.labelX21.Margin = new System.Windows.Forms.Padding(2);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(28, 19);
            this.labelX21.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX21, new DevComponents.DotNetBar.SuperTooltipInfo("Property for source domain", "Click here for help.", resources.GetString("labelX21.SuperTooltip"),
                ((System.Drawing.Image)(resources.GetObject("labelX21.SuperTooltip1"))), ((System.Drawing.Image)(resources.GetObject("labelX21.SuperTooltip2"))),
                DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX21.TabIndex = 15;
            // 
            // chkSettingsImportMarksCreated
            // 
            this.chkSettingsImportMarksCreated.AutoSize = true;
            this.chkSettingsImportMarksCreated.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingsImportMarksCreated.ForeColor = System.Drawing.Color.Black;
            this.chkSettingsImportMarksCreated.Location = new System.Drawing.Point(195, 124);
            this.chkSettingsImportMarksCreated.Margin = new System.Windows.Forms.Padding(2);
            this.chkSettingsImportMarksCreated.Name = "chkSettingsImportMarksCreated";
            this.chkSettingsImportMarksCreated.Size = new System.Drawing.Size(101, 15);
            this.chkSettingsImportMarksCreated.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSettingsImportMarksCreated.TabIndex = 13;
            this.chkSettingsImportMarksCreated.Text = "Mark as created";
            this.chkSettingsImportMarksCreated.CheckedChanged += new System.EventHandler(this.chkSettingsImportMarksCreated_CheckedChanged);
            // 
            // chkSettingsImportMarksChanged
            // 
            this.chkSettingsImportMarksChanged.AutoSize = true;
            this.chkSettingsImportMarksChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingsImportMarksChanged.ForeColor = System.Drawing.Color.Black;
            this.chkSettingsImportMarksChanged.Location = new System.Drawing.Point(195, 102);
            this.chkSettingsImportMarksChanged.Margin = new System.Windows.Forms.Padding(2);
            this.chkSettingsImportMarksChanged.Name = "chkSettingsImportMarksChanged";
            this.chkSettingsImportMarksChanged.Size = new System.Drawing.Size(107, 15);
            this.chkSettingsImportMarksChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSettingsImportMarksChanged.TabIndex = 12;
            this.chkSettingsImportMarksChanged.Text = "Mark as changed";
            this.chkSettingsImportMarksChanged.CheckedChanged += new System.EventHandler(this.chkSettingsImportMarksChanged_CheckedChanged);
            // 
            // chkSettingsImportMarksDelete
            // 
            this.chkSettingsImportMarksDelete.AutoSize = true;
            this.chkSettingsImportMarksDelete.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingsImportMarksDelete.ForeColor = System.Drawing.Color.Black;
            this.chkSettingsImportMarksDelete.Location = new System.Drawing.Point(195, 82);
            this.chkSettingsImportMarksDelete.Margin = new System.Windows.Forms.Padding(2);
            this.chkSettingsImportMarksDelete.Name = "chkSettingsImportMarksDelete";
            this.chkSettingsImportMarksDelete.Size = new System.Drawing.Size(118, 15);
            this.chkSettingsImportMarksDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSettingsImportMarksDelete.TabIndex = 11;
            this.chkSettingsImportMarksDelete.Text = "Only mark to delete";
            this.chkSettingsImportMarksDelete.CheckedChanged += new System.EventHandler(this.chkSettingsImportMarksDelete_CheckedChanged);
            // 
            // cboSettingsImportMarks
            // 
            this.cboSettingsImportMarks.DisplayMember = "Text";
            this.cboSettingsImportMarks.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSettingsImportMarks.ForeColor = System.Drawing.Color.Black;
            this.cboSettingsImportMarks.FormattingEnabled = true;
            this.cboSettingsImportMarks.ItemHeight = 16;
            this.cboSettingsImportMarks.Location = new System.Drawing.Point(195, 54);
            this.cboSettingsImportMarks.Margin = new System.Windows.Forms.Padding(2);
            this.cboSettingsImportMarks.Name = "cboSettingsImportMarks";
            this.cboSettingsImportMarks.Size = new System.Drawing.Size(146, 22);
            this.cboSettingsImportMarks.TabIndex = 10;
            this.cboSettingsImportMarks.TextChanged += new System.EventHandler(this.cboSettingsImportMarks_TextChanged);
            // 
            // lblSettingsImportMarks
            // 
            this.lblSettingsImportMarks.AutoSize = true;
            this.lblSettingsImportMarks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingsImportMarks.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsImportMarks.Location = new System.Drawing.Point(17, 58);
            this.lblSettingsImportMarks.Margin = new System.Windows.Forms.Padding(2);
            this.lblSettingsImportMarks.Name = "lblSettingsImportMarks";
            this.lblSettingsImportMarks.Size = new System.Drawing.Size(96, 15);
            this.lblSettingsImportMarks.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblSettingsImportMarks.TabIndex = 9;
            this.lblSettingsImportMarks.Text = "Property for marks.";
            // 
            // cboSettingsImportSourceDomain
            // 
            this.cboSettingsImportSourceDomain.DisplayMember = "Text";
            this.cboSettingsImportSourceDomain.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSettingsImportSourceDomain.ForeColor = System.Drawing.Color.Black;
            this.cboSettingsImportSourceDomain.FormattingEnabled = true;
            this.cboSettingsImportSourceDomain.ItemHeight = 16;
            this.cboSettingsImportSourceDomain.Location = new System.Drawing.Point(195, 18);
            this.cboSettingsImportSourceDomain.Margin = new System.Windows.Forms.Padding(2);
            this.cboSettingsImportSourceDomain.Name = "cboSettingsImportSourceDomain";
            this.cboSettingsImportSourceDomain.Size = new System.Drawing.Size(146, 22);
            this.cboSettingsImportSourceDomain.TabIndex = 8;
            this.cboSettingsImportSourceDomain.TextChanged += new System.EventHandler(this.cboSettingsImportSourceDomain_TextChanged);
            // 
            // lblSettingsImportSourceDomain
            // 
            this.lblSettingsImportSourceDomain.AutoSize = true;
            this.lblSettingsImportSourceDomain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingsImportSourceDomain.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsImportSourceDomain.Location = new System.Drawing.Point(17, 22);
            this.lblSettingsImportSourceDomain.Margin = new System.Windows.Forms.Padding(2);
            this.lblSettingsImportSourceDomain.Name = "lblSettingsImportSourceDomain";
            this.lblSettingsImportSourceDomain.Size = new System.Drawing.Size(138, 15);
            this.lblSettingsImportSourceDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblSettingsImportSourceDomain.TabIndex = 7;
            this.lblSettingsImportSourceDomain.Text = "Property for source domain.";
            // 
            // tabItemAlteTiaSettings
            // 
            this.tabItemAlteTiaSettings.AttachedControl = this.tabAlteTiaSettings;
            this.tabItemAlteTiaSettings.Image = ((System.Drawing.Image)(resources.GetObject("tabItemAlteTiaSettings.Image")));
            this.tabItemAlteTiaSettings.Name = "tabItemAlteTiaSettings";
            this.tabItemAlteTiaSettings.Text = "Settings";
            // 
            // tabAlteTiaExchange
            // 
            this.tabAlteTiaExchange.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.tabAlteTiaExchange.Controls.Add(this.pnAlteTiaExchange);
            this.tabAlteTiaExchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAlteTiaExchange.Location = new System.Drawing.Point(0, 27);
            this.tabAlteTiaExchange.Name = "tabAlteTiaExchange";
            this.tabAlteTiaExchange.Padding = new System.Windows.Forms.Padding(1);
            this.tabAlteTiaExchange.Size = new System.Drawing.Size(622, 91);
            // 
            // 
            // 
            this.tabAlteTiaExchange.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabAlteTiaExchange.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabAlteTiaExchange.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabAlteTiaExchange.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabAlteTiaExchange.Style.GradientAngle = 90;
            this.tabAlteTiaExchange.TabIndex = 5;
            this.tabAlteTiaExchange.TabItem = this.tabItemAlteTiaExchange;
            // 
            // pnAlteTiaExchange
            // 
            this.pnAlteTiaExchange.AutoScroll = true;
            this.pnAlteTiaExchange.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnAlteTiaExchange.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.pnAlteTiaExchange.Controls.Add(this.labelX38);
            this.pnAlteTiaExchange.Controls.Add(this.tabControlExchange);
            this.pnAlteTiaExchange.Controls.Add(this.labelX48);
            this.pnAlteTiaExchange.Controls.Add(this.labelX47);
            this.pnAlteTiaExchange.Controls.Add(this.iinputAlteTiaArchivMailsDay);
            this.pnAlteTiaExchange.Controls.Add(this.chkSettingsAlteTiaArchivMailsDay);
            this.pnAlteTiaExchange.Controls.Add(this.dinputSettingsAlteTiaMailAttachmentSize);
            this.pnAlteTiaExchange.Controls.Add(this.labelX53);
            this.pnAlteTiaExchange.Controls.Add(this.lblSettingsAlteTiaMailAttachmentSize);
            this.pnAlteTiaExchange.Controls.Add(this.chkSettingsAlteTiaMailAttachmentSize);
            this.pnAlteTiaExchange.Controls.Add(this.labelX51);
            this.pnAlteTiaExchange.Controls.Add(this.lblSettingsAlteTiaMailLostPacketDays);
            this.pnAlteTiaExchange.Controls.Add(this.iinputSettingsAlteTiaMailLostPacketDays);
            this.pnAlteTiaExchange.Controls.Add(this.chkSettingsAlteTiaMailLostPacketDays);
            this.pnAlteTiaExchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAlteTiaExchange.Location = new System.Drawing.Point(1, 1);
            this.pnAlteTiaExchange.Margin = new System.Windows.Forms.Padding(2);
            this.pnAlteTiaExchange.Name = "pnAlteTiaExchange";
            this.pnAlteTiaExchange.Size = new System.Drawing.Size(620, 89);
            this.pnAlteTiaExchange.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnAlteTiaExchange.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnAlteTiaExchange.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnAlteTiaExchange.Style.GradientAngle = 90;
            this.pnAlteTiaExchange.TabIndex = 1;
            // 
            // labelX38
            // 
            this.labelX38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX38.ForeColor = System.Drawing.Color.Black;
            this.labelX38.Location = new System.Drawing.Point(37, 361);
            this.labelX38.Margin = new System.Windows.Forms.Padding(2);
            this.labelX38.Name = "labelX38";
            this.labelX38.Size = new System.Drawing.Size(345, 19);
            this.labelX38.TabIndex = 78;
            this.labelX38.Text = "in the AlteTiaArchiv folder of other data transport modes after";
            // 
            // tabControlExchange
            // 
            this.tabControlExchange.BackColor = System.Drawing.Color.White;
            this.tabControlExchange.CanReorderTabs = true;
            this.tabControlExchange.Controls.Add(this.tabExchangeOnPremises);
            this.tabControlExchange.Controls.Add(this.tabExchangeOnline);
            this.tabControlExchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlExchange.ForeColor = System.Drawing.Color.Black;
            this.tabControlExchange.Location = new System.Drawing.Point(0, 0);
            this.tabControlExchange.Name = "tabControlExchange";
            this.tabControlExchange.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlExchange.SelectedTabIndex = 0;
            this.tabControlExchange.Size = new System.Drawing.Size(603, 257);
            this.tabControlExchange.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControlExchange.TabIndex = 77;
            this.tabControlExchange.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlExchange.Tabs.Add(this.tabItemExchangeOnPremises);
            this.tabControlExchange.Tabs.Add(this.tabItemExchangeOnline);
            this.tabControlExchange.Text = "tabControlExchange";
            // 
            // tabExchangeOnPremises
            // 
            this.tabExchangeOnPremises.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabExchangeOnPremises.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.tabExchangeOnPremises.Controls.Add(this.labelX52);
            this.tabExchangeOnPremises.Controls.Add(this.chkExchangeUsingEOforMailing);
            this.tabExchangeOnPremises.Controls.Add(this.lblCredentialsTest01i);
            this.tabExchangeOnPremises.Controls.Add(this.btnTestCredentials);
            this.tabExchangeOnPremises.Controls.Add(this.lblMailUsername01i);
            this.tabExchangeOnPremises.Controls.Add(this.lblMailExchangeServer01i);
            this.tabExchangeOnPremises.Controls.Add(this.txtEOPassword);
            this.tabExchangeOnPremises.Controls.Add(this.lblEOPassword);
            this.tabExchangeOnPremises.Controls.Add(this.txtEOUserID);
            this.tabExchangeOnPremises.Controls.Add(this.lblEOUserID);
            this.tabExchangeOnPremises.Controls.Add(this.rbExchangeOnlyADPrep);
            this.tabExchangeOnPremises.Controls.Add(this.labelX33);
            this.tabExchangeOnPremises.Controls.Add(this.labelX20);
            this.tabExchangeOnPremises.Controls.Add(this.btnExchangeURL);
            this.tabExchangeOnPremises.Controls.Add(this.txtExchangeURL);
            this.tabExchangeOnPremises.Controls.Add(this.rbExchangeManualSetting);
            this.tabExchangeOnPremises.Controls.Add(this.rbExchangeAutodiscover);
            this.tabExchangeOnPremises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabExchangeOnPremises.Location = new System.Drawing.Point(0, 27);
            this.tabExchangeOnPremises.Name = "tabExchangeOnPremises";
            this.tabExchangeOnPremises.Padding = new System.Windows.Forms.Padding(1);
            this.tabExchangeOnPremises.Size = new System.Drawing.Size(603, 230);
            // 
            // 
            // 
            this.tabExchangeOnPremises.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabExchangeOnPremises.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabExchangeOnPremises.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabExchangeOnPremises.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabExchangeOnPremises.Style.GradientAngle = 90;
            this.tabExchangeOnPremises.TabIndex = 1;
            this.tabExchangeOnPremises.TabItem = this.tabItemExchangeOnPremises;
            // 
            // labelX52
            // 
            this.labelX52.BackColor = System.Drawing.Color.Transparent;
            this.labelX52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX52.Image = ((System.Drawing.Image)(resources.GetObject("labelX52.Image")));
            this.labelX52.Location = new System.Drawing.Point(469, 91);
            this.labelX52.Name = "labelX52";
            this.labelX52.Size = new System.Drawing.Size(33, 23);
            this.labelX52.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX52, new DevComponents.DotNetBar.SuperTooltipInfo("No Exchange server available. Only Active Directory Preparation", "", resources.GetString("labelX52.SuperTooltip"),
                AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.labelX52.TabIndex = 146;
            // 
            // chkExchangeUsingEOforMailing
            // 
            this.chkExchangeUsingEOforMailing.BackColor = System.Drawing.Color.Transparent;
            this.chkExchangeUsingEOforMailing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExchangeUsingEOforMailing.Enabled = false;
            this.chkExchangeUsingEOforMailing.Location = new System.Drawing.Point(41, 111);
            this.chkExchangeUsingEOforMailing.Name = "chkExchangeUsingEOforMailing";
            this.chkExchangeUsingEOforMailing.Size = new System.Drawing.Size(324, 23);
            this.chkExchangeUsingEOforMailing.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkExchangeUsingEOforMailing.TabIndex = 145;
            this.chkExchangeUsingEOforMailing.Text = "Use Exchange Online for mailing";
            this.chkExchangeUsingEOforMailing.CheckedChanged += new System.EventHandler(this.chkExchangeUsingEOforMailing_CheckedChanged);
            // 
            // lblCredentialsTest01i
            // 
            this.lblCredentialsTest01i.BackColor = System.Drawing.Color.Transparent;
            this.lblCredentialsTest01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCredentialsTest01i.ForeColor = System.Drawing.Color.Black;
            this.lblCredentialsTest01i.Image = ((System.Drawing.Image)(resources.GetObject("lblCredentialsTest01i.Image")));
            this.lblCredentialsTest01i.Location = new System.Drawing.Point(215, 199);
            this.lblCredentialsTest01i.Name = "lblCredentialsTest01i";
            this.lblCredentialsTest01i.Size = new System.Drawing.Size(33, 23);
            this.lblCredentialsTest01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.lblCredentialsTest01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Clicking this button will test AlteTia´s Exchange Webservice connection to Exchange Online.\r\n",
                AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.lblCredentialsTest01i.TabIndex = 144;
            // 
            // btnTestCredentials
            // 
            this.btnTestCredentials.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestCredentials.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnTestCredentials.Enabled = false;
            this.btnTestCredentials.Location = new System.Drawing.Point(122, 199);
            this.btnTestCredentials.Name = "btnTestCredentials";
            this.btnTestCredentials.Size = new System.Drawing.Size(75, 23);
            this.btnTestCredentials.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btnTestCredentials.TabIndex = 143;
            this.btnTestCredentials.Text = "Test";
            this.btnTestCredentials.Click += new System.EventHandler(this.btnTestCredentials_Click);
            // 
            // lblMailUsername01i
            // 
            this.lblMailUsername01i.BackColor = System.Drawing.Color.Transparent;
            this.lblMailUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailUsername01i.Image")));
            this.lblMailUsername01i.Location = new System.Drawing.Point(469, 166);
            this.lblMailUsername01i.Name = "lblMailUsername01i";
            this.lblMailUsername01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.lblMailUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "The password corresponding to your account.",
                AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.lblMailUsername01i.TabIndex = 142;
            // 
            // lblMailExchangeServer01i
            // 
            this.lblMailExchangeServer01i.BackColor = System.Drawing.Color.Transparent;
            this.lblMailExchangeServer01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailExchangeServer01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailExchangeServer01i.Image")));
            this.lblMailExchangeServer01i.Location = new System.Drawing.Point(469, 135);
            this.lblMailExchangeServer01i.Name = "lblMailExchangeServer01i";
            this.lblMailExchangeServer01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailExchangeServer01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.lblMailExchangeServer01i, new DevComponents.DotNetBar.SuperTooltipInfo("User-ID", "", "Your Office 365 Username \r\n(e.g. support@contoso.onmicrosoft.com). \r\n",
                AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.lblMailExchangeServer01i.TabIndex = 141;
            // 
            // txtEOPassword
            // 
            this.txtEOPassword.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEOPassword.Border.Class = "TextBoxBorder";
            this.txtEOPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEOPassword.Enabled = false;
            this.txtEOPassword.ForeColor = System.Drawing.Color.Black;
            this.txtEOPassword.Location = new System.Drawing.Point(122, 168);
            this.txtEOPassword.Name = "txtEOPassword";
            this.txtEOPassword.PasswordChar = '*';
            this.txtEOPassword.Size = new System.Drawing.Size(341, 20);
            this.txtEOPassword.TabIndex = 140;
            this.txtEOPassword.UseSystemPasswordChar = true;
            this.txtEOPassword.TextChanged += new System.EventHandler(this.txtEOPassword_TextChanged);
            // 
            // lblEOPassword
            // 
            this.lblEOPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblEOPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEOPassword.Enabled = false;
            this.lblEOPassword.Location = new System.Drawing.Point(44, 166);
            this.lblEOPassword.Name = "lblEOPassword";
            this.lblEOPassword.Size = new System.Drawing.Size(72, 23);
            this.lblEOPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblEOPassword.TabIndex = 139;
            this.lblEOPassword.Text = "Password:";
            // 
            // txtEOUserID
            // 
            this.txtEOUserID.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEOUserID.Border.Class = "TextBoxBorder";
            this.txtEOUserID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEOUserID.Enabled = false;
            this.txtEOUserID.ForeColor = System.Drawing.Color.Black;
            this.txtEOUserID.Location = new System.Drawing.Point(122, 138);
            this.txtEOUserID.Name = "txtEOUserID";
            this.txtEOUserID.Size = new System.Drawing.Size(341, 20);
            this.txtEOUserID.TabIndex = 138;
            this.txtEOUserID.TextChanged += new System.EventHandler(this.txtEOUserID_TextChanged);
            // 
            // lblEOUserID
            // 
            this.lblEOUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblEOUserID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEOUserID.Enabled = false;
            this.lblEOUserID.Location = new System.Drawing.Point(44, 135);
            this.lblEOUserID.Name = "lblEOUserID";
            this.lblEOUserID.Size = new System.Drawing.Size(72, 23);
            this.lblEOUserID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lblEOUserID.TabIndex = 137;
            this.lblEOUserID.Text = "User-ID:";
            // 
            // rbExchangeOnlyADPrep
            // 
            this.rbExchangeOnlyADPrep.AutoSize = true;
            this.rbExchangeOnlyADPrep.BackColor = System.Drawing.Color.Transparent;
            this.rbExchangeOnlyADPrep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbExchangeOnlyADPrep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbExchangeOnlyADPrep.Location = new System.Drawing.Point(25, 90);
            this.rbExchangeOnlyADPrep.Name = "rbExchangeOnlyADPrep";
            this.rbExchangeOnlyADPrep.Size = new System.Drawing.Size(340, 15);
            this.rbExchangeOnlyADPrep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.rbExchangeOnlyADPrep.TabIndex = 81;
            this.rbExchangeOnlyADPrep.Text = "No Exchange server available. Only Active Directory Preparation.";
            this.rbExchangeOnlyADPrep.CheckedChanged += new System.EventHandler(this.rbExchangeOnlyADPrep_CheckedChanged);
            // 
            // labelX33
            // 
            this.labelX33.AutoSize = true;
            this.labelX33.BackColor = System.Drawing.Color.Transparent;
            this.labelX33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX33.Location = new System.Drawing.Point(141, 58);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(275, 15);
            this.labelX33.TabIndex = 80;
            this.labelX33.Text = "i.e. https://casserver.domain.local/EWS/Exchange.asmx";
            // 
            // labelX20
            // 
            this.labelX20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.ForeColor = System.Drawing.Color.Black;
            this.labelX20.Image = ((System.Drawing.Image)(resources.GetObject("labelX20.Image")));
            this.labelX20.Location = new System.Drawing.Point(568, 35);
            this.labelX20.Margin = new System.Windows.Forms.Padding(2);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(28, 19);
            this.labelX20.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX20, new DevComponents.DotNetBar.SuperTooltipInfo("Manual Setting for Autodiscover", "Click here for help.", resources.GetString("labelX20.SuperTooltip"),
                ((System.Drawing.Image)(resources.GetObject("labelX20.SuperTooltip1"))), ((System.Drawing.Image)(resources.GetObject("labelX20.SuperTooltip2"))),
                DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX20.TabIndex = 79;
            // 
            // btnExchangeURL
            // 
            this.btnExchangeURL.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExchangeURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExchangeURL.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnExchangeURL.Enabled = false;
            this.btnExchangeURL.Image = global::AlteTia.Properties.Resources.view_16x16;
            this.btnExchangeURL.Location = new System.Drawing.Point(525, 33);
            this.btnExchangeURL.Name = "btnExchangeURL";
            this.btnExchangeURL.Size = new System.Drawing.Size(36, 23);
            this.btnExchangeURL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btnExchangeURL.TabIndex = 3;
            this.btnExchangeURL.Click += new System.EventHandler(this.btnExchangeURL_Click);
            // 
            // txtExchangeURL
            // 
            this.txtExchangeURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExchangeURL.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtExchangeURL.Border.Class = "TextBoxBorder";
            this.txtExchangeURL.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtExchangeURL.Enabled = false;
            this.txtExchangeURL.ForeColor = System.Drawing.Color.Black;
            this.txtExchangeURL.Location = new System.Drawing.Point(141, 35);
            this.txtExchangeURL.Name = "txtExchangeURL";
            this.txtExchangeURL.Size = new System.Drawing.Size(376, 20);
            this.txtExchangeURL.TabIndex = 2;
            this.txtExchangeURL.TextChanged += new System.EventHandler(this.txtExchangeURL_TextChanged);
            // 
            // rbExchangeManualSetting
            // 
            this.rbExchangeManualSetting.AutoSize = true;
            this.rbExchangeManualSetting.BackColor = System.Drawing.Color.Transparent;
            this.rbExchangeManualSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbExchangeManualSetting.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbExchangeManualSetting.Location = new System.Drawing.Point(25, 35);
            this.rbExchangeManualSetting.Name = "rbExchangeManualSetting";
            this.rbExchangeManualSetting.Size = new System.Drawing.Size(94, 15);
            this.rbExchangeManualSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.rbExchangeManualSetting.TabIndex = 1;
            this.rbExchangeManualSetting.Text = "Manual setting";
            this.rbExchangeManualSetting.CheckedChanged += new System.EventHandler(this.rbExchangeManualSetting_CheckedChanged);
            // 
            // rbExchangeAutodiscover
            // 
            this.rbExchangeAutodiscover.AutoSize = true;
            this.rbExchangeAutodiscover.BackColor = System.Drawing.Color.Transparent;
            this.rbExchangeAutodiscover.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbExchangeAutodiscover.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbExchangeAutodiscover.Checked = true;
            this.rbExchangeAutodiscover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbExchangeAutodiscover.CheckValue = "Y";
            this.rbExchangeAutodiscover.Location = new System.Drawing.Point(25, 10);
            this.rbExchangeAutodiscover.Name = "rbExchangeAutodiscover";
            this.rbExchangeAutodiscover.Size = new System.Drawing.Size(283, 15);
            this.rbExchangeAutodiscover.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.rbExchangeAutodiscover.TabIndex = 0;
            this.rbExchangeAutodiscover.Text = "Use Autodiscover to find Exchange Web Service URL";
            // 
            // tabItemExchangeOnPremises
            // 
            this.tabItemExchangeOnPremises.AttachedControl = this.tabExchangeOnPremises;
            this.tabItemExchangeOnPremises.Name = "tabItemExchangeOnPremises";
            this.tabItemExchangeOnPremises.Text = "Exchange On-Premise";
            // 
            // tabExchangeOnline
            // 
            this.tabExchangeOnline.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.tabExchangeOnline.Controls.Add(this.lblEOMaximumConnectionRedirectionCount);
            this.tabExchangeOnline.Controls.Add(this.lblEOMaximumConnectionRedirectionCount01i);
            this.tabExchangeOnline.Controls.Add(this.iinputEOMaximumConnectionRedirectionCount);
            this.tabExchangeOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabExchangeOnline.Location = new System.Drawing.Point(0, 27);
            this.tabExchangeOnline.Name = "tabExchangeOnline";
            this.tabExchangeOnline.Padding = new System.Windows.Forms.Padding(1);
            this.tabExchangeOnline.Size = new System.Drawing.Size(603, 230);
            // 
            // 
            // 
            this.tabExchangeOnline.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabExchangeOnline.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabExchangeOnline.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabExchangeOnline.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabExchangeOnline.Style.GradientAngle = 90;
            this.tabExchangeOnline.TabIndex = 2;
            this.tabExchangeOnline.TabItem = this.tabItemExchangeOnline;
            // 
            // lblEOMaximumConnectionRedirectionCount
            // 
            this.lblEOMaximumConnectionRedirectionCount.BackColor = System.Drawing.Color.Transparent;
            this.lblEOMaximumConnectionRedirectionCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEOMaximumConnectionRedirectionCount.ForeColor = System.Drawing.Color.Black;
            this.lblEOMaximumConnectionRedirectionCount.Location = new System.Drawing.Point(25, 11);
            this.lblEOMaximumConnectionRedirectionCount.Name = "lblEOMaximumConnectionRedirectionCount";
            this.lblEOMaximumConnectionRedirectionCount.Size = new System.Drawing.Size(319, 23);
            this.lblEOMaximumConnectionRedirectionCount.TabIndex = 79;
            this.lblEOMaximumConnectionRedirectionCount.Text = "Exchange Online: Maximum Connection Redirection Count";
            this.lblEOMaximumConnectionRedirectionCount.Visible = false;
            // 
            // lblEOMaximumConnectionRedirectionCount01i
            // 
            this.lblEOMaximumConnectionRedirectionCount01i.BackColor = System.Drawing.Color.Transparent;
            this.lblEOMaximumConnectionRedirectionCount01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEOMaximumConnectionRedirectionCount01i.ForeColor = System.Drawing.Color.Black;
            this.lblEOMaximumConnectionRedirectionCount01i.Image = ((System.Drawing.Image)(resources.GetObject("lblEOMaximumConnectionRedirectionCount01i.Image")));
            this.lblEOMaximumConnectionRedirectionCount01i.Location = new System.Drawing.Point(489, 14);
            this.lblEOMaximumConnectionRedirectionCount01i.Margin = new System.Windows.Forms.Padding(2);
            this.lblEOMaximumConnectionRedirectionCount01i.Name = "lblEOMaximumConnectionRedirectionCount01i";
            this.lblEOMaximumConnectionRedirectionCount01i.Size = new System.Drawing.Size(28, 19);
            this.lblEOMaximumConnectionRedirectionCount01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.lblEOMaximumConnectionRedirectionCount01i, new DevComponents.DotNetBar.SuperTooltipInfo("Exchange Online: Maximum Connection Redirection Count", "Click here for help.", "",
                ((System.Drawing.Image)(resources.GetObject("lblEOMaximumConnectionRedirectionCount01i.SuperTooltip"))),
                ((System.Drawing.Image)(resources.GetObject("lblEOMaximumConnectionRedirectionCount01i.SuperTooltip1"))), DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.lblEOMaximumConnectionRedirectionCount01i.TabIndex = 78;
            this.lblEOMaximumConnectionRedirectionCount01i.Visible = false;
            // 
            // iinputEOMaximumConnectionRedirectionCount
            // 
            this.iinputEOMaximumConnectionRedirectionCount.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.iinputEOMaximumConnectionRedirectionCount.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputEOMaximumConnectionRedirectionCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.iinputEOMaximumConnectionRedirectionCount.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iinputEOMaximumConnectionRedirectionCount.ForeColor = System.Drawing.Color.Black;
            this.iinputEOMaximumConnectionRedirectionCount.Location = new System.Drawing.Point(391, 14);
            this.iinputEOMaximumConnectionRedirectionCount.Margin = new System.Windows.Forms.Padding(2);
            this.iinputEOMaximumConnectionRedirectionCount.MinValue = 0;
            this.iinputEOMaximumConnectionRedirectionCount.Name = "iinputEOMaximumConnectionRedirectionCount";
            this.iinputEOMaximumConnectionRedirectionCount.ShowUpDown = true;
            this.iinputEOMaximumConnectionRedirectionCount.Size = new System.Drawing.Size(45, 20);
            this.iinputEOMaximumConnectionRedirectionCount.TabIndex = 77;
            this.iinputEOMaximumConnectionRedirectionCount.Value = 2;
            this.iinputEOMaximumConnectionRedirectionCount.Visible = false;
            this.iinputEOMaximumConnectionRedirectionCount.ValueChanged += new System.EventHandler(this.iinputEOMaximumConnectionRedirectionCount_ValueChanged);
            // 
            // tabItemExchangeOnline
            // 
            this.tabItemExchangeOnline.AttachedControl = this.tabExchangeOnline;
            this.tabItemExchangeOnline.Name = "tabItemExchangeOnline";
            this.tabItemExchangeOnline.Text = "Exchange Online";
            this.tabItemExchangeOnline.Visible = false;
            // 
            // labelX48
            // 
            this.labelX48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX48.ForeColor = System.Drawing.Color.Black;
            this.labelX48.Image = ((System.Drawing.Image)(resources.GetObject("labelX48.Image")));
            this.labelX48.Location = new System.Drawing.Point(489, 361);
            this.labelX48.Margin = new System.Windows.Forms.Padding(2);
            this.labelX48.Name = "labelX48";
            this.labelX48.Size = new System.Drawing.Size(28, 19);
            this.labelX48.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX48, new DevComponents.DotNetBar.SuperTooltipInfo("Delete mails in AlteTiaArchiv and Sent Items folder", "Click here for help.", resources.GetString("labelX48.SuperTooltip"),
                ((System.Drawing.Image)(resources.GetObject("labelX48.SuperTooltip1"))), ((System.Drawing.Image)(resources.GetObject("labelX48.SuperTooltip2"))),
                DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX48.TabIndex = 71;
            // 
            // labelX47
            // 
            this.labelX47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX47.ForeColor = System.Drawing.Color.Black;
            this.labelX47.Location = new System.Drawing.Point(441, 360);
            this.labelX47.Margin = new System.Windows.Forms.Padding(2);
            this.labelX47.Name = "labelX47";
            this.labelX47.Size = new System.Drawing.Size(56, 19);
            this.labelX47.TabIndex = 70;
            this.labelX47.Text = " days.";
            // 
            // iinputAlteTiaArchivMailsDay
            // 
            // 
            // 
            // 
            this.iinputAlteTiaArchivMailsDay.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputAlteTiaArchivMailsDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.iinputAlteTiaArchivMailsDay.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iinputAlteTiaArchivMailsDay.Enabled = false;
            this.iinputAlteTiaArchivMailsDay.ForeColor = System.Drawing.Color.Black;
            this.iinputAlteTiaArchivMailsDay.Location = new System.Drawing.Point(391, 360);
            this.iinputAlteTiaArchivMailsDay.Margin = new System.Windows.Forms.Padding(2);
            this.iinputAlteTiaArchivMailsDay.MinValue = 0;
            this.iinputAlteTiaArchivMailsDay.Name = "iinputAlteTiaArchivMailsDay";
            this.iinputAlteTiaArchivMailsDay.ShowUpDown = true;
            this.iinputAlteTiaArchivMailsDay.Size = new System.Drawing.Size(45, 20);
            this.iinputAlteTiaArchivMailsDay.TabIndex = 69;
            this.iinputAlteTiaArchivMailsDay.ValueChanged += new System.EventHandler(this.iinputAlteTiaArchivMailsDay_ValueChanged);
            // 
            // chkSettingsAlteTiaArchivMailsDay
            // 
            this.chkSettingsAlteTiaArchivMailsDay.AutoSize = true;
            this.chkSettingsAlteTiaArchivMailsDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingsAlteTiaArchivMailsDay.ForeColor = System.Drawing.Color.Black;
            this.chkSettingsAlteTiaArchivMailsDay.Location = new System.Drawing.Point(19, 340);
            this.chkSettingsAlteTiaArchivMailsDay.Margin = new System.Windows.Forms.Padding(2);
            this.chkSettingsAlteTiaArchivMailsDay.Name = "chkSettingsAlteTiaArchivMailsDay";
            this.chkSettingsAlteTiaArchivMailsDay.Size = new System.Drawing.Size(398, 15);
            this.chkSettingsAlteTiaArchivMailsDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSettingsAlteTiaArchivMailsDay.TabIndex = 68;
            this.chkSettingsAlteTiaArchivMailsDay.Text = "Delete mails in AlteTiaArchiv mail folder, Sent Items folder and all data files";
            this.chkSettingsAlteTiaArchivMailsDay.CheckedChanged += new System.EventHandler(this.chkSettingsAlteTiaArchivMailsDay_CheckedChanged);
            // 
            // dinputSettingsAlteTiaMailAttachmentSize
            // 
            this.dinputSettingsAlteTiaMailAttachmentSize.Increment = 0.10000000000000001D;
            // 
            // 
            // 
            this.dinputSettingsAlteTiaMailAttachmentSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dinputSettingsAlteTiaMailAttachmentSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dinputSettingsAlteTiaMailAttachmentSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dinputSettingsAlteTiaMailAttachmentSize.Enabled = false;
            this.dinputSettingsAlteTiaMailAttachmentSize.ForeColor = System.Drawing.Color.Black;
            this.dinputSettingsAlteTiaMailAttachmentSize.Location = new System.Drawing.Point(187, 263);
            this.dinputSettingsAlteTiaMailAttachmentSize.MinValue = 0D;
            this.dinputSettingsAlteTiaMailAttachmentSize.Name = "dinputSettingsAlteTiaMailAttachmentSize";
            this.dinputSettingsAlteTiaMailAttachmentSize.ShowUpDown = true;
            this.dinputSettingsAlteTiaMailAttachmentSize.Size = new System.Drawing.Size(62, 20);
            this.dinputSettingsAlteTiaMailAttachmentSize.TabIndex = 67;
            this.dinputSettingsAlteTiaMailAttachmentSize.ValueObjectChanged += new System.EventHandler(this.dinputSettingsAlteTiaMailAttachmentSize_ValueObjectChanged);
            this.dinputSettingsAlteTiaMailAttachmentSize.ValueChanged += new System.EventHandler(this.dinputSettingsAlteTiaMailAttachmentSize_ValueChanged);
            // 
            // labelX53
            // 
            this.labelX53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX53.ForeColor = System.Drawing.Color.Black;
            this.labelX53.Image = global::AlteTia.Properties.Resources.information2_16x16;
            this.labelX53.Location = new System.Drawing.Point(302, 263);
            this.labelX53.Margin = new System.Windows.Forms.Padding(2);
            this.labelX53.Name = "labelX53";
            this.labelX53.Size = new System.Drawing.Size(28, 19);
            this.labelX53.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.superTooltip1.SetSuperTooltip(this.labelX53, new DevComponents.DotNetBar.SuperTooltipInfo("Maximum attachment size", "Click here for help.", resources.GetString("labelX53.SuperTooltip"),
                null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.labelX53.TabIndex = 66;
            // 
            // lblSettingsAlteTiaMailAttachmentSize
            // 
            this.lblSettingsAlteTiaMailAttachmentSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingsAlteTiaMailAttachmentSize.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsAlteTiaMailAttachmentSize.Location = new System.Drawing.Point(254, 262);
            this.lblSettingsAlteTiaMailAttachmentSize.Margin = new System.Windows.Forms.Padding(2);
            this.lblSettingsAlteTiaMailAttachmentSize.Name = "lblSettingsAlteTiaMailAttachmentSize";
            this.lblSettingsAlteTiaMailAttachmentSize.Size = new System.Drawing.Size(56, 19);
            this.lblSettingsAlteTiaMailAttachmentSize.TabIndex = 65;
            this.lblSettingsAlteTiaMailAttachmentSize.Text = " MB.";
            // 
            // chkSettingsAlteTiaMailAttachmentSize
            // 
            this.chkSettingsAlteTiaMailAttachmentSize.AutoSize = true;
            this.chkSettingsAlteTiaMailAttachmentSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingsAlteTiaMailAttachmentSize.ForeColor = System.Drawing.Color.Black;
            this.chkSettingsAlteTiaMailAttachmentSize.Location = new System.Drawing.Point(19, 265);
            this.chkSettingsAlteTiaMailAttachmentSize.Margin = new System.Windows.Forms.Padding(2);
            this.chkSettingsAlteTiaMailAttachmentSize.Name = "chkSettingsAlteTiaMailAttachmentSize";
            this.chkSettingsAlteTiaMailAttachmentSize.Size = new System.Drawing.Size(150, 15);
            this.chkSettingsAlteTiaMailAttachmentSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkSettingsAlteTiaMailAttachmentSize.TabIndex = 63;
            this.chkSettingsAlteTiaMailAttachmentSize.Text = "Maximum attachment size ";
            this.chkSettingsAlteTiaMailAttachmentSize.CheckedChanged += new System.EventHandler(this.chkSettingsAlteTiaMailAttachmentSize_CheckedChanged);
        }


    }
}
