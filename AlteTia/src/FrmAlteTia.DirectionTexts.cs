/*
 * Fills the form's captions and DotNetBar super tooltips with wording that fits the current
 * policy's transfer direction. The one method reads the direction from the form's policy field and
 * picks either the export or the import wording. It then writes that wording into labels, check
 * boxes and the shared superTooltip1 component; nothing is returned and no other state is changed.
 * Both branches write the same set of captions and tooltip targets, so calling the method again
 * after the direction changes replaces every direction-specific text. If the direction matches
 * neither branch, the controls keep the texts they already had.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net.Mail;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AlteTiaLibrary;
using System.DirectoryServices;

namespace AlteTia
{
    public partial class FrmAlteTia : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Relabels the policy editor for the current direction. It needs policy, superTooltip1,
        /// resources and all named controls to exist already, because every line dereferences them;
        /// a null policy or a null Direction throws before any control is touched. The method only
        /// sets display text. It does not enable, hide or read any control, and it does not look at
        /// which transfer option is selected. Because every call overwrites the same targets, it
        /// can run any number of times and the last call wins.
        /// </summary>
        private void setTexte()
                {
            // Direction is matched by prefix against the enum member's name:
            // DirectionType.export.ToString() yields the text export, so export alone or export
            // followed by more characters selects this branch. This StartsWith overload compares
            // case-sensitively under the current culture, so a value beginning with Export does
            // not match. The two if blocks are independent rather than else-if, but neither enum
            // name is a prefix of the other, so at most one block runs.
            if (policy.Direction.StartsWith(DirectionType.export.ToString()))
            {
                // Caption of the local file option. Its explanatory tooltip is attached to the
                // separate control of the same name with an i suffix, not to the caption itself.
                // The same caption and info-label pairing holds for options 03 to 05 below.
                lblTransferManual02.Text = "Export to a file.";
                // SetSuperTooltip assigns the tooltip for one control and replaces any earlier
                // one, which lets a later call in the other direction overwrite this text. The
                // header repeats the caption, the footer text is empty and the body gives the
                // detail. Every tooltip in this method looks up the same image resource, keyed
                // lblTransferManual02i.SuperTooltip, with a fresh GetObject call and a cast to
                // Image. The cast throws if the stored object is not an image; a missing key
                // yields null and a tooltip without a picture.
                superTooltip1.SetSuperTooltip(lblTransferManual02i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Export to a file.", "", "Directory information will be stored in a local file.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Email option for export. The import branch reuses this label for receiving mail
                // instead of sending it.
                lblTransferManual03.Text = "Send directory information by email.";
                // The body describes sending the data as an attachment. Only the wording is set
                // here; no mail is sent by this method.
                superTooltip1.SetSuperTooltip(lblTransferManual03i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Send directory information by email.", "", "AlteTia automatically sends the directory information as an email attachment to the destination exchange organization.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Network share option. Its tooltip sits on lblTransferManual04i, and the import
                // branch rewords both for receiving.
                lblTransferManual04.Text = "Store directory information to a network share.";
                superTooltip1.SetSuperTooltip(lblTransferManual04i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Store directory information to a network share.", "", "AlteTia automatically stores the directory information on a network share that is accessible for both exchange organizations.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // FTP option caption. The import branch turns upload into download on the same
                // label.
                lblTransferManual05.Text = "Upload directory information to a FTP server.";
                superTooltip1.SetSuperTooltip(lblTransferManual05i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Upload directory information to a FTP server.", "", "AlteTia automatically stores the directory information to a FTP server that is accessible for both exchange organizations.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // One check box serves both directions; only its caption switches between encrypt
                // here and decrypt in the import branch. Its tooltip goes on lblTransferManual06i
                // because the check box and its info label are separate controls.
                chkTransferEncryption.Text = "Encrypt directory information.";
                // The tooltip body is word for word the same in both branches; only the header
                // changes between Encrypt and Decrypt.
                superTooltip1.SetSuperTooltip(lblTransferManual06i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Encrypt directory information.", "", "By default directory data are compressed but not encrypted. For safer transfer please select. For further details you will be prompted later.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Export prompt for the data file. Here the file is a target to write to, whereas
                // the import branch words it as a source to read from.
                lblDataFileText01.Text = "Choose file on your local drive where directory information is to be stored.";
                superTooltip1.SetSuperTooltip(lblDataFileText01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Choose file on your local drive where directory information is to be stored.", "", "AlteTia extracts the selected objects from your active directory and stores this information into a local file. Please choose a drive, folder and file name.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // For export, chkCompressManual is captioned as a compression switch. The import
                // branch gives the same check box a caption about importing every file in a
                // folder. This method changes only the caption, so whatever the check box controls
                // is not altered here.
                chkCompressManual.Text = "Compress data";
                superTooltip1.SetSuperTooltip(lblCompressManual1i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "", "Compress the data file to a zip file.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // FTP tooltips follow in this order: URI, user name and password, then proxy
                // address, domain, user name and password, then the test button. No caption is set
                // for these controls, only tooltips.
                superTooltip1.SetSuperTooltip(lblFTPuri01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("URI", "", "The URI specifies the qualified name of the FTP server and file name where you want to upload the directory information.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // The same body is used for the proxy user name below and for both FTP user name
                // tooltips in the import branch; only the target control differs.
                superTooltip1.SetSuperTooltip(lblFTPUsername01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Password tooltips only name the field. The same body is reused for the FTP,
                // proxy and share passwords in both directions.
                superTooltip1.SetSuperTooltip(lblFTPPassword01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // One tooltip covers both the proxy server name and its port.
                superTooltip1.SetSuperTooltip(lblFTPProxyAddress01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Address / Port", "", "If your environment uses proxy server to gain access to the FTP server please type the name of the proxy server and the port which should be used.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Proxy domain help. The share domain tooltip further down uses the same sentence
                // with network share in place of FTP.
                superTooltip1.SetSuperTooltip(lblFTPProxyDomain01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified FTP. Usually this is the NETBIOS name of the domain.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // The proxy user name tooltip repeats the FTP user name body word for word.
                superTooltip1.SetSuperTooltip(lblFTPProxyUsername01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Proxy password, same body as the other password tooltips.
                superTooltip1.SetSuperTooltip(lblFTPProxyPassword01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Test button help. Its text is identical in the export and import branches.
                superTooltip1.SetSuperTooltip(lblTestFTP01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the FTP server and proxy (if configured).",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Share tooltips follow: path, domain, user name, password and test. Of these,
                // only the path body has different wording in the import branch.
                superTooltip1.SetSuperTooltip(lblSharePath01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Path", "", "The path specifies the qualified name of the share and file name where you want to store the directory information.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Share domain, the same in both directions.
                superTooltip1.SetSuperTooltip(lblShareDomain01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified network share. Usually this is the NETBIOS name of the domain.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Share user name, the same in both directions.
                superTooltip1.SetSuperTooltip(lblShareUsername01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified network share.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Share password, the same body as every other password tooltip.
                superTooltip1.SetSuperTooltip(lblSharePassword01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Share test button, again identical in both directions.
                superTooltip1.SetSuperTooltip(lblTestShare01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the share.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Compression caption for the share option, the share-side counterpart of
                // chkCompressManual. The import branch relabels it the same way it relabels the
                // manual one.
                chkCompressShare.Text = "Compress data";
                // Same body as the manual compression tooltip above.
                superTooltip1.SetSuperTooltip(lblCompressShare1i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Compress data", "", "Compress the data file to a zip file.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Encryption key tooltips follow: symmetric, asymmetric, open key and generate
                // key. All four bodies are identical in both branches. The embedded \n\n puts a
                // blank line before the pointer to the manual.
                superTooltip1.SetSuperTooltip(lblEncryption01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Symmetric Keys", "", "If you choose the symmetric keys you will use a single secret key for both, encryption and decryption. This means sender and receiver use the same key. \n\nFor further details please read the manual.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Longest body in the method. Like every other tooltip here, it is built with the
                // same gray color, the same two flags and a zero Size.
                superTooltip1.SetSuperTooltip(lblEncryption02i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Asymmetric Keys ", "", "If you choose asymmetric keys the key for encrypting the message differs from the key used to decrypt it. This means you use a public key to encrypt the message, whereas the private key is kept secretly and is used to decrypt the message. If you want the other exchange organization to send encrypted directory information to you, you have to generate a pair of keys and hand over the public key to the other exchange organization first. They will use the key for encryption and send you the encrypted file. \n\nFor further details please read the manual.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Open key help, about a key file received from the other side.
                superTooltip1.SetSuperTooltip(lblEncryption03i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Open key", "", "Choose the file you have received from the other exchange organization already that contains your decryption key.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Generate key help, about producing a key file to hand over.
                superTooltip1.SetSuperTooltip(lblEncryption04i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Generate key", "", "Choose a file name and AlteTia will automatically generate a file which will include the key for the other exchange organization. Please hand it over to them.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));


                // Schedule tooltips follow for none, weekly and monthly; weekly and monthly share
                // one body.
                superTooltip1.SetSuperTooltip(lblScheduleNo01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("No schedule service", "", "This policy will never be executed automatically by AlteTia.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Weekly schedule, same body as monthly.
                superTooltip1.SetSuperTooltip(lblScheduleWeekly01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Weekly", "", "Please choose day and time to execute this profile.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Monthly schedule, same body as weekly.
                superTooltip1.SetSuperTooltip(lblScheduleMonthly01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Monthly", "", "Please choose day and time to execute this profile.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // General policy tooltips follow: name, description and enabled. Both branches set
                // them, and only the description differs slightly between the two.
                superTooltip1.SetSuperTooltip(lblGeneralPolicy01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Name", "", "Enter a descriptive name for your AlteTia policy.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Export wording of the description tooltip; the import branch prefixes it with
                // Here you can.
                superTooltip1.SetSuperTooltip(lblGeneralDescription01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Description", "", "Add some comments describing your policy.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // The enabled tooltip links the flag to the scheduler service. The flag itself is
                // neither read nor written here.
                superTooltip1.SetSuperTooltip(lblGeneralEnabled01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Enabled", "", "If a policy is enabled the scheduler service will execute the policy at configured time.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

            }
            // Import branch. It writes the same captions and tooltip targets as the export branch
            // in a slightly different order, so switching direction fully overwrites the export
            // wording. If Direction starts with neither name, neither branch runs and nothing
            // changes.
            if (policy.Direction.StartsWith(DirectionType.import.ToString()))
            {
                // Same label as the export file option, now describing a file that is read instead
                // of written.
                lblTransferManual02.Text = "Import from a file.";
                // As in export, the header repeats the caption and the shared image resource is
                // fetched again.
                superTooltip1.SetSuperTooltip(lblTransferManual02i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Import from a file.", "", "Directory information is stored in a local file.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Email option, reworded for receiving from an account instead of sending.
                lblTransferManual03.Text = "Receive directory information from email.";
                superTooltip1.SetSuperTooltip(lblTransferManual03i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Receive directory information from email.", "", "AlteTia  automatically receives the directory information from an email account.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Share option, reworded for receiving from the share.
                lblTransferManual04.Text = "Receive directory information from a network share.";
                superTooltip1.SetSuperTooltip(lblTransferManual04i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Receive directory information from a network share.", "", "AlteTia automatically recieves the directory information from a network share that is accessible for both exchange organizations.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // FTP option, reworded from upload to download on the same label.
                lblTransferManual05.Text = "Download directory information from a FTP server.";
                superTooltip1.SetSuperTooltip(lblTransferManual05i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Download directory information from a FTP server.", "", "AlteTia automatically receives the directory information from a FTP server that is accessible for both exchange organizations.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Same check box as the export encryption option, relabelled for decryption. Only
                // the caption changes; the checked state is left alone.
                chkTransferEncryption.Text = "Decrypt directory information.";
                // Body identical to export; only the header reads Decrypt.
                superTooltip1.SetSuperTooltip(lblTransferManual06i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Decrypt directory information.", "", "By default directory data are compressed but not encrypted. For safer transfer please select. For further details you will be prompted later.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Import prompt for the data file, treated as a source to read.
                lblDataFileText01.Text = "Choose file on your local drive where directory information is stored.";
                superTooltip1.SetSuperTooltip(lblDataFileText01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Choose file on your local drive where directory information is stored.", "", "AlteTia reads the information from a local file for importing into active directory. Please choose a drive, folder and file name, where the information is stored.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // chkCompressManual takes on an import meaning: import every data file in the
                // selected folder instead of only the named file. The tooltip body is joined with
                // Environment.NewLine, so the permission note shows on its own line.
                chkCompressManual.Text = "Import all files placed in the selected folder.";
                // This permission note refers to the account running the application and service.
                // The share-side version below refers to the account entered for the share
                // instead.
                superTooltip1.SetSuperTooltip(lblCompressManual1i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Import all files placed in the selected folder.", "", "When enabled, AlteTia will import all data files placed in the given folder, other than just importing the one file specified." + Environment.NewLine + "To do so, the account which runs the application (and service) needs modify permissions on the folder selected.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Share path tooltip worded for reading from the share. In this branch the share
                // tooltips come before the FTP ones, unlike export; this has no effect because
                // each call targets its own control.
                superTooltip1.SetSuperTooltip(lblSharePath01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Path", "", "The path specifies the qualified name of the share and file name where you want to receive the directory information from.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblShareDomain01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified network share. Usually this is the NETBIOS name of the domain.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblShareUsername01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified network share.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblSharePassword01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblTestShare01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the share.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Share-side counterpart of the folder-wide import caption, placed on
                // chkCompressShare.
                chkCompressShare.Text = "Import all files placed in the selected folder.";
                // Same sentence as the manual version except for which account needs modify
                // permission.
                superTooltip1.SetSuperTooltip(lblCompressShare1i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Import all files placed in the selected folder.", "", "When enabled, AlteTia will import all data files placed in the given folder, other than just importing the one file specified." + Environment.NewLine + "To do so, the account specified needs modify permissions on the folder selected.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));


                // FTP tooltips for import. Only the URI body differs from export, speaking of
                // download.
                superTooltip1.SetSuperTooltip(lblFTPuri01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("URI", "", "The URI specifies the qualified name of the FTP server and file name where you want to download the directory information.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblFTPUsername01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblFTPPassword01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Proxy address and port, unchanged from export.
                superTooltip1.SetSuperTooltip(lblFTPProxyAddress01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Address / Port", "", "If your environment uses proxy server to gain access to the FTP server please type the name of the proxy server and the port which should be used.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblFTPProxyDomain01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Domain", "", "This is the domain the user belongs to who wants to access the specified FTP. Usually this is the NETBIOS name of the domain.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblFTPProxyUsername01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("User name", "", "This is the user who wants to access the specified FTP.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblFTPProxyPassword01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "This is the password of the user.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblTestFTP01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Test", "", "Pressing this button AlteTia will validate the access to the FTP server and proxy (if configured).",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Encryption key tooltips are applied again unchanged, so they are also set when
                // this method runs for an import policy.
                superTooltip1.SetSuperTooltip(lblEncryption01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Symmetric Keys", "", "If you choose the symmetric keys you will use a single secret key for both, encryption and decryption. This means sender and receiver use the same key. \n\nFor further details please read the manual.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblEncryption02i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Asymmetric Keys ", "", "If you choose asymmetric keys the key for encrypting the message differs from the key used to decrypt it. This means you use a public key to encrypt the message, whereas the private key is kept secretly and is used to decrypt the message. If you want the other exchange organization to send encrypted directory information to you, you have to generate a pair of keys and hand over the public key to the other exchange organization first. They will use the key for encryption and send you the encrypted file. \n\nFor further details please read the manual.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblEncryption03i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Open key", "", "Choose the file you have received from the other exchange organization already that contains your decryption key.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblEncryption04i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Generate key", "", "Choose a file name and AlteTia will automatically generate a file which will include the key for the other exchange organization. Please hand it over to them.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // Schedule tooltips, unchanged from export.
                superTooltip1.SetSuperTooltip(lblScheduleNo01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("No schedule service", "", "This policy will never be executed automatically by AlteTia.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblScheduleWeekly01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Weekly", "", "Please choose day and time to execute this profile.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblScheduleMonthly01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Monthly", "", "Please choose day and time to execute this profile.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

                // General tooltips. Only the description wording differs from the export branch.
                superTooltip1.SetSuperTooltip(lblGeneralPolicy01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Name", "", "Enter a descriptive name for your AlteTia policy.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                superTooltip1.SetSuperTooltip(lblGeneralDescription01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Description", "", "Here you can add some comments describing your policy.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));
                // Final tooltip; after it the method returns with no further work.
                superTooltip1.SetSuperTooltip(lblGeneralEnabled01i,
                    new DevComponents.DotNetBar.SuperTooltipInfo("Enabled", "", "If a policy is enabled the scheduler service will execute the policy at configured time.",
                    (Image)resources.GetObject("lblTransferManual02i.SuperTooltip"), null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new Size(0, 0)));

            }
        }
    }
}
