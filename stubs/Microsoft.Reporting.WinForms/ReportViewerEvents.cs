// Stand-in for the Microsoft.Reporting.WinForms event types that the code wires on ReportViewer (Back,
// Drillthrough). The report renderer is not served (see DESIGN.md); the stand-in viewer raises
// Drillthrough when a data row is double-clicked, and has no way back: it never raises Back.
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
