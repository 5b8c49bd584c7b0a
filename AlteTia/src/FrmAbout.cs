using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;
using DevComponents.DotNetBar;
using AlteTiaLibrary;


namespace AlteTia
{
    /// <summary>
    /// About dialogue.
    /// </summary>
    public partial class FrmAbout
    {

        

        #region constructor

        /// <summary>
        /// Default contructor.
        /// </summary>
        public FrmAbout()
        {
            // Must run first, because it creates the labels and text box that the lines below fill
            // in.
            InitializeComponent();

            /// <summary>
            /// Set text.
            /// </summary>
            this.Text = Application.ProductName;

            // Replaces the designer's placeholder text with the running product name and version.
            this.lblText01.Text = Application.ProductName + " Version " + Application.ProductVersion;
            this.lblText02.Text = Global.AssemblyInfo.Copyright.ToString().Replace("&", "&&").Replace("Copyright © ","").Trim()+".";
            // Uses the config field that the designer part creates when the form is built, so the
            // box shows the license saved when the dialog opens.
            readLicense(config.LicenseFile);
        }

        #endregion

        #region events

        /// <summary>
        /// Rebuilds the license text from scratch; btnAddLicense_Click calls it again after saving
        /// a new path.
        /// </summary>
        private void readLicense(string strLicense)
        {
            // Any exception stops the appending and is swallowed, so the box keeps whatever lines
            // were written before the failure.
            try
            {
                // Clearing first makes a second call replace the text rather than add to it.
                this.txtLicense.Text = string.Empty;

                // An empty path and a path to a missing file both end with the same "contact us"
                // line.
                if (!string.IsNullOrEmpty(strLicense))
                {
                    if (!System.IO.File.Exists(strLicense))
                    { this.txtLicense.AppendText("Please contact us for a license."); }
                    else
                    {
                    

                        // The branch is picked by the lowercased version string's first character,
                        // so "5.2" gets the full summary, "4…" and "3…" get an update request, and
                        // anything else is reported as invalid.
                        nsLicense.nsLicense lic = new nsLicense.nsLicense(strLicense);
                    
                        //New license        
                        if ((lic.Versionnnumber).ToLower().StartsWith("5"))
                        {
                            if (!string.IsNullOrEmpty(lic.CompanyName))
                            {
                                this.txtLicense.AppendText(lic.CompanyName); this.txtLicense.AppendText(System.Environment.NewLine);
                            }

                            if (!string.IsNullOrEmpty(lic.CompanyAddress))
                            {
                                this.txtLicense.AppendText(lic.CompanyAddress); this.txtLicense.AppendText(System.Environment.NewLine);
                            }
                              
                            // A blank line separates the company block from the contact block.
                            this.txtLicense.AppendText(System.Environment.NewLine);

                                if (!string.IsNullOrEmpty(lic.ContactName))
                                {
                                    this.txtLicense.AppendText(lic.ContactName); this.txtLicense.AppendText(System.Environment.NewLine);   
                                }
                                if (!string.IsNullOrEmpty(lic.ContactEmail))
                                {
                                    this.txtLicense.AppendText(lic.ContactEmail); this.txtLicense.AppendText(System.Environment.NewLine);
                                }

                                this.txtLicense.AppendText(System.Environment.NewLine);

                                // The forest count line appears only when the count is above zero.
                                if (lic.forests() > 0)
                                {
                                    this.txtLicense.AppendText(lic.forests().ToString() + " Forests."); this.txtLicense.AppendText(System.Environment.NewLine);
                                }
                                   
                                // Only the limited branch adds an extra blank line after its text.
                                if (!lic.IsLimitedNumber)
                                { this.txtLicense.AppendText("Unlimited Objects."); this.txtLicense.AppendText(System.Environment.NewLine);   }
                                else
                                {
                                    this.txtLicense.AppendText("Limit: " + lic.LimitNumber.ToString()+" Objects."); this.txtLicense.AppendText(System.Environment.NewLine);
                                    this.txtLicense.AppendText(System.Environment.NewLine);
                                }
                                    
                                if (lic.IsLimitedDate)
                                {

                                    // Stays 0 if the subtraction below throws, and 0 is then
                                    // reported as "0 days left".
                                    int intDays = 0;

                                    try
                                    {
                                        TimeSpan dateDiff = lic.LimitDate - DateTime.Now;
                                        // TimeSpan.Days truncates toward zero, so 10.9 days left
                                        // shows 10, and half a day past the limit still shows 0
                                        // rather than expired.
                                        intDays = dateDiff.Days;
                                    }
                                    catch (Exception ) { }

                                    if (intDays < 0)
                                    {
                                        this.txtLicense.AppendText("License expired. Please contact: sales@vendor.example");
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                    }
                                    else
                                    {
                                        this.txtLicense.AppendText("There are " + intDays.ToString() + " days left of your license.");
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                    }

  
                                }


                                // Starts from the license's own trial flag; the maintenance check
                                // below can also set it, which hides the support-days line.
                                Boolean isTrial = lic.IsTrial;

                                //Checked if maintenance period is larger than 3 months
                                try
                                {
                                    // Compares the build's published date with the support end
                                    // date, not today: support ending 100 days before publishing
                                    // gives 100, which is over 92.
                                    TimeSpan dateDiff1 = Global.Information.published - lic.SupportEndDate;
    
                                    if(dateDiff1.Days > 92)
                                    {
                                        isTrial = true;
                                        this.txtLicense.AppendText("No maintenance support, License expired. Please contact: sales@vendor.example");
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                        this.txtLicense.AppendText(System.Environment.NewLine);
                                        this.txtLicense.AppendText("Published " + Global.Information.published.ToString("yyyy-MM-dd"));
                                    }

                                }
                                catch (Exception ) { }



                                // Support days are shown only for non-trial licenses whose support
                                // did not end more than 92 days before publishing.
                                if(!isTrial)
                                {

                                    int intDaysSupport = 0;

                                    try
                                    {
                                        // Measured from now, with the same truncation as the
                                        // license days, so less than one day past the end still
                                        // shows 0 days left.
                                        TimeSpan dateDiff = lic.SupportEndDate - DateTime.Now;
                                        intDaysSupport = dateDiff.Days;
                                    }
                                    catch (Exception ) { }

                                    if (intDaysSupport < 0)
                                    { this.txtLicense.AppendText("Support expired. Please contact: sales@vendor.example"); }
                                    else
                                    { this.txtLicense.AppendText("There are " + intDaysSupport.ToString() + " days left of your support."); }

                                }
                                


                        }
                        //Old license
                        else if ((lic.Versionnnumber).ToLower().StartsWith("4"))
                        {

                            // Two blank lines are written first, the same as in the other old and
                            // invalid version branches.
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText(System.Environment.NewLine);

                            this.txtLicense.AppendText("Please update license file " + lic.ProductName + " " + lic.Versionnnumber);
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText("Please contact us for a new license file.");
                            this.txtLicense.AppendText(System.Environment.NewLine);
                        }
                        else if ((lic.Versionnnumber).ToLower().StartsWith("3"))
                        {

                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText(System.Environment.NewLine);

                            this.txtLicense.AppendText("Please update license file " + lic.ProductName + " " + lic.Versionnnumber);
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText("Please contact us for a new license file.");
                            this.txtLicense.AppendText(System.Environment.NewLine);
                        }
                        else
                        {

                            // Reached for any version not starting with 5, 4 or 3, including an
                            // empty version string.
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText(System.Environment.NewLine);

                            this.txtLicense.AppendText("Provided license file is invalid " + lic.ProductName + " " + lic.Versionnnumber);
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText(System.Environment.NewLine);
                            this.txtLicense.AppendText("Please contact us for a new license file.");
                            this.txtLicense.AppendText(System.Environment.NewLine);
                        }


                    }

                }
                else
                {
                    this.txtLicense.AppendText("Please contact us for a license.");

                }


            }
            catch (Exception ) { }
        }


