/*
 * Builds the tag set for a text report of error messages from the report's XML source.
 * SetReportTags creates a fresh tag dictionary, fills header values from element attributes, then
 * adds one dictionary per error message. It finally hands that same object to TextReportRenderer.
 * Both fill steps write into the shared m_ReportTags, so it must be created first. Time and date
 * come from one clock reading.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using DevExpress.XtraReports.UI;

namespace CYRETIX.Sequoia.Reporting.Reports.ChiefErrorReport
{
    [Serializable]
    public class ChiefError : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Left out of binary serialization, so after deserialization it stays null until
        /// SetReportTags runs again.
        /// </summary>
        [NonSerialized]
        private IChiefErrorReportTags m_ReportTags;

        private DateTime m_ReportDateTime;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ChiefError));

        public IChiefErrorReportTags ReportTags
        {
            get { return m_ReportTags; }
        }

        protected override void SetReportTags()
        {
            m_ReportTags = new ChiefErrorReportTags { Errors = new List<IDictionary<string, object>>() };

            // Read once so Time and Date describe the same instant even if the clock passes
            // midnight between the two formatting calls.
            m_ReportDateTime = DateTime.Now;

            SetHeaderTags();
            SetBodyTags();

            // The cast succeeds because the tag class derives from Dictionary, so the renderer
            // sees exactly the keys set above; Part and Mucr have no key at all when their
            // attributes were empty.
            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        private void SetHeaderTags()
        {
            // Invariant culture keeps the slash literal whatever the current culture, and HH gives
            // 24-hour time such as 14:05.
            m_ReportTags.Time = m_ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            m_ReportTags.Date = m_ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            m_ReportTags.ReportTitle = GetAttributeValue("reportType", "name");
            m_ReportTags.Recipient = GetAttributeValue("recipientCode", "value");
            m_ReportTags.OriginalMessageType = GetAttributeValue("originalMessageType", "value");

            m_ReportTags.Ducr = GetAttributeValue("declarationUcr", "value");
            var part = GetAttributeValue("declarationUcrPartNumber", "value");
            // Part and Mucr are stored only when non-empty; otherwise no entry is created for
            // them.
            if (!string.IsNullOrEmpty(part))
                m_ReportTags.Part = part;

            m_ReportTags.JobReference = GetAttributeValue("jobReference", "value");

            var mucr = GetAttributeValue("masterUcr", "value");
            if (!string.IsNullOrEmpty(mucr))
            {
                m_ReportTags.Mucr = mucr;
            }
        }

        private void SetBodyTags()
        {
            var errorMessages = GetChildElements("errorMessages", "errorMessage");

            foreach (var errorMessage in errorMessages)
            {
                AddErrorMessageDetails(errorMessage);
            }
        }

        private void AddErrorMessageDetails(XElement errorMessage)
        {
            var errorDetails = new Dictionary<string, object>();
            // The dictionary is added before it is filled, and the order of Errors follows the
            // order in which error elements are enumerated.
            m_ReportTags.Errors.Add(errorDetails);

            var attribute = errorMessage.Attribute("value");
            string attributeValue;
            // A missing or empty value attribute is logged and replaced by fixed text, so each
            // error element still yields exactly one entry.
            if (attribute == null || string.IsNullOrEmpty(attribute.Value))
            {
                var message = string.Format(CultureInfo.InvariantCulture, Resources.ElementNameXWithAttributeYForReportZMissingMessage,
                                            "errorMessage", "value", GetType().Name);
                Logger.Error(message);
                attributeValue = "Failed to extract error message.  See message for details.";
            }
            else
            {
                attributeValue = attribute.Value;
            }

            errorDetails.Add("ErrorDetails", attributeValue);
        }
    }
}
