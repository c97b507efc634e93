// Stand-in for Microsoft.Reporting.WinForms: a local RDLC report that holds its definition, data sources and
// parameters. The RDLC renderer of the Windows report viewer is not rebuilt: Render writes no page and says so in a warning.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class LocalReport
    {
        private readonly List<ReportParameter> m_Parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }

        public string ReportEmbeddedResource { get; set; }

        public bool EnableExternalImages { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        public IList<ReportParameter> Parameters
        {
            get { return m_Parameters.AsReadOnly(); }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                m_Parameters.RemoveAll(p => p.Name == parameter.Name);
                m_Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// The format, deviceInfo and createStream arguments are ignored, so the callback is never
        /// asked for a stream. The LocalReport of the Windows report viewer renders the report into
        /// the streams that this callback returns.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new[] { new Warning { Code = "rsNotRendered", Message = "Report '" + (ReportPath ?? ReportEmbeddedResource) + "' was not rendered: no RDLC renderer on this host.", Severity = Severity.Warning } };
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => d.Name == name); }
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter()
        {
            Values = new StringCollection();
        }

        public ReportParameter(string name, string value) : this()
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }
    }

    public enum Severity
    {
        Warning,
        Error
    }

    public class Warning
    {
        public string Code { get; set; }

        public string Message { get; set; }

        public Severity Severity { get; set; }
    }
}
