/*
 * Base for text reports whose data arrives as an XML string. GenerateReport parses that string
 * into an XDocument and takes the report Key from the first reportOwner element. It then lets the
 * subclass set tags through the query helpers here and renders the embedded text template into
 * lines. Those lines become the data source for a fixed XtraReport layout that produces the page
 * images, PDF and thumbnail. The steps share state through m_ReportDataSource, the renderer and
 * ReferenceData, so their order is fixed.
 */
namespace CYRETIX.Sequoia.Reporting.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Reporting.Common.Renderers;
    using CYRETIX.Sequoia.Reporting.Reports.Properties;
    using Microsoft.Reporting.WinForms;

    [Serializable]
    public abstract class XmlDataSourceXtraTextReportBase : XtraReportPrintingBase
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(XmlDataSourceXtraTextReportBase));

        [NonSerialized]
        private XDocument m_ReportDataSource;

        [NonSerialized]
        private TextReportRenderer m_TextReportRenderer;

        public string RawXml
        {
            // Only valid after the data source has been parsed; before that the document is null.
            get { return m_ReportDataSource.ToString(); }
        }

        protected TextReportRenderer TextReportRenderer
        {
            get { return m_TextReportRenderer; }
            private set { m_TextReportRenderer = value; }
        }

        public override string LinkUri
        {
            get;
            set;
        }

        public override void GenerateReport()
        {
            // SetKey and SetReportTags query the parsed document, and BuildReport replaces
            // ReferenceData.ReportDataSource with the rendered lines. So parsing must come first
            // and the XtraReport rendering last. A second call would find the data source no
            // longer a string and throw.
            Logger.DebugFormat("Getting report template for xml based {0}", new object[] { ReferenceData.ReportName });
            CheckReportTemplateFilePathSet();
            CheckFileExists();

            Logger.DebugFormat("Resolving data for {0}", new object[] { ReferenceData.ReportName });
            GetReportDataSource();
            SetKey();
            DoSetReportTags();

            Logger.DebugFormat("Building report output for {0}", new object[] { ReferenceData.ReportName });
            BuildReport();

            Logger.DebugFormat("Rendering report output for {0} to images", new object[] { ReferenceData.ReportName });
            RenderXtraReport();
        }

        private void SetKey()
        {
            // Matches reportOwner elements at any depth under any reportOwners element; if there
            // are none, Key keeps its current value.
            var reportOwnersElements = GetChildElements("reportOwners", "reportOwner");
            if (reportOwnersElements.Count() == 0)
            {
                return;
            }

            // Uses the first match's value attribute. A missing attribute gives null, so new Guid
            // throws ArgumentNullException, and text that is not a GUID throws FormatException.
            Key = new Guid(GetAttributeValueFromElement(reportOwnersElements.First(), "value"));
        }

        /// <summary>
        /// Makes sure that the object has a value for the ReportTemplateFilePath property.
        /// </summary>
        private void CheckReportTemplateFilePathSet()
        {
            Check.PropertyNotNullString(ReportTemplateFilePath, this.GetMemberName(thisReport => thisReport.ReportTemplateFilePath));
        }

        /// <summary>
        /// Tests that the Report file actualy exists.
        /// </summary>
        private void CheckFileExists()
        {
            try
            {
                // Any exception, including the one raised here for a missing resource, becomes an
                // InvalidOperationException naming the template path.
                if (Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath) == null)
                {
                    throw new MissingReportSourceException();
                }
            }
            catch (Exception)
            {
                throw new System.InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToLocateX, ReportTemplateFilePath));
            }
        }

        protected string GetAttributeValue(string elementName, string attributeName)
        {
            return GetAttributeValue(m_ReportDataSource, elementName, attributeName);
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <param name="parentXml">The parentMessageTag XML.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns>The value of the attribute, return empty string if there is now attribute found.</returns>
        protected static string GetAttributeValue(XContainer parentXml, string elementName, string attributeName)
        {
            Check.ArgumentNotNull(parentXml, "parentXml");
            // Returns the attribute from the first element of that name, at any depth, that has
            // it, or an empty string when none does. For two item elements where only the second
            // has code="A", the result is "A".
            XAttribute attribute = parentXml
                .Descendants(elementName)
                .Where(element => (string)element.Attribute(attributeName) != null)
                .Select(element => element.Attribute(attributeName)).FirstOrDefault();

            if (attribute != null)
            {
                return attribute.Value;
            }

            return string.Empty;
        }

        protected static string GetAttributeValueFromElement(XElement parentElement, string attributeName)
        {
            Check.ArgumentNotNull(parentElement, "parentElement");
            var attributeValue = parentElement.Attribute(attributeName);
            if (attributeValue != null)
            {
                return attributeValue.Value;
            }

            // Unlike GetAttributeValue, a missing attribute gives null rather than an empty
            // string.
            return null;
        }

        protected bool CheckElementExists(string elementName)
        {
            // True if any element of that name exists at any depth.
            return m_ReportDataSource.Descendants(elementName).Select(element => element).FirstOrDefault() != null;
        }

        protected IEnumerable<XElement> GetChildElements(string parentElementName, string childElementNames)
        {
            // Children are searched at any depth, so if parent elements are nested, a child inside
            // both is returned once per enclosing parent.
            return m_ReportDataSource
                .Descendants(parentElementName)
                .SelectMany(element => element.Descendants(childElementNames), (element, childElement) => childElement);
        }

        protected override void GetReportDataSource()
        {
            if (ReferenceData.ReportDataSource is string)
            {
                // DTD processing is prohibited and no resolver is set, so input containing a DTD
                // throws XmlException while loading.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(new StringReader(ReferenceData.ReportDataSource as string), settings))
                {
                    m_ReportDataSource = XDocument.Load(reader);
                }
                return;
            }
            // Any non-string data source, including null, ends here.
            throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.ReportDataSourceNotOfTheCorrectTypeXMessage, "string"));
        }

        private void DoSetReportTags()
        {
            // A fresh renderer is created on each run, before SetReportTags writes into it.
            TextReportRenderer = new TextReportRenderer();
            SetReportTags();
        }

        private void BuildReport()
        {
            using (var reportStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath))
            {
                IList<XtraBasicTextReport.TextReportClass> siadDataList = new List<XtraBasicTextReport.TextReportClass>();
                foreach (var line in TextReportRenderer.Render(reportStream))
                {
                    siadDataList.Add(new XtraBasicTextReport.TextReportClass { ReportLine = line });
                }

                // Each rendered line is wrapped as a TextReportClass. The list replaces the XML
                // string in ReferenceData and becomes the data for the XtraReport layout rendered
                // next.
                ReferenceData.ReportDataSource = siadDataList;
            }
        }

        protected override void RenderXtraReport()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The same embedded layout is used for every report of this kind; only the lines
            // differ.
            const string XrManifestResourceName = "CYRETIX.Sequoia.Reporting.Reports.XtraBasicTextReport.XtraBasicTextReport.repx";
            Logger.DebugFormat("Going to render report {0} with XtraReportRenderer", new object[] { ReferenceData.ReportName });

            using (var stream = assembly.GetManifestResourceStream(XrManifestResourceName))
            using (var xtraReportRenderer = new XtraReportRenderer())
            {
                Logger.DebugFormat("Rendering report {0} with XtraReportRenderer", new object[] { ReferenceData.ReportName });
                // The renderer's PDF and thumbnail are copied out before the renderer is disposed
                // at the end of the using block.
                ReportOutput = xtraReportRenderer.Render(stream, ReferenceData);
                PdfFileToSave = xtraReportRenderer.PdfFile;
                Thumbnail = xtraReportRenderer.Thumbnail;
            }

            Logger.DebugFormat("Rendered report {0} with XtraReportRenderer", new object[] { ReferenceData.ReportName });
        }

        /// <summary>
        /// Returns the value when it is non-empty. Otherwise it logs the field and returns
        /// valueLength spaces, so ("", "Code", 3) gives three spaces.
        /// </summary>
        public string CheckMandatoryValue(string mandatoryValue, string fieldName, int valueLength)
        {
            if (!string.IsNullOrEmpty(mandatoryValue))
            {
                return mandatoryValue;
            }

            LogErrorMessage(fieldName);
            return string.Empty.PadRight(valueLength, ' ');
        }

        /// <summary>
        /// Logs an error message for the given field name.
        /// </summary>
        /// <param name="fieldName">Name of the report field.</param>
        public virtual void LogErrorMessage(string fieldName)
        {
            var message = string.Format(
                CultureInfo.InvariantCulture,
                Resources.XReportForYMissingDataZ,
                GetType().Name,
                ReferenceData.Author,
                fieldName);

            // Missing fields are logged at debug level, with the concrete class name in the first
            // placeholder.
            Logger.Debug(message);
        }

        protected abstract void SetReportTags();
    }
}