        /// <summary>
        /// The OK button only closes the dialog; nothing is saved here.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAddLicense_Click(object sender, EventArgs e)
        {
            // CheckFileExists is false, so the dialog accepts a typed name that does not exist,
            // and the copy below then receives that name.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = false;
            // The filter comes from PolicyHandler, and DefaultExt appends ".lic" to a name typed
            // without an extension.
            ofd.Filter = PolicyHandler.licFilter;
            ofd.AddExtension = true;
            ofd.DefaultExt = "lic";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fullPathNameSrc = ofd.FileName.ToString();

                // The file name with a leading backslash, so appending it to the config folder
                // path needs no extra separator.
                string file = "\\" + Path.GetFileName(fullPathNameSrc);

                // The destination keeps the source file name, so picking "a.lic" from any folder
                // writes configfolder\a.lic.
                string fullPathNameDest = PolicyHandler.configfolder + file;

                // Overwrite is true, so a file of the same name already in the config folder is
                // replaced; the copy happens before the contents are checked, so a file rejected
                // below still stays in that folder while the saved path is unchanged.
                System.IO.File.Copy(fullPathNameSrc, fullPathNameDest, true);

                try
                {
                    // Reads the copy in the config folder, not the picked source file.
                    nsLicense.nsLicense lic = new nsLicense.nsLicense(fullPathNameDest);

                    // A missing product name or version goes straight to the generic invalid
                    // message.
                    if (!string.IsNullOrEmpty(lic.ProductName) && !string.IsNullOrEmpty(lic.Versionnnumber))
                    {
                        // Lowercasing makes the product prefix check case-insensitive, so "AlteTia
                        // Pro" passes.
                        if (((lic.ProductName).ToLower().StartsWith("altetia")))
                        {
                            if ((lic.Versionnnumber).ToLower().StartsWith("5"))
                            {

                                // Uses a fresh ConfigHandler rather than the form's config field,
                                // so that field keeps the old path while the display is rebuilt
                                // from conf.LicenseFile.
                                ConfigHandler conf = new ConfigHandler();
                                conf.LicenseFile = fullPathNameDest;
                                conf.save();

                                // Refreshes the text box at once, so the user sees the new license
                                // without reopening the dialog.
                                this.readLicense(conf.LicenseFile);

                            }
                            else if ((lic.Versionnnumber).ToLower().StartsWith("4"))
                            {
                                // Version 4 and 3 files are rejected with a message and the saved
                                // license path stays as it was.
                                MessageBox.Show("Please update license file \n\n" + lic.ProductName + " " + lic.Versionnnumber);
                            }
                            else if ((lic.Versionnnumber).ToLower().StartsWith("3"))
                            {
                                MessageBox.Show("Please update license file \n\n" + lic.ProductName + " " + lic.Versionnnumber);
                            }
                            else
                            {
                                MessageBox.Show("Provided license file is invalid \n\n" + lic.ProductName + " " + lic.Versionnnumber);
                            } 
                        }
                        else
                        {
                            MessageBox.Show("Provided license file is invalid \n\n" + lic.ProductName + " " + lic.Versionnnumber);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Provided license file is invalid.\n\nPlease contact: sales@vendor.example");
                    }



                }
                catch (Exception) { }


            }
        }            



        #endregion

    }
}
