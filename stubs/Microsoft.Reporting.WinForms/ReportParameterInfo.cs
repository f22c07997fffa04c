// Stand-in for Microsoft.Reporting.WinForms.ReportParameterInfo and ReportParameterInfoCollection (the
// report renderer is not served, see DESIGN.md): what LocalReport.GetParameters() answers, the parameters
// set on the report with their values.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameterInfo
    {
        public string Name { get; private set; }

        public IList<string> Values { get; private set; }

        public ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        public ReportParameterInfoCollection(IList<ReportParameterInfo> list)
            : base(list)
        {
        }
    }
}
