namespace AlteTia.UserControls {
    partial class UcViaEmailEO {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcViaEmailEO));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnTestEmail = new DevComponents.DotNetBar.ButtonX();
            this.lblMailTo = new DevComponents.DotNetBar.LabelX();
            this.txtMailTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMailSubject = new DevComponents.DotNetBar.LabelX();
            this.txtMailSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblMailTest01i = new DevComponents.DotNetBar.LabelX();
            this.lblMailTo01i = new DevComponents.DotNetBar.LabelX();
            this.lblMailSubject01i = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(10, 10);
            this.labelX2.Margin = new System.Windows.Forms.Padding(2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(59, 18);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 95;
            this.labelX2.Text = "via email";
            // 
            // btnTestEmail
            // 
            this.btnTestEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestEmail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTestEmail.Location = new System.Drawing.Point(143, 117);
            this.btnTestEmail.Name = "btnTestEmail";
            this.btnTestEmail.Size = new System.Drawing.Size(75, 23);
            this.btnTestEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestEmail.TabIndex = 86;
            this.btnTestEmail.Text = "Test";
            this.btnTestEmail.Click += new System.EventHandler(this.btnTestEmail_Click);
            // 
            // lblMailTo
            // 
            this.lblMailTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailTo.Location = new System.Drawing.Point(10, 86);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Size = new System.Drawing.Size(75, 23);
            this.lblMailTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblMailTo.TabIndex = 85;
            this.lblMailTo.Text = "Send to";
            // 
            // txtMailTo
            // 
            this.txtMailTo.BackColor = System.Drawing.Color.White;
            this.txtMailTo.Border.Class = "TextBoxBorder";
            this.txtMailTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailTo.ForeColor = System.Drawing.Color.Black;
            this.txtMailTo.Location = new System.Drawing.Point(143, 89);
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.Size = new System.Drawing.Size(286, 20);
            this.txtMailTo.TabIndex = 84;
            this.txtMailTo.TextChanged += new System.EventHandler(this.txtMailTo_TextChanged);
            // 
            // lblMailSubject
            // 
            this.lblMailSubject.AutoSize = true;
            this.lblMailSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailSubject.Location = new System.Drawing.Point(10, 60);
            this.lblMailSubject.Name = "lblMailSubject";
            this.lblMailSubject.Size = new System.Drawing.Size(70, 15);
            this.lblMailSubject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblMailSubject.TabIndex = 83;
            this.lblMailSubject.Text = "Filter: Subject";
            // 
            // txtMailSubject
            // 
            this.txtMailSubject.BackColor = System.Drawing.Color.White;
            this.txtMailSubject.Border.Class = "TextBoxBorder";
            this.txtMailSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMailSubject.ForeColor = System.Drawing.Color.Black;
            this.txtMailSubject.Location = new System.Drawing.Point(143, 59);
            this.txtMailSubject.Name = "txtMailSubject";
            this.txtMailSubject.Size = new System.Drawing.Size(286, 20);
            this.txtMailSubject.TabIndex = 82;
            this.txtMailSubject.TextChanged += new System.EventHandler(this.txtMailSubject_TextChanged);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // lblMailTest01i
            // 
            this.lblMailTest01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailTest01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailTest01i.Image")));
            this.lblMailTest01i.Location = new System.Drawing.Point(224, 117);
            this.lblMailTest01i.Name = "lblMailTest01i";
            this.lblMailTest01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailTest01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblMailTest01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblMailTest01i.TabIndex = 92;
            // 
            // lblMailTo01i
            // 
            this.lblMailTo01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailTo01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailTo01i.Image")));
            this.lblMailTo01i.Location = new System.Drawing.Point(435, 87);
            this.lblMailTo01i.Name = "lblMailTo01i";
            this.lblMailTo01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailTo01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblMailTo01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblMailTo01i.TabIndex = 91;
            // 
            // lblMailSubject01i
            // 
            this.lblMailSubject01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMailSubject01i.Image = ((System.Drawing.Image)(resources.GetObject("lblMailSubject01i.Image")));
            this.lblMailSubject01i.Location = new System.Drawing.Point(435, 57);
            this.lblMailSubject01i.Name = "lblMailSubject01i";
            this.lblMailSubject01i.Size = new System.Drawing.Size(33, 23);
            this.lblMailSubject01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblMailSubject01i, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", global::AlteTia.Properties.Resources.information2_16x16, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblMailSubject01i.TabIndex = 90;
            // 
            // UcViaEmailEO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lblMailTest01i);
            this.Controls.Add(this.lblMailTo01i);
            this.Controls.Add(this.lblMailSubject01i);
            this.Controls.Add(this.btnTestEmail);
            this.Controls.Add(this.lblMailTo);
            this.Controls.Add(this.txtMailTo);
            this.Controls.Add(this.lblMailSubject);
            this.Controls.Add(this.txtMailSubject);
            this.Name = "UcViaEmailEO";
            this.Size = new System.Drawing.Size(476, 217);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lblMailTest01i;
        private DevComponents.DotNetBar.LabelX lblMailTo01i;
        private DevComponents.DotNetBar.LabelX lblMailSubject01i;
        private DevComponents.DotNetBar.ButtonX btnTestEmail;
        private DevComponents.DotNetBar.LabelX lblMailTo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailTo;
        private DevComponents.DotNetBar.LabelX lblMailSubject;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailSubject;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
