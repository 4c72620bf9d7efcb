/*
 * Wraps a docking tab page so it can be shown, hidden, selected and marked closable, while pages
 * may move between docking groups. Static tables keyed by page hold each page's close flag and the
 * group it currently sits in, so the static event handlers can reach them without an instance.
 * Each group gets its handlers wired once. On selection, validation, page close or a new
 * auto-created group, the group's close ability is set from its selected page's flag, and that
 * page's group entry is refreshed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1Command;

namespace ControLog
{
    public abstract class Tab
    {
        private static Hashtable m_tabCanClose = new Hashtable();
        private static Hashtable m_eventMapped = new Hashtable();
        /// <summary>
        /// Page-to-group map; the Group property reads it, so it must track the group currently
        /// holding the page.
        /// </summary>
        private static Hashtable m_group = new Hashtable();
        protected C1DockingTabPage m_page;
        private object m_lock = new object();


        protected Tab(C1DockingTab group, C1DockingTabPage page)
        {
            m_page = page;
            SetupGroup(group);
            // Hashtable.Add throws on a duplicate key, so constructing a second Tab for the same
            // page fails here.
            m_group.Add(page, group);
            m_tabCanClose.Add(page, false);
        }

        public bool CanClose
        {
            get { return (bool) m_tabCanClose[m_page]; }
            set
            {
                m_tabCanClose[m_page] = value;
                // This changes the group's close button only when this page is the group's
                // selected tab.
                UpdateTabsAbilityToClose(Group);
            }
        }

        public string TabName
        {
            get { return m_page.Text; }
            set { m_page.Text = value; }
        }

        public bool IsThisTab(Control control)
        {
            var result = false;
            if (control is C1DockingTabPage)
            {
                result = (control as C1DockingTabPage) == m_page;
            }
            return result;
        }

        public bool IsSelected
        {
            get { return Group.SelectedTab == m_page; }
        }

        public bool IsOpen
        {
            get { return Group.TabPages.Contains(m_page); }
        }

        public bool IsThisPage(C1DockingTabPage page)
        {
            return m_page == page;
        }

        public virtual void Select()
        {
            Show();
            Group.SelectedTab = m_page;
        }

        public virtual void Show()
        {
            // The check keeps the page from being added twice when it is already open.
            if (!Group.TabPages.Contains(m_page))
            {
                Group.TabPages.Add(m_page);
            }

            m_page.TabVisible = true;
            Group.Show();
        }

        public virtual void Hide()
        {
            if (Group.TabPages.Contains(m_page))
            {
                Group.TabPages.Remove(m_page);
            }
            m_page.TabVisible = false;
            // An empty group is hidden rather than left showing.
            if (Group.TabPages.Count == 0)
            {
                Group.Hide();
            }
        }

        abstract public void CloseTab();

        private C1DockingTab Group
        {
            get { return m_group[m_page] as C1DockingTab; }
        }

        private static void SetupGroup(C1DockingTab group)
        {
            // A null lookup means the group is not wired yet; the flag keeps handlers from being
            // subscribed twice.
            if (m_eventMapped[group] == null)
            {
                group.AutoCreatedDockingTab += TabTray_AutoCreatedDockingTab;
                group.TabPageClosed += TabTray_TabPageClosed;
                group.SelectedIndexChanged += TabTray_UpdateAbilityToClose;
                group.Validated += TabTray_UpdateAbilityToClose;
                m_eventMapped.Add(group, true);
            }
        }

        private static void TabTray_AutoCreatedDockingTab(object sender, AutoCreatedDockingTabEventArgs e)
        {
            try
            {
                // A group created by dragging a page out needs the same handlers, and both groups
                // are refreshed because their selected pages changed.
                SetupGroup(e.NewDockingTab);
                UpdateTabsAbilityToClose(sender as C1DockingTab );
                UpdateTabsAbilityToClose(e.NewDockingTab);
            }
            catch (Exception xception)
            {
                ControLogForm.StatusLog.ApplicationError(xception);
            }
        }

        private static void TabTray_TabPageClosed(object sender, TabPageEventArgs e)
        {
            try
            {
                UpdateTabsAbilityToClose(sender as C1DockingTab);
            }
            catch (Exception xception)
            {
                ControLogForm.StatusLog.ApplicationError(xception);
            }
        }

        private static void TabTray_UpdateAbilityToClose(object sender, EventArgs e)
        {
            try
            {
                UpdateTabsAbilityToClose(sender as C1DockingTab);
            }
            catch (Exception xception)
            {
                ControLogForm.StatusLog.ApplicationError(xception);
            }
        }

        private static void UpdateTabsAbilityToClose(C1DockingTab group)
        {
            // Pages never registered through a Tab have no flag, so their group's setting is left
            // as it is.
            if (group != null &&
                group.SelectedTab != null &&
                m_tabCanClose[group.SelectedTab] != null)
            {
                // CanCloseTabs applies to the whole group, so selecting a page whose flag is false
                // turns closing off for every tab in that group.
                group.CanCloseTabs = (bool)m_tabCanClose[group.SelectedTab];
                m_group[group.SelectedTab] = group;
            }
        }
    }
}
