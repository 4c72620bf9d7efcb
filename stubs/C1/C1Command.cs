// Stand-in replacement for the commercial command and docking-tab controls (C1.Win.C1Command),
// written from the program's callers (ControLogForm.*.cs, Tab.cs and the tab classes, the
// wizard forms' designers). Menus are built from ToolStrip items: each C1CommandLink owns one
// menu item that shows its command. C1DockingTab stacks its pages under a ToolStrip of tabs, and
// C1CommandDock is a panel that its docking tab fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public enum VisualStyle { Office2007Black, Office2007Blue, Office2007Silver, Office2010Blue, Office2010Silver, VS2010 }

    public enum TabStyleEnum { Button, List, Office2007, Office2010, OfficeMobile, OneNote, VisualStudio }

    public enum TabSizeModeEnum { Fit, FitSize, FitToContent, FitToHeader, Fixed, SizeToFit, Stretch }

    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public delegate void CommandClickEventHandler(object sender, CommandClickEventArgs e);

    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class ClickEventArgs : EventArgs
    {
    }

    public class CommandClickEventArgs : EventArgs
    {
        public CommandClickEventArgs(C1Command command)
        {
            Command = command;
        }

        public C1Command Command { get; private set; }
    }

    public class TabPageCancelEventArgs : CancelEventArgs
    {
        public TabPageCancelEventArgs(C1DockingTabPage page)
        {
            TabPage = page;
        }

        public C1DockingTabPage TabPage { get; private set; }
    }

    public class TabPageEventArgs : EventArgs
    {
    }

    public class AutoCreatedDockingTabEventArgs : EventArgs
    {
        public C1DockingTab NewDockingTab { get; internal set; }
    }

    /// <summary>
    /// A menu command. Every link to it shows it as a menu item, and a change here updates them.
    /// </summary>
    public class C1Command : Component
    {
        private string m_text = "";
        private Image m_image;
        private bool m_enabled = true;
        private bool m_visible = true;
        private bool m_checked;
        private bool m_pressed;
        private Shortcut m_shortcut = Shortcut.None;
        private string m_toolTipText;
        internal readonly List<C1CommandLink> m_links = new List<C1CommandLink>();

        public event ClickEventHandler Click;

        public string Name { get; set; }

        public string Category { get; set; }

        public bool CheckAutoToggle { get; set; }

        public string ShortcutText { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; Changed(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Changed(); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; Changed(); }
        }

        public bool Checked
        {
            get { return m_checked; }
            set { m_checked = value; Changed(); }
        }

        /// <summary>
        /// Shown like a check mark, since a menu item has no pushed look.
        /// </summary>
        public bool Pressed
        {
            get { return m_pressed; }
            set { m_pressed = value; Changed(); }
        }

        public Shortcut Shortcut
        {
            get { return m_shortcut; }
            set { m_shortcut = value; Changed(); }
        }

        public string ToolTipText
        {
            get { return m_toolTipText; }
            set { m_toolTipText = value; Changed(); }
        }

        private void Changed()
        {
            foreach (C1CommandLink link in m_links)
            {
                link.UpdateItem();
            }
        }

        internal void PerformClick()
        {
            if (CheckAutoToggle)
            {
                Checked = !Checked;
            }
            if (Click != null)
            {
                Click(this, new ClickEventArgs());
            }
        }
    }

    /// <summary>
    /// A command whose links open a drop-down of its own links.
    /// </summary>
    public class C1CommandMenu : C1Command
    {
        public C1CommandMenu()
        {
            CommandLinks = new C1CommandLinks(RebuildDropDowns);
        }

        public C1CommandLinks CommandLinks { get; private set; }

        public bool HideNonRecentLinks { get; set; }

        /// <summary>
        /// Only stored: the drop-down looks the same whatever the value, unlike C1.Win.C1Command,
        /// where VisualStyle sets the menu's appearance.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public VisualStyle VisualStyleBase { get; set; }

        private void RebuildDropDowns()
        {
            foreach (C1CommandLink link in m_links)
            {
                CommandLinks.Fill(link.Item.DropDownItems);
            }
        }
    }

    public class C1ContextMenu : C1CommandMenu
    {
    }

    /// <summary>
    /// Places a command in a menu. Its own Text, when set, is shown instead of the command's.
    /// Delimiter puts a separator before it; SortOrder orders the links of one menu.
    /// </summary>
    public class C1CommandLink : Component
    {
        private C1Command m_command;
        private string m_text;
        private bool m_delimiter;
        private int m_sortOrder;
        internal C1CommandLinks m_owner;
        internal readonly ToolStripMenuItem Item = new ToolStripMenuItem();
        internal readonly ToolStripSeparator Separator = new ToolStripSeparator();

        public C1CommandLink()
        {
            Item.Click += Item_Click;
            UpdateItem();
        }

        public C1CommandLink(C1Command command) : this()
        {
            Command = command;
        }

        public C1Command Command
        {
            get { return m_command; }
            set
            {
                if (m_command != null)
                {
                    m_command.m_links.Remove(this);
                }
                m_command = value;
                if (m_command != null)
                {
                    m_command.m_links.Add(this);
                }
                C1CommandMenu menu = m_command as C1CommandMenu;
                if (menu != null)
                {
                    menu.CommandLinks.Fill(Item.DropDownItems);
                }
                else
                {
                    Item.DropDownItems.Clear();
                }
                UpdateItem();
            }
        }

        public string Text
        {
            get { return m_text ?? (m_command != null ? m_command.Text : null); }
            set { m_text = value; UpdateItem(); }
        }

        public bool Delimiter
        {
            get { return m_delimiter; }
            set { m_delimiter = value; UpdateItem(); }
        }

        public int SortOrder
        {
            get { return m_sortOrder; }
            set
            {
                m_sortOrder = value;
                if (m_owner != null)
                {
                    m_owner.Changed();
                }
            }
        }

        internal void UpdateItem()
        {
            C1Command command = m_command;
            bool visible = command == null || command.Visible;
            Item.Text = Text;
            Item.Visible = visible;
            Separator.Visible = visible && m_delimiter;
            if (command != null)
            {
                Item.Image = command.Image;
                Item.Enabled = command.Enabled;
                Item.Checked = command.Checked || command.Pressed;
                Item.ToolTipText = command.ToolTipText;
                Keys keys = (Keys)command.Shortcut;
                Item.ShortcutKeys = ToolStripManager.IsValidShortcut(keys) ? keys : Keys.None;
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            if (m_command == null || m_command is C1CommandMenu)
            {
                return;
            }
            m_command.PerformClick();

            // The main menu at the root of the item tree reports the click to its holder.
            ToolStripItem top = Item;
            while (top.OwnerItem != null)
            {
                top = top.OwnerItem;
            }
            C1MainMenu mainMenu = top.Owner as C1MainMenu;
            if (mainMenu != null && mainMenu.CommandHolder != null)
            {
                mainMenu.CommandHolder.OnCommandClick(m_command);
            }
        }
    }

    public class C1CommandLinks : CollectionBase
    {
        private readonly Action m_changed;

        internal C1CommandLinks(Action changed)
        {
            m_changed = changed;
        }

        public int Add(C1CommandLink link)
        {
            return List.Add(link);
        }

        public void AddRange(C1CommandLink[] links)
        {
            foreach (C1CommandLink link in links)
            {
                List.Add(link);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((C1CommandLink)value).m_owner = this;
            m_changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((C1CommandLink)value).m_owner = null;
            m_changed();
        }

        protected override void OnClear()
        {
            foreach (C1CommandLink link in InnerList)
            {
                link.m_owner = null;
            }
        }

        protected override void OnClearComplete()
        {
            m_changed();
        }

        internal void Changed()
        {
            m_changed();
        }

        /// <summary>
        /// Puts the links' items into a menu, in SortOrder, each preceded by its separator.
        /// </summary>
        internal void Fill(ToolStripItemCollection items)
        {
            items.Clear();
            foreach (C1CommandLink link in InnerList.Cast<C1CommandLink>().OrderBy(l => l.SortOrder))
            {
                items.Add(link.Separator);
                items.Add(link.Item);
            }
        }
    }

    /// <summary>
    /// The menu bar: a MenuStrip showing its command links. A click on any command below it is
    /// passed to the CommandHolder's CommandClick.
    /// </summary>
    public class C1MainMenu : MenuStrip
    {
        public C1MainMenu()
        {
            CommandLinks = new C1CommandLinks(RebuildItems);
        }

        public C1CommandHolder CommandHolder { get; set; }

        public C1CommandLinks CommandLinks { get; private set; }

        /// <summary>
        /// Only stored: the MenuStrip keeps its default look whatever the value, unlike
        /// C1.Win.C1Command, where VisualStyle sets the menu bar's appearance.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public VisualStyle VisualStyleBase { get; set; }

        private void RebuildItems()
        {
            CommandLinks.Fill(Items);
        }
    }

    public class C1CommandHolder : Component, ISupportInitialize
    {
        public C1CommandHolder()
        {
            Commands = new ArrayList();
        }

        public event CommandClickEventHandler CommandClick;

        public ArrayList Commands { get; private set; }

        public Form Owner { get; set; }

        internal void OnCommandClick(C1Command command)
        {
            if (CommandClick != null)
            {
                CommandClick(this, new CommandClickEventArgs(command));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A dock area at a form edge. The docking tabs put in it fill it.
    /// </summary>
    public class C1CommandDock : Panel, ISupportInitialize
    {
        /// <summary>
        /// AllowFloat and the AutoDock flags are only stored. This panel never floats and never
        /// takes docking tabs dragged to a form edge, unlike C1.Win.C1Command, where these settings
        /// govern floating and automatic docking.
        /// </summary>
        public bool AllowFloat { get; set; }

        public bool AutoDockBottom { get; set; }

        public bool AutoDockLeft { get; set; }

        public bool AutoDockRight { get; set; }

        public bool AutoDockTop { get; set; }

        public int Id { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A page of a C1DockingTab. TabVisible hides only its tab; the page stays in TabPages.
    /// </summary>
    public class C1DockingTabPage : Panel
    {
        private bool m_tabVisible = true;
        private Image m_image;
        internal readonly ToolStripButton TabButton = new ToolStripButton();

        public C1DockingTabPage()
        {
            TabButton.MouseUp += TabButton_MouseUp;
        }

        /// <summary>
        /// CaptionVisible, TabBackColor and TabBackColorSelected are only stored. The page draws no
        /// caption and its tab button keeps the strip's default colors, unlike C1.Win.C1Command,
        /// where they show the caption and color the tab.
        /// </summary>
        public bool CaptionVisible { get; set; }

        public Color TabBackColor { get; set; }

        public Color TabBackColorSelected { get; set; }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; TabChanged(); }
        }

        public bool TabVisible
        {
            get { return m_tabVisible; }
            set { m_tabVisible = value; TabChanged(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TabChanged();
        }

        private void TabChanged()
        {
            TabButton.Text = Text;
            TabButton.Image = m_image;
            C1DockingTab group = Parent as C1DockingTab;
            if (group != null)
            {
                group.PageTabChanged(this);
            }
        }

        // A click on the tab selects the page; a right click also opens the page's context menu.
        private void TabButton_MouseUp(object sender, MouseEventArgs e)
        {
            C1DockingTab group = Parent as C1DockingTab;
            if (group != null)
            {
                group.SelectedTab = this;
                if (e.Button == MouseButtons.Right && ContextMenuStrip != null)
                {
                    ContextMenuStrip.Show(this, PointToClient(Cursor.Position));
                }
            }
        }
    }

    /// <summary>
    /// The pages of a C1DockingTab: its child controls that are pages, so Controls.Add and
    /// TabPages.Add are the same thing.
    /// </summary>
    public class C1DockingTabPages : IEnumerable
    {
        private readonly C1DockingTab m_owner;

        internal C1DockingTabPages(C1DockingTab owner)
        {
            m_owner = owner;
        }

        public int Count
        {
            get { return List().Count; }
        }

        public bool Contains(C1DockingTabPage page)
        {
            return page != null && page.Parent == m_owner;
        }

        public void Add(C1DockingTabPage page)
        {
            m_owner.Controls.Add(page);
        }

        public void Remove(C1DockingTabPage page)
        {
            m_owner.Controls.Remove(page);
        }

        public void Clear()
        {
            foreach (C1DockingTabPage page in List())
            {
                m_owner.Controls.Remove(page);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return List().GetEnumerator();
        }

        internal List<C1DockingTabPage> List()
        {
            return m_owner.Controls.OfType<C1DockingTabPage>().ToList();
        }
    }

    /// <summary>
    /// A tab control: the selected page fills the area beside a strip of tabs. CanCloseTabs shows
    /// a close button that closes the selected page, raising TabPageClosing (which may cancel) and
    /// TabPageClosed. A group that was hidden shows again when a page is added to it, and a group
    /// in a C1CommandDock shows and hides the dock with it.
    /// </summary>
    public class C1DockingTab : Control, ISupportInitialize
    {
        private readonly ToolStrip m_strip = new ToolStrip();
        private readonly ToolStripButton m_closeButton = new ToolStripButton("\u00D7");
        private C1DockingTabPage m_selected;
        private TabAlignment m_alignment = TabAlignment.Top;
        private bool m_canCloseTabs;
        private bool m_showSingleTab = true;
        private bool m_showStrip;
        private bool m_initializing;

        public C1DockingTab()
        {
            TabPages = new C1DockingTabPages(this);
            m_strip.GripStyle = ToolStripGripStyle.Hidden;
            m_closeButton.Alignment = ToolStripItemAlignment.Right;
            m_closeButton.ToolTipText = "Close";
            m_closeButton.Click += CloseButton_Click;
            Controls.Add(m_strip);
            RebuildStrip();
        }

        public event EventHandler SelectedIndexChanged;

        public event TabPageCancelEventHandler TabPageClosing;

        public event TabPageEventHandler TabPageClosed;

        /// <summary>
        /// Raised when tabs dragged out of a group form a new group. Tabs are not dragged here,
        /// so it is never raised.
        /// </summary>
        public event EventHandler<AutoCreatedDockingTabEventArgs> AutoCreatedDockingTab;

        public C1DockingTabPages TabPages { get; private set; }

        /// <summary>
        /// Animate through VisualStyleBase, apart from TabPages, are only stored and change nothing
        /// on screen or in behavior here. BorderStyle draws no border, HotTrack and ShowToolTips
        /// have no effect, and CanMoveTabs and CanAutoHide allow no dragging or auto-hiding.
        /// KeepClosedPages keeps nothing, since a closed page is removed from TabPages. In
        /// C1.Win.C1Command these properties set the tab control's look and behavior.
        /// </summary>
        public bool Animate { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public bool CanAutoHide { get; set; }

        public bool CanMoveTabs { get; set; }

        public bool HotTrack { get; set; }

        public bool KeepClosedPages { get; set; }

        public bool SelectedTabBold { get; set; }

        public bool ShowCaption { get; set; }

        public bool ShowTabList { get; set; }

        public bool ShowToolTips { get; set; }

        public TabSizeModeEnum TabSizeMode { get; set; }

        public TabStyleEnum TabStyle { get; set; }

        public int TabsSpacing { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public VisualStyle VisualStyleBase { get; set; }

        public TabAlignment Alignment
        {
            get { return m_alignment; }
            set
            {
                m_alignment = value;
                // Any value other than Bottom, Left or Right docks the strip at the top, which
                // OnLayout's default case matches.
                m_strip.Dock = value == TabAlignment.Bottom ? DockStyle.Bottom : value == TabAlignment.Left ? DockStyle.Left : value == TabAlignment.Right ? DockStyle.Right : DockStyle.Top;
                PerformLayout();
            }
        }

        public bool CanCloseTabs
        {
            get { return m_canCloseTabs; }
            set { m_canCloseTabs = value; RebuildStrip(); }
        }

        /// <summary>
        /// When false, a lone tab is not shown.
        /// </summary>
        public bool ShowSingleTab
        {
            get { return m_showSingleTab; }
            set { m_showSingleTab = value; RebuildStrip(); }
        }

        public C1DockingTabPage SelectedTab
        {
            get { return m_selected; }
            set
            {
                if (value == null || value.Parent == this)
                {
                    SelectPage(value);
                }
            }
        }

        /// <summary>
        /// The selected page's index in TabPages, or -1. An index out of range is ignored.
        /// </summary>
        public int SelectedIndex
        {
            get { return TabPages.List().IndexOf(m_selected); }
            set
            {
                List<C1DockingTabPage> pages = TabPages.List();
                if (value >= 0 && value < pages.Count)
                {
                    SelectPage(pages[value]);
                }
            }
        }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            RebuildStrip();
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (Parent is C1CommandDock)
            {
                Parent.Visible = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            C1DockingTabPage page = e.Control as C1DockingTabPage;
            if (page != null)
            {
                if (m_selected == null)
                {
                    SelectPage(page);
                }
                else
                {
                    page.Visible = false;
                }
                RebuildStrip();
                if (!m_initializing)
                {
                    Show();
                }
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            C1DockingTabPage page = e.Control as C1DockingTabPage;
            if (page != null)
            {
                if (page == m_selected)
                {
                    List<C1DockingTabPage> pages = TabPages.List();
                    SelectPage(pages.FirstOrDefault(p => p.TabVisible) ?? pages.FirstOrDefault());
                }
                RebuildStrip();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The strip is docked at its edge; the pages fill the rest.
            base.OnLayout(levent);
            Rectangle area = ClientRectangle;
            if (m_showStrip)
            {
                switch (m_alignment)
                {
                    case TabAlignment.Bottom:
                        area.Height -= m_strip.Height;
                        break;
                    case TabAlignment.Left:
                        area.X += m_strip.Width;
                        area.Width -= m_strip.Width;
                        break;
                    case TabAlignment.Right:
                        area.Width -= m_strip.Width;
                        break;
                    default:
                        area.Y += m_strip.Height;
                        area.Height -= m_strip.Height;
                        break;
                }
            }
            foreach (C1DockingTabPage page in TabPages)
            {
                page.Bounds = area;
            }
        }

        /// <summary>
        /// A page's tab changed. When the selected page loses its tab, another page with a tab is
        /// selected if there is one.
        /// </summary>
        internal void PageTabChanged(C1DockingTabPage page)
        {
            if (page == m_selected && !page.TabVisible)
            {
                C1DockingTabPage other = TabPages.List().FirstOrDefault(p => p.TabVisible);
                if (other != null)
                {
                    SelectPage(other);
                }
            }
            RebuildStrip();
        }

        private void SelectPage(C1DockingTabPage page)
        {
            if (page == m_selected)
            {
                return;
            }
            C1DockingTabPage old = m_selected;
            m_selected = page;
            if (page != null)
            {
                page.Visible = true;
            }
            if (old != null)
            {
                old.Visible = false;
            }
            RebuildStrip();
            // Designer settings made between BeginInit and EndInit raise no event.
            if (!m_initializing && SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void RebuildStrip()
        {
            m_strip.SuspendLayout();
            m_strip.Items.Clear();
            int tabs = 0;
            foreach (C1DockingTabPage page in TabPages)
            {
                if (page.TabVisible)
                {
                    page.TabButton.Checked = page == m_selected;
                    m_strip.Items.Add(page.TabButton);
                    tabs++;
                }
            }
            m_closeButton.Visible = m_canCloseTabs && m_selected != null;
            m_strip.Items.Add(m_closeButton);
            m_strip.ResumeLayout();
            // The strip shows with two or more tabs, or with one tab when ShowSingleTab is true.
            // With no tab it is hidden, even when the close button could be shown.
            m_showStrip = tabs > 1 || (tabs == 1 && m_showSingleTab);
            m_strip.Visible = m_showStrip;
            PerformLayout();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            C1DockingTabPage page = m_selected;
            if (page == null)
            {
                return;
            }
            TabPageCancelEventArgs closing = new TabPageCancelEventArgs(page);
            if (TabPageClosing != null)
            {
                TabPageClosing(this, closing);
            }
            if (!closing.Cancel)
            {
                TabPages.Remove(page);
                if (TabPageClosed != null)
                {
                    TabPageClosed(this, new TabPageEventArgs());
                }
                // Like a group its last page left through Tab.Hide, an emptied group is hidden.
                if (TabPages.Count == 0)
                {
                    Hide();
                }
            }
        }
    }
}
