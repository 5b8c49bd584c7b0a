namespace AlteTia.UserControls
{
    partial class UcEOCredentials
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcEOCredentials));
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.lblMailUsername01i = new DevComponents.DotNetBar.LabelX();
            this.lblMailExchangeServer01i = new DevComponents.DotNetBar.LabelX();
            this.txtEOPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEOPassword = new DevComponents.DotNetBar.LabelX();
            this.txtEOUserID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEOUserID = new DevComponents.DotNetBar.LabelX();
            this.lblCredentialsTest01i = new DevComponents.DotNetBar.LabelX();
            this.btnTestCredentials = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // labelX20
            // 
            this.labelX20.AutoSize = true;
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX20.ForeColor = System.Drawing.Color.Black;
            this.labelX20.Location = new System.Drawing.Point(10, 10);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(110, 18);
            this.labelX20.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX20.TabIndex = 117;
            this.labelX20.Text = "Exchange Online";
            // 
            // lblMailUsername01i
            // 
            // 
            // 
            // 
            this.lblMailUsername01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailUsername01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailUsername01i.Image")));
            this.lblMailUsername01i.Location = new System.Drawing.Point(435, 91);
            this.lblMailUsername01i.Name = "lblMailUsername01i";
            this.lblMailUsername01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailUsername01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblMailUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "The password corresponding to your account.", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblMailUsername01i.TabIndex = 123;
            // 
            // lblMailExchangeServer01i
            // 
            // 
            // 
            // 
            this.lblMailExchangeServer01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailExchangeServer01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailExchangeServer01i.Image")));
            this.lblMailExchangeServer01i.Location = new System.Drawing.Point(435, 60);
            this.lblMailExchangeServer01i.Name = "lblMailExchangeServer01i";
            this.lblMailExchangeServer01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailExchangeServer01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblMailExchangeServer01i, new DevComponents.DotNetBar.SuperTooltipInfo("User-ID", "", "Your Office 365 Username \r\n(e.g. support@contoso.onmicrosoft.com). \r\n\r\nThis acco" +
                        "unt needs to have the role \"Global Administrator\".", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblMailExchangeServer01i.TabIndex = 122;
            // 
            // txtEOPassword
            // 
            this.txtEOPassword.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEOPassword.Border.Class = "TextBoxBorder";
            this.txtEOPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEOPassword.ForeColor = System.Drawing.Color.Black;
            this.txtEOPassword.Location = new System.Drawing.Point(88, 93);
            this.txtEOPassword.Name = "txtEOPassword";
            this.txtEOPassword.PasswordChar = '*';
            this.txtEOPassword.Size = new System.Drawing.Size(341, 20);
            this.txtEOPassword.TabIndex = 121;
            this.txtEOPassword.UseSystemPasswordChar = true;
            this.txtEOPassword.TextChanged += new System.EventHandler(this.txtEOPassword_TextChanged);
            // 
            // lblEOPassword
            // 
            // 
            // 
            // 
            this.lblEOPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEOPassword.Location = new System.Drawing.Point(10, 91);
            this.lblEOPassword.Name = "lblEOPassword";
            this.lblEOPassword.Size = new System.Drawing.Size(72, 23);
            this.lblEOPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblEOPassword.TabIndex = 120;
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
            this.txtEOUserID.ForeColor = System.Drawing.Color.Black;
            this.txtEOUserID.Location = new System.Drawing.Point(88, 63);
            this.txtEOUserID.Name = "txtEOUserID";
            this.txtEOUserID.Size = new System.Drawing.Size(341, 20);
            this.txtEOUserID.TabIndex = 119;
            this.txtEOUserID.TextChanged += new System.EventHandler(this.txtEOUserID_TextChanged);
            // 
            // lblEOUserID
            // 
            // 
            // 
            // 
            this.lblEOUserID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEOUserID.Location = new System.Drawing.Point(10, 60);
            this.lblEOUserID.Name = "lblEOUserID";
            this.lblEOUserID.Size = new System.Drawing.Size(72, 23);
            this.lblEOUserID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblEOUserID.TabIndex = 118;
            this.lblEOUserID.Text = "User-ID:";
            // 
            // lblCredentialsTest01i
            // 
            // 
            // 
            // 
            this.lblCredentialsTest01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCredentialsTest01i.ForeColor = System.Drawing.Color.Black;
            this.lblCredentialsTest01i.Image = ((System.Drawing.Image)(resources.GetObject("lblCredentialsTest01i.Image")));
            this.lblCredentialsTest01i.Location = new System.Drawing.Point(181, 124);
            this.lblCredentialsTest01i.Name = "lblCredentialsTest01i";
            this.lblCredentialsTest01i.Size = new System.Drawing.Size(33, 23);
            this.lblCredentialsTest01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblCredentialsTest01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", resources.GetString("lblCredentialsTest01i.SuperTooltip"), global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblCredentialsTest01i.TabIndex = 136;
            // 
            // btnTestCredentials
            // 
            this.btnTestCredentials.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestCredentials.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTestCredentials.Location = new System.Drawing.Point(88, 124);
            this.btnTestCredentials.Name = "btnTestCredentials";
            this.btnTestCredentials.Size = new System.Drawing.Size(75, 23);
            this.btnTestCredentials.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestCredentials.TabIndex = 135;
            this.btnTestCredentials.Text = "Test";
            this.btnTestCredentials.Click += new System.EventHandler(this.btnTestCredentials_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.superTooltip1_MarkupLinkClick);
            // 
            // UcEOCredentials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCredentialsTest01i);
            this.Controls.Add(this.btnTestCredentials);
            this.Controls.Add(this.lblMailUsername01i);
            this.Controls.Add(this.lblMailExchangeServer01i);
            this.Controls.Add(this.txtEOPassword);
            this.Controls.Add(this.lblEOPassword);
            this.Controls.Add(this.txtEOUserID);
            this.Controls.Add(this.lblEOUserID);
            this.Controls.Add(this.labelX20);
            this.Name = "UcEOCredentials";
            this.Size = new System.Drawing.Size(476, 217);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX lblMailUsername01i;
        private DevComponents.DotNetBar.LabelX lblMailExchangeServer01i;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEOPassword;
        private DevComponents.DotNetBar.LabelX lblEOPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEOUserID;
        private DevComponents.DotNetBar.LabelX lblEOUserID;
        private DevComponents.DotNetBar.LabelX lblCredentialsTest01i;
        private DevComponents.DotNetBar.ButtonX btnTestCredentials;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
