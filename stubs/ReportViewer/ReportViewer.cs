// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms), which can't be had here and
// whose renderer is not rebuilt. It holds only what the form calls: RefreshReport reads the embedded
// RDLC and shows, in a plain grid, the rows of the data source named like the RDLC's DataSet, in the
// RDLC's fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public LocalReport()
        {
            DataSources = new List<ReportDataSource>();
        }

        public IList<ReportDataSource> DataSources { get; private set; }
        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        readonly DataGridView cuadricula = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false
        };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(cuadricula);
        }

        public LocalReport LocalReport { get; private set; }
        /// <summary>
        /// Only stored: the grid never zooms, unlike the library viewer, which scales the rendered
        /// page.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }
        /// <summary>
        /// Empty body: the requested display mode changes nothing here, while the library's
        /// ReportViewer switches to a print-layout preview.
        /// </summary>
        public void SetDisplayMode(DisplayMode modo)
        {
        }

        public void RefreshReport()
        {
            Stream rdlc = FindForm().GetType().Assembly.GetManifestResourceStream(LocalReport.ReportEmbeddedResource ?? "");
            if (rdlc == null) throw new InvalidOperationException("The report definition '" + LocalReport.ReportEmbeddedResource + "' is not embedded.");
            XElement dataSet;
            using (rdlc) dataSet = XDocument.Load(rdlc).Descendants().First(e => e.Name.LocalName == "DataSet");
            string[] campos = dataSet.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).ToArray();
            ReportDataSource origen = LocalReport.DataSources.First(d => d.Name == (string)dataSet.Attribute("Name"));
            Clear();
            foreach (string campo in campos) cuadricula.Columns.Add(campo, campo);
            foreach (object fila in (IEnumerable)origen.Value)
            {
                PropertyDescriptorCollection propiedades = TypeDescriptor.GetProperties(fila);
                cuadricula.Rows.Add(campos.Select(c => propiedades[c].GetValue(fila)).ToArray());
            }
        }

        public void Clear()
        {
            cuadricula.Rows.Clear();
            cuadricula.Columns.Clear();
        }
    }
}
