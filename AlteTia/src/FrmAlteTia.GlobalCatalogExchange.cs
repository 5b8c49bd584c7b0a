/*
 * Keeps the settings, global-catalog and Exchange controls of the main form in step with the
 * shared config and policy objects, writing each change straight into them as the control's event
 * fires. The Active Directory global catalogs of the current forest are drawn as a forest, domain,
 * site and server tree. Only server nodes carry a check box, and the check handlers keep at most
 * one of them checked. The chosen server's name goes into a label, and the label's TextChanged
 * handler stores it in config. The credentials test first has unsaved settings either saved or
 * thrown away by reloading config, then runs the Exchange Web Services check.
 */
using System;
using System.Security;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.AdvTree;
using System.DirectoryServices.ActiveDirectory;
using System.Media;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using System.Web;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
namespace AlteTia
{
	public partial class FrmAlteTia : MetroForm
	{
		private IntegerInput iinputSettingsLoggingDays;
		private CheckBoxX chkSettingsImportMarksCreated;
		private CheckBoxX chkSettingsImportMarksChanged;
		private CheckBoxX chkSettingsImportMarksDelete;
		private ComboBoxEx cboSettingsImportMarks;
		private ComboBoxEx cboSettingsImportSourceDomain;
		private DevComponents.DotNetBar.LabelX lblTransferManual03;
		private CheckBoxX chkTransferEmail;
		private DevComponents.DotNetBar.LabelX lblSharePath2;
		private TextBoxX txtSharePath;
		private TextBoxX txtSettingsLogfileDirectory;
		private CheckBoxX chkCompressFTP;
		private CheckBoxX chkCompressShare;
		private CheckBoxX chkCompressManual;
		private AdvTree advTreeADGlobalCatalog;
		private CheckBoxX chkSettingsChooseGC;
		private ImageList imageListGlobalCatalog;
		private DevComponents.DotNetBar.LabelX lblSettingsChooseGCLoading;
		private DevComponents.DotNetBar.LabelX lblSettingsChooseGCName;
		private DevComponents.DotNetBar.LabelX lblSettingsChooseGCMyLocation;
		private IntegerInput iinputSettingsAlteTiaMailLostPacketDays;
		private CheckBoxX chkSettingsAlteTiaMailLostPacketDays;
		private CheckBoxX chkSettingsAlteTiaMailAttachmentSize;
		private DoubleInput dinputSettingsAlteTiaMailAttachmentSize;
		private IntegerInput iinputAlteTiaArchivMailsDay;
		private ComboBoxEx cboSettingsExchangeOnline;
		private DevComponents.DotNetBar.ButtonX btnExchangeURL;
		private TextBoxX txtExchangeURL;
		private CheckBoxX rbExchangeManualSetting;
		private CheckBoxX rbExchangeOnlyADPrep;
		private CheckBoxX chkExchangeUsingEOforMailing;
		private ButtonX btnTestCredentials;
		private TextBoxX txtEOPassword;
		private DevComponents.DotNetBar.LabelX lblEOPassword;
		private TextBoxX txtEOUserID;
		private DevComponents.DotNetBar.LabelX lblEOUserID;
		/// <summary>
		/// Shared with the rest of the form; the share-compression handler reads Direction from it
		/// without a null check, so it has to be assigned before that box can change.
		/// </summary>
		private PolicyHandler policy = null;
		/// <summary>
		/// Handlers without a try block dereference this directly, so it has to be set before those
		/// controls raise events.
		/// </summary>
		private ConfigHandler config = null;
		/// <summary>
		/// The box has two meanings chosen by policy direction: on export it sets compression and
		/// updates the sample target path; on import it means import every file in a folder, and
		/// txtSharePath is swapped with tempDataFileShare so the box holds a folder when checked
		/// and an .xml or .zip file when unchecked.
		/// </summary>
		private void chkCompressShare_CheckedChanged(object sender, EventArgs e)
		{
			if (this.policy.Direction.StartsWith(DirectionType.export.ToString()))
			{
				this.policy.Compress = this.chkCompressShare.Checked;
				if (this.policy.Direction.StartsWith(DirectionType.export.ToString()))
				{
					if (this.chkCompressShare.Checked)
					{
						this.lblSharePath2.Text = "\\\\server\\share\\datafile.zip";
					}
					else
					{
						this.lblSharePath2.Text = "\\\\server\\share\\datafile.xml";
					}
				}
				else
				{
					this.lblSharePath2.Text = "\\\\server\\share\\datafile.zip or \\\\server\\share\\datafile.xml";
				}
				// Mirrors the value into the manual and FTP compression boxes so all three show
				// the same setting.
				this.chkCompressManual.Checked = this.policy.Compress;
				this.chkCompressFTP.Checked = this.policy.Compress;

			}

			// Starting from import, checking the box with txtSharePath "\\s\x\a.xml" and
			// tempDataFileShare empty moves the file path into tempDataFileShare and clears the
			// box for a folder. Unchecking later with "\\s\x\in" typed in swaps the two values
			// back, so the box shows a.xml again.
			if (this.policy.Direction.StartsWith(DirectionType.import.ToString()))
			{
				this.policy.ImportAllFilesInFolder = this.chkCompressShare.Checked;
				if (!string.IsNullOrEmpty(this.txtSharePath.Text))
				{
					if (this.chkCompressShare.Checked)
					{
						// When checked and the box already holds something without an .xml or .zip
						// ending, it is taken as a folder and left alone.
						if (this.txtSharePath.Text.ToLower().EndsWith(".xml") || this.txtSharePath.Text.ToLower().EndsWith(".zip"))
						{
							if (!string.IsNullOrEmpty(this.tempDataFileShare))
							{
								if (!this.tempDataFileShare.ToLower().EndsWith(".xml") && !this.tempDataFileShare.ToLower().EndsWith(".zip"))
								{
									string left = this.txtSharePath.Text;
									this.txtSharePath.Text = this.tempDataFileShare;
									this.tempDataFileShare = left;
								}
								else
								{
									this.tempDataFileShare = this.txtSharePath.Text;
									this.txtSharePath.Text = string.Empty;
								}
							}
							else
							{
								this.tempDataFileShare = this.txtSharePath.Text;
								this.txtSharePath.Text = string.Empty;
							}
						}
					}
					else if (!this.txtSharePath.Text.ToLower().EndsWith(".xml") && !this.txtSharePath.Text.ToLower().EndsWith(".zip"))
					{
						if (!string.IsNullOrEmpty(this.tempDataFileShare))
						{
							if (this.tempDataFileShare.ToLower().EndsWith(".xml") || this.tempDataFileShare.ToLower().EndsWith(".zip"))
							{
								string left = this.txtSharePath.Text;
								this.txtSharePath.Text = this.tempDataFileShare;
								this.tempDataFileShare = left;
							}
							else
							{
								this.tempDataFileShare = this.txtSharePath.Text;
								this.txtSharePath.Text = string.Empty;
							}
						}
						else
						{
							this.tempDataFileShare = this.txtSharePath.Text;
							this.txtSharePath.Text = string.Empty;
						}
					}
				}
				else if (!string.IsNullOrEmpty(this.tempDataFileShare))
				{
					if (this.chkCompressShare.Checked)
					{
						if (!this.tempDataFileShare.ToLower().EndsWith(".xml") && !this.tempDataFileShare.ToLower().EndsWith(".zip"))
						{
							this.txtSharePath.Text = this.tempDataFileShare;
						}
					}
					else if (this.tempDataFileShare.ToLower().EndsWith(".xml") || this.tempDataFileShare.ToLower().EndsWith(".zip"))
					{
						this.txtSharePath.Text = this.tempDataFileShare;
					}
				}
				this.chkCompressManual.Checked = this.policy.ImportAllFilesInFolder;
			}
		}
		/// <summary>
		/// Checking enables the tree and fills it only when it has no nodes, passing the stored
		/// server name so that server comes up checked. Unchecking clears the nodes, so the next
		/// check reloads from the directory. Every directory or config call here has its failures
		/// silently ignored.
		/// </summary>
		private void chkSettingsChooseGC_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkSettingsChooseGC.Checked)
			{
				this.advTreeADGlobalCatalog.Enabled = true;
				try
				{
					if (this.advTreeADGlobalCatalog.Nodes.Count == 0)
					{
						this.loadTreeADGlobalCatalog(this.lblSettingsChooseGCName.Text);
					}
				}
				catch (Exception)
				{
				}
				try
				{
					this.lblSettingsChooseGCMyLocation.Text = this.myLocation();
				}
				catch (Exception)
				{
				}
			}
			else
			{
				this.advTreeADGlobalCatalog.Enabled = false;
				try
				{
					this.advTreeADGlobalCatalog.Nodes.Clear();
				}
				catch (Exception)
				{
				}
			}
			try
			{
				this.config.GlobalCatalog = this.chkSettingsChooseGC.Checked;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Each directory lookup sits in its own try, so a part that cannot be resolved stays empty
		/// instead of failing the whole text. The result has three lines: "My Domain: ", "Computer
		/// Domain: " and "Computer Site: ", each followed by its name.
		/// </summary>
		private string myLocation()
		{
			string result = string.Empty;
			try
			{
				string forestName = string.Empty;
				string currentDomain = string.Empty;
				string computerDomain = string.Empty;
				string computerSite = string.Empty;
				try
				{
					forestName = Forest.GetCurrentForest().Name;
				}
				catch (Exception)
				{
				}
				try
				{
					currentDomain = Domain.GetCurrentDomain().Name;
				}
				catch (Exception)
				{
				}
				try
				{
					computerDomain = Domain.GetComputerDomain().Name;
				}
				catch (Exception)
				{
				}
				try
				{
					computerSite = ActiveDirectorySite.GetComputerSite().Name;
				}
				catch (Exception)
				{
				}
				result = "My Domain: " + currentDomain + "\nComputer Domain: " + computerDomain + "\nComputer Site: " + computerSite;
			}
			catch (Exception)
			{
			}
			return result;
		}
		/// <summary>
		/// Builds forest, then domain, then site, then server nodes, using images 0 to 3 of
		/// imageListGlobalCatalog in that order. Application.DoEvents between steps lets the
		/// "Loading n of m" label repaint during slow directory calls. Any failure while
		/// enumerating shows its message and clears the whole tree instead of leaving it half
		/// built.
		/// </summary>
		private bool loadTreeADGlobalCatalog(string gcname)
		{
			bool result = false;
			int loadedCount = 0;
			int catalogCount = 0;
			this.lblSettingsChooseGCLoading.Visible = true;
			this.lblSettingsChooseGCLoading.Text = "Loading ...";
			try
			{
				this.advTreeADGlobalCatalog.Nodes.Clear();
				try
				{
					Application.DoEvents();
					
					Node forestNode = new Node();
					forestNode.Text =  Forest.GetCurrentForest().Name;
					forestNode.Name =  Forest.GetCurrentForest().Name;
					forestNode.Image = this.imageListGlobalCatalog.Images[0];
					forestNode.CheckBoxVisible = false;
					forestNode.Selectable = false;
					forestNode.ExpandVisibility = eNodeExpandVisibility.Auto;
					this.advTreeADGlobalCatalog.Nodes.Add(forestNode);
					Application.DoEvents();
					
					GlobalCatalogCollection globalCatalogs =  Forest.GetCurrentForest().GlobalCatalogs;
					Application.DoEvents();
					catalogCount = globalCatalogs.Count;
					// The computer's own site is added once, under the domain node of the first
					// catalog processed, so it shows even when it holds no global catalog.
					bool ownSiteAdded = false;
					for (int i = 0; i < globalCatalogs.Count; i++)
					{
						GlobalCatalog globalCatalog = globalCatalogs[i];
						loadedCount++;
						this.lblSettingsChooseGCLoading.Text = "Loading " + loadedCount.ToString() + " of " + catalogCount;
						Application.DoEvents();
						
						// Find(...)[0] throws when there is no match; the empty catch turns that
						// into "not found", so domainNode stays null and a new domain node is made.
						Node domainNode = null;
						try
						{
							domainNode = forestNode.Nodes.Find(globalCatalog.Domain.Name, false)[0];
						}
						catch (Exception)
						{
						}
						try
						{
							if (domainNode == null)
							{
								domainNode = new Node();
								domainNode.Name = globalCatalog.Domain.Name;
								domainNode.Text = globalCatalog.Domain.Name;
								domainNode.Tag = globalCatalog.Domain;
								domainNode.Image = this.imageListGlobalCatalog.Images[1];
								domainNode.CheckBoxVisible = false;
								domainNode.Selectable = false;
								domainNode.ExpandVisibility = eNodeExpandVisibility.Auto;
								forestNode.Nodes.Add(domainNode);
							}
						}
						catch (Exception)
						{
						}
						// The flag is set before the null check, so if the first domain node could
						// not be made, the own site is never added.
						if (!ownSiteAdded)
						{
							ownSiteAdded = true;
							if (domainNode != null)
							{
								Application.DoEvents();
								
								Node ownSiteNode = null;
								try
								{
									ownSiteNode = domainNode.Nodes.Find( ActiveDirectorySite.GetComputerSite().Name, false)[0];
								}
								catch (Exception)
								{
								}
								try
								{
									if (ownSiteNode == null)
									{
										ownSiteNode = new Node();
										ownSiteNode.Name =  ActiveDirectorySite.GetComputerSite().Name;
										ownSiteNode.Text =  ActiveDirectorySite.GetComputerSite().Name;
										ownSiteNode.Image = this.imageListGlobalCatalog.Images[2];
										ownSiteNode.CheckBoxVisible = false;
										ownSiteNode.Selectable = false;
										ownSiteNode.ExpandVisibility = eNodeExpandVisibility.Auto;
										domainNode.Nodes.Add(ownSiteNode);
									}
								}
								catch (Exception)
								{
								}
							}
						}
						// Sites are looked up only inside the current domain node, so a site with
						// catalogs from two domains appears once under each domain.
						if (domainNode != null)
						{
							Application.DoEvents();
							
							Node siteNode = null;
							try
							{
								siteNode = domainNode.Nodes.Find(globalCatalog.SiteName, false)[0];
							}
							catch (Exception)
							{
							}
							try
							{
								if (siteNode == null)
								{
									siteNode = new Node();
									siteNode.Name = globalCatalog.SiteName;
									siteNode.Text = globalCatalog.SiteName;
									siteNode.Image = this.imageListGlobalCatalog.Images[2];
									siteNode.CheckBoxVisible = false;
									siteNode.Selectable = false;
									siteNode.ExpandVisibility = eNodeExpandVisibility.Auto;
									domainNode.Nodes.Add(siteNode);
								}
							}
							catch (Exception)
							{
							}
							if (siteNode != null)
							{
				Application.DoEvents();
								
								// The Tag holds the GlobalCatalog itself; the AfterCheck handler
								// casts it back to read the name.
								Node serverNode = new Node();
								serverNode.Name = globalCatalog.Name;
								serverNode.Text = globalCatalog.Name;
								serverNode.Tag = globalCatalog;
								serverNode.Image = this.imageListGlobalCatalog.Images[3];
								serverNode.CheckBoxVisible = true;
								serverNode.Selectable = true;
								serverNode.ExpandVisibility = eNodeExpandVisibility.Auto;
								siteNode.Nodes.Add(serverNode);
								try
								{
									// A server whose name matches the stored one is checked, and
									// its ancestors are expanded so it is visible.
									if (globalCatalog.Name.Equals(gcname))
									{
										serverNode.Checked = true;
										this.expand2root(serverNode);
									}
								}
								catch (Exception)
								{
								}
							}
						}
					}
					
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message,  Application.ProductName);
					this.advTreeADGlobalCatalog.Nodes.Clear();
				}
				
			}
			catch (Exception)
			{
			}
			this.lblSettingsChooseGCLoading.Visible = false;
			return result;
		}
		/// <summary>
		/// Walks upward by recursion, expanding every ancestor up to the root. The node passed in
		/// is not expanded itself.
		/// </summary>
		private void expand2root(Node node)
		{
			if (node.Parent != null)
			{
				node.Parent.Expanded = true;
				this.expand2root(node.Parent);
			}
		}
		/// <summary>
		/// Before any node becomes checked, every check in the whole tree is cleared, so after the
		/// new check at most one node is checked. Unchecking passes through untouched.
		/// </summary>
		private void advTreeADGlobalCatalog_BeforeCheck(object sender, AdvTreeCellBeforeCheckEventArgs e)
		{
			try
			{
				if (e.NewCheckState == CheckState.Checked)
				{
					for (int i = 0; i < this.advTreeADGlobalCatalog.Nodes.Count; i++)
					{
						if (this.advTreeADGlobalCatalog.Nodes[i].Checked)
						{
							this.advTreeADGlobalCatalog.Nodes[i].Checked = false;
						}
						this.uncheckNodes(this.advTreeADGlobalCatalog.Nodes[i]);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,  Application.ProductName,  MessageBoxButtons.OK,  MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Clears checks depth-first through all descendants. The node passed in is not touched;
		/// the caller handles top-level nodes itself.
		/// </summary>
		private void uncheckNodes(Node node)
		{
			try
			{
				foreach (Node node2 in node.Nodes)
				{
					if (node2.Checked)
					{
						node2.Checked = false;
					}
					this.uncheckNodes(node2);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Returns the first checked descendant in pre-order, where a node is tested before its
		/// children, or null if none is checked. The node passed in is not tested, only what lies
		/// below it.
		/// </summary>
		private Node checkNodes(Node node)
		{
			Node result = null;
			try
			{
				foreach (Node node2 in node.Nodes)
				{
					if (node2.Checked)
					{
						result = node2;
						break;
					}
					Node node3 = this.checkNodes(node2);
					if (node3 != null)
					{
						result = node3;
						break;
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}
		/// <summary>
		/// After any check change, the label is set to the checked server's name, or emptied when
		/// no server is checked. A checked node whose Tag is not a GlobalCatalog fails the cast,
		/// and the catch leaves the label as it was.
		/// </summary>
		private void advTreeADGlobalCatalog_AfterCheck(object sender, AdvTreeCellEventArgs e)
		{
			GlobalCatalog globalCatalog = null;
			try
			{
				for (int i = 0; i < this.advTreeADGlobalCatalog.Nodes.Count; i++)
				{
					Node node = this.checkNodes(this.advTreeADGlobalCatalog.Nodes[i]);
					if (node != null)
					{
						globalCatalog = (GlobalCatalog)node.Tag;
						this.lblSettingsChooseGCName.Text = globalCatalog.Name;
						break;
					}
					this.lblSettingsChooseGCName.Text = string.Empty;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// The label is the only path by which the chosen server reaches config. Tree checks and
		/// the config reload both set it.
		/// </summary>
		private void lblSettingsChooseGCName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.config.GlobalCatalogName = this.lblSettingsChooseGCName.Text;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// A value of 0 stands for the limit being off. Checking the box reloads the stored size
		/// and replaces anything below 0.1 with 4.5, so a stored 0 comes back as 4.5.
		/// </summary>
		private void chkSettingsAlteTiaMailAttachmentSize_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.chkSettingsAlteTiaMailAttachmentSize.Checked)
			{
				this.dinputSettingsAlteTiaMailAttachmentSize.Enabled = false;
				this.dinputSettingsAlteTiaMailAttachmentSize.Value = 0.0;
				return;
			}
			this.dinputSettingsAlteTiaMailAttachmentSize.Enabled = true;
			this.dinputSettingsAlteTiaMailAttachmentSize.Value = this.config.AlteTiaMailAttachmentSize;
			if (this.dinputSettingsAlteTiaMailAttachmentSize.Value < 0.1)
			{
				this.dinputSettingsAlteTiaMailAttachmentSize.Value = 4.5;
			}
		}
		/// <summary>
		/// A value of 0 means off. Checking reloads the stored day count and raises it to at least
		/// 1, so a stored 0 becomes 1.
		/// </summary>
		private void chkSettingsAlteTiaMailLostPacketDays_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.chkSettingsAlteTiaMailLostPacketDays.Checked)
			{
				this.iinputSettingsAlteTiaMailLostPacketDays.Enabled = false;
				this.iinputSettingsAlteTiaMailLostPacketDays.Value = 0;
				return;
			}
			this.iinputSettingsAlteTiaMailLostPacketDays.Enabled = true;
			this.iinputSettingsAlteTiaMailLostPacketDays.Value = this.config.AlteTiaMailLostPacketDays;
			if (this.iinputSettingsAlteTiaMailLostPacketDays.Value < 1)
			{
				this.iinputSettingsAlteTiaMailLostPacketDays.Value = 1;
			}
		}
		/// <summary>
		/// Stores the value, then forces anything whose text starts with "0.0" or "0,0" to zero,
		/// covering both decimal separators. For example "0.05" and "0,04" both end up as 0.
		/// </summary>
		private void dinputSettingsAlteTiaMailAttachmentSize_ValueChanged(object sender, EventArgs e)
		{
			this.config.AlteTiaMailAttachmentSize = this.dinputSettingsAlteTiaMailAttachmentSize.Value;
			try
			{
				if (this.dinputSettingsAlteTiaMailAttachmentSize.Text.StartsWith("0,0") || this.dinputSettingsAlteTiaMailAttachmentSize.Text.StartsWith("0.0"))
				{
					this.dinputSettingsAlteTiaMailAttachmentSize.Value = 0.0;
					this.config.AlteTiaMailAttachmentSize = 0.0;
				}
			}
			catch (Exception)
			{
			}
		}
		private void dinputSettingsAlteTiaMailAttachmentSize_ValueObjectChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Drives the check box from the value, with 0 unchecking and anything else checking it,
		/// the reverse of the check box handler above.
		/// </summary>
		private void iinputSettingsAlteTiaMailLostPacketDays_ValueChanged(object sender, EventArgs e)
		{
			this.config.AlteTiaMailLostPacketDays = this.iinputSettingsAlteTiaMailLostPacketDays.Value;
			if (this.iinputSettingsAlteTiaMailLostPacketDays.Value == 0)
			{
				this.chkSettingsAlteTiaMailLostPacketDays.Checked = false;
				return;
			}
			this.chkSettingsAlteTiaMailLostPacketDays.Checked = true;
		}
		/// <summary>
		/// Each context-menu item forwards to the matching toolbar or options handler with the same
		/// sender and arguments.
		/// </summary>
		private void ctxGPItemCreatePolicy_Click(object sender, EventArgs e)
		{
			this.btnBarMainNew_Click(sender, e);
		}
		private void ctxGPItemDelete_Click(object sender, EventArgs e)
		{
			this.btnBarMainDelete_Click(sender, e);
		}
		private void ctxGPItemClone_Click(object sender, EventArgs e)
		{
			this.btnBarMainClone_Click(sender, e);
		}
		private void ctxGPItemTest_Click(object sender, EventArgs e)
		{
			this.btnBarMainTest_Click(sender, e);
		}
		private void ctxGPItemCounter_Click(object sender, EventArgs e)
		{
			this.btnBarMainObjectCounter_Click(sender, e);
		}
		private void ctxGPItemRun_Click(object sender, EventArgs e)
		{
			this.btnBarMainRun_Click(sender, e);
		}
		private void ctxGPItemStatus_Click(object sender, EventArgs e)
		{
			this.btnHBOptionsStatus_Click(sender, e);
		}
		private void ctxGPItemSettings_Click(object sender, EventArgs e)
		{
			this.btnHBOptionsSettings_Click(sender, e);
		}
		private void ctxGPItemExchange_Click(object sender, EventArgs e)
		{
			this.btnHBOptionsExchange_Click(sender, e);
		}
		private void iinputEOMaximumConnectionRedirectionCount_ValueChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Stored without a try block, so a null config throws here.
		/// </summary>
		private void cboSettingsExchangeOnline_TextChanged(object sender, EventArgs e)
		{
			this.config.ExchangeOnlineProperty = this.cboSettingsExchangeOnline.Text;
		}
		/// <summary>
		/// Fills the URL box from EOHelper.getEWSURL. If that call fails, the box keeps its old
		/// text.
		/// </summary>
		private void btnExchangeURL_Click(object sender, EventArgs e)
		{
			try
			{
				this.txtExchangeURL.Text = EOHelper.getEWSURL();
			}
			catch (Exception)
			{
			}
		}
		private void txtExchangeURL_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.config.EWSAutodiscoverURL = this.txtExchangeURL.Text;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// The manual setting enables the URL box and its button. This handler and the ADPrep one
		/// both write both flags, so config stays consistent whichever box raised the event.
		/// </summary>
		private void rbExchangeManualSetting_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.config.EWSAutodiscoverManual = this.rbExchangeManualSetting.Checked;
				if (this.rbExchangeManualSetting.Checked)
				{
					this.txtExchangeURL.Enabled = true;
					this.btnExchangeURL.Enabled = true;
				}
				else
				{
					this.txtExchangeURL.Enabled = false;
					this.btnExchangeURL.Enabled = false;
				}
				this.config.NoExchangeOnlyADPrep = this.rbExchangeOnlyADPrep.Checked;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// In ADPrep-only mode the Exchange Online mailing box becomes available, and the
		/// credential controls follow its state. Otherwise mail transfer is enabled and every
		/// Exchange Online credential control is disabled.
		/// </summary>
		private void rbExchangeOnlyADPrep_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.config.NoExchangeOnlyADPrep = this.rbExchangeOnlyADPrep.Checked;
				this.config.EWSAutodiscoverManual = this.rbExchangeManualSetting.Checked;
				if (this.rbExchangeOnlyADPrep.Checked)
				{
					this.chkExchangeUsingEOforMailing.Enabled = true;
					if (this.chkExchangeUsingEOforMailing.Checked)
					{
						this.chkTransferEmail.Enabled = true;
						this.lblTransferManual03.Enabled = true;
						this.lblEOUserID.Enabled = true;
						this.lblEOPassword.Enabled = true;
						this.txtEOUserID.Enabled = true;
						this.txtEOPassword.Enabled = true;
						this.btnTestCredentials.Enabled = true;
					}
					else
					{
						this.chkTransferEmail.Enabled = false;
						this.lblTransferManual03.Enabled = false;
						this.lblEOUserID.Enabled = false;
						this.lblEOPassword.Enabled = false;
						this.txtEOUserID.Enabled = false;
						this.txtEOPassword.Enabled = false;
						this.btnTestCredentials.Enabled = false;
					}
				}
				else
				{
					this.chkTransferEmail.Enabled = true;
					this.lblTransferManual03.Enabled = true;
					this.chkExchangeUsingEOforMailing.Enabled = false;
					this.lblEOUserID.Enabled = false;
					this.lblEOPassword.Enabled = false;
					this.txtEOUserID.Enabled = false;
					this.txtEOPassword.Enabled = false;
					this.btnTestCredentials.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Enables or disables mail transfer and every credential control by this box alone,
		/// without looking at the ADPrep setting.
		/// </summary>
		private void chkExchangeUsingEOforMailing_CheckedChanged(object sender, EventArgs e)
		{
			this.config.UsingEOforMailing = this.chkExchangeUsingEOforMailing.Checked;
			if (this.chkExchangeUsingEOforMailing.Checked)
			{
				this.chkTransferEmail.Enabled = true;
				this.lblTransferManual03.Enabled = true;
				this.lblEOUserID.Enabled = true;
				this.lblEOPassword.Enabled = true;
				this.txtEOUserID.Enabled = true;
				this.txtEOPassword.Enabled = true;
				this.btnTestCredentials.Enabled = true;
				return;
			}
			this.chkTransferEmail.Enabled = false;
			this.lblTransferManual03.Enabled = false;
			this.lblEOUserID.Enabled = false;
			this.lblEOPassword.Enabled = false;
			this.txtEOUserID.Enabled = false;
			this.txtEOPassword.Enabled = false;
			this.btnTestCredentials.Enabled = false;
		}
		private void txtEOUserID_TextChanged(object sender, EventArgs e)
		{
			this.config.EOUserId = this.txtEOUserID.Text;
		}
		/// <summary>
		/// Every keystroke writes the whole text into config.
		/// </summary>
		private void txtEOPassword_TextChanged(object sender, EventArgs e)
		{
			this.config.EOPassword = this.txtEOPassword.Text;
		}
		/// <summary>
		/// Unsaved settings are handled before testing. Yes saves them. No throws them away by
		/// replacing config with a new ConfigHandler and copying its values back into every
		/// settings control. The test runs in either case.
		/// </summary>
		private void btnTestCredentials_Click(object sender, EventArgs e)
		{
			if (!this.config.Saved)
			{
				if (DialogResult.Yes == MessageBox.Show("Do you want save this settings?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					this.config.save();
					this.saveButtons();
					try
					{
						// The attachment check box is derived from the value, where 0 means
						// unchecked, matching how 0 stands for the limit being off.
						if (this.dinputSettingsAlteTiaMailAttachmentSize.Value == 0.0)
						{
							this.chkSettingsAlteTiaMailAttachmentSize.Checked = false;
						}
						else
						{
							this.chkSettingsAlteTiaMailAttachmentSize.Checked = true;
						}
					}
					catch (Exception)
					{
					}
				}
				else
				{
					// Every settings control is refilled from the new instance. Filling them runs
					// their change handlers, which write the same values into it.
					this.config = new ConfigHandler();
					this.cboSettingsImportSourceDomain.Text = this.config.SourceDomainProperty;
					this.cboSettingsImportMarks.Text = this.config.MarkProperty;
					this.chkSettingsImportMarksDelete.Checked = this.config.MarkDelete;
					this.chkSettingsImportMarksChanged.Checked = this.config.MarkChange;
					this.chkSettingsImportMarksCreated.Checked = this.config.MarkCreate;
					this.cboSettingsExchangeOnline.Text = this.config.ExchangeOnlineProperty;
					this.iinputSettingsLoggingDays.Value = this.config.LogfilesDays;
					this.txtSettingsLogfileDirectory.Text = this.config.LogfileDirectory;
					this.iinputAlteTiaArchivMailsDay.Value = this.config.AlteTiaArchivMailsDays;
					this.dinputSettingsAlteTiaMailAttachmentSize.Value = this.config.AlteTiaMailAttachmentSize;
					this.iinputSettingsAlteTiaMailLostPacketDays.Value = this.config.AlteTiaMailLostPacketDays;
					this.rbExchangeManualSetting.Checked = this.config.EWSAutodiscoverManual;
					this.rbExchangeOnlyADPrep.Checked = this.config.NoExchangeOnlyADPrep;
					this.chkExchangeUsingEOforMailing.Checked = this.config.UsingEOforMailing;
					this.txtEOUserID.Text = this.config.EOUserId;
					this.txtEOPassword.Text = this.config.EOPassword;
					this.txtExchangeURL.Text = this.config.EWSAutodiscoverURL;
					this.lblSettingsChooseGCName.Text = this.config.GlobalCatalogName;
					this.chkSettingsChooseGC.Checked = this.config.GlobalCatalog;
					// Saved is set only after all controls are filled, and saveButtons then
					// refreshes the buttons from it.
					this.config.Saved = true;
					this.saveButtons();
					// SavedEvent is subscribed on the new instance, since the replaced object's
					// handlers do not move over to it.
					this.config.SavedEvent += new EventHandler2(this.saveButtons);
					try
					{
						if (this.dinputSettingsAlteTiaMailAttachmentSize.Value == 0.0)
						{
							this.chkSettingsAlteTiaMailAttachmentSize.Checked = false;
						}
						else
						{
							this.chkSettingsAlteTiaMailAttachmentSize.Checked = true;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			this.testCredentials(sender, e);
		}
		/// <summary>
		/// Shows a splash form and disables the test button, then resets DataFileHandler.bCancel
		/// before calling testEWSCredentials. The call takes policy by ref, so it may replace the
		/// field, and its out text is shown to the user. On an exception the splash is closed and
		/// the message shown, and the result stays false. The button is enabled again on both
		/// paths.
		/// </summary>
		public bool testCredentials(object sender, EventArgs e)
		{
			bool result = false;
			FrmSplash frmSplash = new FrmSplash();
			try
			{
				frmSplash.Message.Text = "Connecting Exchange Online ...";
				frmSplash.Footer.Text = "This may take several minutes. Please wait.";
				frmSplash.Show();
				Application.DoEvents();
				this.btnTestCredentials.Enabled = false;
				string text = string.Empty;
				Application.DoEvents();
				try
				{
					DataFileHandler.bCancel = false;
				}
				catch (Exception)
				{
				}

				result = new EOHelper().testEWSCredentials(sender, e, ref this.policy, out text);
				frmSplash.Close();
				Application.DoEvents();
				MessageBox.Show(text, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				frmSplash.Close();
				Application.DoEvents();
				MessageBox.Show(ex.Message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.DoEvents();
			}
			this.btnTestCredentials.Enabled = true;
			return result;
		}
	}
}
