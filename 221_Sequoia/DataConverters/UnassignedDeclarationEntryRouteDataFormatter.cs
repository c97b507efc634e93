/*
 * Supplies the string value of a grid column showing an unassigned declaration's entry route code.
 * Convert unwraps the row and passes the declaration's SadHeader to RetrieveEntryRoute, which
 * walks from the header to its ACC response and then to an acceptance response. Whenever a link in
 * that chain is missing, the result is an empty string rather than a value.
 */
namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using System.Linq;
    using BusinessObjectModel;
    using FensaFen.Common.EntityModel;
    using Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Data Converter for Unassigned Declaration Entry Route 
    /// </summary>
    public class UnassignedDeclarationEntryRouteDataConverter : IGridDataConverter
    {
        /// <summary>
        /// Gets the type of the converts to.
        /// </summary>
        /// <value>The type of the converts to.</value>
        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get { return DevExpress.Data.UnboundColumnType.String; }
        }

        /// <summary>
        /// Converts the specified row data.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        public object Convert(object rowData)
        {
            var unassignedDeclaration = rowData as UnassignedDeclaration;
            if (unassignedDeclaration.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            return RetrieveEntryRoute(unassignedDeclaration.Declaration.SadHeader);
        }

        private static string RetrieveEntryRoute(SadHeader sadHeader)
        {
            if (sadHeader.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            // Only the first ACC response is examined, so later ACC responses are never searched,
            // even when this one has no usable acceptance response.
            var sadResponse = sadHeader.SadResponses.Where(response => response.TypeOfResponse == ResponseType.ACC(sadHeader.PersistenceManager)).FirstOrDefault();
            if (sadResponse.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            // The first acceptance response without a ReportType is used, and any entry that
            // carries a ReportType is skipped.
            var sadAcceptanceResponse =sadResponse.SadAcceptanceResponses.Where(response => response.ReportType.IsBusinessObjectNull()).FirstOrDefault();
            if (!sadAcceptanceResponse.IsBusinessObjectNull())
            {
                if (!sadAcceptanceResponse.EntryRoute.IsBusinessObjectNull())
                {
                    return sadAcceptanceResponse.EntryRoute.Code;
                }
            }

            // Reached when no acceptance response lacks a ReportType, or when the one found has no
            // EntryRoute.
            return string.Empty;
        }
    }
}
