/*
 * Shows the ICS code for a DepHeader grid column. From the DEP it goes to its declaration's job,
 * takes that job's first declaration that is not an ESD, and reads the ICS from the latest
 * acceptance response. For an OLE declaration that response comes from the offline entry, and for
 * any other type from the SAD header. Any missing link along the way gives an empty string.
 * Formatting and the grid Convert call share GetIcsCode, and CanParse is false.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class DepMainListIcsCodeConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get { return DevExpress.Data.UnboundColumnType.String; }
        }

        public override Type DataType
        {
            get { return typeof(DepHeader); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return GetIcsCode(pValue as DepHeader);
        }

        public object Convert(object rowData)
        {
            return GetIcsCode(rowData as DepHeader);
        }

        private static object GetIcsCode(DepHeader depHeader)
        {
            // calls to IsBusinessObjectNull are due to bug in IB, should work with normal checks but doesn't
            if (BusinessObjectFunctions.IsBusinessObjectNull(depHeader)
                || BusinessObjectFunctions.IsBusinessObjectNull(depHeader.Declaration)
                || BusinessObjectFunctions.IsBusinessObjectNull(depHeader.Declaration.JobHeader))
            {
                // The DEP, its declaration and that declaration's job must all exist before the
                // job's declarations can be searched.
                return string.Empty;
            }

            // Ignore any ESD that may be grouped in
            var offlineOrImportEntryDeclaration = depHeader.Declaration.JobHeader.Declarations
                    .Where(jobDeclaration => jobDeclaration.DeclarationType != DeclarationTypeDataRow.ESD(depHeader.PersistenceManager))
                    .FirstOrDefault();

            // A job with only ESDs, or with no declarations at all, leaves nothing to report.
            if (BusinessObjectFunctions.IsBusinessObjectNull(offlineOrImportEntryDeclaration))
            {
                return string.Empty;
            }

            // OLE declarations keep their response on the offline entry rather than on a SAD
            // header, so they take a separate lookup.
            if (offlineOrImportEntryDeclaration.DeclarationType == DeclarationTypeDataRow.OLE(depHeader.PersistenceManager))
            {
                return GetIcsCodeFromLatestOfflineEntryResponse(offlineOrImportEntryDeclaration.OfflineEntry);
            }

            // For any other non-ESD type, the last SAD acceptance response supplies the ICS as
            // stored.
            SadAcceptanceResponse sadAcceptanceResponse = offlineOrImportEntryDeclaration.SadHeader.GetLastResponse();
            if (BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse))
            {
                return string.Empty;
            }

            return sadAcceptanceResponse.Ics;
        }

        private static string GetIcsCodeFromLatestOfflineEntryResponse(OfflineEntry offlineEntry)
        {
            OfflineEntryAcceptanceResponse offlineResponse = offlineEntry.GetLastAcceptanceResponse();

            // Both the response and its IcsCode must exist for the code's Code value to be
            // returned; otherwise the result is an empty string.
            return (!BusinessObjectFunctions.IsBusinessObjectNull(offlineResponse) && !BusinessObjectFunctions.IsBusinessObjectNull(offlineResponse.IcsCode))
                ? offlineResponse.IcsCode.Code
                : string.Empty;
        }
    }
}
