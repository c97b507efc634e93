/*
 * Builds the rows of a CDS worksheet report for one declaration, found by its local reference
 * number. The public entry method asks the declaration service client for the declaration
 * identifier and loads transitional data from the data provider. Only then does it fetch the full
 * declaration, its latest tax notification and the worksheet headers linked to the transitional
 * rows. These are kept in instance fields that the per-item helper reads, so that helper relies on
 * the entry method having filled them first. Each service call logs any failure and rethrows the
 * same exception.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using Microsoft.Practices.Unity;
 
#endregion

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetReport
{
    internal class GetWorksheetReportForCdsDeclarationImpl
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly ICdsWorksheetDataProvider m_DataProvider;
        private readonly ICdsWorksheetReportRowMapper m_CdsWorksheetReportRowMapper;

        /// <summary>
        /// These three fields hold the state of the report being built. They are assigned inside
        /// GetCdsWorksheetReportRowsByLocalReferenceNumber, read by
        /// GetReportRowsForDeclarationItem, and keep their values after the call returns.
        /// </summary>
        private ICdsDeclaration m_CdsDeclaration;
        private List<ICdsWorksheetHeaderData> m_WorksheetHeaders;
        private ICdsMessageNotification m_LatestCdsDeclarationTaxNotification;

        /// <summary>
        /// One logger is shared by every instance, named after this class through reflection on the
        /// executing method's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetWorksheetReportForCdsDeclarationImpl(ICdsDeclarationServiceClient cdsDeclarationServiceClient, ICdsWorksheetDataProvider dataProvider, IUnityContainer unityContainer)
        {
            m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
            m_DataProvider = dataProvider;
            // The row mapper is resolved from the container once, here; the container itself is
            // not kept.
            m_CdsWorksheetReportRowMapper = unityContainer.Resolve<ICdsWorksheetReportRowMapper>();
        }

        /// <summary>
        /// Throws InvalidOperationException when the LRN resolves to no identifier or the
        /// identifier resolves to no declaration. Returns an empty list when the declaration has no
        /// transitional data. Service exceptions pass through after being logged.
        /// </summary>
        internal IList<CdsWorksheetReportRow> GetCdsWorksheetReportRowsByLocalReferenceNumber(string localReferenceNumber)
        {
            var cdsDeclarationIdentifier = GetCdsDeclarationIdentifier(localReferenceNumber);

            if (cdsDeclarationIdentifier == null)
            {
                Logger.Error(x => x.Message("No CDS Declaration was found with LocalREferenceNumber: [{0}]", localReferenceNumber));
                throw new InvalidOperationException(string.Format("Unable to process a CDS Worksheet report. No CDS Declaration was found for Local Reference Number: [{0}]",localReferenceNumber));
            }

            // Transitional data is checked before the full declaration is fetched. A declaration
            // with no worksheet data therefore returns early, without calling GetDeclaration or
            // GetLastTaxNotificationMessage.
            var transitionalData = m_DataProvider.GetTransitionalData(cdsDeclarationIdentifier.Id);

            // A null result and an empty result are both treated as nothing to report.
            if (transitionalData == null || !transitionalData.Any())
            {
                Logger.Debug(x => x.Message("CDS Declaration with LocalReferenceNumber: [{0}] has no related worksheet transitional data. Nothing more to do.", localReferenceNumber));

                // return an empty list - there is nothing to do
                return new List<CdsWorksheetReportRow>();
            }

            m_CdsDeclaration = GetCdsDeclaration(cdsDeclarationIdentifier);

            if (m_CdsDeclaration == null)
            {
                Logger.Error(x => x.Message("No CDS Declaration was found with CDS Declaration ID: [{0}]", cdsDeclarationIdentifier.Id));
                throw new InvalidOperationException(string.Format("Unable to process a CDS Worksheet report. No CDS Declaration was found with ID: [{0}]", cdsDeclarationIdentifier.Id));
            }

            // obtain the most recent tax notification object
            m_LatestCdsDeclarationTaxNotification = GetLatestCdsDeclarationTaxNotification(cdsDeclarationIdentifier);

            // All transitional row IDs go to the provider in one call. Each returned header ID
            // then costs a separate GetCdsWorksheetHeader call.
            Logger.Debug(x => x.Message("Invoking data provider to get worksheet header IDs related to transitional rows"));

            // from the transitional data rows, get the worksheet headers that relate to those rows
            var worksheetHeaderIdsFoundInTransitionalData = m_DataProvider.GetWorksheetHeaderIdsRelatedToTransitionalRows(transitionalData.Select(x => x.TransitionalRow.TransitionalRowId).ToList());

            // and from each header ID, get the actual header
            m_WorksheetHeaders = worksheetHeaderIdsFoundInTransitionalData.Select(worksheetHeaderId => m_DataProvider.GetCdsWorksheetHeader(worksheetHeaderId)).ToList();

            var result = new List<CdsWorksheetReportRow>();

            // Output order follows the declaration's item order, then the order of transitional
            // rows within each item. A transitional row whose item number matches no declaration
            // item is left out. For example, items 1 and 2 with rows for items 2, 1 and 3 give the
            // item-1 rows, then the item-2 rows, and the item-3 row is dropped.
            foreach (var declarationItem in m_CdsDeclaration.DeclarationItems)
            {
                // find all the worksheet transitional rows that have the associated CDS declaration item number
                var transitionalRowsMatchingItemNumber = transitionalData.Where(x => x.DeclarationItemNumber == declarationItem.ItemNumber).ToList();
                result.AddRange(GetReportRowsForDeclarationItem(transitionalRowsMatchingItemNumber));
            }

            return result;
        }

        /// <summary>
        /// Produces one report row per transitional row. Each row's worksheet header is the first
        /// header in m_WorksheetHeaders with the same WorksheetReference. If no header matches,
        /// null is passed to the mapper for that row.
        /// </summary>
        private IEnumerable<CdsWorksheetReportRow> GetReportRowsForDeclarationItem(List<ITransitionalRowDeclarationData> itemTransitionalRows)
        {
            IList<CdsWorksheetReportRow> result = new List<CdsWorksheetReportRow>();

            foreach (var transitionalRowDeclarationData in itemTransitionalRows)
            {
                // find the worksheet header for the given transitional worksheet row
                var worksheetHeader = m_WorksheetHeaders.FirstOrDefault(x => x.WorksheetReference == transitionalRowDeclarationData.WorksheetReference);

                // generate the report row using all the data at our disposal
                result.Add(m_CdsWorksheetReportRowMapper.GetCdsDeclarationReportRow(transitionalRowDeclarationData.WorksheetRow, transitionalRowDeclarationData, worksheetHeader, m_CdsDeclaration, m_LatestCdsDeclarationTaxNotification));
            }

            return result;
        }

        /// <summary>
        /// Whatever the service returns, null included, is stored without a check and handed to the
        /// mapper for every row. Using throw rather than throw e keeps the original stack trace.
        /// </summary>
        private ICdsMessageNotification GetLatestCdsDeclarationTaxNotification(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration service to get latest tax notification for CDS Declaration ID: [{0}]", cdsDeclarationIdentifier.Id));
                return m_CdsDeclarationServiceClient.GetLastTaxNotificationMessage(cdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to invoke CDS Declaration service to GetLastTaxNotificationMessage for CdsDeclarationID: [{0}]", cdsDeclarationIdentifier.Id).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// The caller treats a null return as a missing declaration and throws. Service exceptions
        /// are logged with the ID and rethrown.
        /// </summary>
        private ICdsDeclaration GetCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration service to get declaration for CDS Declaration ID: [{0}]", cdsDeclarationIdentifier.Id));
                return m_CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to invoke CDS Declaration service to GetDeclaration for CdsDeclarationID: [{0}]", cdsDeclarationIdentifier.Id).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// A null return means no declaration matches the LRN, and the caller turns that into an
        /// InvalidOperationException.
        /// </summary>
        private IEntityIdentifier GetCdsDeclarationIdentifier(string localReferenceNumber)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration service to get declaration identifier from LRN"));
                return m_CdsDeclarationServiceClient.GetDeclarationIdentifierFromLrn(localReferenceNumber);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to invoke CDS Declaration service to GetDeclarationIdentifierFromLrn for LocalReferenceNumber [{0}]", localReferenceNumber).Exception(e));
                throw;
            }
        }
    }
}
