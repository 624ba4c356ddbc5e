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
        private string onText = "ON";
        private string offText = "OFF";

        public SwitchButtonItem()
        {
            CheckOnClick = true;
            Text = offText;
        }

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return onText; }
            set
            {
                onText = value;
                Text = Checked ? onText : offText;
            }
        }

        public string OffText
        {
            get { return offText; }
            set
            {
                offText = value;
                Text = Checked ? onText : offText;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Text = Checked ? onText : offText;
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
