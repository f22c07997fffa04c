// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (the report renderer is not served, see DESIGN.md
// "Outside the project: stubs/"). RefreshReport() shows the LocalReport's parameters (one line
// "name = value" each) and, on one tab per data source, its rows in a grid, so what a report form
// computed is on screen. No report definition is read and there is no print button: the forms print
// through ClassLibraryCommon.PrintReport. Drill-through: a double-click on a data row raises Drillthrough
// with a new LocalReport whose one parameter is named after the row's first column and holds the row's
// values in column order; the viewer then shows that report. Back is declared for the code that wires it
// and is not raised.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        private LocalReport localReport = new LocalReport();
        private ListBox listBoxParameters;
        private TabControl tabControlData;

        public event BackEventHandler Back;

        public event DrillthroughEventHandler Drillthrough;

        public ReportViewer()
        {
            tabControlData = new TabControl();
            tabControlData.Dock = DockStyle.Fill;
            listBoxParameters = new ListBox();
            listBoxParameters.Dock = DockStyle.Top;
            listBoxParameters.Height = 100;
            listBoxParameters.IntegralHeight = false;
            Controls.Add(tabControlData);
            Controls.Add(listBoxParameters);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public bool ShowPrintButton { get; set; }

        public int DocumentMapWidth { get; set; }

        /// <summary>
        /// Shows the report as its LocalReport stands now.
        /// </summary>
        public void RefreshReport()
        {
            listBoxParameters.Items.Clear();
            foreach (ReportParameterInfo parameter in localReport.GetParameters())
            {
                listBoxParameters.Items.Add(parameter.Name + " = " + string.Join(", ", new List<string>(parameter.Values).ToArray()));
            }

            tabControlData.TabPages.Clear();
            foreach (ReportDataSource dataSource in localReport.DataSources)
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.DataSource = dataSource.Value;
                grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
                TabPage page = new TabPage(dataSource.Name);
                page.Controls.Add(grid);
                tabControlData.TabPages.Add(page);
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex < 0 || grid.Columns.Count == 0 || Drillthrough == null)
                return;
            ReportParameter parameter = new ReportParameter(grid.Columns[0].Name, grid.Rows[e.RowIndex].Cells[0].Value.ToString());
            for (int i = 1; i < grid.Columns.Count; i++)
            {
                parameter.Values.Add(Convert.ToString(grid.Rows[e.RowIndex].Cells[i].Value));
            }
            LocalReport report = new LocalReport();
            report.SetParameters(new ReportParameter[] { parameter });
            Drillthrough(this, new DrillthroughEventArgs(report));
            localReport = report;
            RefreshReport();
        }

        /// <summary>
        /// Drops the report: a new, empty LocalReport, and nothing shown.
        /// </summary>
        public void Reset()
        {
            localReport = new LocalReport();
            listBoxParameters.Items.Clear();
            tabControlData.TabPages.Clear();
        }
    }
}
