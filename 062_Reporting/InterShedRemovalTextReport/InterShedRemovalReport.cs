/*
 * Builds the tag set for a plain-text inter-shed removal report from attribute values read through
 * GetAttributeValue, then hands the tags to the text renderer. SetReportTags creates a fresh tags
 * object and stamps the current time once. It then fills the header tags before the body tags and
 * assigns the finished set to TextReportRenderer.Tags. Each helper builds a display string by
 * joining attribute values with fixed separators and writes it into the shared m_ReportTags field,
 * so the helpers depend on SetReportTags having created that field first.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.InterShedRemovalTextReport
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using CYRETIX.Common;

    [Serializable]
    public class InterShedRemovalReport : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Not serialized, so a deserialized report holds null here until SetReportTags runs again.
        /// </summary>
        [NonSerialized]
        private IInterShedRemovalReportTags m_ReportTags;
        /// <summary>
        /// Captured once per run so that Time and Date come from the same instant, and a run just
        /// before midnight cannot pair one day's time with the next day's date.
        /// </summary>
        private DateTime m_ReportDateTime;

        /// <summary>
        /// Returns the same object that is handed to the renderer, and null before SetReportTags
        /// has run.
        /// </summary>
        public IInterShedRemovalReportTags ReportTags
        {
            get { return m_ReportTags; }
        }

        protected override void SetReportTags()
        {
            m_ReportTags = new InterShedRemovalReportTags();
            m_ReportDateTime = DateTime.Now;

            SetHeaderTags();
            SetBodyTags();

            // The tags class derives from Dictionary<string, object>, so this cast gives the
            // renderer the same instance, with each property value stored under its key.
            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        private void SetHeaderTags()
        {
            m_ReportTags.ReportTitle = GetAttributeValue("reportType", "name");
            m_ReportTags.ReportType = GetAttributeValue("reportType", "code");
            // Invariant culture fixes the formats to 24-hour "HH:mm" and zero-padded
            // day/month/year, whatever the machine's locale.
            m_ReportTags.Time = m_ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            m_ReportTags.Date = m_ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            m_ReportTags.Recipient = GetRecipientInformation();
        }

        private string GetRecipientInformation()
        {
            // For example, code "X1" and name "Name" give "Report for: X1 - Name"; the " - "
            // separator is written even when either part is empty.
            var builder = new StringBuilder("Report for: ");
            builder.Append(GetAttributeValue("recipientCode", "value"));
            builder.Append(" - ");
            builder.Append(GetAttributeValue("recipientName", "value"));
            return builder.ToString();
        }

        private void SetBodyTags()
        {
            m_ReportTags.ConsignmentInfo = GetConsignmentInformation();
            m_ReportTags.FlightInfo = GetFlightInformation();
            m_ReportTags.GrossWeight = GetGrossWeight();
            m_ReportTags.NominatedAgent = GetNominatedAgent();

            // These values are copied through exactly as read, with no reformatting.
            m_ReportTags.Npx = GetAttributeValue("piecesExpected", "value");
            m_ReportTags.Aoo = GetAttributeValue("airportOfOrigin", "value");
            m_ReportTags.Aod = GetAttributeValue("airportOfDestination", "value");
            m_ReportTags.Sdc = GetAttributeValue("shipmentDescriptionCode", "value");
            m_ReportTags.Description = GetAttributeValue("goodsDescription", "value");
        }

        private string GetNominatedAgent()
        {
            // Builds "code - name", for example "A7 - Name"; the separator appears even if either
            // value is empty.
            var builder = new StringBuilder(GetAttributeValue("nominatedAgentCode", "value"));
            builder.Append(" - ");
            builder.Append(GetAttributeValue("nominatedAgentName", "value"));
            return builder.ToString();
        }

        private string GetGrossWeight()
        {
            var weight = GetAttributeValue("grossWeight", "value");
            var builder = new StringBuilder(weight);
            // A weight without a decimal point gets ".0" appended, so "120" becomes "120.0", while
            // "120.5" is left unchanged.
            if (!weight.Contains("."))
            {
                builder.Append(".0");
            }
            builder.Append(" ");
            // Only the exact, case-sensitive unit "KGM" shows "kg"; any other value, including an
            // empty one, shows "lbs".
            builder.Append(GetAttributeValue("unitOfMeasure", "value") == "KGM" ? "kg" : "lbs");
            return builder.ToString();
        }

        private string GetFlightInformation()
        {
            // Carrier code and flight number are joined with no separator, then "-" and the flight
            // date, so "AB" and "123" give "AB123-" followed by the date.
            var builder = new StringBuilder();
            builder.Append(GetAttributeValue("carrierCode", "value"));
            builder.Append(GetAttributeValue("flightNumber", "value"));
            builder.Append("-");
            builder.Append(GetAttributeValue("flightDate", "value"));
            return builder.ToString();
        }

        private string GetConsignmentInformation()
        {
            var builder = new StringBuilder();
            // Shed and shed location run together, followed by a space and prefix-master, so "S1",
            // "L2", "125" and "888" give "S1L2 125-888".
            builder.Append(GetAttributeValue("originShed", "value"));
            builder.Append(GetAttributeValue("originShedLocation", "value"));
            builder.Append(" ");
            builder.Append(GetAttributeValue("airWaybillPrefix", "value"));
            builder.Append("-");
            builder.Append(GetAttributeValue("airWaybillMaster", "value"));
            
            // A house waybill is added after a space only when it is non-empty, as in "S1L2
            // 125-888 H1".
            var airWaybillHouse = GetAttributeValue("airWaybillHouse", "value");
            if (!string.IsNullOrEmpty(airWaybillHouse))
            {
                builder.Append(" " + airWaybillHouse);
            }

            var splitReference = GetAttributeValue("splitReference", "value");
            // A split reference is added after " / " only when it is non-empty, as in "... H1 /
            // 2"; it can also follow the master directly when there is no house value.
            if (!string.IsNullOrEmpty(splitReference))
            {
                builder.Append(" / " + splitReference);
            }
            
            return builder.ToString();
        }
    }
}
