/*
 * Fills the header and footer tags of a pre-lodged entry amendment report from the declaration and
 * its acceptance response. The constructor stores the report sub-type, the report time and a flag
 * for the goods location EPU number. SetTags then writes the currency mark, a blank print
 * reference, the time, the date and the sub-type before the entry fields. Most values pass through
 * ReportBase.CheckMandatoryValue together with a descriptor name and a per-field number.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    public class HeaderFooterTags : TagSetter<PreLodgedEntryAmendmentReportTags>
    {
        private readonly string m_ReportSubType;
        private DateTime m_ReportDateTime;
        /// <summary>
        /// Decides whether the goods location EPU number goes through the mandatory check or is
        /// copied as it is.
        /// </summary>
        private readonly bool m_IsGdsEpuNoMandatory;

        public HeaderFooterTags(PreLodgedEntryAmendmentReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, string reportSubType, System.DateTime reportDateTime, bool isGdsEpuNoMandatory)
            : base(tags, reportBase, responseData)
        {
            m_ReportSubType = reportSubType;
            m_ReportDateTime = reportDateTime;
            m_IsGdsEpuNoMandatory = isGdsEpuNoMandatory;
        }

        public override void SetTags()
        {
            SetCurrencyMarkTag();

            // The print reference is blanked here rather than taken from the response.
            TagsDictionary.PrintReference = string.Empty;
            // Invariant culture keeps the layout fixed whatever the thread culture is: the time is
            // on a 24-hour clock, so five past two in the afternoon prints as 14:05, and the date
            // separator is a literal slash.
            TagsDictionary.Time = m_ReportDateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            TagsDictionary.Date = m_ReportDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            TagsDictionary.RepType = m_ReportSubType;

            SetEntRefTag();
            SetEntTypeTag();
            SetEntVerNoTag();
            SetUserRefTag();
            SetRoeTag();
            SetGdsEpuNoTag();
            SetIcsTag();
        }

        private void SetCurrencyMarkTag()
        {
            // The currency comes from the declaration header, not from the response data.
            TagsDictionary.CurrencyMark = ReportBase.CheckMandatoryValue(
                Declaration.SadHeader.DeclarationCurrency.Code, EntityPropertyDescriptors.Currency.Code.Name, 19);
        }

        private void SetEntRefTag()
        {
            TagsDictionary.EntRef = ReportBase.CheckMandatoryValue(
                ResponseData.GetFormattedEntryReferenceWithDate(), "FormattedEntryReferenceWithDate", 22);
        }

        private void SetEntTypeTag()
        {
            TagsDictionary.EntType = ReportBase.CheckMandatoryValue(
                Declaration.DeclarationTypeString, EntityPropertyDescriptors.Declaration.DeclarationType.Name, 4);
        }

        private void SetEntVerNoTag()
        {
            TagsDictionary.EntVerNo = ReportBase.CheckMandatoryValue(
                ResponseData.EntryVersionNumber, EntityPropertyDescriptors.SadAcceptanceResponse.EntryVersionNumber.Name, 2);
        }

        private void SetUserRefTag()
        {
            TagsDictionary.UserRef = ReportBase.CheckMandatoryValue(
                ResponseData.UserReference, EntityPropertyDescriptors.SadAcceptanceResponse.UserReference.Name, 12);
        }

        private void SetRoeTag()
        {
            TagsDictionary.Roe = ReportBase.CheckMandatoryValue(
                ResponseData.RouteOfEntry, EntityPropertyDescriptors.EntryRoute.Code.Name, 2);
        }

        private void SetGdsEpuNoTag()
        {
            // When the flag is set the value is checked and the method returns before the plain
            // copy below.
            if (m_IsGdsEpuNoMandatory)
            {
                TagsDictionary.GdsEpuNo = ReportBase.CheckMandatoryValue(
                    ResponseData.GoodsLocationEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationEpuNumber.Name, 4);
                return;
                
            }
            // With the flag off the raw response value is copied with no check, so a null or empty
            // number reaches the tag unchanged.
            TagsDictionary.GdsEpuNo = ResponseData.GoodsLocationEpuNumber; 
        }

        private void SetIcsTag()
        {
            TagsDictionary.Ics = ReportBase.CheckMandatoryValue(ResponseData.Ics, EntityPropertyDescriptors.IcsCode.Code.Name, 2);
        }
    }
}
