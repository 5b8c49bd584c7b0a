namespace AlteTia
{
    partial class FrmServiceControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage wpLogonInformation;
        private DevComponents.DotNetBar.WizardPage wpWelcome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.LabelX lblLogonInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.ButtonX btnAccountName;
        private DevComponents.DotNetBar.LabelX lblPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAccountName;
        private DevComponents.DotNetBar.LabelX lblAccountName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.WizardPage wpServiceControll;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnServiceControlUninstall;
        private DevComponents.DotNetBar.ButtonX btnServiceControlCredentials;
        private DevComponents.DotNetBar.ButtonX btnServiceControlStart;
        private DevComponents.DotNetBar.LabelX lblServiceCredentials;
        private DevComponents.DotNetBar.LabelX lblServiceStatus;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.LabelX labelX3;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServiceControl));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wpWelcome = new DevComponents.DotNetBar.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wpLogonInformation = new DevComponents.DotNetBar.WizardPage();
            this.lblLogonInfo = new DevComponents.DotNetBar.LabelX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAccountName = new DevComponents.DotNetBar.ButtonX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.txtAccountName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAccountName = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.wpServiceControll = new DevComponents.DotNetBar.WizardPage();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnServiceControlUninstall = new DevComponents.DotNetBar.ButtonX();
            this.btnServiceControlCredentials = new DevComponents.DotNetBar.ButtonX();
            this.btnServiceControlStart = new DevComponents.DotNetBar.ButtonX();
            this.lblServiceCredentials = new DevComponents.DotNetBar.LabelX();
            this.lblServiceStatus = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.wizard1.SuspendLayout();
            this.wpWelcome.SuspendLayout();
            this.wpLogonInformation.SuspendLayout();
            this.wpServiceControll.SuspendLayout();
            this.SuspendLayout();

            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.wizard1.BackColor = System.Drawing.Color.FromArgb(205, 229, 253);
            this.wizard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard1.BackgroundImage")));
            this.wizard1.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizard1.CancelButtonText = "Cancel";
            this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
            this.wizard1.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizard1.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizard1.ForeColor = System.Drawing.Color.FromArgb(15, 57, 129);
            this.wizard1.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.wizard1.HeaderDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.wizard1.HeaderDescriptionIndent = 62;
            this.wizard1.HeaderDescriptionVisible = false;
            this.wizard1.HeaderHeight = 90;
            this.wizard1.HeaderImage = global::AlteTia.Properties.Resources.ALTETIA_icon;
            this.wizard1.HeaderImageAlignment = DevComponents.DotNetBar.eWizardTitleImageAlignment.Left;
            this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard1.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(121, 157, 182);
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.wizard1.HeaderTitleIndent = 62;
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(591, 435);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wpWelcome,
            this.wpLogonInformation,
            this.wpServiceControll});
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.wizard1.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);

            this.wpWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wpWelcome.BackColor = System.Drawing.Color.Transparent;
            this.wpWelcome.Controls.Add(this.label1);
            this.wpWelcome.Controls.Add(this.label2);
            this.wpWelcome.Controls.Add(this.label3);
            this.wpWelcome.Location = new System.Drawing.Point(7, 102);
            this.wpWelcome.Name = "wpWelcome";
            this.wpWelcome.PageDescription = "Welcome";
            this.wpWelcome.PageTitle = "Welcome";
            this.wpWelcome.Size = new System.Drawing.Size(577, 275);
            this.wpWelcome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpWelcome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpWelcome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpWelcome.TabIndex = 9;
            
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F);
            this.label1.Location = new System.Drawing.Point(101, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(353, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the AlteTia Service Wizard";
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(101, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(352, 143);
            this.label2.TabIndex = 1;
            this.label2.Text = "This wizard will guide you through the AlteTia Service Configuration.\r\n\r\n";
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(101, 252);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";

            this.wpLogonInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wpLogonInformation.AntiAlias = false;
            this.wpLogonInformation.BackColor = System.Drawing.Color.Transparent;
            this.wpLogonInformation.Controls.Add(this.lblLogonInfo);
            this.wpLogonInformation.Controls.Add(this.txtPassword);
            this.wpLogonInformation.Controls.Add(this.btnAccountName);
            this.wpLogonInformation.Controls.Add(this.lblPassword);
            this.wpLogonInformation.Controls.Add(this.txtAccountName);
            this.wpLogonInformation.Controls.Add(this.lblAccountName);
            this.wpLogonInformation.Controls.Add(this.labelX1);
            this.wpLogonInformation.Location = new System.Drawing.Point(7, 102);
            this.wpLogonInformation.Name = "wpLogonInformation";
            this.wpLogonInformation.PageDescription = "Logon Information";
            this.wpLogonInformation.PageTitle = "Logon Information";
            this.wpLogonInformation.Size = new System.Drawing.Size(577, 275);
            this.wpLogonInformation.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpLogonInformation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpLogonInformation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpLogonInformation.TabIndex = 7;
            // 
            // lblLogonInfo
            // 
            this.lblLogonInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogonInfo.Location = new System.Drawing.Point(101, 33);
            this.lblLogonInfo.Name = "lblLogonInfo";
            this.lblLogonInfo.Size = new System.Drawing.Size(325, 106);
            this.lblLogonInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblLogonInfo.TabIndex = 34;
            this.lblLogonInfo.Text = resources.GetString("lblLogonInfo.Text");
            this.lblLogonInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblLogonInfo.WordWrap = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.Location = new System.Drawing.Point(101, 244);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(325, 20);
            this.txtPassword.TabIndex = 32;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnAccountName
            // 
            this.btnAccountName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAccountName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAccountName.Location = new System.Drawing.Point(432, 189);
            this.btnAccountName.Name = "btnAccountName";
            this.btnAccountName.Size = new System.Drawing.Size(43, 20);
            this.btnAccountName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAccountName.TabIndex = 33;
            this.btnAccountName.Text = "...";
            this.btnAccountName.Visible = false;
            this.btnAccountName.Click += new System.EventHandler(this.btnAccountName_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(101, 215);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(137, 23);
            this.lblPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblPassword.TabIndex = 31;
            this.lblPassword.Text = "Password:";
            // 
            // txtAccountName
            // 
            this.txtAccountName.Border.Class = "TextBoxBorder";
            this.txtAccountName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAccountName.BackColor = System.Drawing.Color.White;
            this.txtAccountName.ForeColor = System.Drawing.Color.Black;
            this.txtAccountName.Location = new System.Drawing.Point(101, 189);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(325, 20);
            this.txtAccountName.TabIndex = 30;
            // 
            // lblAccountName
            // 
            this.lblAccountName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccountName.Location = new System.Drawing.Point(101, 160);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(188, 23);
            this.lblAccountName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblAccountName.TabIndex = 29;
            this.lblAccountName.Text = "Account Name (Domain\\Username):";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelX1.Location = new System.Drawing.Point(101, 1);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(117, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 28;
            this.labelX1.Text = "Logon Information";

            this.wpServiceControll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wpServiceControll.AntiAlias = false;
            this.wpServiceControll.BackColor = System.Drawing.Color.Transparent;
            this.wpServiceControll.Controls.Add(this.labelX3);
            this.wpServiceControll.Controls.Add(this.btnServiceControlUninstall);
            this.wpServiceControll.Controls.Add(this.btnServiceControlCredentials);
            this.wpServiceControll.Controls.Add(this.btnServiceControlStart);
            this.wpServiceControll.Controls.Add(this.lblServiceCredentials);
            this.wpServiceControll.Controls.Add(this.lblServiceStatus);
            this.wpServiceControll.Controls.Add(this.labelX2);
            this.wpServiceControll.Location = new System.Drawing.Point(7, 102);
            this.wpServiceControll.Name = "wpServiceControll";
            this.wpServiceControll.PageDescription = "Service Control";
            this.wpServiceControll.PageTitle = "Service Control";
            this.wpServiceControll.Size = new System.Drawing.Size(577, 275);
            this.wpServiceControll.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpServiceControll.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpServiceControll.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpServiceControll.TabIndex = 8;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(101, 125);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(399, 23);
            this.labelX3.TabIndex = 35;
            this.labelX3.Text = "Click the Finish button to exit the AlteTia Service configuration wizard.";
            // 
            // btnServiceControlUninstall
            // 
            this.btnServiceControlUninstall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnServiceControlUninstall.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnServiceControlUninstall.Location = new System.Drawing.Point(379, 237);
            this.btnServiceControlUninstall.Name = "btnServiceControlUninstall";
            this.btnServiceControlUninstall.Size = new System.Drawing.Size(110, 23);
            this.btnServiceControlUninstall.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnServiceControlUninstall.TabIndex = 34;
            this.btnServiceControlUninstall.Text = "Uninstall Service";
            this.btnServiceControlUninstall.Click += new System.EventHandler(this.btnServiceControlUninstall_Click);
            // 
            // btnServiceControlCredentials
            // 
            this.btnServiceControlCredentials.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnServiceControlCredentials.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnServiceControlCredentials.Location = new System.Drawing.Point(231, 237);
            this.btnServiceControlCredentials.Name = "btnServiceControlCredentials";
            this.btnServiceControlCredentials.Size = new System.Drawing.Size(130, 23);
            this.btnServiceControlCredentials.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnServiceControlCredentials.TabIndex = 33;
            this.btnServiceControlCredentials.Text = "Change Credentials";
            this.btnServiceControlCredentials.Click += new System.EventHandler(this.btnServiceControlCredentials_Click);
            // 
            // btnServiceControlStart
            // 
            this.btnServiceControlStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnServiceControlStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnServiceControlStart.Location = new System.Drawing.Point(101, 237);
            this.btnServiceControlStart.Name = "btnServiceControlStart";
            this.btnServiceControlStart.Size = new System.Drawing.Size(110, 23);
            this.btnServiceControlStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnServiceControlStart.TabIndex = 32;
            this.btnServiceControlStart.Text = "Start Service";
            this.btnServiceControlStart.Click += new System.EventHandler(this.btnServiceControlStart_Click);
            // 
            // lblServiceCredentials
            // 
            this.lblServiceCredentials.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServiceCredentials.Location = new System.Drawing.Point(101, 86);
            this.lblServiceCredentials.Name = "lblServiceCredentials";
            this.lblServiceCredentials.Size = new System.Drawing.Size(399, 33);
            this.lblServiceCredentials.TabIndex = 31;
            this.lblServiceCredentials.Text = "AlteTia Service Account ";
            this.lblServiceCredentials.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblServiceCredentials.WordWrap = true;
            // 
            // lblServiceStatus
            // 
            this.lblServiceStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServiceStatus.Location = new System.Drawing.Point(101, 42);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(399, 23);
            this.lblServiceStatus.TabIndex = 30;
            this.lblServiceStatus.Text = "AlteTia Service is not installed.";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelX2.Location = new System.Drawing.Point(101, 1);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(99, 18);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 29;
            this.labelX2.Text = "Service Control";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 435);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmServiceControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlteTia Service Wizard";
            this.wizard1.ResumeLayout(false);
            this.wpWelcome.ResumeLayout(false);
            this.wpLogonInformation.ResumeLayout(false);
            this.wpLogonInformation.PerformLayout();
            this.wpServiceControll.ResumeLayout(false);
            this.wpServiceControll.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
