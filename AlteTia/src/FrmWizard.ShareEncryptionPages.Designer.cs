using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using libdrawing = System.Drawing;
using System.Management;
using System.Security.Principal;

using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using nsLicense;
using AlteTiaLibrary;
using Ionic.Zip;


namespace AlteTia
{
    /// <summary>
    /// Configuration wizard.
    /// </summary>
	public partial class FrmWizard : MetroForm
	{

        /// <summary>
        /// Lays out the FTP, network share, encryption and schedule pages; both key buttons start
        /// disabled.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            //
            // lblFTPProxyAddress
            //
            this.lblFTPProxyAddress.Location = new System.Drawing.Point(6, 8);
            this.lblFTPProxyAddress.Name = "lblFTPProxyAddress";
            this.lblFTPProxyAddress.Size = new System.Drawing.Size(101, 23);
            this.lblFTPProxyAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblFTPProxyAddress.TabIndex = 0;
            this.lblFTPProxyAddress.Text = "Address / Port";
            //
            // gpFTPAccessInformation
            //
            this.gpFTPAccessInformation.BackColor = System.Drawing.Color.White;
            this.gpFTPAccessInformation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.gpFTPAccessInformation.Controls.Add(this.txtFTPPassword);
            this.gpFTPAccessInformation.Controls.Add(this.lblFTPPassword);
            this.gpFTPAccessInformation.Controls.Add(this.txtFTPUsername);
            this.gpFTPAccessInformation.Controls.Add(this.lblFTPUsername);
            this.gpFTPAccessInformation.Location = new System.Drawing.Point(250, 76);
            this.gpFTPAccessInformation.Name = "gpFTPAccessInformation";
            this.gpFTPAccessInformation.Size = new System.Drawing.Size(424, 89);
            // 
            // 
            // 
            this.gpFTPAccessInformation.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpFTPAccessInformation.Style.BackColorGradientAngle = 90;
            this.gpFTPAccessInformation.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpFTPAccessInformation.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderBottomWidth = 1;
            this.gpFTPAccessInformation.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpFTPAccessInformation.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderLeftWidth = 1;
            this.gpFTPAccessInformation.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderRightWidth = 1;
            this.gpFTPAccessInformation.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFTPAccessInformation.Style.BorderTopWidth = 1;
            this.gpFTPAccessInformation.Style.CornerDiameter = 4;
            this.gpFTPAccessInformation.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpFTPAccessInformation.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpFTPAccessInformation.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpFTPAccessInformation.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gpFTPAccessInformation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gpFTPAccessInformation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFTPAccessInformation.TabIndex = 4;
            this.gpFTPAccessInformation.Text = "Access Information";
            // 
            // txtFTPPassword
            // 
            this.txtFTPPassword.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFTPPassword.Border.Class = "TextBoxBorder";
            this.txtFTPPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPPassword.ForeColor = System.Drawing.Color.Black;
            this.txtFTPPassword.Location = new System.Drawing.Point(113, 37);
            this.txtFTPPassword.Name = "txtFTPPassword";
            this.txtFTPPassword.PasswordChar = '*';
            this.txtFTPPassword.Size = new System.Drawing.Size(288, 22);
            this.txtFTPPassword.TabIndex = 3;
            this.txtFTPPassword.TextChanged += new System.EventHandler(this.txtFTPPassword_TextChanged);
            //
            // lblFTPPassword
            //
            this.lblFTPPassword.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblFTPPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPPassword.ForeColor = System.Drawing.Color.Black;
            this.lblFTPPassword.Location = new System.Drawing.Point(6, 37);
            this.lblFTPPassword.Name = "lblFTPPassword";
            this.lblFTPPassword.Size = new System.Drawing.Size(86, 23);
            this.lblFTPPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblFTPPassword.TabIndex = 2;
            this.lblFTPPassword.Text = "Password";
            //
            // txtFTPUsername
            //
            this.txtFTPUsername.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFTPUsername.Border.Class = "TextBoxBorder";
            this.txtFTPUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPUsername.ForeColor = System.Drawing.Color.Black;
            this.txtFTPUsername.Location = new System.Drawing.Point(113, 9);
            this.txtFTPUsername.Name = "txtFTPUsername";
            this.txtFTPUsername.Size = new System.Drawing.Size(288, 20);
            this.txtFTPUsername.TabIndex = 1;
            this.txtFTPUsername.TextChanged += new System.EventHandler(this.txtFTPUsername_TextChanged);
            //
            // lblFTPUsername
            //
            this.lblFTPUsername.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblFTPUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPUsername.ForeColor = System.Drawing.Color.Black;
            this.lblFTPUsername.Location = new System.Drawing.Point(6, 9);
            this.lblFTPUsername.Name = "lblFTPUsername";
            this.lblFTPUsername.Size = new System.Drawing.Size(86, 23);
            this.lblFTPUsername.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblFTPUsername.TabIndex = 0;
            this.lblFTPUsername.Text = "User name";
            // 
            // lblFTPuri2
            // 
            // 
            // 
            // 
            this.lblFTPuri2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPuri2.ForeColor = System.Drawing.Color.Black;
            this.lblFTPuri2.Location = new System.Drawing.Point(331, 4);
            this.lblFTPuri2.Name = "lblFTPuri2";
            this.lblFTPuri2.Size = new System.Drawing.Size(226, 23);
            this.lblFTPuri2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblFTPuri2.TabIndex = 1;
            this.lblFTPuri2.Text = "ftp://ftp.mycompany.com/exp.xml ";
            // 
            // txtFTPuri
            // 
            this.txtFTPuri.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFTPuri.Border.Class = "TextBoxBorder";
            this.txtFTPuri.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPuri.ForeColor = System.Drawing.Color.Black;
            this.txtFTPuri.Location = new System.Drawing.Point(331, 31);
            this.txtFTPuri.Name = "txtFTPuri";
            this.txtFTPuri.Size = new System.Drawing.Size(343, 20);
            this.txtFTPuri.TabIndex = 3;
            this.txtFTPuri.TextChanged += new System.EventHandler(this.txtFTPuri_TextChanged);
            // 
            // lblFTPuri
            // 
            // 
            // 
            // 
            this.lblFTPuri.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFTPuri.ForeColor = System.Drawing.Color.Black;
            this.lblFTPuri.Location = new System.Drawing.Point(250, 30);
            this.lblFTPuri.Name = "lblFTPuri";
            this.lblFTPuri.Size = new System.Drawing.Size(75, 23);
            this.lblFTPuri.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblFTPuri.TabIndex = 2;
            this.lblFTPuri.Text = "URI";
            //
            // labelX3
            //
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Location = new System.Drawing.Point(250, 5);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(51, 18);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "via FTP";
            //
            // Network Share
            //
            this.wpNetworkShare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); this.wpNetworkShare.AntiAlias = false;
            this.wpNetworkShare.BackColor = System.Drawing.Color.Transparent;
            this.wpNetworkShare.Controls.Add(this.lblCompressShare1i);
            this.wpNetworkShare.Controls.Add(this.chkCompressShare);
            this.wpNetworkShare.Controls.Add(this.lblTestShare01i);
            this.wpNetworkShare.Controls.Add(this.lblSharePassword01i);
            this.wpNetworkShare.Controls.Add(this.lblShareUsername01i);
            this.wpNetworkShare.Controls.Add(this.lblShareDomain01i);
            this.wpNetworkShare.Controls.Add(this.lblSharePath01i);
            this.wpNetworkShare.Controls.Add(this.btnTestNetworkShare);
            this.wpNetworkShare.Controls.Add(this.gpShareAccessInformation);
            this.wpNetworkShare.Controls.Add(this.lblSharePath2);
            this.wpNetworkShare.Controls.Add(this.lblSharePath);
            this.wpNetworkShare.Controls.Add(this.txtSharePath);
            this.wpNetworkShare.Controls.Add(this.labelX4);
            this.wpNetworkShare.Location = new System.Drawing.Point(7, 102);
            this.wpNetworkShare.Name = "wpNetworkShare";
            this.wpNetworkShare.PageDescription = "< Wizard step description >";
            this.wpNetworkShare.PageTitle = "Via network share";
            this.wpNetworkShare.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpNetworkShare.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpNetworkShare.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpNetworkShare.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpNetworkShare.TabIndex = 11;
            //
            // chkCompressShare
            //
            this.chkCompressShare.AutoSize = true;
            // 
            // 
            // 
            this.chkCompressShare.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompressShare.ForeColor = System.Drawing.Color.Black;
            this.chkCompressShare.Location = new System.Drawing.Point(250, 84);
            this.chkCompressShare.Name = "chkCompressShare";
            this.chkCompressShare.Size = new System.Drawing.Size(97, 15);
            this.chkCompressShare.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.chkCompressShare.TabIndex = 58;
            this.chkCompressShare.Text = "Compress data";
            this.chkCompressShare.CheckedChanged += new System.EventHandler(this.chkCompressShare_CheckedChanged);
            // 
            // btnTestNetworkShare
            // 
            this.btnTestNetworkShare.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestNetworkShare.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTestNetworkShare.Location = new System.Drawing.Point(250, 318);
            this.btnTestNetworkShare.Name = "btnTestNetworkShare";
            this.btnTestNetworkShare.Size = new System.Drawing.Size(75, 23);
            this.btnTestNetworkShare.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnTestNetworkShare.TabIndex = 14;
            this.btnTestNetworkShare.Text = "Test";
            this.btnTestNetworkShare.Click += new System.EventHandler(this.btnTestNetworkShare_Click);
            //
            // gpShareAccessInformation
            //
            this.gpShareAccessInformation.BackColor = System.Drawing.Color.White;
            this.gpShareAccessInformation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.gpShareAccessInformation.Controls.Add(this.txtSharePassword);
            this.gpShareAccessInformation.Controls.Add(this.lblSharePassword);
            this.gpShareAccessInformation.Controls.Add(this.txtShareUsername);
            this.gpShareAccessInformation.Controls.Add(this.lblShareUsername);
            this.gpShareAccessInformation.Controls.Add(this.txtShareDomain);
            this.gpShareAccessInformation.Controls.Add(this.lblShareDomain);
            this.gpShareAccessInformation.Location = new System.Drawing.Point(250, 110);
            this.gpShareAccessInformation.Name = "gpShareAccessInformation";
            this.gpShareAccessInformation.Size = new System.Drawing.Size(412, 198);
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.gpShareAccessInformation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gpShareAccessInformation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpShareAccessInformation.TabIndex = 13;
            this.gpShareAccessInformation.Text = "Access Information";
            //
            // txtSharePassword
            //
            this.txtSharePassword.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtSharePassword.Border.Class = "TextBoxBorder";
            this.txtSharePassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSharePassword.ForeColor = System.Drawing.Color.Black;
            this.txtSharePassword.Location = new System.Drawing.Point(80, 120);
            this.txtSharePassword.Name = "txtSharePassword";
            this.txtSharePassword.PasswordChar = '*';
            this.txtSharePassword.Size = new System.Drawing.Size(304, 22);
            this.txtSharePassword.TabIndex = 5;
            this.txtSharePassword.TextChanged += new System.EventHandler(this.txtSharePassword_TextChanged);
            //
            //lblSharePassword
            //
            this.lblSharePassword.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSharePassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePassword.ForeColor = System.Drawing.Color.Black;
            this.lblSharePassword.Location = new System.Drawing.Point(5, 120);
            this.lblSharePassword.Name = "lblSharePassword";
            this.lblSharePassword.Size = new System.Drawing.Size(75, 23);
            this.lblSharePassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblSharePassword.TabIndex = 4;
            this.lblSharePassword.Text = "Password";
            //
            // txtShareUsername
            //
            this.txtShareUsername.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtShareUsername.Border.Class = "TextBoxBorder";
            this.txtShareUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtShareUsername.ForeColor = System.Drawing.Color.Black;
            this.txtShareUsername.Location = new System.Drawing.Point(80, 70);
            this.txtShareUsername.Name = "txtShareUsername";
            this.txtShareUsername.Size = new System.Drawing.Size(304, 20);
            this.txtShareUsername.TabIndex = 3;
            this.txtShareUsername.TextChanged += new System.EventHandler(this.txtShareUsername_TextChanged);
            //
            //lblShareUsername
            //
            this.lblShareUsername.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblShareUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareUsername.ForeColor = System.Drawing.Color.Black;
            this.lblShareUsername.Location = new System.Drawing.Point(5, 70);
            this.lblShareUsername.Name = "lblShareUsername";
            this.lblShareUsername.Size = new System.Drawing.Size(75, 23);
            this.lblShareUsername.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblShareUsername.TabIndex = 2;
            this.lblShareUsername.Text = "User name";
            //
            // txtShareDomain
            //
            this.txtShareDomain.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtShareDomain.Border.Class = "TextBoxBorder";
            this.txtShareDomain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtShareDomain.ForeColor = System.Drawing.Color.Black;
            this.txtShareDomain.Location = new System.Drawing.Point(80, 20);
            this.txtShareDomain.Name = "txtShareDomain";
            this.txtShareDomain.Size = new System.Drawing.Size(304, 20);
            this.txtShareDomain.TabIndex = 1;
            this.txtShareDomain.TextChanged += new System.EventHandler(this.txtShareDomain_TextChanged);
            //
            //lblShareDomain
            //
            this.lblShareDomain.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblShareDomain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShareDomain.ForeColor = System.Drawing.Color.Black;
            this.lblShareDomain.Location = new System.Drawing.Point(5, 20);
            this.lblShareDomain.Name = "lblShareDomain";
            this.lblShareDomain.Size = new System.Drawing.Size(75, 23);
            this.lblShareDomain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblShareDomain.TabIndex = 0;
            this.lblShareDomain.Text = "Domain";
            // 
            // lblSharePath2
            // 
            // 
            // 
            // 
            this.lblSharePath2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePath2.ForeColor = System.Drawing.Color.Black;
            this.lblSharePath2.Location = new System.Drawing.Point(310, 29);
            this.lblSharePath2.Name = "lblSharePath2";
            this.lblSharePath2.Size = new System.Drawing.Size(209, 23);
            this.lblSharePath2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblSharePath2.TabIndex = 12;
            this.lblSharePath2.Text = "\\\\server\\share\\datafile.xml";
            // 
            // lblSharePath
            // 
            // 
            // 
            // 
            this.lblSharePath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSharePath.ForeColor = System.Drawing.Color.Black;
            this.lblSharePath.Location = new System.Drawing.Point(250, 58);
            this.lblSharePath.Name = "lblSharePath";
            this.lblSharePath.Size = new System.Drawing.Size(54, 23);
            this.lblSharePath.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.lblSharePath.TabIndex = 11;
            this.lblSharePath.Text = "Path";
            //
            // txtSharePath
            //
            this.txtSharePath.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtSharePath.Border.Class = "TextBoxBorder";
            this.txtSharePath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSharePath.ForeColor = System.Drawing.Color.Black;
            this.txtSharePath.Location = new System.Drawing.Point(310, 58);
            this.txtSharePath.Name = "txtSharePath";
            this.txtSharePath.Size = new System.Drawing.Size(352, 20);
            this.txtSharePath.TabIndex = 10;
            this.txtSharePath.TextChanged += new System.EventHandler(this.txtSharePath_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Location = new System.Drawing.Point(250, 5);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(113, 18);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX4.TabIndex = 9;
            this.labelX4.Text = "via network share";
            //
            // Encryption
            //
            this.wpEncryption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); this.wpEncryption.AntiAlias = false;
            this.wpEncryption.BackColor = System.Drawing.Color.Transparent;
            this.wpEncryption.Controls.Add(this.lblEncryption04i);
            this.wpEncryption.Controls.Add(this.lblEncryption03i);
            this.wpEncryption.Controls.Add(this.lblEncryption02i);
            this.wpEncryption.Controls.Add(this.lblEncryption01i);
            this.wpEncryption.Controls.Add(this.labelX29);
            this.wpEncryption.Controls.Add(this.labelX28);
            this.wpEncryption.Controls.Add(this.btnEncryptionKeyOpen);
            this.wpEncryption.Controls.Add(this.btnEncryptionKeyGenerate);
            this.wpEncryption.Controls.Add(this.labelX27);
            this.wpEncryption.Controls.Add(this.labelX26);
            this.wpEncryption.Controls.Add(this.labelX25);
            this.wpEncryption.Controls.Add(this.chkEncryptionAsymmetric);
            this.wpEncryption.Controls.Add(this.labelX11);
            this.wpEncryption.Controls.Add(this.chkEncryptionSymmetric);
            this.wpEncryption.Controls.Add(this.labelX10);
            this.wpEncryption.Location = new System.Drawing.Point(7, 102);
            this.wpEncryption.Name = "wpEncryption";
            this.wpEncryption.PageDescription = "Encryption";
            this.wpEncryption.PageTitle = "Encryption";
            this.wpEncryption.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpEncryption.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpEncryption.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpEncryption.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpEncryption.TabIndex = 18;
            // 
            // labelX29
            // 
            // 
            // 
            // 
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.ForeColor = System.Drawing.Color.Black;
            this.labelX29.Location = new System.Drawing.Point(381, 299);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(284, 35);
            this.labelX29.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX29.TabIndex = 18;
            this.labelX29.Text = "Generate Key: A file is created which you may send to your partner.";
            this.labelX29.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX29.WordWrap = true;
            // 
            // labelX28
            // 
            // 
            // 
            // 
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.ForeColor = System.Drawing.Color.Black;
            this.labelX28.Location = new System.Drawing.Point(381, 258);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(284, 35);
            this.labelX28.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX28.TabIndex = 17;
            this.labelX28.Text = "Open Key : Insert file you received from your partner.";
            this.labelX28.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX28.WordWrap = true;
            // 
            // btnEncryptionKeyOpen
            // 
            this.btnEncryptionKeyOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEncryptionKeyOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEncryptionKeyOpen.Enabled = false;
            this.btnEncryptionKeyOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnEncryptionKeyOpen.Image")));
            this.btnEncryptionKeyOpen.Location = new System.Drawing.Point(250, 258);
            this.btnEncryptionKeyOpen.Name = "btnEncryptionKeyOpen";
            this.btnEncryptionKeyOpen.Size = new System.Drawing.Size(114, 35);
            this.btnEncryptionKeyOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnEncryptionKeyOpen.TabIndex = 15;
            this.btnEncryptionKeyOpen.Text = "Open key";
            this.btnEncryptionKeyOpen.Click += new System.EventHandler(this.btnEncryptionKeyOpen_Click);
            // 
            // btnEncryptionKeyGenerate
            // 
            this.btnEncryptionKeyGenerate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEncryptionKeyGenerate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEncryptionKeyGenerate.Enabled = false;
            this.btnEncryptionKeyGenerate.Image = ((System.Drawing.Image)(resources.GetObject("btnEncryptionKeyGenerate.Image")));
            this.btnEncryptionKeyGenerate.Location = new System.Drawing.Point(250, 299);
            this.btnEncryptionKeyGenerate.Name = "btnEncryptionKeyGenerate";
            this.btnEncryptionKeyGenerate.Size = new System.Drawing.Size(114, 35);
            this.btnEncryptionKeyGenerate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnEncryptionKeyGenerate.TabIndex = 16;
            this.btnEncryptionKeyGenerate.Text = "Generate key";
            this.btnEncryptionKeyGenerate.Click += new System.EventHandler(this.btnEncryptionKeyGenerate_Click);
            // 
            // labelX27
            // 
            // 
            // 
            // 
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.ForeColor = System.Drawing.Color.Black;
            this.labelX27.Location = new System.Drawing.Point(266, 199);
            this.labelX27.Name = "labelX27";
            this.labelX27.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelX27.Size = new System.Drawing.Size(399, 35);
            this.labelX27.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX27.TabIndex = 14;
            this.labelX27.Text = "Export: Store the received file with the public key you received from your partner" +
    ".";
            this.labelX27.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX27.WordWrap = true;
            // 
            // labelX26
            // 
            // 
            // 
            // 
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.ForeColor = System.Drawing.Color.Black;
            this.labelX26.Location = new System.Drawing.Point(266, 168);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(399, 25);
            this.labelX26.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX26.TabIndex = 13;
            this.labelX26.Text = "Import: Create a public key and send this key to your partner.";
            this.labelX26.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX26.WordWrap = true;
            // 
            // labelX25
            // 
            // 
            // 
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.ForeColor = System.Drawing.Color.Black;
            this.labelX25.Location = new System.Drawing.Point(266, 107);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(399, 26);
            this.labelX25.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX25.TabIndex = 12;
            this.labelX25.Text = "Create a key and share this key with your partner.";
            this.labelX25.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX25.WordWrap = true;
            // 
            // chkEncryptionAsymmetric
            // 
            // 
            // 
            // 
            this.chkEncryptionAsymmetric.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEncryptionAsymmetric.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkEncryptionAsymmetric.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEncryptionAsymmetric.ForeColor = System.Drawing.Color.Black;
            this.chkEncryptionAsymmetric.Location = new System.Drawing.Point(250, 139);
            this.chkEncryptionAsymmetric.Name = "chkEncryptionAsymmetric";
            this.chkEncryptionAsymmetric.Size = new System.Drawing.Size(162, 23);
            this.chkEncryptionAsymmetric.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.chkEncryptionAsymmetric.TabIndex = 11;
            this.chkEncryptionAsymmetric.Text = "As&ymmetric Keys ";
            this.chkEncryptionAsymmetric.CheckedChanged += new System.EventHandler(this.chkEncryption_CheckedChanged);
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.ForeColor = System.Drawing.Color.Black;
            this.labelX11.Location = new System.Drawing.Point(250, 31);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(415, 41);
            this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX11.TabIndex = 10;
            this.labelX11.Text = "Choose the security level. Encryption is used to secure the data file which conta" +
    "ins all the directory objects to synchronize.";
            this.labelX11.WordWrap = true;
            // 
            // chkEncryptionSymmetric
            // 
            // 
            // 
            // 
            this.chkEncryptionSymmetric.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEncryptionSymmetric.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkEncryptionSymmetric.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEncryptionSymmetric.ForeColor = System.Drawing.Color.Black;
            this.chkEncryptionSymmetric.Location = new System.Drawing.Point(250, 78);
            this.chkEncryptionSymmetric.Name = "chkEncryptionSymmetric";
            this.chkEncryptionSymmetric.Size = new System.Drawing.Size(162, 23);
            this.chkEncryptionSymmetric.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.chkEncryptionSymmetric.TabIndex = 9;
            this.chkEncryptionSymmetric.Text = "&Symmetric Keys";
            this.chkEncryptionSymmetric.CheckedChanged += new System.EventHandler(this.chkEncryption_CheckedChanged);
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX10.ForeColor = System.Drawing.Color.Black;
            this.labelX10.Location = new System.Drawing.Point(250, 5);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(69, 18);
            this.labelX10.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.labelX10.TabIndex = 8;
            this.labelX10.Text = "Encryption";
            //
            // wpDirectoryExport
            //
            this.wpDirectoryExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); this.wpDirectoryExport.AntiAlias = false;
            this.wpDirectoryExport.BackColor = System.Drawing.Color.Transparent;
            this.wpDirectoryExport.Location = new System.Drawing.Point(7, 102);
            this.wpDirectoryExport.Name = "wpDirectoryExport";
            this.wpDirectoryExport.PageDescription = "< Wizard step description >";
            this.wpDirectoryExport.PageTitle = "Directory Export";
            this.wpDirectoryExport.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpDirectoryExport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpDirectoryExport.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpDirectoryExport.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpDirectoryExport.TabIndex = 12;
            //
            // wpDirectoryImport
            //
            this.wpDirectoryImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); this.wpDirectoryImport.AntiAlias = false;
            this.wpDirectoryImport.BackColor = System.Drawing.Color.Transparent;
            this.wpDirectoryImport.Location = new System.Drawing.Point(7, 102);
            this.wpDirectoryImport.Name = "wpDirectoryImport";
            this.wpDirectoryImport.PageDescription = "< Wizard step description >";
            this.wpDirectoryImport.PageTitle = "Directory Import";
            this.wpDirectoryImport.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpDirectoryImport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpDirectoryImport.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpDirectoryImport.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpDirectoryImport.TabIndex = 19;
            //
            // wpLogs
            //
            this.wpLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); this.wpLogs.AntiAlias = false;
            this.wpLogs.AutoScroll = true;
            this.wpLogs.BackColor = System.Drawing.Color.Transparent;
            this.wpLogs.Location = new System.Drawing.Point(7, 102);
            this.wpLogs.Name = "wpLogs";
            this.wpLogs.PageDescription = "< Wizard step description >";
            this.wpLogs.PageTitle = "Status notification emails";
            this.wpLogs.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpLogs.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpLogs.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpLogs.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpLogs.TabIndex = 15;
            //
            // wpScheduleService
            //
            this.wpScheduleService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.wpScheduleService.AntiAlias = false;
            this.wpScheduleService.BackColor = System.Drawing.Color.Transparent;
            this.wpScheduleService.Controls.Add(this.lblScheduleMonthly01i);
            this.wpScheduleService.Controls.Add(this.lblScheduleWeekly01i);
            this.wpScheduleService.Controls.Add(this.lblScheduleNo01i);
            this.wpScheduleService.Controls.Add(this.groupPanel2);
            this.wpScheduleService.Controls.Add(this.chkScheduleMonthly);
            this.wpScheduleService.Controls.Add(this.chkScheduleNo);
            this.wpScheduleService.Controls.Add(this.chkScheduleWeekly);
            this.wpScheduleService.Controls.Add(this.labelX19);
            this.wpScheduleService.Location = new System.Drawing.Point(7, 102);
            this.wpScheduleService.Name = "wpScheduleService";
            this.wpScheduleService.PageDescription = "< Wizard step description >";
            this.wpScheduleService.PageTitle = "Schedule service";
            this.wpScheduleService.Size = new System.Drawing.Size(718, 347);
            // 
            // 
            // 
            this.wpScheduleService.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpScheduleService.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wpScheduleService.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpScheduleService.TabIndex = 14;
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.White;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.groupPanel2.Controls.Add(this.tabControlSchedule);
            this.groupPanel2.Location = new System.Drawing.Point(250, 85);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(463, 256);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 31;
            // 
            // tabControlSchedule
            // 
            this.tabControlSchedule.BackColor = System.Drawing.Color.Transparent;
            this.tabControlSchedule.CanReorderTabs = true;
            this.tabControlSchedule.Controls.Add(this.tabScheduleWeekly);
            this.tabControlSchedule.Controls.Add(this.tabScheduleMonthly);
            this.tabControlSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSchedule.ForeColor = System.Drawing.Color.Black;
            this.tabControlSchedule.Location = new System.Drawing.Point(0, 0);
            this.tabControlSchedule.Name = "tabControlSchedule";
            this.tabControlSchedule.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.tabControlSchedule.SelectedTabIndex = 1;
            this.tabControlSchedule.Size = new System.Drawing.Size(457, 250);
            this.tabControlSchedule.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabControlSchedule.TabIndex = 30;
            this.tabControlSchedule.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            // 
            // 
            // 
            this.tabControlSchedule.Tabs.Add(this.tabItemScheduleWeekly);
            // 
            // 
            // 
            this.tabControlSchedule.Tabs.Add(this.tabItemScheduleMonthly);
            this.tabControlSchedule.Text = "tabControl1";
            // 
            // tabScheduleWeekly
            // 
            this.tabScheduleWeekly.Controls.Add(this.pnScheduleWeekly);
            this.tabScheduleWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabScheduleWeekly.Location = new System.Drawing.Point(0, 27);
            this.tabScheduleWeekly.Name = "tabScheduleWeekly";
            this.tabScheduleWeekly.Padding = new System.Windows.Forms.Padding(1);
            this.tabScheduleWeekly.Size = new System.Drawing.Size(457, 223);
            // 
            // 
            // 
            this.tabScheduleWeekly.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabScheduleWeekly.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabScheduleWeekly.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabScheduleWeekly.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabScheduleWeekly.Style.GradientAngle = 90;
            this.tabScheduleWeekly.TabIndex = 1;
            this.tabScheduleWeekly.TabItem = this.tabItemScheduleWeekly;
            // 
            // pnScheduleWeekly
            // 
            this.pnScheduleWeekly.AutoScroll = true;
            // 
            // 
            // 
            this.pnScheduleWeekly.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnScheduleWeekly.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pnScheduleWeekly.Controls.Add(this.labelX22);
            this.pnScheduleWeekly.Controls.Add(this.labelX23);
            this.pnScheduleWeekly.Controls.Add(this.iinputWeeklyMinutesEndTime);
            this.pnScheduleWeekly.Controls.Add(this.labelX30);
            this.pnScheduleWeekly.Controls.Add(this.iinputWeeklyHourEndTime);
            this.pnScheduleWeekly.Controls.Add(this.labelX8);
            this.pnScheduleWeekly.Controls.Add(this.cboMultitimesWeekly);
            this.pnScheduleWeekly.Controls.Add(this.checkBoxEveryDay);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleThursday);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleSunday);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleWednesday);
            this.pnScheduleWeekly.Controls.Add(this.lblWeeklyMinutes);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleSaturday);
            this.pnScheduleWeekly.Controls.Add(this.iinputWeeklyMinutes);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleTuesday);
            this.pnScheduleWeekly.Controls.Add(this.lblWeeklyHour);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleFriday);
            this.pnScheduleWeekly.Controls.Add(this.iinputWeeklyHour);
            this.pnScheduleWeekly.Controls.Add(this.chkScheduleMonday);
            this.pnScheduleWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnScheduleWeekly.Location = new System.Drawing.Point(1, 1);
            this.pnScheduleWeekly.Name = "pnScheduleWeekly";
            this.pnScheduleWeekly.Size = new System.Drawing.Size(455, 221);
            // 
            // 
            // 
            this.pnScheduleWeekly.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnScheduleWeekly.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnScheduleWeekly.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnScheduleWeekly.Style.GradientAngle = 90;
            this.pnScheduleWeekly.TabIndex = 0;
            // 
            // labelX22
            // 
            // 
            // 
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.ForeColor = System.Drawing.Color.Black;
            this.labelX22.Location = new System.Drawing.Point(10, 186);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(67, 23);
            this.labelX22.TabIndex = 74;
            this.labelX22.Text = "end time";
            // 
            // labelX23
            // 
            this.labelX23.AutoSize = true;
            // 
            // 
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.ForeColor = System.Drawing.Color.Black;
            this.labelX23.Location = new System.Drawing.Point(220, 187);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(20, 15);
        }
    }
}
