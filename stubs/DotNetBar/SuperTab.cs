// Stand-in for DevComponents DotNetBar: SuperTabControl and its items, on stock TabControl.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : Collection<BaseItem>
    {
        private bool adding;

        internal event EventHandler Changed;

        public void AddRange(BaseItem[] items)
        {
            adding = true;
            try
            {
                foreach (BaseItem item in items)
                    Add(item);
            }
            finally
            {
                adding = false;
            }
            OnChanged();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (!adding && Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        private readonly SubItemsCollection subItems = new SubItemsCollection();
        private readonly BaseItem menuBox = new BaseItem();
        private readonly BaseItem closeBox = new BaseItem();

        public SubItemsCollection SubItems { get { return subItems; } }
        public BaseItem MenuBox { get { return menuBox; } }
        public BaseItem CloseBox { get { return closeBox; } }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    // A tab: owns the TabPage that shows its AttachedControl.
    public class SuperTabItem : BaseItem
    {
        private readonly TabPage page = new TabPage();
        private Control attachedControl;
        private bool visible = true;

        internal SuperTabControl OwnerControl;

        internal TabPage Page { get { return page; } }

        public bool GlobalItem { get; set; }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                if (attachedControl != null)
                    page.Controls.Remove(attachedControl);
                attachedControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    page.Controls.Add(value);
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                page.Text = value;
            }
        }

        public new bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (OwnerControl != null)
                    OwnerControl.SyncTabs();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                page.Dispose();
            base.Dispose(disposing);
        }
    }

    // Pages follow the order of Tabs; SelectedTabIndex counts every item of Tabs, hidden ones too.
    public class SuperTabControl : TabControl, ISupportInitialize
    {
        private readonly SubItemsCollection tabs = new SubItemsCollection();
        private readonly SuperTabControlBox controlBox = new SuperTabControlBox();
        private int selectedTabIndex = -1;
        private BaseItem selectedItem;
        private bool initializing;
        private bool syncing;

        public SuperTabControl()
        {
            tabs.Changed += delegate { SyncTabs(); };
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs { get { return tabs; } }
        public SuperTabControlBox ControlBox { get { return controlBox; } }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public bool ReorderTabsEnabled { get; set; }

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                SyncTabs();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            SyncTabs();
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PanelCollection(this);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing)
            {
                for (int i = 0; i < tabs.Count; i++)
                {
                    SuperTabItem tab = tabs[i] as SuperTabItem;
                    if (tab != null && tab.Page == SelectedTab)
                    {
                        selectedTabIndex = i;
                        SyncTabs();
                        break;
                    }
                }
            }
            base.OnSelectedIndexChanged(e);
        }

        internal void SyncTabs()
        {
            if (initializing)
                return;
            List<TabPage> pages = new List<TabPage>();
            foreach (BaseItem item in tabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab == null)
                    continue;
                tab.OwnerControl = this;
                if (tab.Visible)
                    pages.Add(tab.Page);
            }

            BaseItem now = null;
            syncing = true;
            try
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    if (i < TabPages.Count && TabPages[i] == pages[i])
                        continue;
                    if (TabPages.Contains(pages[i]))
                        TabPages.Remove(pages[i]);
                    TabPages.Insert(i, pages[i]);
                }
                while (TabPages.Count > pages.Count)
                    TabPages.RemoveAt(pages.Count);

                int index = NearestVisible(selectedTabIndex);
                if (index >= 0)
                {
                    selectedTabIndex = index;
                    now = tabs[index];
                    SelectedTab = ((SuperTabItem)now).Page;
                }
            }
            finally
            {
                syncing = false;
            }

            BaseItem old = selectedItem;
            selectedItem = now;
            if (now != null && now != old && SelectedTabChanged != null)
                SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs());
        }

        // The index itself if it is a shown tab, else the closest shown tab (the next one first); -1 if none.
        private int NearestVisible(int index)
        {
            for (int d = 0; d <= tabs.Count + Math.Abs(index); d++)
            {
                if (IsShownTab(index + d))
                    return index + d;
                if (IsShownTab(index - d))
                    return index - d;
            }
            return -1;
        }

        private bool IsShownTab(int index)
        {
            if (index < 0 || index >= tabs.Count)
                return false;
            SuperTabItem tab = tabs[index] as SuperTabItem;
            return tab != null && tab.Visible;
        }

        // The designer adds the tab panels here; they are shown through SuperTabItem.AttachedControl instead.
        private class PanelCollection : TabControl.ControlCollection
        {
            public PanelCollection(TabControl owner) : base(owner)
            {
            }

            public override void Add(Control value)
            {
                if (value is TabPage)
                    base.Add(value);
            }
        }
    }
}
