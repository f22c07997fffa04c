// Stand-in for DockPanel Suite's WinFormsUI.Docking.DocumentStyle (the served DockPanelSuite names its
// namespace WeifenLuo.WinFormsUI.Docking and cannot show a document without a theme, see DESIGN.md).
// The values the code names: DockingMdi (the default) and SystemMdi.
namespace WinFormsUI.Docking
{
    public enum DocumentStyle
    {
        DockingMdi,
        SystemMdi
    }
}
