namespace AlteTia.UserControls
{
    partial class UcLogsEO
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcLogsEO));
            this.lblLogsTo = new DevComponents.DotNetBar.LabelX();
            this.txtLogsTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLogsSubject = new DevComponents.DotNetBar.LabelX();
            this.txtLogsSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkLogsSummary = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTestLogEmail = new DevComponents.DotNetBar.ButtonX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.lblLogsTest01i = new DevComponents.DotNetBar.LabelX();
            this.lblLogsTo01i = new DevComponents.DotNetBar.LabelX();
            this.lblLogsSubject01i = new DevComponents.DotNetBar.LabelX();
            this.lblLogsSendSummary = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.chkSendOnlyOnError = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSendOnlyOnError01i = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblLogsTo
            // 
            this.lblLogsTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogsTo.ForeColor = System.Drawing.Color.Black;
            this.lblLogsTo.Location = new System.Drawing.Point(10, 116);
            this.lblLogsTo.Name = "lblLogsTo";
            this.lblLogsTo.Size = new System.Drawing.Size(112, 23);
            this.lblLogsTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblLogsTo.TabIndex = 127;
            this.lblLogsTo.Text = "Send to";
            // 
            // txtLogsTo
            // 
            this.txtLogsTo.BackColor = System.Drawing.Color.White;
            this.txtLogsTo.Border.Class = "TextBoxBorder";
            this.txtLogsTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLogsTo.Enabled = false;
            this.txtLogsTo.ForeColor = System.Drawing.Color.Black;
            this.txtLogsTo.Location = new System.Drawing.Point(128, 118);
            this.txtLogsTo.Name = "txtLogsTo";
            this.txtLogsTo.Size = new System.Drawing.Size(298, 20);
            this.txtLogsTo.TabIndex = 126;
            this.txtLogsTo.TextChanged += new System.EventHandler(this.txtLogsTo_TextChanged);
            // 
            // lblLogsSubject
            // 
            this.lblLogsSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogsSubject.ForeColor = System.Drawing.Color.Black;
            this.lblLogsSubject.Location = new System.Drawing.Point(10, 86);
            this.lblLogsSubject.Name = "lblLogsSubject";
            this.lblLogsSubject.Size = new System.Drawing.Size(112, 23);
            this.lblLogsSubject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblLogsSubject.TabIndex = 125;
            this.lblLogsSubject.Text = "Subject";
            // 
            // txtLogsSubject
            // 
            this.txtLogsSubject.BackColor = System.Drawing.Color.White;
            this.txtLogsSubject.Border.Class = "TextBoxBorder";
            this.txtLogsSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLogsSubject.Enabled = false;
            this.txtLogsSubject.ForeColor = System.Drawing.Color.Black;
            this.txtLogsSubject.Location = new System.Drawing.Point(128, 88);
            this.txtLogsSubject.Name = "txtLogsSubject";
            this.txtLogsSubject.Size = new System.Drawing.Size(298, 20);
            this.txtLogsSubject.TabIndex = 124;
            this.txtLogsSubject.Text = "AlteTia Summary";
            this.txtLogsSubject.TextChanged += new System.EventHandler(this.txtLogsSubject_TextChanged);
            // 
            // chkLogsSummary
            // 
            this.chkLogsSummary.AutoSize = true;
            this.chkLogsSummary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLogsSummary.ForeColor = System.Drawing.Color.Black;
            this.chkLogsSummary.Location = new System.Drawing.Point(10, 45);
            this.chkLogsSummary.Name = "chkLogsSummary";
            this.chkLogsSummary.Size = new System.Drawing.Size(98, 15);
            this.chkLogsSummary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLogsSummary.TabIndex = 123;
            this.chkLogsSummary.Text = "Send Summary";
            this.chkLogsSummary.CheckedChanged += new System.EventHandler(this.chkLogsSummary_CheckedChanged);
            // 
            // btnTestLogEmail
            // 
            this.btnTestLogEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestLogEmail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTestLogEmail.Enabled = false;
            this.btnTestLogEmail.Location = new System.Drawing.Point(128, 146);
            this.btnTestLogEmail.Name = "btnTestLogEmail";
            this.btnTestLogEmail.Size = new System.Drawing.Size(75, 23);
            this.btnTestLogEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestLogEmail.TabIndex = 122;
            this.btnTestLogEmail.Text = "Test";
            this.btnTestLogEmail.Click += new System.EventHandler(this.btnTestLogEmail_Click);
            // 
            // labelX20
            // 
            this.labelX20.AutoSize = true;
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX20.ForeColor = System.Drawing.Color.Black;
            this.labelX20.Location = new System.Drawing.Point(10, 10);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(160, 18);
            this.labelX20.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX20.TabIndex = 116;
            this.labelX20.Text = "Status notification emails";
            // 
            // lblLogsTest01i
            // 
            this.lblLogsTest01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogsTest01i.ForeColor = System.Drawing.Color.Black;
            this.lblLogsTest01i.Image = ((System.Drawing.Image)(resources.GetObject("lblLogsTest01i.Image")));
            this.lblLogsTest01i.Location = new System.Drawing.Point(221, 146);
            this.lblLogsTest01i.Name = "lblLogsTest01i";
            this.lblLogsTest01i.Size = new System.Drawing.Size(33, 23);
            this.lblLogsTest01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblLogsTest01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblLogsTest01i.TabIndex = 134;
            // 
            // lblLogsTo01i
            // 
            this.lblLogsTo01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogsTo01i.ForeColor = System.Drawing.Color.Black;
            this.lblLogsTo01i.Image = ((System.Drawing.Image)(resources.GetObject("lblLogsTo01i.Image")));
            this.lblLogsTo01i.Location = new System.Drawing.Point(432, 116);
            this.lblLogsTo01i.Name = "lblLogsTo01i";
            this.lblLogsTo01i.Size = new System.Drawing.Size(33, 23);
            this.lblLogsTo01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblLogsTo01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblLogsTo01i.TabIndex = 133;
            // 
            // lblLogsSubject01i
            // 
            this.lblLogsSubject01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogsSubject01i.ForeColor = System.Drawing.Color.Black;
            this.lblLogsSubject01i.Image = ((System.Drawing.Image)(resources.GetObject("lblLogsSubject01i.Image")));
            this.lblLogsSubject01i.Location = new System.Drawing.Point(432, 86);
            this.lblLogsSubject01i.Name = "lblLogsSubject01i";
            this.lblLogsSubject01i.Size = new System.Drawing.Size(33, 23);
            this.lblLogsSubject01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblLogsSubject01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblLogsSubject01i.TabIndex = 132;
            // 
            // lblLogsSendSummary
            // 
            this.lblLogsSendSummary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogsSendSummary.ForeColor = System.Drawing.Color.Black;
            this.lblLogsSendSummary.Image = ((System.Drawing.Image)(resources.GetObject("lblLogsSendSummary.Image")));
            this.lblLogsSendSummary.Location = new System.Drawing.Point(130, 40);
            this.lblLogsSendSummary.Name = "lblLogsSendSummary";
            this.lblLogsSendSummary.Size = new System.Drawing.Size(33, 23);
            this.lblLogsSendSummary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblLogsSendSummary, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblLogsSendSummary.TabIndex = 129;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // chkSendOnlyOnError
            // 
            this.chkSendOnlyOnError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSendOnlyOnError.Enabled = false;
            this.chkSendOnlyOnError.Location = new System.Drawing.Point(297, 146);
            this.chkSendOnlyOnError.Name = "chkSendOnlyOnError";
            this.chkSendOnlyOnError.Size = new System.Drawing.Size(129, 23);
            this.chkSendOnlyOnError.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSendOnlyOnError.TabIndex = 135;
            this.chkSendOnlyOnError.Text = "Send only on error";
            this.chkSendOnlyOnError.CheckedChanged += new System.EventHandler(this.chkSendOnlyOnError_CheckedChanged);
            // 
            // lblSendOnlyOnError01i
            // 
            this.lblSendOnlyOnError01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendOnlyOnError01i.ForeColor = System.Drawing.Color.Black;
            this.lblSendOnlyOnError01i.Image = ((System.Drawing.Image)(resources.GetObject("lblSendOnlyOnError01i.Image")));
            this.lblSendOnlyOnError01i.Location = new System.Drawing.Point(432, 146);
            this.lblSendOnlyOnError01i.Name = "lblSendOnlyOnError01i";
            this.lblSendOnlyOnError01i.Size = new System.Drawing.Size(33, 23);
            this.lblSendOnlyOnError01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSendOnlyOnError01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblSendOnlyOnError01i.TabIndex = 136;
            // 
            // UcLogsEO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblSendOnlyOnError01i);
            this.Controls.Add(this.chkSendOnlyOnError);
            this.Controls.Add(this.lblLogsTest01i);
            this.Controls.Add(this.lblLogsTo01i);
            this.Controls.Add(this.lblLogsSubject01i);
            this.Controls.Add(this.lblLogsSendSummary);
            this.Controls.Add(this.lblLogsTo);
            this.Controls.Add(this.txtLogsTo);
            this.Controls.Add(this.lblLogsSubject);
            this.Controls.Add(this.txtLogsSubject);
            this.Controls.Add(this.chkLogsSummary);
            this.Controls.Add(this.btnTestLogEmail);
            this.Controls.Add(this.labelX20);
            this.Name = "UcLogsEO";
            this.Size = new System.Drawing.Size(476, 217);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX lblLogsTest01i;
        private DevComponents.DotNetBar.LabelX lblLogsTo01i;
        private DevComponents.DotNetBar.LabelX lblLogsSubject01i;
        private DevComponents.DotNetBar.LabelX lblLogsSendSummary;
        private DevComponents.DotNetBar.LabelX lblLogsTo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLogsTo;
        private DevComponents.DotNetBar.LabelX lblLogsSubject;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLogsSubject;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLogsSummary;
        private DevComponents.DotNetBar.ButtonX btnTestLogEmail;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSendOnlyOnError;
        private DevComponents.DotNetBar.LabelX lblSendOnlyOnError01i;
    }
}
