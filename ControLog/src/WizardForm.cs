using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Command;

namespace ControLog
{
    /// <summary>
    /// Base form of the wizard dialogs. The pages of a docking tab are shown one at a time and
    /// are reached with the Back and Next buttons; Finish and Cancel end the wizard. The pages
    /// run in this order: the backward pages in the order they were added, then the forward pages
    /// from the last added to the first. The wizard opens on the last forward page added, and
    /// disabled pages are skipped.
    /// </summary>
    public class WizardForm : Form
    {
        private Button m_backButton;
        private Button m_nextButton;
        private Button m_finishButton;
        private Button m_cancelButton;
        private C1DockingTab m_dockingTab;
        private List<C1DockingTabPage> m_pages = new List<C1DockingTabPage>();
        private List<C1DockingTabPage> m_disabledPages = new List<C1DockingTabPage>();
        private int m_backwardCount = 0;
        private int m_index = -1;
        private bool m_allowFinishAnytime = false;

        public WizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When true, Finish is offered on every page, not only on the last one.
        /// </summary>
        public bool AllowFinishAnytime
        {
            get { return m_allowFinishAnytime; }
            set
            {
                m_allowFinishAnytime = value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// The page being shown. Setting it to a page of the wizard shows that page.
        /// </summary>
        public C1DockingTabPage SelectedTab
        {
            get { return (m_index < 0) ? null : m_pages[m_index]; }
            set
            {
                int index = m_pages.IndexOf(value);
                if (index >= 0)
                {
                    ShowPage(index);
                }
            }
        }

        /// <summary>
        /// Adds a page in front of the forward pages added before; it becomes the page shown.
        /// </summary>
        protected void AddForwardPage(C1DockingTabPage page)
        {
            m_pages.Insert(m_backwardCount, page);
            ShowPage(m_backwardCount);
        }

        /// <summary>
        /// Adds a page after the backward pages added before, reached with Back from the forward
        /// pages.
        /// </summary>
        protected void AddBackwardPage(C1DockingTabPage page)
        {
            m_pages.Insert(m_backwardCount, page);
            if (m_index >= m_backwardCount)
            {
                m_index++;
            }
            m_backwardCount++;
            UpdateButtons();
        }

        protected void EnablePage(C1DockingTabPage page)
        {
            m_disabledPages.Remove(page);
            UpdateButtons();
        }

        /// <summary>
        /// A disabled page is skipped. If it is the page being shown, the wizard moves on to the
        /// next enabled page, or else back to the previous one.
        /// </summary>
        protected void DisablePage(C1DockingTabPage page)
        {
            if (!m_disabledPages.Contains(page))
            {
                m_disabledPages.Add(page);
            }

            int index = -1;
            if (page == SelectedTab)
            {
                index = FindEnabledPage(m_index, 1);
                if (index < 0)
                {
                    index = FindEnabledPage(m_index, -1);
                }
            }

            if (index >= 0)
            {
                ShowPage(index);
            }
            else
            {
                UpdateButtons();
            }
        }

        /// <summary>
        /// True if the page belongs to this wizard and is enabled.
        /// </summary>
        protected bool PageCanBeShown(C1DockingTabPage page)
        {
            return m_pages.Contains(page) && !m_disabledPages.Contains(page);
        }

        /// <summary>
        /// Sets the docking tab that holds the pages. Only the page being shown is kept in it, so
        /// its tab headers never lead to another page; the buttons drive the wizard.
        /// </summary>
        protected void SetDockingTab(C1DockingTab dockingTab)
        {
            m_dockingTab = dockingTab;
            m_dockingTab.TabPages.Clear();
            if (m_index >= 0)
            {
                ShowPage(m_index);
            }
            else
            {
                UpdateButtons();
            }
        }

        protected virtual void Next()
        {
            int index = FindEnabledPage(m_index, 1);
            if (index >= 0)
            {
                ShowPage(index);
            }
        }

        protected virtual void Back()
        {
            int index = FindEnabledPage(m_index, -1);
            if (index >= 0)
            {
                ShowPage(index);
            }
        }

        /// <summary>
        /// Called by Finish; it sets DialogResult to OK. An override that keeps the dialog open
        /// leaves it None (Mono closes a modal form as soon as DialogResult is set).
        /// </summary>
        public virtual void OkButtonPressed()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Called by Cancel after DialogResult is set to Cancel.
        /// </summary>
        public virtual void CancelButtonPressed()
        {
        }

        protected void InitializeComponent()
        {
            m_backButton = new Button();
            m_nextButton = new Button();
            m_finishButton = new Button();
            m_cancelButton = new Button();
            SuspendLayout();

            ClientSize = new Size(649, 313);
            InitializeButton(m_backButton, "< Back", 311, BackButton_Click);
            InitializeButton(m_nextButton, "Next >", 392, NextButton_Click);
            InitializeButton(m_finishButton, "Finish", 481, FinishButton_Click);
            InitializeButton(m_cancelButton, "Cancel", 562, CancelButton_Click);
            CancelButton = m_cancelButton;

            ResumeLayout(false);
        }

        private void InitializeButton(Button button, string text, int x, EventHandler click)
        {
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.Location = new Point(x, 283);
            button.Size = new Size(75, 23);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            Controls.Add(button);
        }

        private int FindEnabledPage(int index, int step)
        {
            for (index += step; index >= 0 && index < m_pages.Count; index += step)
            {
                if (!m_disabledPages.Contains(m_pages[index]))
                {
                    return index;
                }
            }
            return -1;
        }

        private void ShowPage(int index)
        {
            C1DockingTabPage oldPage = SelectedTab;
            m_index = index;
            if (m_dockingTab != null)
            {
                C1DockingTabPage page = m_pages[index];
                if (!m_dockingTab.TabPages.Contains(page))
                {
                    m_dockingTab.TabPages.Add(page);
                }
                m_dockingTab.SelectedTab = page;
                if (oldPage != null && oldPage != page)
                {
                    m_dockingTab.TabPages.Remove(oldPage);
                }
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool isLastPage = FindEnabledPage(m_index, 1) < 0;
            m_backButton.Enabled = FindEnabledPage(m_index, -1) >= 0;
            m_nextButton.Enabled = !isLastPage;
            m_finishButton.Enabled = isLastPage || m_allowFinishAnytime;
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            Back();
            UpdateButtons();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            Next();
            UpdateButtons();
        }

        private void FinishButton_Click(object sender, EventArgs e)
        {
            OkButtonPressed();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            CancelButtonPressed();
        }
    }
}
