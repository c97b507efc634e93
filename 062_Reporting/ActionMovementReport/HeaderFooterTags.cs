/*
 * Fills the report header and footer tags. The print time and date come from the supplied report
 * timestamp, RepType holds the subtype itself, and the remaining tags hold the entry reference,
 * type, version, user reference, route, goods EPU number and ICS code. Every entry field goes
 * through ReportBase.CheckMandatoryValue whatever the subtype, so here the subtype only appears as
 * printed text.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.ActionMovementReport
{
    [Serializable]
    public class HeaderFooterTags : TagSetter<ActionMovementReportTags>
    {
        private readonly string m_ReportSubType;
        /// <summary>
        /// Set once in the constructor from the caller's timestamp, which is used for both the time
        /// and the date tags.
        /// </summary>
        private DateTime m_ReportDateTime;

        public HeaderFooterTags(ActionMovementReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, string reportSubType, DateTime reportDateTime)
            : base(tags, reportBase, responseData)
        {
            m_ReportSubType = reportSubType;
            m_ReportDateTime = reportDateTime;
        }

        public override void SetTags()
        {
            TagsDictionary.PrintReference = string.Empty;
            // The invariant culture keeps ':' and '/' literal; otherwise the '/' in the date
            // pattern would follow the current culture's separator. An evening time prints as, for
            // example, "21:05".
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

        private void SetEntRefTag()
        {
            // The reference comes from a formatting method, so the field name for the check is
            // given as a literal string instead of an EntityPropertyDescriptors name.
            TagsDictionary.EntRef = ReportBase.CheckMandatoryValue(ResponseData.GetFormattedEntryReferenceWithDate(), "FormattedEntryReferenceWithDate", 22);
        }

        private void SetEntTypeTag()
        {
            // Checks the string form of the declaration type but reports it under the
            // DeclarationType descriptor name.
            TagsDictionary.EntType = ReportBase.CheckMandatoryValue(Declaration.DeclarationTypeString, EntityPropertyDescriptors.Declaration.DeclarationType.Name, 4);
        }

        private void SetEntVerNoTag()
        {
            TagsDictionary.EntVerNo = ReportBase.CheckMandatoryValue(ResponseData.EntryVersionNumber, EntityPropertyDescriptors.SadAcceptanceResponse.EntryVersionNumber.Name, 2);
        }

        private void SetUserRefTag()
        {
            TagsDictionary.UserRef = ReportBase.CheckMandatoryValue(ResponseData.UserReference, EntityPropertyDescriptors.SadAcceptanceResponse.UserReference.Name, 12);
        }

        private void SetRoeTag()
        {
            TagsDictionary.Roe = ReportBase.CheckMandatoryValue(ResponseData.RouteOfEntry, EntityPropertyDescriptors.EntryRoute.Code.Name, 2);
        }

        private void SetGdsEpuNoTag()
        {
            TagsDictionary.GdsEpuNo = ReportBase.CheckMandatoryValue(ResponseData.GoodsLocationEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationEpuNumber.Name, 4);
        }

        private void SetIcsTag()
        {
            TagsDictionary.Ics = ReportBase.CheckMandatoryValue(ResponseData.Ics, EntityPropertyDescriptors.IcsCode.Code.Name, 2);
        }
    }
}
