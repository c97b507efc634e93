/*
 * Builds the report rows for one worksheet, found by its reference, in three stages. First the
 * reference is resolved to a header ID and the header is loaded. Next the transitional row data is
 * loaded, and each distinct CDS declaration it links to, along with that declaration's latest tax
 * notification, is fetched from the declaration service and cached in a list. Finally each
 * worksheet row is paired with its transitional data and cached declaration details and passed to
 * a row mapper. A missing header raises InvalidOperationException, and service failures are logged
 * and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetReport
{
	internal class GetWorksheetReportForWorksheetHeaderImpl
    {
        /// <summary>
        /// MethodInfo.GetCurrentMethod() inside a static field initializer returns the type
        /// initializer, so DeclaringType is this class and the logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Filled by the declaration loop in GetCdsWorksheetReportForWorksheetHeader and read by
        /// GetAssociatedCdsDeclaration, so lookups only find entries after that loop has run.
        /// </summary>
        private readonly List<AssocaitedCdsDeclarationInformation> m_AssociatedCdsDeclarationInformation = new List<AssocaitedCdsDeclarationInformation>();

        private readonly ICdsWorksheetDataProvider m_DataProvider;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsWorksheetReportRowMapper m_CdsWorksheetReportRowMapper;

        public GetWorksheetReportForWorksheetHeaderImpl(ICdsWorksheetDataProvider dataProvider, IUnityContainer unityContainer,
            ICdsDeclarationServiceClient cdsDeclarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
            // The container is used only here, to resolve the mapper once at construction; it is
            // not kept as a field.
            m_CdsWorksheetReportRowMapper = unityContainer.Resolve<ICdsWorksheetReportRowMapper>();
            m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Result has exactly one row per entry in the header's WorksheetRows, in the same order,
        /// whether or not a row has transitional data or a linked declaration.
        /// </summary>
        internal IList<CdsWorksheetReportRow> GetCdsWorksheetReportForWorksheetHeader(string worksheetReference)
        {
            Logger.Debug(x => x.Message("Invoking data provider to Get worksheet header for ID for worksheet reference: [{0}]", worksheetReference));
            // A null result means the reference matched nothing, which is treated as an error
            // rather than returning an empty report.
            Guid? worksheetHeaderId = m_DataProvider.GetWorksheetHeaderId(worksheetReference);

            if (!worksheetHeaderId.HasValue)
            {
                Logger.Error(x => x.Message("Data provider returned no matching result for worksheet reference: [{0}]", worksheetReference));
                throw new InvalidOperationException(string.Format("No worksheet header was found for worksheet reference: [{0}]", worksheetReference));
            }

            Logger.Debug(x => x.Message("Invoking data provider to Get worksheet header for ID: [{0}]", worksheetHeaderId.Value));
            ICdsWorksheetHeaderData worksheetHeader = m_DataProvider.GetCdsWorksheetHeader(worksheetHeaderId.Value);

            if (worksheetHeader == null)
            {
                Logger.Error(x => x.Message("Data provider returned no worksheet header for WorksheetHeaderID: [{0}]", worksheetHeaderId.Value));
                throw new InvalidOperationException(string.Format("No worksheet header was found for worksheet header ID: [{0}]", worksheetHeaderId.Value));
            }

            Logger.Debug(x => x.Message("Invoking data provider to get transitional data for worksheet report for worksheet header for ID: [{0}]", worksheetHeaderId.Value));
            IList<IWorksheetReportTransitionalRowDeclarationData> relatedWorksheetRowTransitionalData = m_DataProvider.GetTransitionalDataForWorksheetReport(worksheetHeaderId.Value);
            // Records without a declaration ID are skipped, and Distinct makes each declaration
            // cost one pair of service calls. For example, rows linked to A, A and nothing produce
            // a single fetch for A.
            foreach (Guid associatedCdsDeclarationId in relatedWorksheetRowTransitionalData.Where(x => x.CdsDeclarationId.HasValue).Select(x => x.CdsDeclarationId.Value).Distinct())
            {
                IEntityIdentifier cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(associatedCdsDeclarationId);
                ICdsDeclaration cdsDeclaration = GetCdsDeclaration(cdsDeclarationIdentifier);
                // Both calls run in sequence for every declaration, and an exception from either
                // one aborts the whole report with no partial result.
                ICdsMessageNotification messageNotification = GetLatestCdsDeclarationTaxNotification(cdsDeclarationIdentifier);

                m_AssociatedCdsDeclarationInformation.Add(new AssocaitedCdsDeclarationInformation(associatedCdsDeclarationId, cdsDeclaration, messageNotification));
            }

            var worksheetReportRows = new List<CdsWorksheetReportRow>();
            foreach (ICdsWorksheetRowData worksheetRow in worksheetHeader.WorksheetRows)
            {
                // If several transitional records share a row ID, only the first is used; if none
                // match, null flows on and the mapper receives nulls for the declaration data as
                // well.
                IWorksheetReportTransitionalRowDeclarationData relatedRowTransitionalData = relatedWorksheetRowTransitionalData.FirstOrDefault(x => x.WorksheetRow.WorksheetRowId == worksheetRow.WorksheetRowId);
                AssocaitedCdsDeclarationInformation associatedCdsDeclarationInformation = GetAssociatedCdsDeclaration(relatedRowTransitionalData);
                // The null-conditional operators pass null declaration and notification when the
                // row has no transitional data or no linked declaration.
                CdsWorksheetReportRow cdsWorksheetReportRow = m_CdsWorksheetReportRowMapper.GetCdsDeclarationReportRow(worksheetRow, relatedRowTransitionalData, worksheetHeader, associatedCdsDeclarationInformation?.CdsDeclaration, associatedCdsDeclarationInformation?.LatestTaxNotification);
                worksheetReportRows.Add(cdsWorksheetReportRow);
            }

            return worksheetReportRows;
        }

        /// <summary>
        /// Returns null when there is no transitional data. A record whose CdsDeclarationId is null
        /// never equals a cached Guid, so it also yields null.
        /// </summary>
        private AssocaitedCdsDeclarationInformation GetAssociatedCdsDeclaration(IWorksheetReportTransitionalRowDeclarationData relatedRowTransitionalData)
        {
            if (relatedRowTransitionalData == null)
                return null;

            return m_AssociatedCdsDeclarationInformation.FirstOrDefault(x => x.CdsDeclarationId == relatedRowTransitionalData.CdsDeclarationId);
        }

        /// <summary>
        /// Logs the failure with the declaration ID, then rethrows with a bare throw so the caller
        /// sees the original exception and stack trace.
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
        /// Same log-and-rethrow pattern as the tax notification lookup; the declaration is fetched
        /// before the notification for each ID.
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
        /// Immutable record pairing a declaration ID with its fetched declaration and latest tax
        /// notification; it is created only after both service calls succeed.
        /// </summary>
        private class AssocaitedCdsDeclarationInformation
        {
            public Guid CdsDeclarationId { get; }
            public ICdsDeclaration CdsDeclaration { get; }
            public ICdsMessageNotification LatestTaxNotification { get; }

            public AssocaitedCdsDeclarationInformation(Guid cdsDeclarationId, ICdsDeclaration cdsDeclaration, ICdsMessageNotification messageNotification)
            {
                CdsDeclarationId = cdsDeclarationId;
                CdsDeclaration = cdsDeclaration;
                LatestTaxNotification = messageNotification;
            }
        }
    }
}
