/*
 * Copies reference values from RFF segments onto a SadAcceptanceResponse, one method per reference
 * kind. A null or empty ReferenceNumber leaves the response unchanged, so earlier values are never
 * overwritten with blanks.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cukfsa
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;

    internal static class CukFsaRffSegmentTranslator
    {
        internal static void TranslateEpuNumberSegment(CukFsaRffReferenceSegment segment, SadAcceptanceResponse acceptanceResponse)
        {
            if (string.IsNullOrEmpty(segment.ReferenceNumber) == false)
            {
                acceptanceResponse.EntryEpuNumber = segment.ReferenceNumber;
            }
        }

        /// <summary>
        /// The entry time is set only when an entry number is present and the segment carries a
        /// date-time. It is parsed in the century-year-month-day form.
        /// </summary>
        internal static void TranslateEntryNumberSegment(CukFsaRffReferenceSegment segment, SadAcceptanceResponse acceptanceResponse)
        {
            if (string.IsNullOrEmpty(segment.ReferenceNumber))
            {
                return;
            }

            acceptanceResponse.EntryNumber = segment.ReferenceNumber;

            if (string.IsNullOrEmpty(segment.DateTimePeriod) == false)
            {
                acceptanceResponse.EntryTime = EdiMessageDateTimeConverter.GetDateTime(segment.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
            }
        }

        /// <summary>
        /// Stores the reference number as the inventory system identity.
        /// </summary>
        internal static void TranslateInventorySystemIdentitySegment(CukFsaRffReferenceSegment segment, SadAcceptanceResponse acceptanceResponse)
        {
            if (string.IsNullOrEmpty(segment.ReferenceNumber) == false)
            {
                acceptanceResponse.InventorySystemIdentity = segment.ReferenceNumber;
            }
        }

    }
}
