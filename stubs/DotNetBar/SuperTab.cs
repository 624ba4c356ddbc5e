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
        private bool FbAdding;

        internal event EventHandler Changed;

        public void AddRange(BaseItem[] items)
        {
            FbAdding = true;
            try
            {
                foreach (BaseItem item in items)
                    Add(item);
            }
            finally
            {
                FbAdding = false;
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
            if (!FbAdding && Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        private readonly SubItemsCollection FSubItems = new SubItemsCollection();
        private readonly BaseItem FMenuBox = new BaseItem();
        private readonly BaseItem FCloseBox = new BaseItem();

        public SubItemsCollection SubItems { get { return FSubItems; } }
        public BaseItem MenuBox { get { return FMenuBox; } }
        public BaseItem CloseBox { get { return FCloseBox; } }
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
        private readonly TabPage FPage = new TabPage();
        private Control FAttachedControl;
        private bool FbVisible = true;

        internal SuperTabControl FOwnerControl;

        internal TabPage Page { get { return FPage; } }

        public bool GlobalItem { get; set; }

        public Control AttachedControl
        {
            get { return FAttachedControl; }
            set
            {
                if (FAttachedControl != null)
                    FPage.Controls.Remove(FAttachedControl);
                FAttachedControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    FPage.Controls.Add(value);
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                FPage.Text = value;
            }
        }

        public new bool Visible
        {
            get { return FbVisible; }
            set
            {
                if (FbVisible == value)
                    return;
                FbVisible = value;
                if (FOwnerControl != null)
                    FOwnerControl.SyncTabs();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                FPage.Dispose();
            base.Dispose(disposing);
        }
    }

    // Pages follow the order of Tabs; SelectedTabIndex counts every item of Tabs, hidden ones too.
    public class SuperTabControl : TabControl, ISupportInitialize
    {
        private readonly SubItemsCollection FTabs = new SubItemsCollection();
        private readonly SuperTabControlBox FControlBox = new SuperTabControlBox();
        private int FiSelectedTabIndex = -1;
        private BaseItem FSelectedItem;
        private bool FbInitializing;
        private bool FbSyncing;

        public SuperTabControl()
        {
            FTabs.Changed += delegate { SyncTabs(); };
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs { get { return FTabs; } }
        public SuperTabControlBox ControlBox { get { return FControlBox; } }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public bool ReorderTabsEnabled { get; set; }

        public int SelectedTabIndex
        {
            get { return FiSelectedTabIndex; }
            set
            {
                FiSelectedTabIndex = value;
                SyncTabs();
            }
        }

        public void BeginInit()
        {
            FbInitializing = true;
        }

        public void EndInit()
        {
            FbInitializing = false;
            SyncTabs();
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PanelCollection(this);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!FbSyncing)
            {
                for (int i = 0; i < FTabs.Count; i++)
                {
                    SuperTabItem tab = FTabs[i] as SuperTabItem;
                    if (tab != null && tab.Page == SelectedTab)
                    {
                        FiSelectedTabIndex = i;
                        SyncTabs();
                        break;
                    }
                }
            }
            base.OnSelectedIndexChanged(e);
        }

        internal void SyncTabs()
        {
            if (FbInitializing)
                return;
            List<TabPage> pages = new List<TabPage>();
            foreach (BaseItem item in FTabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab == null)
                    continue;
                tab.FOwnerControl = this;
                if (tab.Visible)
                    pages.Add(tab.Page);
            }

            BaseItem now = null;
            FbSyncing = true;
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

                int index = NearestVisible(FiSelectedTabIndex);
                if (index >= 0)
                {
                    FiSelectedTabIndex = index;
                    now = FTabs[index];
                    SelectedTab = ((SuperTabItem)now).Page;
                }
            }
            finally
            {
                FbSyncing = false;
            }

            BaseItem old = FSelectedItem;
            FSelectedItem = now;
            if (now != null && now != old && SelectedTabChanged != null)
                SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs());
        }

        // The index itself if it is a shown tab, else the closest shown tab (the next one first); -1 if none.
        private int NearestVisible(int index)
        {
            for (int d = 0; d <= FTabs.Count + Math.Abs(index); d++)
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
            if (index < 0 || index >= FTabs.Count)
                return false;
            SuperTabItem tab = FTabs[index] as SuperTabItem;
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
