/*
 * Turns a duty and VAT calculation error message, read from XML through GetAttributeValue and
 * related lookups, into a tag dictionary for a text report renderer. SetReportTags is the entry
 * point. It creates a fresh tag set and fills the header fields: entry date and time, declaration
 * reference, and declarant, consignor and consignee details. It then adds one row per error
 * message, sets the link and Key, and hands the same tag object to TextReportRenderer.
 * ReportInformationToPublish builds the published title from these tags, so it can only be read
 * after SetReportTags has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Reporting.Reports.DutyAndVatCalculationErrorTextReport
{
    [Serializable]
    public class DutyAndVatCalculationErrorReport : XmlDataSourceXtraTextReportBase
    {
        /// <summary>
        /// Not serialized, so after deserialization this is null until SetReportTags runs again;
        /// ReportTags and ReportInformationToPublish both depend on it.
        /// </summary>
        [NonSerialized]
        private IDutyAndVatCalculationErrorReportTags m_ReportTags;
        private DateTime m_ReportDateTime;

        public IDutyAndVatCalculationErrorReportTags ReportTags
        {
            get { return m_ReportTags; }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return GetReportInformation(); }
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        #region Setup

        /// <summary>
        /// The tag set must be created first because every helper called below writes through
        /// ReportTags. The renderer receives this same instance, so the values written here are the
        /// ones it renders.
        /// </summary>
        protected override void SetReportTags()
        {
            m_ReportTags = new DutyAndVatCalculationErrorReportTags();
            m_ReportDateTime = DateTime.Now;
            SetHeaderTags();
            SetErrorMessageTags();
            LinkUri = "\\declaration\\dutyVatCalculationReport";
            SetObjectId();

            TextReportRenderer.Tags = m_ReportTags as IDictionary<string, object>;
        }

        /// <summary>
        /// An empty or missing objectId leaves Key as it was. A non-empty value that is not in a
        /// Guid format makes the Guid constructor throw FormatException.
        /// </summary>
        private void SetObjectId()
        {
            var objObjectId = GetAttributeValue("objectId", "value");
            if (!string.IsNullOrEmpty(objObjectId))
            {
                Key = new Guid(objObjectId);
            }
        }

        #endregion

        #region Header Tags

        private void SetHeaderTags()
        {
            DetermineEntryDateAndTime();
            SetConsignmentSection();
        }

        private void SetConsignmentSection()
        {
            ReportTags.Ducr = GetAttributeValue("declarationUcr", "value");
            ReportTags.DucrPart = GetAttributeValue("declarationUcrPartNumber", "value");

            SetCustomerInformation();
        }

        private void SetCustomerInformation()
        {
            ReportTags.DeclarantEori = GetAttributeValue("declarantDetails", "traderIdentity");
            ReportTags.DeclarantName = GetAttributeValue("declarantDetails", "name");
            ReportTags.ConsignorEori = GetAttributeValue("consignorDetails", "traderIdentity");
            ReportTags.ConsignorName = GetAttributeValue("consignorDetails", "name");
            ReportTags.ConsigneeEori = GetAttributeValue("consigneeDetails", "traderIdentity");
            ReportTags.ConsigneeName = GetAttributeValue("consigneeDetails", "name");
        }

        /// <summary>
        /// With Ducr ABC and part 2 the title is "Declaration: ABC/2"; with an empty part it is
        /// "Declaration: ABC". Reading either tag before SetConsignmentSection has set it throws,
        /// because the tag getters index the dictionary directly.
        /// </summary>
        private ReportInformation GetReportInformation()
        {
            ReportInformation reportInformation = new ReportInformation
            {
                ReportName = Name,
                Id = Key
            };

            if (string.IsNullOrEmpty(ReportTags.DucrPart))
            {
                reportInformation.ReportTitle = string.Format("Declaration: {0}", ReportTags.Ducr);
            }
            else
            {
                reportInformation.ReportTitle = string.Format("Declaration: {0}/{1}", ReportTags.Ducr, ReportTags.DucrPart);
            }

            return reportInformation;
        }

        /// <summary>
        /// The entryDate value is read by position. Characters 0-3 are the year, 4-5 the month and
        /// 6-7 the day, printed as day/month/year. Characters 8-9 and 10-11 become hours and
        /// minutes joined by a colon. A missing or short value clears both tags, and a date-only
        /// value clears just the time, so both keys exist for the template either way.
        /// </summary>
        private void DetermineEntryDateAndTime()
        {
            var entryDateTime = string.Empty;
            if (CheckElementExists("entryDate"))
            {
                entryDateTime = GetAttributeValue("entryDate", "value");
            }

            if (string.IsNullOrEmpty(entryDateTime) || entryDateTime.Length < 7)
            {
                ReportTags.EntDate = string.Empty;
                ReportTags.EntTime = string.Empty;
                return;
            }

            var dateBuilder = new StringBuilder(entryDateTime.Substring(6, 2));
            dateBuilder.Append("/");
            dateBuilder.Append(entryDateTime.Substring(4, 2));
            dateBuilder.Append("/");
            dateBuilder.Append(entryDateTime.Substring(0, 4));
            ReportTags.EntDate = dateBuilder.ToString();
            if (entryDateTime.Length < 11)
            {
                ReportTags.EntTime = string.Empty;
                return;
            }

            var timeBuilder = new StringBuilder(entryDateTime.Substring(8, 2));
            timeBuilder.Append(":");
            timeBuilder.Append(entryDateTime.Substring(10, 2));
            ReportTags.EntTime = timeBuilder.ToString();
        }

        #endregion

        #region Error Messages
        /// <summary>
        /// Each errorMessage element becomes a one-key row under "ErrorMessage", so the template
        /// can loop over ErrorMessages. The list is replaced on every call rather than appended to.
        /// </summary>
        private void SetErrorMessageTags()
        {
            var errorMessages = GetChildElements("errorMessages", "errorMessage");

            ReportTags.ErrorMessages = new List<IDictionary<string, object>>();
            foreach (XElement errorMessageElement in errorMessages)
            {
                var errorMessageDictionary = new Dictionary<string, object>();
                errorMessageDictionary.Add("ErrorMessage", GetAttributeValueFromElement(errorMessageElement, "value"));
                ReportTags.ErrorMessages.Add(errorMessageDictionary);
            }
        }
        #endregion
    }    
}
