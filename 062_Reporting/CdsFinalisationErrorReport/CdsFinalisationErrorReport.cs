/*
 * Turns the raw XML of a finalisation error into tags for a text report. SetReportTags
 * deserializes RawXml into CdsFinalisationErrorReportData, fills the header tags from it, then
 * word-wraps every error message into rows of roughly 70 characters. The filled tag object is
 * handed to TextReportRenderer as its dictionary, and the report key and publish information are
 * taken from ReferenceData. ReportTags and ReportInformationToPublish only hold values after
 * SetReportTags has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Common.Xml;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsFinalisationErrorReport
{
    [Serializable]
    public class CdsFinalisationError : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Not serialized, so a deserialized instance has no tags until SetReportTags runs again.
        /// </summary>
        [NonSerialized]
        private ICdsFinalisationErrorReportTags m_ReportTags;

        private ReportInformation m_ReportInformationToPublish;
        
        public ICdsFinalisationErrorReportTags ReportTags => m_ReportTags;

        public override ReportInformation ReportInformationToPublish => m_ReportInformationToPublish;

        protected override void SetReportTags()
        {
            // Errors must exist before SetBodyTags appends rows, and the tags class casts it back
            // to List on read, so it has to stay a List.
            m_ReportTags = new CdsFinalisationErrorReportTags
            {
                Errors = new List<IDictionary<string, object>>()
            };

            var reportData = ((IXmlSerialization)new XmlSerialization()).DeserializeFromXml<CdsFinalisationErrorReportData>(RawXml);
            
            SetHeaderTags(reportData);
            SetBodyTags(reportData);

            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;

            Key = ReferenceData.EntityId;
            m_ReportInformationToPublish = new ReportInformation {Id = ReferenceData.EntityId, ReportName = ReferenceData.ReportName, ReportTitle = ReferenceData.ReportName };

        }

        private void SetHeaderTags(CdsFinalisationErrorReportData reportData)
        {
            // Time and date come from the message's received time and use the invariant culture,
            // so the text does not depend on the server's locale.
            m_ReportTags.Time = reportData.ReceivedTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            m_ReportTags.Date = reportData.ReceivedTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            m_ReportTags.ReportTitle = "FINALISATION ERROR REPORT";
            m_ReportTags.OriginalMessage = $"{reportData.MessageCode} {reportData.OperationType} Request" ?? string.Empty;
            m_ReportTags.Ducr = reportData.Ucr ?? string.Empty;
            m_ReportTags.JobReference = reportData.JobReference ?? string.Empty;
            m_ReportTags.Mucr = reportData.Mucr ?? string.Empty;
        }

        private void SetBodyTags(CdsFinalisationErrorReportData reportData)
        {
            // Each error message is wrapped on its own, and all resulting rows go into one flat
            // Errors list in message order.
            foreach (var error in reportData.Errors.SelectMany(error => SplitStringByWholeWords(error, 70)))
            {
                m_ReportTags.Errors.Add(new Dictionary<string, object>
                {
                    {"ErrorDetails", error}
                });
            }
        }

        /// <summary>
        /// Groups words by a running count of each word's length plus one space, divided by
        /// maxLength; the word that takes the count past a multiple of maxLength starts a new row.
        /// With maxLength 10 and text "abcd efgh ij", the counts 5, 10 and 13 give keys 0, 1 and 1,
        /// so the rows are "abcd" and "efgh ij". charCount is local, so each message restarts at
        /// zero, and a word longer than maxLength is never split.
        /// </summary>
        private IEnumerable<string> SplitStringByWholeWords(string text, int maxLength)
        {
            int charCount = 0;

            return from w in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                   group w by (charCount += (w.Length + 1)) / maxLength into g
                   select string.Join(" ", g);
        }
    }
}
