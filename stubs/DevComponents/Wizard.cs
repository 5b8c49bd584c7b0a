// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// A wizard: a header with the page title, the WizardPages (of which the selected one shows)
// and Back, Next, Finish and Cancel buttons. Back and Next raise the cancellable
// WizardPageChanging, whose handler may choose another NewPage, and then WizardPageChanged.
// Next is enabled per the page's NextButtonEnabled (by default while a page follows), Back
// while a page precedes, Finish on the last page; Finish raises the page's and then the
// wizard's FinishButtonClick, Cancel closes the form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// HeaderStyle, FooterStyle, ButtonStyle, HelpButtonVisible and the pages' Style settings are
    /// only stored in this stub, so no Help button ever appears and the header and footer are
    /// painted in system colours, unlike DotNetBar's Wizard, which shows a Help button when
    /// HelpButtonVisible is true and paints per its styles.
    /// </summary>
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardPageChangeSource { Code, BackButton, NextButton }
    public enum eWizardStyle { Default, Office2007 }
    public enum eWizardTitleImageAlignment { Left, Right }

    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);
    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPageChangeEventArgs(WizardPage oldPage, WizardPage newPage, eWizardPageChangeSource source)
        {
            OldPage = oldPage;
            NewPage = newPage;
            PageChangeSource = source;
        }

        public WizardPage OldPage { get; }
        public WizardPage NewPage { get; }
        public eWizardPageChangeSource PageChangeSource { get; }
    }

    public class WizardCancelPageChangeEventArgs : EventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage oldPage, WizardPage newPage, eWizardPageChangeSource source)
        {
            OldPage = oldPage;
            NewPage = newPage;
            PageChangeSource = source;
        }

        public WizardPage OldPage { get; }
        /// <summary>The page to go to; a handler may set another one.</summary>
        public WizardPage NewPage { get; set; }
        public eWizardPageChangeSource PageChangeSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A page of a Wizard.</summary>
    public class WizardPage : Panel
    {
        private eWizardButtonState nextButtonEnabled;
        private string pageTitle;
        private string pageDescription;
        internal Wizard Wizard;

        public event CancelEventHandler FinishButtonClick;

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public bool AntiAlias { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public string PageTitle
        {
            get { return pageTitle; }
            set { pageTitle = value; Wizard?.Invalidate(); }
        }

        public string PageDescription
        {
            get { return pageDescription; }
            set { pageDescription = value; Wizard?.Invalidate(); }
        }

        public eWizardButtonState NextButtonEnabled
        {
            get { return nextButtonEnabled; }
            set { nextButtonEnabled = value; Wizard?.UpdateButtons(); }
        }

        internal void OnFinishButtonClick(CancelEventArgs e) { FinishButtonClick?.Invoke(this, e); }
    }

    /// <summary>The pages of a wizard, in order.</summary>
    public class WizardPageCollection : IEnumerable
    {
        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly Wizard owner;

        internal WizardPageCollection(Wizard owner) { this.owner = owner; }

        public int Count => pages.Count;
        public WizardPage this[int index] => pages[index];
        public int IndexOf(WizardPage page) => pages.IndexOf(page);
        public IEnumerator GetEnumerator() => pages.GetEnumerator();

        public int Add(WizardPage page)
        {
            pages.Add(page);
            owner.PageAdded(page);
            return pages.Count - 1;
        }

        public void AddRange(WizardPage[] range)
        {
            foreach (WizardPage page in range) Add(page);
        }
    }

    public class Wizard : Control
    {
        private const int ButtonWidth = 75, ButtonHeight = 23, ButtonGap = 8;
        private readonly Button backButton = new Button { Text = "< Back" };
        private readonly Button nextButton = new Button { Text = "Next >" };
        private readonly Button finishButton = new Button { Text = "Finish" };
        private readonly Button cancelButton = new Button { Text = "Cancel" };
        private WizardPage selectedPage;

        public event WizardCancelPageChangeEventHandler WizardPageChanging;
        public event WizardPageChangeEventHandler WizardPageChanged;
        public event CancelEventHandler FinishButtonClick;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            foreach (Button button in new[] { backButton, nextButton, finishButton, cancelButton })
            {
                button.Size = new Size(ButtonWidth, ButtonHeight);
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                Controls.Add(button);
            }
            backButton.Click += (s, e) => Navigate(-1, eWizardPageChangeSource.BackButton);
            nextButton.Click += (s, e) => Navigate(1, eWizardPageChangeSource.NextButton);
            finishButton.Click += (s, e) => Finish();
            cancelButton.Click += (s, e) => Cancel();
            UpdateButtons();
        }

        public WizardPageCollection WizardPages { get; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public eWizardStyle ButtonStyle { get; set; }
        public Font HeaderCaptionFont { get; set; }
        public Font HeaderDescriptionFont { get; set; }
        public int HeaderDescriptionIndent { get; set; }
        public bool HeaderDescriptionVisible { get; set; } = true;
        public int HeaderHeight { get; set; } = 60;
        public Image HeaderImage { get; set; }
        public eWizardTitleImageAlignment HeaderImageAlignment { get; set; }
        public int HeaderTitleIndent { get; set; }
        public bool HelpButtonVisible { get; set; }
        public string LicenseKey { get; set; }

        public string CancelButtonText
        {
            get { return cancelButton.Text; }
            set { cancelButton.Text = value; }
        }

        public int FinishButtonTabIndex
        {
            get { return finishButton.TabIndex; }
            set { finishButton.TabIndex = value; }
        }

        /// <summary>The page shown; setting it raises WizardPageChanging and WizardPageChanged.</summary>
        public WizardPage SelectedPage
        {
            get { return selectedPage; }
            set { ChangePage(value, eWizardPageChangeSource.Code); }
        }

        internal void PageAdded(WizardPage page)
        {
            page.Wizard = this;
            Controls.Add(page);
            if (selectedPage == null) ShowPage(page);
            else page.Visible = false;
            UpdateButtons();
        }

        private void Navigate(int step, eWizardPageChangeSource source)
        {
            int index = WizardPages.IndexOf(selectedPage) + step;
            if (index < 0 || index >= WizardPages.Count) return;
            ChangePage(WizardPages[index], source);
        }

        private void ChangePage(WizardPage page, eWizardPageChangeSource source)
        {
            WizardPage old = selectedPage;
            var changing = new WizardCancelPageChangeEventArgs(old, page, source);
            WizardPageChanging?.Invoke(this, changing);
            if (changing.Cancel || changing.NewPage == null || changing.NewPage == old) return;
            ShowPage(changing.NewPage);
            WizardPageChanged?.Invoke(this, new WizardPageChangeEventArgs(old, changing.NewPage, source));
        }

        private void ShowPage(WizardPage page)
        {
            selectedPage = page;
            foreach (WizardPage other in WizardPages)
                if (other != page) other.Visible = false;
            page.Visible = true;
            page.BringToFront();
            UpdateButtons();
            Invalidate();
        }

        internal void UpdateButtons()
        {
            int index = WizardPages.IndexOf(selectedPage);
            bool last = index == WizardPages.Count - 1;
            backButton.Enabled = index > 0;
            eWizardButtonState next = selectedPage?.NextButtonEnabled ?? eWizardButtonState.Auto;
            nextButton.Enabled = next == eWizardButtonState.True || (next == eWizardButtonState.Auto && index >= 0 && !last);
            finishButton.Enabled = index >= 0 && last;
        }

        private void Finish()
        {
            var e = new CancelEventArgs();
            selectedPage?.OnFinishButtonClick(e);
            if (!e.Cancel) FinishButtonClick?.Invoke(this, e);
        }

        private void Cancel()
        {
            Form form = FindForm();
            if (form == null) return;
            form.DialogResult = DialogResult.Cancel;
            form.Close();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutButtons();
        }

        /// <summary>A size set while layout is suspended brings no layout, so a resize places the buttons too.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int y = Height - ButtonHeight - 12;
            int x = Width - ButtonWidth - 12;
            foreach (Button button in new[] { cancelButton, finishButton, nextButton, backButton })
            {
                button.Location = new Point(x, y);
                x -= ButtonWidth + ButtonGap;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            var header = new Rectangle(0, 0, Width, HeaderHeight);
            e.Graphics.FillRectangle(SystemBrushes.Window, header);
            if (BackgroundImage != null) e.Graphics.DrawImage(BackgroundImage, header);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
            int footerTop = Height - ButtonHeight - 24;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, footerTop, Width, footerTop);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HeaderImage != null)
            {
                int x = HeaderImageAlignment == eWizardTitleImageAlignment.Left ? 8 : Width - HeaderImage.Width - 8;
                e.Graphics.DrawImage(HeaderImage, x, Math.Max(0, (HeaderHeight - HeaderImage.Height) / 2));
            }
            if (selectedPage == null) return;
            Font caption = HeaderCaptionFont ?? Font;
            TextRenderer.DrawText(e.Graphics, selectedPage.PageTitle ?? "", caption,
                new Point(HeaderTitleIndent, 12), ForeColor, TextFormatFlags.NoPrefix);
            if (HeaderDescriptionVisible)
                TextRenderer.DrawText(e.Graphics, selectedPage.PageDescription ?? "", HeaderDescriptionFont ?? Font,
                    new Point(HeaderDescriptionIndent, 16 + caption.Height), ForeColor, TextFormatFlags.NoPrefix);
        }
    }
}
