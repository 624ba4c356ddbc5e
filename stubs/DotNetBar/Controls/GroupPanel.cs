// Stand-in for DevComponents DotNetBar: GroupPanel, a captioned group whose child coordinates start below the caption.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : GroupBox
    {
        private readonly ElementStyle FStyle = new ElementStyle();
        private readonly ElementStyle FStyleMouseDown = new ElementStyle();
        private readonly ElementStyle FStyleMouseOver = new ElementStyle();
        private bool FbShifted;

        public ElementStyle Style { get { return FStyle; } }
        public ElementStyle StyleMouseDown { get { return FStyleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return FStyleMouseOver; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        // The designer places children relative to the area under the caption: move them down once.
        protected override void OnCreateControl()
        {
            if (!FbShifted)
            {
                FbShifted = true;
                foreach (Control c in Controls)
                    c.Top += Font.Height;
            }
            base.OnCreateControl();
        }
    }
}
