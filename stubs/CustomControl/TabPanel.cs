// Stand-in for the maker's CustomControl library: the tab page panel used with SuperTabControl.
namespace CustomControl.控件
{
    public class ZenrorixTabControlPanel : DevComponents.DotNetBar.SuperTabControlPanel
    {
    }
}
