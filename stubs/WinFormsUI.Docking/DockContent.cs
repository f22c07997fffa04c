// Stand-in for DockPanel Suite's WinFormsUI.Docking.DockContent (see DESIGN.md, "Outside the project: stubs/").
// A plain Form: Show(DockPanel) shows it as an MDI child of the form that holds the panel, filling that form's
// MDI area and anchored to it; never maximized (a maximize by its title bar's button or double-click comes back to
// filling the area), since Mono puts a maximized child's window buttons into the main menu strip, and the real suite
// leaves the main menu alone. Only the document in front answers its buttons' Alt+letter keys: the real suite shows
// one document of the area at a time, while Mono lets the main window search every MDI child for a mnemonic.
// TabText is kept (it is the tab caption in the real suite, and nothing shows tabs here).
using System.Linq;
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
            StartPosition = FormStartPosition.Manual;
            Bounds = host.Controls.OfType<MdiClient>().Single().ClientRectangle;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Show();
            Activate(); // brought to the front when shown again, as the real suite does
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            return (MdiParent == null || MdiParent.ActiveMdiChild == this) && base.ProcessMnemonic(charCode);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (MdiParent != null && WindowState == FormWindowState.Maximized)
                BeginInvoke((System.Action)(() =>
                {
                    WindowState = FormWindowState.Normal;
                    Bounds = MdiParent.Controls.OfType<MdiClient>().Single().ClientRectangle;
                }));
        }
    }
}
