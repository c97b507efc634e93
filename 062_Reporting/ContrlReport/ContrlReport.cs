/*
 * Builds the tags for a text report of message errors. SetReportTags stamps the current local
 * time, reads header values from "title" attributes and turns every "line" under "detail" into
 * error rows. It then hands the tag object to TextReportRenderer as its dictionary. Long error
 * lines are wrapped so that continuation rows are indented by two spaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.ContrlReport
{
    [Serializable]
    public class ContrlReport : XmlDataSourceXtraTextReportBase
    {
        #region Private Fields

        /// <summary>
        /// Not serialized, so a deserialized instance has no tags until SetReportTags runs again.
        /// </summary>
        [NonSerialized]
        private IContrlReportTags m_ReportTags;

        private DateTime m_ReportDateTime;

        #endregion

        #region Public Properties

        /// <summary>
        /// Report tags used on the report.
        /// </summary>
        public IContrlReportTags ReportTags => m_ReportTags;

        #endregion

        #region Methods 

        protected override void SetReportTags()
        {
            m_ReportTags = new ContrlReportTags
            {
                Errors = new List<IDictionary<string, object>>()
            };

            // The report date is the local time at which the tags are built, not a time read from
            // the message.
            m_ReportDateTime = DateTime.Now;

            SetHeaderTags();
            SetBodyTags();

            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        private void SetHeaderTags()
        {
            m_ReportTags.Date = m_ReportDateTime.ToString("HH:mm dd MMM yyyy", CultureInfo.InvariantCulture);
            m_ReportTags.ReportTitle = $"{GetAttributeValue("title", "sender")} MESSAGE ERROR REPORT";
            m_ReportTags.SubTitle = $"{GetAttributeValue("title", "sender")} has reported errors as follows:";
            m_ReportTags.Recipient = GetAttributeValue("title", "recipient");
            m_ReportTags.Sender = GetAttributeValue("title", "sender");
            m_ReportTags.OriginalMessageType = GetAttributeValue("title", "originalMessage");
            m_ReportTags.MessageId = GetAttributeValue("title", "messageId");
            m_ReportTags.JobReference = GetAttributeValue("title", "jobReference");
            m_ReportTags.ConsignmentReference = GetAttributeValue("title", "consignmentReference");
        }

        private void SetBodyTags()
        {
            // Each "line" element yields at least one row in Errors, kept in document order.
            foreach (XElement error in GetChildElements("detail", "line"))
            {
                IDictionary<string, object> dict = new Dictionary<string, object>();
                // The row is added before its entry is filled; the list holds the same dictionary,
                // so the entry added below still shows up.
                m_ReportTags.Errors.Add(dict);

                // A 200-character line gives a first row of 79 characters, and the remaining 121
                // are split by SplitMessageText at 77. Each continuation row gets a two-space
                // prefix, so it can reach 79 characters too.
                if (error.Value.Length > 79)
                {
                    dict.Add("ErrorDetails", error.Value.Substring(0, 79));

                    var extraLines = CYRETIX.Common.Utilities.SplitMessageText(error.Value.Substring(79), 77);
                    foreach (var line in extraLines)
                    {
                        IDictionary<string, object> dict2 = new Dictionary<string, object>();
                        m_ReportTags.Errors.Add(dict2);
                        dict2.Add("ErrorDetails", "  " + line);
                    }
                }
                else
                {
                    dict.Add("ErrorDetails", error.Value);
                }
            }
        }

        #endregion
    }
}
