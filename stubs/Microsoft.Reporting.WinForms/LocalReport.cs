// Stand-in for Microsoft.Reporting.WinForms.LocalReport (the report renderer is not served, see DESIGN.md):
// it holds what a report form gives it, the name of the report definition, the parameters and the data
// sources. No report definition (.rdlc) is read: ReportViewer shows, and ClassLibraryCommon.PrintReport
// prints, the parameters and the rows of the data sources.
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private List<ReportParameter> parameters = new List<ReportParameter>();
        private ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>
        /// Sets the given parameters; a parameter set before under the same name takes the new value.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        public ReportParameterInfoCollection GetParameters()
        {
            List<ReportParameterInfo> list = new List<ReportParameterInfo>();
            foreach (ReportParameter parameter in parameters)
            {
                list.Add(new ReportParameterInfo(parameter.Name, parameter.Values.AsReadOnly()));
            }
            return new ReportParameterInfoCollection(list);
        }
    }
}
