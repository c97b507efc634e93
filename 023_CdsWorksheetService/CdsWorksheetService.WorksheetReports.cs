/*
 * Implements the worksheet half of the CDS worksheet service: it auto-finalises worksheet headers,
 * builds worksheet reports by worksheet reference or by declaration LRN, and saves a declaration
 * together with its transitional worksheet data. Report requests hand off to a fresh helper object
 * per call and map its rows to DTOs. The save path stores the declaration through
 * CdsDeclarationServiceClient and reads it back before any transitional data is written, so that
 * data is tied to the stored record. m_WorksheetDataProvider, m_DomainEntitiesProvider,
 * m_UnityContainer and CdsDeclarationServiceClient are shared by all the operations.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService.WorksheetReportMapping;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers; 
    using WorksheetReport;
    using Microsoft.Practices.Unity;
    using System.Linq;

    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        [WorkerThreadOperationBehavior]
        public AutoFinaliseCompletedWorksheetsResponse AutoFinaliseCompletedWorksheets(AutoFinaliseCompletedWorksheetsRequest request)
        {
            // Identifiers are processed one at a time; an exception from any step ends the loop,
            // leaving headers finalised earlier in this call as they are and later ones untouched.
            foreach (var worksheetIdentifier in request.WorksheetIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)))
            {
                Logger.Debug(x => x.Message(string.Format("Attempting to Auto Finalise CDS Worksheet with ID: [{0}]", worksheetIdentifier.Id)));

                var worksheetHeaderData = m_WorksheetDataProvider.GetCdsWorksheetHeader(worksheetIdentifier.Id);

                // A missing header only warns and skips, so one bad identifier does not stop the
                // rest of the batch.
                if (worksheetHeaderData == null)
                {
                    Logger.Warn(x => x.Message(string.Format("Could not find a worksheet header with ID: [{0}] to finalise", worksheetIdentifier.Id)));
                    continue;
                }

                // Finalising needs every row used: rows marked used, used, unused means the header
                // is skipped. A header with zero rows passes, because Any over an empty list is
                // false.
                if (worksheetHeaderData.WorksheetRows.Any(x => x.IsUsed == false))
                {
                    Logger.Debug(x => x.Message(string.Format("Cannot auto finalise worksheet header with reference [{0}] ", worksheetHeaderData.WorksheetReference) + "because it contains row(s) which are not used."));
                    continue;
                }

                Logger.Debug(x => x.Message(string.Format("About to invoke data provider to auto finalise CDS Worksheet Header with Reference: [{0}]", worksheetHeaderData.WorksheetReference)));

                // The header is finalised before the message is published, so a message goes out
                // only after FinaliseWorksheetHeader has returned without throwing.
                m_WorksheetDataProvider.FinaliseWorksheetHeader(worksheetIdentifier.Id);

                PublishWorksheetFinalisedMessage(worksheetHeaderData.WorksheetReference);
            }

            // The response is empty whether headers were finalised, skipped or not found, so
            // callers cannot tell from it which ones changed.
            return new AutoFinaliseCompletedWorksheetsResponse();
        }

        [WorkerThreadOperationBehavior]
        public CdsWorksheetReportForWorksheetHeaderResponse GetCdsWorksheetReportForWorksheetHeader(CdsWorksheetReportForWorksheetHeaderRequest request)
        {
            var worksheetReference = request.WorksheetReference;

            Logger.Debug(x => x.Message("Processing request to get worksheet report for Worksheet header with reference: [{0}]", worksheetReference));

            // A new helper is built for each request from the shared provider, container and
            // client, so no report state carries over between calls.
            var worksheetReportRows = new GetWorksheetReportForWorksheetHeaderImpl(m_WorksheetDataProvider, m_UnityContainer, CdsDeclarationServiceClient, m_DomainEntitiesProvider).GetCdsWorksheetReportForWorksheetHeader(worksheetReference);

            return new CdsWorksheetReportForWorksheetHeaderResponse
            {
                CdsWorksheetReportRows = worksheetReportRows.Select(x => x.ToDto()).ToList()
            };
        }

        [WorkerThreadOperationBehavior]
        public GetWorksheetReportForCdsDeclarationResponse GetWorksheetReportForCdsDeclaration(GetWorksheetReportForCdsDeclarationRequest request)
        {
            var localReferenceNumber = request.LocalReferenceNumber;

            Logger.Debug(x => x.Message("Processing request to Get Worksheet report for CDS Declaration LRN: [{0}]", localReferenceNumber));

            // This helper takes the client first and has no domain entities provider, unlike the
            // one for worksheet headers.
            var worksheetReportRows = new GetWorksheetReportForCdsDeclarationImpl(CdsDeclarationServiceClient, m_WorksheetDataProvider, m_UnityContainer).GetCdsWorksheetReportRowsByLocalReferenceNumber(localReferenceNumber);

            return new GetWorksheetReportForCdsDeclarationResponse
            {
                CdsWorksheetReportRows = worksheetReportRows.Select(x => x.ToDto()).ToList()
            };
        }

        [WorkerThreadOperationBehavior]
        public SaveDeclarationAndTransitionalDataResponse SaveDeclarationAndTransitionalData(SaveDeclarationAndTransitionalDataRequest request)
        {
            var declarationToSave = request.DeclarationToSave.ToDomain(m_DomainEntitiesProvider);

            // A non-null associated offline export declaration id picks the MRN-based path;
            // otherwise the declaration goes through the LRN-based path below.
            if (request.DeclarationToSave.AssociatedOfflineExportDeclarationId != null)
            {
                Logger.Debug(x => x.Message(string.Format("About to save CDS declaration with MRN: {0}", declarationToSave.MovementReferenceNumber)));
                CdsDeclarationServiceClient.SaveCdsOfflineExportAssociatedDeclaration(declarationToSave);
                // The declaration is read back by MRN after it is saved, and the Id, status and
                // audit fields in the response all come from that re-read record.
                var declarationWithId = CdsDeclarationServiceClient.GetCdsOfflineExportAssociatedDeclaration(declarationToSave.MovementReferenceNumber);
                var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclaration>(declarationWithId.Id);
                // Transitional data is written only when the request carries at least one
                // organised worksheet item; null and empty lists both skip it.
                if (request.OrganisedCdsWorksheetItems != null && request.OrganisedCdsWorksheetItems.Any())
                {
                    OrginiseAndSaveTransitionalData(request, declarationWithId, declarationToSave);
                }

                return new SaveDeclarationAndTransitionalDataResponse
                {
                    SaveDeclarationResultInformation = new CdsSaveDeclarationResultInformationDto
                    {
                        CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto(),
                        DeclarationStatus = declarationWithId.DeclarationStatus.ToDto(),
                        CreatedBy = declarationWithId.CreatedBy,
                        CreatedOn = declarationWithId.CreatedOn,
                        RowVersion = declarationWithId.RowVersion,
                        StatusDateTime = declarationWithId.StatusDateTime
                    }
                };
            }
            
            Logger.Debug(x => x.Message(string.Format("About to save CDS declaration with LRN: {0}", declarationToSave.LocalReferenceNumber)));
            
            // The identifier, status, creation time, row version and status time in the response
            // all come from this result.
            var declarationResult = CdsWorksheetGetDeclarationInformation.GetDeclarationInformation(declarationToSave, CdsDeclarationServiceClient);
            
            Logger.Debug(x => x.Message(string.Format("CDS declaration with LRN: {0} successfully saved", declarationToSave.LocalReferenceNumber)));
            Logger.Debug(x => x.Message(string.Format("About to fetch saved CDS declaration with LRN: {0}", declarationToSave.LocalReferenceNumber)));

            // The declaration is re-fetched by identifier so that the transitional data is saved
            // against the stored record and CreatedBy can be read from it.
            var declaration = CdsDeclarationServiceClient.GetDeclaration(declarationResult.CdsDeclarationIdentifier);

            if (request.OrganisedCdsWorksheetItems != null && request.OrganisedCdsWorksheetItems.Any())
            {
                OrginiseAndSaveTransitionalData(request, declaration, declarationToSave);
            }

            return new SaveDeclarationAndTransitionalDataResponse
            {
                SaveDeclarationResultInformation = new CdsSaveDeclarationResultInformationDto
                {
                    CdsDeclarationIdentifier = declarationResult.CdsDeclarationIdentifier.ToDto(),
                    DeclarationStatus = declarationResult.DeclarationStatus.ToDto(),
                    CreatedBy = declaration.CreatedBy,
                    CreatedOn = declarationResult.CreatedOn,
                    RowVersion = declarationResult.RowVersion,
                    StatusDateTime = declarationResult.StatusDateTime
                }
            };
        }
    }
}
