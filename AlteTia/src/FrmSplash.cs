/*
 * Has no logic of its own: ControlBox false and TopMost keep it above other windows with no close
 * button, so it goes only when the caller closes it.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Modeless "please wait" box shown during long calls. Callers set Message and Footer, Show it,
    /// let it paint with Application.DoEvents and Close it when the call returns.
    /// </summary>
    public class FrmSplash : MetroForm
    {
        public DevComponents.DotNetBar.LabelX Message;
        public DevComponents.DotNetBar.LabelX Footer;

        public FrmSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Message = new DevComponents.DotNetBar.LabelX();
            this.Footer = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // Message
            // 
            this.Message.Location = new System.Drawing.Point(12, 20);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(376, 40);
            this.Message.TabIndex = 0;
            // 
            // Footer
            // 
            this.Footer.Location = new System.Drawing.Point(12, 70);
            this.Footer.Name = "Footer";
            this.Footer.Size = new System.Drawing.Size(376, 23);
            this.Footer.TabIndex = 1;
            // 
            // FrmSplash
            // 
            this.ClientSize = new System.Drawing.Size(400, 110);
            this.ControlBox = false;
            this.Controls.Add(this.Message);
            this.Controls.Add(this.Footer);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AlteTia";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
