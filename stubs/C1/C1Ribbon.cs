// Stand-in replacement for the commercial ribbon form and status bar (C1.Win.C1Ribbon), written
// from the program's callers (ControLogForm.*.cs, StatusMessage.cs): the form is a plain Form and
// the status bar a StatusStrip whose items each wrap one ToolStrip item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public enum VisualStyle { Office2010Blue }

    public class C1RibbonForm : Form
    {
        public VisualStyle VisualStyleHolder { get; set; }
    }

    /// <summary>
    /// A status bar with a left pane and a right pane, kept apart by a springing gap.
    /// </summary>
    public class C1StatusBar : StatusStrip, ISupportInitialize
    {
        private readonly ToolStripStatusLabel m_gap = new ToolStripStatusLabel();

        public C1StatusBar()
        {
            ShowItemToolTips = true;
            m_gap.Spring = true;
            Items.Add(m_gap);
            LeftPaneItems = new RibbonItemCollection(this, false);
            RightPaneItems = new RibbonItemCollection(this, true);
        }

        public RibbonItemCollection LeftPaneItems { get; private set; }

        public RibbonItemCollection RightPaneItems { get; private set; }

        internal void AddItem(RibbonItem item, bool right)
        {
            if (right)
            {
                Items.Add(item.Item);
            }
            else
            {
                Items.Insert(Items.IndexOf(m_gap), item.Item);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RibbonItemCollection
    {
        private readonly C1StatusBar m_owner;
        private readonly bool m_right;
        private int m_count;

        internal RibbonItemCollection(C1StatusBar owner, bool right)
        {
            m_owner = owner;
            m_right = right;
        }

        public int Add(RibbonItem item)
        {
            m_owner.AddItem(item, m_right);
            return m_count++;
        }
    }

    public abstract class RibbonItem : Component
    {
        private bool m_visible = true;
        internal readonly ToolStripItem Item;

        protected RibbonItem(ToolStripItem item)
        {
            Item = item;
            Item.Click += Item_Click;
        }

        public event EventHandler Click;

        public string Name
        {
            get { return Item.Name; }
            set { Item.Name = value; }
        }

        public string Text
        {
            get { return Item.Text; }
            set { Item.Text = value; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; Item.Visible = value; }
        }

        public bool Enabled
        {
            get { return Item.Enabled; }
            set { Item.Enabled = value; }
        }

        public Image SmallImage
        {
            get { return Item.Image; }
            set { Item.Image = value; }
        }

        public string ToolTip
        {
            get { return Item.ToolTipText; }
            set { Item.ToolTipText = value; }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }
    }

    public class RibbonButton : RibbonItem
    {
        public RibbonButton() : base(new ToolStripButton())
        {
        }
    }

    public class RibbonLabel : RibbonItem
    {
        public RibbonLabel() : base(new ToolStripStatusLabel())
        {
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparator() : base(new ToolStripSeparator())
        {
        }
    }
}
