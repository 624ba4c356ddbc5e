// Stand-in for DevComponents DotNetBar: toolbar items and the Bar that holds them, on stock ToolStrip.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : ToolStripButton
    {
        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }
    }

    public class ButtonItem : BaseItem
    {
        // ToolStripButton already shows image and text.
        public eButtonStyle ButtonStyle { get; set; }
    }

    public class LabelItem : BaseItem
    {
        public override bool CanSelect
        {
            get { return false; }
        }
    }

    public class SwitchButtonItem : BaseItem
    {
        private string FsOnText = "ON";
        private string FsOffText = "OFF";

        public SwitchButtonItem()
        {
            CheckOnClick = true;
            Text = FsOffText;
        }

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return FsOnText; }
            set
            {
                FsOnText = value;
                Text = Checked ? FsOnText : FsOffText;
            }
        }

        public string OffText
        {
            get { return FsOffText; }
            set
            {
                FsOffText = value;
                Text = Checked ? FsOnText : FsOffText;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Text = Checked ? FsOnText : FsOffText;
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }

    public class Bar : ToolStrip, ISupportInitialize
    {
        public ImageList Images
        {
            get { return ImageList; }
            set { ImageList = value; }
        }

        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
