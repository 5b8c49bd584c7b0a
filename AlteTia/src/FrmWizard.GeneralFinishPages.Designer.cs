using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.DirectoryServices;
using System.ComponentModel;
using Microsoft.Win32;

using System.Management;
using DevComponents.Editors;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using nsLicense;
using System.Security.Cryptography;
using AlteTiaLibrary;

namespace AlteTia
{
    public partial class FrmWizard : MetroForm
    {
        #region component designer.
        /// <summary>
        /// Must run last, because its closing EndInit and ResumeLayout calls end batched
        /// initialisation only after every property is set.
        /// </summary>
        private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.labelX23.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX23.TabIndex = 73;
            this.labelX23.Text = "min";
            // 
            // iinputWeeklyMinutesEndTime
            // 
            this.iinputWeeklyMinutesEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputWeeklyMinutesEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputWeeklyMinutesEndTime.ForeColor = System.Drawing.Color.Black;
            this.iinputWeeklyMinutesEndTime.Location = new System.Drawing.Point(168, 187);
            this.iinputWeeklyMinutesEndTime.MaxValue = 60;
            this.iinputWeeklyMinutesEndTime.MinValue = -1;
            this.iinputWeeklyMinutesEndTime.Name = "iinputWeeklyMinutesEndTime";
            this.iinputWeeklyMinutesEndTime.ShowUpDown = true;
            this.iinputWeeklyMinutesEndTime.Size = new System.Drawing.Size(46, 20);
            this.iinputWeeklyMinutesEndTime.TabIndex = 72;
            this.iinputWeeklyMinutesEndTime.ValueChanged += new System.EventHandler(this.iinputWeeklyMinutesEndTime_ValueChanged);
            // 
            // labelX30
            // 
            this.labelX30.AutoSize = true;
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.ForeColor = System.Drawing.Color.Black;
            this.labelX30.Location = new System.Drawing.Point(141, 187);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(9, 15);
            this.labelX30.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX30.TabIndex = 71;
            this.labelX30.Text = "h";
            // 
            // iinputWeeklyHourEndTime
            // 
            this.iinputWeeklyHourEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputWeeklyHourEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputWeeklyHourEndTime.ForeColor = System.Drawing.Color.Black;
            this.iinputWeeklyHourEndTime.Location = new System.Drawing.Point(89, 187);
            this.iinputWeeklyHourEndTime.MaxValue = 24;
            this.iinputWeeklyHourEndTime.MinValue = -1;
            this.iinputWeeklyHourEndTime.Name = "iinputWeeklyHourEndTime";
            this.iinputWeeklyHourEndTime.ShowUpDown = true;
            this.iinputWeeklyHourEndTime.Size = new System.Drawing.Size(46, 20);
            this.iinputWeeklyHourEndTime.TabIndex = 70;
            this.iinputWeeklyHourEndTime.ValueChanged += new System.EventHandler(this.iinputWeeklyHourEndTime_ValueChanged);
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Black;
            this.labelX8.Location = new System.Drawing.Point(10, 157);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(67, 23);
            this.labelX8.TabIndex = 69;
            this.labelX8.Text = "start time";
            // 
            // cboMultitimesWeekly
            // 
            this.cboMultitimesWeekly.DisplayMember = "Text";
            this.cboMultitimesWeekly.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMultitimesWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultitimesWeekly.ForeColor = System.Drawing.Color.Black;
            this.cboMultitimesWeekly.FormattingEnabled = true;
            this.cboMultitimesWeekly.ItemHeight = 16;
            this.cboMultitimesWeekly.Location = new System.Drawing.Point(261, 158);
            this.cboMultitimesWeekly.Name = "cboMultitimesWeekly";
            this.cboMultitimesWeekly.Size = new System.Drawing.Size(162, 22);
            this.cboMultitimesWeekly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboMultitimesWeekly.TabIndex = 37;
            this.cboMultitimesWeekly.TextChanged += new System.EventHandler(this.cboMultitimesWeekly_TextChanged);
            // 
            // checkBoxEveryDay
            // 
            this.checkBoxEveryDay.AutoSize = true;
            this.checkBoxEveryDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEveryDay.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEveryDay.Location = new System.Drawing.Point(15, 118);
            this.checkBoxEveryDay.Name = "checkBoxEveryDay";
            this.checkBoxEveryDay.Size = new System.Drawing.Size(70, 15);
            this.checkBoxEveryDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEveryDay.TabIndex = 36;
            this.checkBoxEveryDay.Text = "every day";
            this.checkBoxEveryDay.CheckedChanged += new System.EventHandler(this.checkBoxEveryDay_CheckedChanged);
            // 
            // chkScheduleThursday
            // 
            this.chkScheduleThursday.AutoSize = true;
            this.chkScheduleThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleThursday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleThursday.Location = new System.Drawing.Point(15, 46);
            this.chkScheduleThursday.Name = "chkScheduleThursday";
            this.chkScheduleThursday.Size = new System.Drawing.Size(68, 15);
            this.chkScheduleThursday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleThursday.TabIndex = 34;
            this.chkScheduleThursday.Text = "Thursday";
            // 
            // chkScheduleSunday
            // 
            this.chkScheduleSunday.AutoSize = true;
            this.chkScheduleSunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleSunday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleSunday.Location = new System.Drawing.Point(15, 76);
            this.chkScheduleSunday.Name = "chkScheduleSunday";
            this.chkScheduleSunday.Size = new System.Drawing.Size(60, 15);
            this.chkScheduleSunday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleSunday.TabIndex = 33;
            this.chkScheduleSunday.Text = "Sunday";
            // 
            // chkScheduleWednesday
            // 
            this.chkScheduleWednesday.AutoSize = true;
            this.chkScheduleWednesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleWednesday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleWednesday.Location = new System.Drawing.Point(255, 16);
            this.chkScheduleWednesday.Name = "chkScheduleWednesday";
            this.chkScheduleWednesday.Size = new System.Drawing.Size(81, 15);
            this.chkScheduleWednesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleWednesday.TabIndex = 32;
            this.chkScheduleWednesday.Text = "Wednesday";
            // 
            // lblWeeklyMinutes
            // 
            this.lblWeeklyMinutes.AutoSize = true;
            this.lblWeeklyMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWeeklyMinutes.ForeColor = System.Drawing.Color.Black;
            this.lblWeeklyMinutes.Location = new System.Drawing.Point(220, 158);
            this.lblWeeklyMinutes.Name = "lblWeeklyMinutes";
            this.lblWeeklyMinutes.Size = new System.Drawing.Size(20, 15);
            this.lblWeeklyMinutes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWeeklyMinutes.TabIndex = 20;
            this.lblWeeklyMinutes.Text = "min";
            // 
            // chkScheduleSaturday
            // 
            this.chkScheduleSaturday.AutoSize = true;
            this.chkScheduleSaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleSaturday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleSaturday.Location = new System.Drawing.Point(254, 46);
            this.chkScheduleSaturday.Name = "chkScheduleSaturday";
            this.chkScheduleSaturday.Size = new System.Drawing.Size(67, 15);
            this.chkScheduleSaturday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleSaturday.TabIndex = 31;
            this.chkScheduleSaturday.Text = "Saturday";
            // 
            // iinputWeeklyMinutes
            // 
            this.iinputWeeklyMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputWeeklyMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputWeeklyMinutes.ForeColor = System.Drawing.Color.Black;
            this.iinputWeeklyMinutes.Location = new System.Drawing.Point(168, 158);
            this.iinputWeeklyMinutes.MaxValue = 60;
            this.iinputWeeklyMinutes.MinValue = -1;
            this.iinputWeeklyMinutes.Name = "iinputWeeklyMinutes";
            this.iinputWeeklyMinutes.ShowUpDown = true;
            this.iinputWeeklyMinutes.Size = new System.Drawing.Size(46, 20);
            this.iinputWeeklyMinutes.TabIndex = 19;
            this.iinputWeeklyMinutes.ValueChanged += new System.EventHandler(this.iinputWeeklyMinutes_ValueChanged);
            // 
            // chkScheduleTuesday
            // 
            this.chkScheduleTuesday.AutoSize = true;
            this.chkScheduleTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleTuesday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleTuesday.Location = new System.Drawing.Point(135, 16);
            this.chkScheduleTuesday.Name = "chkScheduleTuesday";
            this.chkScheduleTuesday.Size = new System.Drawing.Size(65, 15);
            this.chkScheduleTuesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleTuesday.TabIndex = 30;
            this.chkScheduleTuesday.Text = "Tuesday";
            // 
            // lblWeeklyHour
            // 
            this.lblWeeklyHour.AutoSize = true;
            this.lblWeeklyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWeeklyHour.ForeColor = System.Drawing.Color.Black;
            this.lblWeeklyHour.Location = new System.Drawing.Point(141, 158);
            this.lblWeeklyHour.Name = "lblWeeklyHour";
            this.lblWeeklyHour.Size = new System.Drawing.Size(9, 15);
            this.lblWeeklyHour.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWeeklyHour.TabIndex = 18;
            this.lblWeeklyHour.Text = "h";
            // 
            // chkScheduleFriday
            // 
            this.chkScheduleFriday.AutoSize = true;
            this.chkScheduleFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleFriday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleFriday.Location = new System.Drawing.Point(135, 46);
            this.chkScheduleFriday.Name = "chkScheduleFriday";
            this.chkScheduleFriday.Size = new System.Drawing.Size(53, 15);
            this.chkScheduleFriday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleFriday.TabIndex = 29;
            this.chkScheduleFriday.Text = "Friday";
            // 
            // iinputWeeklyHour
            // 
            this.iinputWeeklyHour.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iinputWeeklyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iinputWeeklyHour.ForeColor = System.Drawing.Color.Black;
            this.iinputWeeklyHour.Location = new System.Drawing.Point(89, 158);
            this.iinputWeeklyHour.MaxValue = 24;
            this.iinputWeeklyHour.MinValue = -1;
            this.iinputWeeklyHour.Name = "iinputWeeklyHour";
            this.iinputWeeklyHour.ShowUpDown = true;
            this.iinputWeeklyHour.Size = new System.Drawing.Size(46, 20);
            this.iinputWeeklyHour.TabIndex = 17;
            this.iinputWeeklyHour.ValueChanged += new System.EventHandler(this.iinputWeeklyHour_ValueChanged);
            // 
            // chkScheduleMonday
            // 
            this.chkScheduleMonday.AutoSize = true;
            this.chkScheduleMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleMonday.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleMonday.Location = new System.Drawing.Point(15, 16);
            this.chkScheduleMonday.Name = "chkScheduleMonday";
            this.chkScheduleMonday.Size = new System.Drawing.Size(62, 15);
            this.chkScheduleMonday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleMonday.TabIndex = 28;
            this.chkScheduleMonday.Text = "Monday";
            // 
            // tabItemScheduleWeekly
            // 
            this.tabItemScheduleWeekly.AttachedControl = this.tabScheduleWeekly;
            this.tabItemScheduleWeekly.Name = "tabItemScheduleWeekly";
            this.tabItemScheduleWeekly.Text = "weekly";
            // 
            // chkScheduleMonthly
            // 
            this.chkScheduleMonthly.AutoSize = true;
            this.chkScheduleMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleMonthly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkScheduleMonthly.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleMonthly.Location = new System.Drawing.Point(380, 62);
            this.chkScheduleMonthly.Name = "chkScheduleMonthly";
            this.chkScheduleMonthly.Size = new System.Drawing.Size(61, 15);
            this.chkScheduleMonthly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleMonthly.TabIndex = 29;
            this.chkScheduleMonthly.Text = "Monthly";
            this.chkScheduleMonthly.CheckedChanged += new System.EventHandler(this.chkScheduleMonthly_CheckedChanged);
            // 
            // chkScheduleNo
            // 
            this.chkScheduleNo.AutoSize = true;
            this.chkScheduleNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleNo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkScheduleNo.Checked = true;
            this.chkScheduleNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScheduleNo.CheckValue = "Y";
            this.chkScheduleNo.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleNo.Location = new System.Drawing.Point(250, 39);
            this.chkScheduleNo.Name = "chkScheduleNo";
            this.chkScheduleNo.Size = new System.Drawing.Size(121, 15);
            this.chkScheduleNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleNo.TabIndex = 28;
            this.chkScheduleNo.Text = "No schedule service";
            this.chkScheduleNo.CheckedChanged += new System.EventHandler(this.chkScheduleNo_CheckedChanged);
            // 
            // chkScheduleWeekly
            // 
            this.chkScheduleWeekly.AutoSize = true;
            this.chkScheduleWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScheduleWeekly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkScheduleWeekly.ForeColor = System.Drawing.Color.Black;
            this.chkScheduleWeekly.Location = new System.Drawing.Point(250, 62);
            this.chkScheduleWeekly.Name = "chkScheduleWeekly";
            this.chkScheduleWeekly.Size = new System.Drawing.Size(59, 15);
            this.chkScheduleWeekly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkScheduleWeekly.TabIndex = 12;
            this.chkScheduleWeekly.Text = "Weekly";
            this.chkScheduleWeekly.CheckedChanged += new System.EventHandler(this.chkScheduleWeekly_CheckedChanged);
            // 
            // labelX19
            // 
            this.labelX19.AutoSize = true;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX19.ForeColor = System.Drawing.Color.Black;
            this.labelX19.Location = new System.Drawing.Point(250, 5);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(115, 18);
            this.labelX19.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX19.TabIndex = 9;
            this.labelX19.Text = "Scheduler service";
            // 
            // wpGeneral
            // 
            this.wpGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wpGeneral.AntiAlias = false;
            this.wpGeneral.AutoScroll = true;
            this.wpGeneral.BackColor = System.Drawing.Color.Transparent;
            this.wpGeneral.Controls.Add(this.lblGeneralEnabled01i);
            this.wpGeneral.Controls.Add(this.lblGeneralDescription01i);
            this.wpGeneral.Controls.Add(this.lblGeneralPolicy01i);
            this.wpGeneral.Controls.Add(this.labelX14);
            this.wpGeneral.Controls.Add(this.chkGeneralEnabled);
            this.wpGeneral.Controls.Add(this.lblGeneralDescription);
            this.wpGeneral.Controls.Add(this.txtGeneralDescription);
            this.wpGeneral.Controls.Add(this.lblGeneralPolicy);
            this.wpGeneral.Controls.Add(this.txtGeneralPolicyName);
            this.wpGeneral.Location = new System.Drawing.Point(7, 102);
            this.wpGeneral.Name = "wpGeneral";
            this.wpGeneral.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wpGeneral.PageDescription = "General";
            this.wpGeneral.PageTitle = "New Policy";
            this.wpGeneral.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpGeneral.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpGeneral.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpGeneral.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpGeneral.TabIndex = 16;
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX14.ForeColor = System.Drawing.Color.Black;
            this.labelX14.Location = new System.Drawing.Point(250, 5);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(75, 23);
            this.labelX14.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX14.TabIndex = 5;
            this.labelX14.Text = "General";
            // 
            // chkGeneralEnabled
            // 
            this.chkGeneralEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGeneralEnabled.Checked = true;
            this.chkGeneralEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGeneralEnabled.CheckValue = "Y";
            this.chkGeneralEnabled.ForeColor = System.Drawing.Color.Black;
            this.chkGeneralEnabled.Location = new System.Drawing.Point(250, 272);
            this.chkGeneralEnabled.Name = "chkGeneralEnabled";
            this.chkGeneralEnabled.Size = new System.Drawing.Size(75, 23);
            this.chkGeneralEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkGeneralEnabled.TabIndex = 4;
            this.chkGeneralEnabled.Text = "Enabled";
            // 
            // lblGeneralDescription
            // 
            this.lblGeneralDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralDescription.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralDescription.Location = new System.Drawing.Point(250, 107);
            this.lblGeneralDescription.Name = "lblGeneralDescription";
            this.lblGeneralDescription.Size = new System.Drawing.Size(75, 23);
            this.lblGeneralDescription.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblGeneralDescription.TabIndex = 3;
            this.lblGeneralDescription.Text = "Description";
            // 
            // txtGeneralDescription
            // 
            this.txtGeneralDescription.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtGeneralDescription.Border.Class = "TextBoxBorder";
            this.txtGeneralDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGeneralDescription.ForeColor = System.Drawing.Color.Black;
            this.txtGeneralDescription.Location = new System.Drawing.Point(250, 136);
            this.txtGeneralDescription.Multiline = true;
            this.txtGeneralDescription.Name = "txtGeneralDescription";
            this.txtGeneralDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGeneralDescription.Size = new System.Drawing.Size(411, 130);
            this.txtGeneralDescription.TabIndex = 2;
            // 
            // lblGeneralPolicy
            // 
            this.lblGeneralPolicy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralPolicy.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralPolicy.Location = new System.Drawing.Point(250, 36);
            this.lblGeneralPolicy.Name = "lblGeneralPolicy";
            this.lblGeneralPolicy.Size = new System.Drawing.Size(75, 23);
            this.lblGeneralPolicy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblGeneralPolicy.TabIndex = 1;
            this.lblGeneralPolicy.Text = "Name";
            // 
            // txtGeneralPolicyName
            // 
            this.txtGeneralPolicyName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtGeneralPolicyName.Border.Class = "TextBoxBorder";
            this.txtGeneralPolicyName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGeneralPolicyName.ForeColor = System.Drawing.Color.Black;
            this.txtGeneralPolicyName.Location = new System.Drawing.Point(250, 65);
            this.txtGeneralPolicyName.Name = "txtGeneralPolicyName";
            this.txtGeneralPolicyName.Size = new System.Drawing.Size(411, 20);
            this.txtGeneralPolicyName.TabIndex = 0;
            this.txtGeneralPolicyName.TextChanged += new System.EventHandler(this.txtGeneralPolicyName_TextChanged);
            // 
            // wpFinish
            // 
            this.wpFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wpFinish.AntiAlias = false;
            this.wpFinish.BackColor = System.Drawing.Color.Transparent;
            this.wpFinish.Controls.Add(this.lblFinishNotUsed);
            this.wpFinish.Controls.Add(this.lblFinishOk);
            this.wpFinish.Controls.Add(this.lblFinishError);
            this.wpFinish.Controls.Add(this.lvPolicyTest);
            this.wpFinish.Controls.Add(this.labelX24);
            this.wpFinish.Location = new System.Drawing.Point(7, 102);
            this.wpFinish.Name = "wpFinish";
            this.wpFinish.PageDescription = "Summary";
            this.wpFinish.PageTitle = "Summary";
            this.wpFinish.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpFinish.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpFinish.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpFinish.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpFinish.TabIndex = 17;
            this.wpFinish.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wpFinish_FinishButtonClick);
            // 
            // lblFinishNotUsed
            // 
            this.lblFinishNotUsed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinishNotUsed.ForeColor = System.Drawing.Color.Black;
            this.lblFinishNotUsed.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishNotUsed.Image")));
            this.lblFinishNotUsed.Location = new System.Drawing.Point(450, 34);
            this.lblFinishNotUsed.Name = "lblFinishNotUsed";
            this.lblFinishNotUsed.Size = new System.Drawing.Size(94, 23);
            this.lblFinishNotUsed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblFinishNotUsed.TabIndex = 10;
            this.lblFinishNotUsed.Text = "Not Used";
            // 
            // lblFinishOk
            // 
            this.lblFinishOk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinishOk.ForeColor = System.Drawing.Color.Black;
            this.lblFinishOk.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishOk.Image")));
            this.lblFinishOk.Location = new System.Drawing.Point(350, 34);
            this.lblFinishOk.Name = "lblFinishOk";
            this.lblFinishOk.Size = new System.Drawing.Size(94, 23);
            this.lblFinishOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblFinishOk.TabIndex = 9;
            this.lblFinishOk.Text = "Ok";
            // 
            // lblFinishError
            // 
            this.lblFinishError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinishError.ForeColor = System.Drawing.Color.Black;
            this.lblFinishError.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishError.Image")));
            this.lblFinishError.Location = new System.Drawing.Point(250, 34);
            this.lblFinishError.Name = "lblFinishError";
            this.lblFinishError.Size = new System.Drawing.Size(94, 23);
            this.lblFinishError.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblFinishError.TabIndex = 8;
            this.lblFinishError.Text = "Error";
            // 
            // lvPolicyTest
            // 
            this.lvPolicyTest.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lvPolicyTest.Border.Class = "ListViewBorder";
            this.lvPolicyTest.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvPolicyTest.ForeColor = System.Drawing.Color.Black;
            this.lvPolicyTest.FullRowSelect = true;
            this.lvPolicyTest.GridLines = true;
            this.lvPolicyTest.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvPolicyTest.Location = new System.Drawing.Point(250, 63);
            this.lvPolicyTest.Name = "lvPolicyTest";
            this.lvPolicyTest.Size = new System.Drawing.Size(463, 269);
            this.lvPolicyTest.SmallImageList = this.imageListPolicyTest;
            this.lvPolicyTest.TabIndex = 7;
            this.lvPolicyTest.UseCompatibleStateImageBehavior = false;
            this.lvPolicyTest.View = System.Windows.Forms.View.Details;
            // 
            // labelX24
            // 
            this.labelX24.AutoSize = true;
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX24.ForeColor = System.Drawing.Color.Black;
            this.labelX24.Location = new System.Drawing.Point(250, 5);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(63, 18);
            this.labelX24.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX24.TabIndex = 6;
            this.labelX24.Text = "Summary";
            // 
            // FrmWizard
            // 
            this.ClientSize = new System.Drawing.Size(732, 507);
            this.Controls.Add(this.gpSteps);
            this.Controls.Add(this.wizardNewPolicy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlteTia - New Policy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWizard_FormClosing);
            this.Load += new System.EventHandler(this.FrmWizard_Load);
            this.tabScheduleMonthly.ResumeLayout(false);
            this.pnScheduleMonthly.ResumeLayout(false);
            this.pnScheduleMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyMinutesEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyHourEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputMonthlyHour)).EndInit();
            this.gpSteps.ResumeLayout(false);
            this.wizardNewPolicy.ResumeLayout(false);
            this.wpSynchronisationMode.ResumeLayout(false);
            this.wpSynchronisationMode.PerformLayout();
            this.wpDataTransferMode.ResumeLayout(false);
            this.wpDataTransferMode.PerformLayout();
            this.wpManual.ResumeLayout(false);
            this.wpManual.PerformLayout();
            this.wpFTP.ResumeLayout(false);
            this.wpFTP.PerformLayout();
            this.gpFTPProxyInformation.ResumeLayout(false);
            this.gpFTPAccessInformation.ResumeLayout(false);
            this.wpNetworkShare.ResumeLayout(false);
            this.wpNetworkShare.PerformLayout();
            this.gpShareAccessInformation.ResumeLayout(false);
            this.wpEncryption.ResumeLayout(false);
            this.wpEncryption.PerformLayout();
            this.wpScheduleService.ResumeLayout(false);
            this.wpScheduleService.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSchedule)).EndInit();
            this.tabControlSchedule.ResumeLayout(false);
            this.tabScheduleWeekly.ResumeLayout(false);
            this.pnScheduleWeekly.ResumeLayout(false);
            this.pnScheduleWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyMinutesEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyHourEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iinputWeeklyHour)).EndInit();
            this.wpGeneral.ResumeLayout(false);
            this.wpFinish.ResumeLayout(false);
            this.wpFinish.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
