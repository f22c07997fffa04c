// Stand-in for Microsoft.Reporting.WinForms.ReportParameter (the report renderer is not served, see
// DESIGN.md "Outside the project: stubs/"): a report parameter's name and value(s).
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public string Name { get; set; }

        public List<string> Values { get; private set; }

        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string>();
            Values.Add(value);
        }
    }
}
