/*
 * Copies the date and time groups of received customs response messages (CUSRES, its report form
 * and UKCRES) either onto a SadAcceptanceResponse or into an XML header element. The overload that
 * runs is picked by the argument types: a SadAcceptanceResponse target gets DateTime values parsed
 * by EdiMessageDateTimeConverter, and an XElement target gets the raw date strings through
 * XmlPopulator. Every group is optional and is null-checked on its own. An absent group leaves the
 * matching target property or element as it was, so a caller can fill one response from several
 * messages without wiping earlier values.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System.Xml.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

    internal static class DtmSegmentTranslator
    {
        /// <summary>
        /// Fills entry, latest-presentation and acceptance times from a plain CUSRES message. All
        /// three use the century-year-month-day-hour-minute format, so each source string must
        /// carry a time part for the converter to read it.
        /// </summary>
        internal static void HandleDtmSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresMessage message)
        {
            if (message.DateOfEntry != null)
            {
                sadAcceptanceResponse.EntryTime = EdiMessageDateTimeConverter.GetDateTime(message.DateOfEntry.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }

            if (message.DateTraderPresentDocumentsToCustoms != null)
            {
                sadAcceptanceResponse.LatestPresentationTime = EdiMessageDateTimeConverter.GetDateTime(message.DateTraderPresentDocumentsToCustoms.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }

            if (message.EntryAcceptance != null)
            {
                sadAcceptanceResponse.AcceptanceTime = EdiMessageDateTimeConverter.GetDateTime(message.EntryAcceptance.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }
        }

        /// <summary>
        /// Handles the report message, which has no date-of-entry group here. It adds the arrival,
        /// departure and permission-to-progress times to the two times the plain message also sets.
        /// </summary>
        internal static void HandleDtmSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresReportMessage message)
        {
            if (message.DateTraderPresentDocumentsToCustoms != null)
            {
                sadAcceptanceResponse.LatestPresentationTime = EdiMessageDateTimeConverter.GetDateTime(message.DateTraderPresentDocumentsToCustoms.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }

            if (message.EntryAcceptance != null)
            {
                sadAcceptanceResponse.AcceptanceTime = EdiMessageDateTimeConverter.GetDateTime(message.EntryAcceptance.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }

            if (message.GoodsArrival != null)
            {
                sadAcceptanceResponse.ArrivalTime = EdiMessageDateTimeConverter.GetDateTime(message.GoodsArrival.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }

            if (message.GoodsDeparted != null)
            {
                // Departure is the one group parsed with the date-only CenturyYearMonthDay format,
                // so its source string carries no hour or minute, unlike the other four groups in
                // this method.
                sadAcceptanceResponse.DepartureTime = EdiMessageDateTimeConverter.GetDateTime(message.GoodsDeparted.DateTime, DateTimeFormat.CenturyYearMonthDay);
            }

            if (message.PermissionToProgress != null)
            {
                sadAcceptanceResponse.ProgressPermissionTime = EdiMessageDateTimeConverter.GetDateTime(message.PermissionToProgress.DateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }
        }

        /// <summary>
        /// Writes the same five report groups as raw strings into the header, each as a "value" on
        /// its own named element. Nothing is converted here, so a malformed date reaches the XML
        /// unchanged instead of failing as it would in the overload above.
        /// </summary>
        internal static void HandleDtmSegments(XElement header, CusresReportMessage message)
        {
            if (message.DateTraderPresentDocumentsToCustoms != null)
            {
                XmlPopulator.PopulateElement(header, "latestPresentationDate", "value", message.DateTraderPresentDocumentsToCustoms.DateTime);
            }

            if (message.EntryAcceptance != null)
            {
                XmlPopulator.PopulateElement(header, "entryAcceptanceDate", "value", message.EntryAcceptance.DateTime);
            }

            if (message.GoodsArrival != null)
            {
                XmlPopulator.PopulateElement(header, "arrivalDate", "value", message.GoodsArrival.DateTime);
            }

            if (message.GoodsDeparted != null)
            {
                XmlPopulator.PopulateElement(header, "departedDate", "value", message.GoodsDeparted.DateTime);
            }

            if (message.PermissionToProgress != null)
            {
                XmlPopulator.PopulateElement(header, "permissionToProgressDate", "value", message.PermissionToProgress.DateTime);
            }
        }

        /// <summary>
        /// A UKCRES message gives only an acceptance time. Every other time on the response is left
        /// as the caller set it.
        /// </summary>
        internal static void HandleDtmSegments(SadAcceptanceResponse sadAcceptanceResponse, UkcresMessage message)
        {
            if (message.DtmAcceptanceDateTime != null)
            {
                sadAcceptanceResponse.AcceptanceTime = EdiMessageDateTimeConverter.GetDateTime(message.DtmAcceptanceDateTime.AcceptanceDateTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            }
        }

        /// <summary>
        /// The XML counterpart of the plain CUSRES overload. It writes entry, latest-presentation
        /// and acceptance dates unconverted under their element names.
        /// </summary>
        internal static void HandleDtmSegments(XElement header, CusresMessage message)
        {
            if (message.DateOfEntry != null)
            {
                XmlPopulator.PopulateElement(header, "entryDate", "value", message.DateOfEntry.DateTime);
            }

            if (message.DateTraderPresentDocumentsToCustoms != null)
            {
                XmlPopulator.PopulateElement(header, "latestPresentationDate", "value", message.DateTraderPresentDocumentsToCustoms.DateTime);
            }

            if (message.EntryAcceptance != null)
            {
                XmlPopulator.PopulateElement(header, "entryAcceptanceDate", "value", message.EntryAcceptance.DateTime);
            }
        }

    }
}
