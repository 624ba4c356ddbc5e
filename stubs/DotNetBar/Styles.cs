// Stand-in for DevComponents DotNetBar: enums, style holders and the style manager.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { BlueWithBackground, Orange, OrangeWithBackground, Flat, Office2007WithBackground }
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Metro }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelText, PanelBorder, ItemText, BarDockedBorder }
    public enum eBorderType { None, SingleLine, RaisedInner }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center }
    public enum eStyle { Office2007Blue }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }

        // The colour set, else the colour of the scheme part, else the fallback.
        internal Color Resolve(Color fallback)
        {
            if (!Color.IsEmpty)
                return Color;
            switch (ColorSchemePart)
            {
                case eColorSchemePart.PanelBackground: return Color.FromArgb(227, 239, 255);
                case eColorSchemePart.PanelBackground2: return Color.FromArgb(175, 210, 255);
                case eColorSchemePart.PanelText: return Color.FromArgb(21, 66, 139);
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder: return Color.FromArgb(101, 147, 207);
                case eColorSchemePart.ItemText: return Color.Black;
                default: return fallback;
            }
        }
    }

    public class ItemStyle
    {
        private readonly ColorEx FBackColor1 = new ColorEx();
        private readonly ColorEx FBackColor2 = new ColorEx();
        private readonly ColorEx FBorderColor = new ColorEx();
        private readonly ColorEx FForeColor = new ColorEx();

        public ItemStyle()
        {
            GradientAngle = 90;
        }

        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get { return FBackColor1; } }
        public ColorEx BackColor2 { get { return FBackColor2; } }
        public ColorEx BorderColor { get { return FBorderColor; } }
        public ColorEx ForeColor { get { return FForeColor; } }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public abstract class ShapeDescriptor
    {
    }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
    }

    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) : this()
        {
        }
    }
}
