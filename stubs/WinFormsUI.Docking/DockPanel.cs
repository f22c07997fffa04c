// Stand-in for DockPanel Suite's WinFormsUI.Docking.DockPanel (see DESIGN.md, "Outside the project: stubs/").
// It docks nothing itself: the documents shown "in" it (DockContent.Show(DockPanel)) become MDI children of
// the form that holds it. So that the MDI area of that form stays visible, the panel hides itself when it is
// put on a form, and it makes that form an MDI container if the form is not one yet.
using System;
using System.Windows.Forms;

namespace WinFormsUI.Docking
{
    public class DockPanel : Control
    {
        private DocumentStyle documentStyle = DocumentStyle.DockingMdi;

        public DocumentStyle DocumentStyle
        {
            get { return documentStyle; }
            set { documentStyle = value; }
        }

        public DockContent ActiveAutoHideContent { get; set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = Parent as Form;
            if (form != null)
            {
                if (!form.IsMdiContainer)
                    form.IsMdiContainer = true;
                Visible = false;
            }
        }
    }
}
