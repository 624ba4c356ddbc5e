// Stand-in for DevComponents DotNetBar: GroupPanel, a captioned group whose child coordinates start below the caption.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : GroupBox
    {
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle();
        private readonly ElementStyle styleMouseOver = new ElementStyle();
        private bool shifted;

        public ElementStyle Style { get { return style; } }
        public ElementStyle StyleMouseDown { get { return styleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return styleMouseOver; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        // The designer places children relative to the area under the caption: move them down once.
        protected override void OnCreateControl()
        {
            if (!shifted)
            {
                shifted = true;
                foreach (Control c in Controls)
                    c.Top += Font.Height;
            }
            base.OnCreateControl();
        }
    }
}
