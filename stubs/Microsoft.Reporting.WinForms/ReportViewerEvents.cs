// Stand-in for the Microsoft.Reporting.WinForms event types that the code wires on ReportViewer (Back,
// Drillthrough). The report renderer is not served (see DESIGN.md); the stand-in viewer has no report
// links to drill into and so no way back: it never raises these events.
using System;

namespace Microsoft.Reporting.WinForms
{
    public delegate void BackEventHandler(object sender, BackEventArgs e);

    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);

    public class BackEventArgs : EventArgs
    {
    }

    public class DrillthroughEventArgs : EventArgs
    {
        public LocalReport Report { get; private set; }

        public DrillthroughEventArgs(LocalReport report)
        {
            Report = report;
        }
    }
}
