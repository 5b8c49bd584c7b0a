namespace AlteTia
{
public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
{
    /// <summary>
    /// Runs last: EndInit and ResumeLayout must follow every property assignment.
    /// </summary>
    void InitializeComponentPart10()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlteTia));
        this.lblHeader.Name = "lblHeader";
        this.lblHeader.Size = new System.Drawing.Size(72, 17);
        this.lblHeader.TabIndex = 0;
        this.lblHeader.Text = "AlteTia";
        this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // Timer Threads AlteTia watch
        // 
        this.timerThreadWatch.Interval = 1000;
        this.timerThreadWatch.Tick += this.timerThreadWatch_Tick;
        // 
        // Timer Services AlteTia watch
        // 
        this.timerServiceWatch.Interval = 500;
        this.timerServiceWatch.Tick += this.timerServiceWatch_Tick;
        // 
        // Super Tooltip Settings
        // 
        this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.superTooltip1.DelayTooltipHideDuration = 500;
        this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
        // 
        // Style Manager
        // 
        this.styleManager1.ManagerColorTint = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (87)))), ((int) (((byte) (154)))));
        this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
        this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (87)))), ((int) (((byte) (154))))));
        // 
        // Image List ADGlobalCatalog
        // 
        this.imageListGlobalCatalog.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        this.imageListGlobalCatalog.ImageSize = new System.Drawing.Size(16, 16);
        this.imageListGlobalCatalog.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // ctxAlteTiaPolicy
        // 
        this.ctxAlteTiaPolicy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ctxGPItemCreatePolicy, this.ctxGPItemDelete, this.ctxGPItemClone, this.ctxGPItemTest, this.ctxGPItemCounter, this.ctxGPItemRun, this.ctxGPItemSettings, this.ctxGPItemExchange, this.ctxGPItemStatus});
        this.ctxAlteTiaPolicy.Name = "ctxPolicyExport";
        this.ctxAlteTiaPolicy.Size = new System.Drawing.Size(144, 202);
        // 
        // ctxGPItemCreatePolicy
        // 
        this.ctxGPItemCreatePolicy.Image = global::AlteTia.Properties.Resources.id_card_new_16x16;
        this.ctxGPItemCreatePolicy.Name = "ctxGPItemCreatePolicy";
        this.ctxGPItemCreatePolicy.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemCreatePolicy.Text = "Create Policy";
        this.ctxGPItemCreatePolicy.Click += this.ctxGPItemCreatePolicy_Click;
        // 
        // ctxGPItemDelete
        // 
        this.ctxGPItemDelete.Image = global::AlteTia.Properties.Resources.id_card_delete_16x16;
        this.ctxGPItemDelete.Name = "ctxGPItemDelete";
        this.ctxGPItemDelete.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemDelete.Text = "Delete";
        this.ctxGPItemDelete.Click += this.ctxGPItemDelete_Click;
        // 
        // ctxGPItemClone
        // 
        this.ctxGPItemClone.Image = global::AlteTia.Properties.Resources.id_cards_16x16;
        this.ctxGPItemClone.Name = "ctxGPItemClone";
        this.ctxGPItemClone.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemClone.Text = "Clone";
        this.ctxGPItemClone.Click += this.ctxGPItemClone_Click;
        // 
        // ctxGPItemTest
        // 
        this.ctxGPItemTest.Image = global::AlteTia.Properties.Resources.id_card_ok_16x16;
        this.ctxGPItemTest.Name = "ctxGPItemTest";
        this.ctxGPItemTest.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemTest.Text = "Test";
        this.ctxGPItemTest.Click += this.ctxGPItemTest_Click;
        // 
        // ctxGPItemCounter
        // 
        this.ctxGPItemCounter.Image = global::AlteTia.Properties.Resources.symbol_sum_16x16;
        this.ctxGPItemCounter.Name = "ctxGPItemCounter";
        this.ctxGPItemCounter.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemCounter.Text = "Counter";
        this.ctxGPItemCounter.Click += this.ctxGPItemCounter_Click;
        // 
        // ctxGPItemRun
        // 
        this.ctxGPItemRun.Image = global::AlteTia.Properties.Resources.media_play_green_16x16;
        this.ctxGPItemRun.Name = "ctxGPItemRun";
        this.ctxGPItemRun.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemRun.Text = "Run";
        this.ctxGPItemRun.Click += this.ctxGPItemRun_Click;
        // 
        // ctxGPItemSettings
        // 
        this.ctxGPItemSettings.Image = global::AlteTia.Properties.Resources.gear_16x16;
        this.ctxGPItemSettings.Name = "ctxGPItemSettings";
        this.ctxGPItemSettings.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemSettings.Text = "Settings";
        this.ctxGPItemSettings.Click += this.ctxGPItemSettings_Click;
        // 
        // ctxGPItemExchange
        // 
        this.ctxGPItemExchange.Image = global::AlteTia.Properties.Resources.mail_16x16;
        this.ctxGPItemExchange.Name = "ctxGPItemExchange";
        this.ctxGPItemExchange.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemExchange.Text = "Exchange";
        this.ctxGPItemExchange.Click += this.ctxGPItemExchange_Click;
        // 
        // ctxGPItemStatus
        // 
        this.ctxGPItemStatus.Image = global::AlteTia.Properties.Resources.chart_column_16x16;
        this.ctxGPItemStatus.Name = "ctxGPItemStatus";
        this.ctxGPItemStatus.Size = new System.Drawing.Size(143, 22);
        this.ctxGPItemStatus.Text = "Status";
        this.ctxGPItemStatus.Click += this.ctxGPItemStatus_Click;
        // 
        // FrmAlteTia
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(764, 444);
        this.Controls.Add(this.panelExMain);
        this.Controls.Add(this.expandableSplitter1);
        this.Controls.Add(this.advTreeMain);
        this.Controls.Add(this.barFooter);
        this.Controls.Add(this.dockSite2);
        this.Controls.Add(this.dockSite1);
        this.Controls.Add(this.dockSite3);
        this.Controls.Add(this.dockSite4);
        this.Controls.Add(this.dockSite5);
        this.Controls.Add(this.dockSite6);
        this.Controls.Add(this.dockSite7);
        this.Controls.Add(this.dockSite8);
        this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(2);
        this.MinimumSize = new System.Drawing.Size(452, 329);
        this.Name = "FrmAlteTia";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "AlteTia";
        this.FormClosing += this.FrmAlteTia_FormClosing;
        this.Load += this.FrmAlteTia_Load;
        ((System.ComponentModel.ISupportInitialize) (this.tabControlMain)).EndInit();
        this.tabControlMain.ResumeLayout(false);
        this.tabAlteTiaSettings.ResumeLayout(false);
        this.pnAlteTiaSettings.ResumeLayout(false);
        this.pnAlteTiaSettings.PerformLayout();
        this.tabAlteTiaExchange.ResumeLayout(false);
        this.pnAlteTiaExchange.ResumeLayout(false);
        this.pnAlteTiaExchange.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (this.tabControlExchange)).EndInit();
        this.tabControlExchange.ResumeLayout(false);
        this.tabExchangeOnPremises.ResumeLayout(false);
        this.tabExchangeOnPremises.PerformLayout();
        this.tabExchangeOnline.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) (this.iinputEOMaximumConnectionRedirectionCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputAlteTiaArchivMailsDay)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.dinputSettingsAlteTiaMailAttachmentSize)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputSettingsAlteTiaMailLostPacketDays)).EndInit();
        this.tabAlteTiaPolicies.ResumeLayout(false);
        this.tabAlteTiaSatus.ResumeLayout(false);
        this.pnAlteTiaLogging.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) (this.lblBarLogSpace3)).EndInit();
        this.lblBarLogSpace3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) (this.iinputSettingsLoggingDays)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.barAlteTiaLogging)).EndInit();
        this.tabAlteTiaHelp.ResumeLayout(false);
        this.pnAlteTiaHelp.ResumeLayout(false);
        this.pnAlteTiaHelp.PerformLayout();
        this.tabAlteTiaGlobalCatalog.ResumeLayout(false);
        this.pnAlteTiaGlobalCatalog.ResumeLayout(false);
        this.pnAlteTiaGlobalCatalog.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (this.advTreeADGlobalCatalog)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.tabControlDetails)).EndInit();
        this.tabControlDetails.ResumeLayout(false);
        this.tabDetailsManual.ResumeLayout(false);
        this.pnManual.ResumeLayout(false);
        this.pnManual.PerformLayout();
        this.tabDetailsFTP.ResumeLayout(false);
        this.pnFTP.ResumeLayout(false);
        this.pnFTP.PerformLayout();
        this.gpFTPProxyInformation.ResumeLayout(false);
        this.gpFTPAccessInformation.ResumeLayout(false);
        this.tabDetailsGeneral.ResumeLayout(false);
        this.pnDetailsGeneral.ResumeLayout(false);
        this.tabDetailsNetworkShare.ResumeLayout(false);
        this.pnNetworkShare.ResumeLayout(false);
        this.pnNetworkShare.PerformLayout();
        this.gpShareAccessInformation.ResumeLayout(false);
        this.tabDetailsEmail.ResumeLayout(false);
        this.tabDetailsEncryption.ResumeLayout(false);
        this.pnEncryption.ResumeLayout(false);
        this.pnEncryption.PerformLayout();
        this.tabDetailsDataTransferMode.ResumeLayout(false);
        this.pnDataTransferMode.ResumeLayout(false);
        this.pnDataTransferMode.PerformLayout();
        this.tabDetailsCredentials.ResumeLayout(false);
        this.tabDetailsActiveDirectoryExport.ResumeLayout(false);
        this.tabDetailsScheduleService.ResumeLayout(false);
        this.pnScheduleService.ResumeLayout(false);
        this.pnScheduleService.PerformLayout();
        this.groupPanel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) (this.tabControlSchedule)).EndInit();
        this.tabControlSchedule.ResumeLayout(false);
        this.tabScheduleWeekly.ResumeLayout(false);
        this.pnScheduleWeekly.ResumeLayout(false);
        this.pnScheduleWeekly.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (this.iinputWeeklyMinutesEndTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputWeeklyHourEndTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputWeeklyMinutes)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputWeeklyHour)).EndInit();
        this.tabScheduleMonthly.ResumeLayout(false);
        this.pnScheduleMonthly.ResumeLayout(false);
        this.pnScheduleMonthly.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (this.iinputMonthlyMinutesEndTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputMonthlyHourEndTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputMonthlyMinutes)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.iinputMonthlyHour)).EndInit();
        this.DetailsActiveDirectoryImport.ResumeLayout(false);
        this.tabDetailsSynchronisationMode.ResumeLayout(false);
        this.pnSynchronisationMode.ResumeLayout(false);
        this.pnSynchronisationMode.PerformLayout();
        this.tabDetailsLogs.ResumeLayout(false);
        this.tabDetailsRun.ResumeLayout(false);
        this.pnRun.ResumeLayout(false);
        this.pnRun.PerformLayout();
        this.tabDetailsTestPolicy.ResumeLayout(false);
        this.pnTestPolicy.ResumeLayout(false);
        this.dockSite7.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) (this.bar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.barFooter)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.advTreeMain)).EndInit();
        this.panelExMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) (this.barMain)).EndInit();
        this.panelHeader.ResumeLayout(false);
        this.panelHeader.PerformLayout();
        this.ctxAlteTiaPolicy.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
}
