/*
 * Fills the wizard's fixed captions and hover help for one policy, choosing export or import
 * wording from the prefix of the policy's direction string. setTexte reads policy.Direction and
 * runs at most one of two blocks. Each block sets the Text of a few labels and checkboxes and
 * attaches a DotNetBar super tooltip to each small help label. Both blocks touch the same set of
 * controls, so calling the method again after the direction changes replaces every caption and
 * tooltip from the earlier call. No policy value other than Direction is read, and the picture
 * shown in every tooltip comes from one resource entry.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Management;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Keyboard;
using DevComponents.DotNetBar.Metro;
using AlteTiaLibrary;
using nsLicense;
using Microsoft.Win32;

namespace AlteTia
{
    public partial class FrmWizard : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Must run after policy is assigned and after superTooltip1 and all the labels exist,
        /// because every statement uses them; a null Direction makes the first StartsWith call
        /// throw. The two checks are separate ifs rather than if/else, but a string cannot start
        /// with both prefixes, so at most one block runs. A direction with neither prefix leaves
        /// every caption and tooltip exactly as it was before the call.
        /// </summary>
        private void setTexte()
        {

            // ----- SET TEXTE -----
            if (policy.Direction.StartsWith(DirectionType.export.ToString()))
            {

                // The prefix is the enum member's name, so any direction that begins with export
                // followed by any suffix lands here. The comparison is case-sensitive, so a value
                // that starts with a capital letter matches neither block.
                this.lblTransferManual02.Text = "Export to a file.";
                // Every tooltip in this method is built the same way: header text, an empty second
                // string, the body text, the image stored under the resource key
                // lblTransferManual02i.SuperTooltip, null for the second image, the System colour
                // scheme, and the same two flags and zero size. Reusing one key gives all help
                // icons the same picture, and resources.GetObject is called again for each tooltip
                // rather than once.
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual02i, new DevComponents.DotNetBar.SuperTooltipInfo("Export to a file.", "", "Directory information will be stored in a local file.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Caption and tooltip header carry the same string here and for the other transfer
                // options, so a wording change must be made in both arguments to keep them in
                // step.
                this.lblTransferManual03.Text = "Send directory information by email.";
                // In the export block the transfer options describe sending data out: email
                // attachment, share and FTP upload. The import block reuses these exact controls
                // with receiving wording, which is why a later call with the other direction
                // overwrites them completely.
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual03i, new DevComponents.DotNetBar.SuperTooltipInfo("Send directory information by email.", "", "AlteTia automatically sends the directory information as an email attachment to the destination exchange organization.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // This is the network share option; the share detail tooltips further down (path,
                // domain, user name, password, test) explain the fields that belong to it.
                this.lblTransferManual04.Text = "Store directory information to a network share.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual04i, new DevComponents.DotNetBar.SuperTooltipInfo("Store directory information to a network share.", "", "AlteTia automatically stores the directory information on a network share that is accessible for both exchange organizations.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The FTP option's detail tooltips are set below in this block before the share
                // ones, and the import block sets them in the opposite order. The order has no
                // effect, because each SetSuperTooltip call touches only its own label.
                this.lblTransferManual05.Text = "Upload directory information to a FTP server.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual05i, new DevComponents.DotNetBar.SuperTooltipInfo("Upload directory information to a FTP server.", "", "AlteTia automatically stores the directory information to a FTP server that is accessible for both exchange organizations.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The same checkbox reads Encrypt here and Decrypt in the import block, while its
                // tooltip body is identical in both; only the caption and header change with
                // direction.
                this.chkTransferEncryption.Text = "Encrypt directory information.";
                // The tooltip is attached to lblTransferManual06i, a help label separate from the
                // checkbox, so the caption and the help live on two controls that must both be
                // updated.
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual06i, new DevComponents.DotNetBar.SuperTooltipInfo("Encrypt directory information.", "", "By default directory data are compressed but not encrypted. For safer transfer please select. For further details you will be prompted later.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // For export, the data file is the destination to be written. The import block
                // rewrites the same label to describe the file that is read, so one file-picker
                // label serves both directions.
                this.lblDataFileText01.Text = "Choose file on your local drive where directory information is to be stored.";
                this.superTooltip1.SetSuperTooltip(this.lblDataFileText01i, new DevComponents.DotNetBar.SuperTooltipInfo("Choose file on your local drive where directory information is to be stored.", "", "AlteTia extracts the selected objects from your active directory and stores this information into a local file. Please choose a drive, folder and file name.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // In export mode this checkbox is offered as a zip compression switch. The import
                // block gives the same control a different caption, importing every file in the
                // folder, so the meaning of its checked state, as shown to the user, follows the
                // current direction.
                this.chkCompressManual.Text = "Compress data";
                this.superTooltip1.SetSuperTooltip(this.lblCompressManual1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "", "Compress the data file to a zip file.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The FTP field labels keep whatever captions they already have; only their help
                // tooltips are set here. The URI text names an upload target, while the import
                // block describes a download source.
                this.superTooltip1.SetSuperTooltip(this.lblFTPuri01i, new DevComponents.DotNetBar.SuperTooltipInfo("URI", "", "The URI specifies the qualified name of the FTP server and file name where you want to upload the directory information.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The FTP user, password and proxy tooltips have the same wording in both blocks.
                // They are repeated so that the full set is reapplied whichever direction is
                // chosen.
                this.superTooltip1.SetSuperTooltip(this.lblFTPUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Address and port share one tooltip, so the help treats them as a single entry,
                // and it applies only when a proxy is in use.
                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyAddress01i, new DevComponents.DotNetBar.SuperTooltipInfo("Address / Port", "", "If your environment uses proxy server to gain access to the FTP server please type the name of the proxy server and the port which should be used.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Proxy domain, user name and password reuse the wording of the other credential
                // tooltips, so the same NETBIOS hint appears for the FTP proxy and for the network
                // share.
                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified FTP. Usually this is the NETBIOS name of the domain.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Only help text is attached to the test button's label; no handler is wired up
                // here, so this method leaves the test behaviour itself unchanged.
                this.superTooltip1.SetSuperTooltip(this.lblTestFTP01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the FTP server and proxy (if configured).", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // For export, the share path names where the file is written. The import block
                // changes only this path wording and leaves the domain, user, password and test
                // texts the same.
                this.superTooltip1.SetSuperTooltip(this.lblSharePath01i, new DevComponents.DotNetBar.SuperTooltipInfo("Path", "", "The path specifies the qualified name of the share and file name where you want to store the directory information.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblShareDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified network share. Usually this is the NETBIOS name of the domain.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblShareUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified network share.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblSharePassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Share test help matches the FTP test help but without the proxy clause, since no
                // proxy settings are described for the share option.
                this.superTooltip1.SetSuperTooltip(this.lblTestShare01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the share.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The share page has its own compression checkbox, separate from
                // chkCompressManual, so both must be relabelled. In import mode this one also
                // switches to the import-all-files caption.
                this.chkCompressShare.Text = "Compress data";
                this.superTooltip1.SetSuperTooltip(this.lblCompressShare1i, new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "", "Compress the data file to a zip file.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The \n\n in the body puts a blank line before the pointer to the manual. The
                // import block uses the same escape, while its folder-import tooltips break lines
                // with Environment.NewLine instead.
                this.superTooltip1.SetSuperTooltip(this.lblEncryption01i, new DevComponents.DotNetBar.SuperTooltipInfo("Symmetric Keys", "", "If you choose the symmetric keys you will use a single secret key for both, encryption and decryption. This means sender and receiver use the same key. \n\nFor further details please read the manual.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The encryption key tooltips are identical in both directions, so the key pages
                // show the same help whether data is going out or coming in.
                this.superTooltip1.SetSuperTooltip(this.lblEncryption02i, new DevComponents.DotNetBar.SuperTooltipInfo("Asymmetric Keys ", "", "If you choose asymmetric keys the key for encrypting the message differs from the key used to decrypt it. This means you use a public key to encrypt the message, whereas the private key is kept secretly and is used to decrypt the message. If you want the other exchange organization to send encrypted directory information to you, you have to generate a pair of keys and hand over the public key to the other exchange organization first. They will use the key for encryption and send you the encrypted file. \n\nFor further details please read the manual.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Open key and Generate key describe two separate ways to get a key: loading a
                // file received from the other organization, or writing a new file to hand over to
                // them.
                this.superTooltip1.SetSuperTooltip(this.lblEncryption03i, new DevComponents.DotNetBar.SuperTooltipInfo("Open key", "", "Choose the file you have received from the other exchange organization already that contains your decryption key.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblEncryption04i, new DevComponents.DotNetBar.SuperTooltipInfo("Generate key", "", "Choose a file name and AlteTia will automatically generate a file which will include the key for the other exchange organization. Please hand it over to them.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The schedule tooltips cover three choices: none, weekly and monthly. Weekly and
                // monthly share one body text, since both ask for a day and a time.
                this.superTooltip1.SetSuperTooltip(this.lblScheduleNo01i, new DevComponents.DotNetBar.SuperTooltipInfo("No schedule service", "", "This policy will never be executed automatically by AlteTia.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblScheduleWeekly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Weekly", "", "Please choose day and time to execute this profile.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblScheduleMonthly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Monthly", "", "Please choose day and time to execute this profile.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The general page tooltips (name, description, enabled) barely depend on
                // direction, yet they are set in both blocks. If Direction matches neither prefix,
                // they keep whatever text they had.
                this.superTooltip1.SetSuperTooltip(this.lblGeneralPolicy01i, new DevComponents.DotNetBar.SuperTooltipInfo("Name", "", "Enter a descriptive name for your AlteTia policy.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblGeneralDescription01i, new DevComponents.DotNetBar.SuperTooltipInfo("Description", "", "Add some comments describing your policy.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The Enabled help ties this flag to the scheduler service. This is the last
                // assignment of the export block; the import test still runs afterwards but fails,
                // because the direction cannot start with both prefixes.
                this.superTooltip1.SetSuperTooltip(this.lblGeneralEnabled01i, new DevComponents.DotNetBar.SuperTooltipInfo("Enabled", "", "If a policy is enabled the scheduler service will execute the policy at configured time.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            }

            // This second, independent test is evaluated even after the export block has run. It
            // is true only for directions that begin with the import enum name, using the same
            // case-sensitive prefix comparison.
            if (policy.Direction.StartsWith(DirectionType.import.ToString()))
            {

                // Overwrites the export wording on the same label. Switching a policy from export
                // to import and calling this method again therefore leaves no export text behind
                // on the transfer choice.
                this.lblTransferManual02.Text = "Import from a file.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual02i, new DevComponents.DotNetBar.SuperTooltipInfo("Import from a file.", "", "Directory information is stored in a local file.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The email option becomes receiving from a mail account instead of sending an
                // attachment; only the caption and tooltip change, and the control is the same one
                // used for export.
                this.lblTransferManual03.Text = "Receive directory information from email.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual03i, new DevComponents.DotNetBar.SuperTooltipInfo("Receive directory information from email.", "", "AlteTia  automatically receives the directory information from an email account.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.lblTransferManual04.Text = "Receive directory information from a network share.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual04i, new DevComponents.DotNetBar.SuperTooltipInfo("Receive directory information from a network share.", "", "AlteTia automatically recieves the directory information from a network share that is accessible for both exchange organizations.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.lblTransferManual05.Text = "Download directory information from a FTP server.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual05i, new DevComponents.DotNetBar.SuperTooltipInfo("Download directory information from a FTP server.", "", "AlteTia automatically receives the directory information from a FTP server that is accessible for both exchange organizations.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // Only the word Encrypt becomes Decrypt; the body text is copied unchanged from
                // the export block.
                this.chkTransferEncryption.Text = "Decrypt directory information.";
                this.superTooltip1.SetSuperTooltip(this.lblTransferManual06i, new DevComponents.DotNetBar.SuperTooltipInfo("Decrypt directory information.", "", "By default directory data are compressed but not encrypted. For safer transfer please select. For further details you will be prompted later.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The file label now describes a source file to read and import into active
                // directory, instead of a destination to write.
                this.lblDataFileText01.Text = "Choose file on your local drive where directory information is stored.";
                this.superTooltip1.SetSuperTooltip(this.lblDataFileText01i, new DevComponents.DotNetBar.SuperTooltipInfo("Choose file on your local drive where directory information is stored.", "", "AlteTia reads the information from a local file for importing into active directory. Please choose a drive, folder and file name, where the information is stored.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // This body is built by concatenation with Environment.NewLine, so the permission
                // note appears on its own line. It asks for modify rights for the account that
                // runs the application and service, as a condition for importing every file in the
                // folder.
                this.chkCompressManual.Text = "Import all files placed in the selected folder.";
                this.superTooltip1.SetSuperTooltip(this.lblCompressManual1i, new DevComponents.DotNetBar.SuperTooltipInfo("Import all files placed in the selected folder.", "", "When enabled, AlteTia will import all data files placed in the given folder, other than just importing the one file specified." + Environment.NewLine +
                    "To do so, the account which runs the application (and service) needs modify permissions on the folder selected.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The share path help is the only share tooltip whose wording differs from export;
                // the domain, user, password and test tooltips that follow repeat the same text.
                this.superTooltip1.SetSuperTooltip(this.lblSharePath01i, new DevComponents.DotNetBar.SuperTooltipInfo("Path", "", "The path specifies the qualified name of the share and file name where you want to receive the directory information from.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblShareDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified network share. Usually this is the NETBIOS name of the domain.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblShareUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified network share.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblSharePassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblTestShare01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the share.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The share checkbox gets the same import-all-files caption as the manual one. Its
                // tooltip, however, asks for modify rights for the account specified for the
                // share, not for the account running the application.
                this.chkCompressShare.Text = "Import all files placed in the selected folder.";
                this.superTooltip1.SetSuperTooltip(this.lblCompressShare1i, new DevComponents.DotNetBar.SuperTooltipInfo("Import all files placed in the selected folder.", "", "When enabled, AlteTia will import all data files placed in the given folder, other than just importing the one file specified." + Environment.NewLine +
                    "To do so, the account specified needs modify permissions on the folder selected.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // In import mode, the URI names where the file is downloaded from; as in export,
                // the rest of the FTP tooltips keep identical text.
                this.superTooltip1.SetSuperTooltip(this.lblFTPuri01i, new DevComponents.DotNetBar.SuperTooltipInfo("URI", "", "The URI specifies the qualified name of the FTP server and file name where you want to download the directory information.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyAddress01i, new DevComponents.DotNetBar.SuperTooltipInfo("Address / Port", "", "If your environment uses proxy server to gain access to the FTP server please type the name of the proxy server and the port which should be used.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyDomain01i, new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified FTP. Usually this is the NETBIOS name of the domain.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyUsername01i, new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblFTPProxyPassword01i, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblTestFTP01i, new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the FTP server and proxy (if configured).", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // The encryption, schedule and general tooltips from here on repeat the export
                // texts. The one exception is the Description help, which here begins with Here
                // you can.
                this.superTooltip1.SetSuperTooltip(this.lblEncryption01i, new DevComponents.DotNetBar.SuperTooltipInfo("Symmetric Keys", "", "If you choose the symmetric keys you will use a single secret key for both, encryption and decryption. This means sender and receiver use the same key. \n\nFor further details please read the manual.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblEncryption02i, new DevComponents.DotNetBar.SuperTooltipInfo("Asymmetric Keys ", "", "If you choose asymmetric keys the key for encrypting the message differs from the key used to decrypt it. This means you use a public key to encrypt the message, whereas the private key is kept secretly and is used to decrypt the message. If you want the other exchange organization to send encrypted directory information to you, you have to generate a pair of keys and hand over the public key to the other exchange organization first. They will use the key for encryption and send you the encrypted file. \n\nFor further details please read the manual.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblEncryption03i, new DevComponents.DotNetBar.SuperTooltipInfo("Open key", "", "Choose the file you have received from the other exchange organization already that contains your decryption key.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblEncryption04i, new DevComponents.DotNetBar.SuperTooltipInfo("Generate key", "", "Choose a file name and AlteTia will automatically generate a file which will include the key for the other exchange organization. Please hand it over to them.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblScheduleNo01i, new DevComponents.DotNetBar.SuperTooltipInfo("No schedule service", "", "This policy will never be executed automatically by AlteTia.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblScheduleWeekly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Weekly", "", "Please choose day and time to execute this profile.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblScheduleMonthly01i, new DevComponents.DotNetBar.SuperTooltipInfo("Monthly", "", "Please choose day and time to execute this profile.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                this.superTooltip1.SetSuperTooltip(this.lblGeneralPolicy01i, new DevComponents.DotNetBar.SuperTooltipInfo("Name", "", "Enter a descriptive name for your AlteTia policy.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // This is the only general-page text that differs between the blocks, so keeping
                // both wordings aligned means editing each block separately.
                this.superTooltip1.SetSuperTooltip(this.lblGeneralDescription01i, new DevComponents.DotNetBar.SuperTooltipInfo("Description", "", "Here you can add some comments describing your policy.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));

                // This is the last assignment of the import block. Both blocks have now set the
                // same controls, so the order in which directions are chosen never leaves mixed
                // wording behind.
                this.superTooltip1.SetSuperTooltip(this.lblGeneralEnabled01i, new DevComponents.DotNetBar.SuperTooltipInfo("Enabled", "", "If a policy is enabled the scheduler service will execute the policy at configured time.", (System.Drawing.Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            }
        }
    }
}
