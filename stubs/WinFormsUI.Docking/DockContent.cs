// Stand-in for DockPanel Suite's WinFormsUI.Docking.DockContent (see DESIGN.md, "Outside the project: stubs/").
// A plain Form: Show(DockPanel) shows it maximized as an MDI child of the form that holds the panel;
// TabText is kept (it is the tab caption in the real suite, and nothing shows tabs here).
using System.Windows.Forms;

namespace WinFormsUI.Docking
{
    public class DockContent : Form
    {
        public string TabText { get; set; }

        public void Show(DockPanel dockPanel)
        {
            // A closed (disposed) content cannot be shown again; FormMain then builds a new one
            if (IsDisposed)
                throw new System.ObjectDisposedException(GetType().Name);
            Form host = dockPanel.FindForm();
            if (!host.IsMdiContainer)
                host.IsMdiContainer = true;
            MdiParent = host;
            WindowState = FormWindowState.Maximized;
            Show();
        }
    }
}
