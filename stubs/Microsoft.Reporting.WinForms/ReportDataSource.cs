// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource and ReportDataSourceCollection (the report
// renderer is not served, see DESIGN.md): a named data source of a report. Value is what the code gives
// (a BindingSource or a DataTable); it is read when the report is shown or printed, so a BindingSource
// whose DataSource is changed later shows its new rows.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }

        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
