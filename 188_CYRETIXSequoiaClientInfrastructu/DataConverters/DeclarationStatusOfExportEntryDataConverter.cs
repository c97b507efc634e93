/*
 * Turns a Declaration into the code of its export entry status for display. The grid's Convert and
 * FormatCore share one lookup. With an offline entry, the code comes from the first acceptance of
 * that entry's latest response by ResponseTime. Without one, it comes from the last response of
 * the SAD header. Any missing step yields an empty string, and the private helpers keep
 * entry-route names but read StatusOfExportEntry.
 */
using System;
using System.Linq;
using DevExpress.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class DeclarationStatusOfExportEntryDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Display only: text is never turned back into a Declaration.
        /// </summary>
        public override bool CanParse { get { return false; } }

        public override Type DataType { get { return typeof(Declaration); } }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            return GetStatusOfExportEntry(rowData as Declaration);
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // Strings pass through unchanged instead of being looked up.
            if (pValue is string)
            {
                return pValue;
            }
            return GetStatusOfExportEntry(pValue as Declaration);
        }

        private static string GetStatusOfExportEntry(Declaration declaration)
        {
            if (declaration.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            // The offline entry wins whenever one exists, and the SAD header is the fallback.
            if (!declaration.OfflineEntry.IsBusinessObjectNull())
            {
                return GetEntryRouteFromOfflineEntryAcceptance(declaration.OfflineEntry);
            }

            return GetEntryRouteFromSadAcceptance(declaration);
        }

        private static string GetEntryRouteFromOfflineEntryAcceptance(OfflineEntry offlineEntry)
        {
            // Sorting by ResponseTime and taking the last picks the newest response, e.g. 10:00
            // over 09:00. With no responses, DefaultIfEmpty supplies a default element for the
            // check below.
            var lastResponse = offlineEntry.OfflineEntryResponses
                .Select(response => response)
                .OrderBy((response) => response.ResponseTime)
                .DefaultIfEmpty()
                .LastOrDefault();

            if (lastResponse.IsBusinessObjectNull() || lastResponse.OfflineEntryAcceptanceResponses.Count == 0)
            {
                return string.Empty;
            }

            // Only the first acceptance response is consulted.
            return lastResponse.OfflineEntryAcceptanceResponses[0].StatusOfExportEntry.Code;
        }

        private static string GetEntryRouteFromSadAcceptance(Declaration declaration)
        {
            var response = declaration.SadHeader.GetLastResponse();

            // Both the response and its status must be present, otherwise the result is empty.
            if (!response.IsBusinessObjectNull() && !response.StatusOfExportEntry.IsBusinessObjectNull())
            {
                return response.StatusOfExportEntry.Code;
            }

            return string.Empty;
        }
    }
}
