/*
 * Marks job tasks complete and links or unlinks CDS offline import declarations to jobs. Each
 * method maps incoming identifier DTOs to domain identifiers through EntityIdentifierDtoMapper,
 * then calls the association or job data providers, and returns a newly created response object
 * that none of them populates. Linking and unlinking take the caller's credential from the current
 * WCF OperationContext. After changing a link, they publish a job-links update event for the
 * affected job header.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Chooses the work by the mapped entity's EntityType string. Only declarations, CDS
        /// offline export declarations and shipments reach a data-provider call. The seven other
        /// listed types throw NotImplementedException, and any other type name throws
        /// ArgumentException, so those requests get no response.
        /// </summary>
        private SetCompletionStateOfJobTaskResponse SetCompletionStateOfJobTask2(SetCompletionStateOfJobTaskRequest request)
        {
            var associatedEntity = EntityIdentifierDtoMapper.ToDomain(request.AssociatedEntity, DomainEntitiesProvider);

            // The labels must match EntityType exactly. For example, an identifier of type
            // "IShipment" with Id 42 and IsCompleted true becomes
            // SetShipmentCompletionStateOfJobTask(42, true).
            switch (associatedEntity.EntityType)
            {
                case "IGbDeclaration":
                    Logger.Debug(x => x.Message("About to invoke Data Provider to set job task status IsCompleted to [{0}] for associated DeclarationID: [{1}]", request.IsCompleted, associatedEntity.Id));
                    m_JobAssociationDataProvider.SetDeclarationCompletionStateOfJobTask(associatedEntity.Id, request.IsCompleted);
                    break;
                case "ICdsOfflineExportDeclaration":
                    Logger.Debug(x => x.Message("About to invoke Data Provider to set job task status IsCompleted to [{0}] for associated CDS Offline Export DeclarationID: [{1}]", request.IsCompleted, associatedEntity.Id));
                    m_JobAssociationDataProvider.SetOfflineExportDeclarationCompletionStateOfJobTask(associatedEntity.Id, request.IsCompleted);
                    break;
                case "IShipment":
                    Logger.Debug(x => x.Message("About to invoke Data Provider to set job task status IsCompleted to [{0}] for associated ShipmentID: [{1}]", request.IsCompleted, associatedEntity.Id));
                    m_JobAssociationDataProvider.SetShipmentCompletionStateOfJobTask(associatedEntity.Id, request.IsCompleted);
                    break;
                case "IAgentInventory":
                case "ICdsDeclaration":
                case "ICollectionNote":
                case "IDeliveryNote":
                case "IDepHeader":
                case "IJobCostingHeader":
                case "IStockRecord":
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }

            return new SetCompletionStateOfJobTaskResponse();
        }

        private LinkCdsOfflineImportDeclarationToJobResponse LinkCdsOfflineImportDeclarationToJob2(LinkCdsOfflineImportDeclarationToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a CDS offline import declaration"));
            var response = new LinkCdsOfflineImportDeclarationToJobResponse();
            var jobHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobHeaderIdentifier, m_DomainEntitiesProvider);
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsOfflineImportDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.DebugFormat("Processing CDS Offline import entry to a job for JobHeaderId [{0}], CdsOfflineImportDeclarationID [{1}]", jobHeaderIdentifier.Id, cdsDeclarationIdentifier.Id);

            // The credential is read from OperationContext.Current, so this method depends on
            // running inside a service operation call.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // The job header is fetched only to supply its JobTypeId to the link call, so it has
            // to be read before linking.
            var jobHeaderDataProvider = m_JobDataProvider.GetJobHeader(jobHeaderIdentifier.Id);

            AssociationDataProvider.LinkOfflineImportCdsDeclarationToJob(jobHeaderIdentifier.Id, jobHeaderDataProvider.JobTypeId, cdsDeclarationIdentifier.Id, credential);

            // The event carries a new entity built from the job identifier, not the header object
            // fetched above.
            PublishJobLinksUpdateEvent(m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobHeaderIdentifier.Id));

            return response;
        }

        private UnlinkCdsOfflineImportDeclarationFromJobResponse UnlinkCdsOfflineImportDeclarationFromJob2(UnlinkCdsOfflineImportDeclarationFromJobRequest request)
        {
            var response = new UnlinkCdsOfflineImportDeclarationFromJobResponse();
            // Unlike linking, the request carries only the declaration; the job is found from the
            // existing link.
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsOfflineImportDeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to remove Job link from CDS Offline Import Declaration [{0}]", cdsDeclarationIdentifier.Id)));
            // A null result means the declaration has no linked job. The method then returns the
            // empty response without unlinking or publishing.
            var linkedJobId = m_JobAssociationDataProvider.GetJobLinkedToCdsOfflineImportDeclaration(cdsDeclarationIdentifier.Id);
            if (!linkedJobId.HasValue)
            {
                Logger.Debug(x => x.Message(string.Format("No Job linked with CDS Offline Import Declaration [{0}], nothing to do...", cdsDeclarationIdentifier.Id)));
                return response;
            }
            // The link is removed before the job header is looked up. If the header is then
            // missing, the link stays removed but no update event is published.
            m_JobAssociationDataProvider.UnlinkOfflineImportCdsDeclarationFromJob(
                cdsDeclarationIdentifier.Id, linkedJobId.Value, GetCredentialFromOperationContext(OperationContext.Current));
            Logger.Debug(x => x.Message(string.Format("Invoking Job data provider to get job header with ID: [{0}]", linkedJobId)));
            var job = m_JobDataProvider.GetJobHeader(linkedJobId.Value);
            if (job == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find job with ID [{0}], nothing to do...", linkedJobId)));
                return response;
            }
            // Publishing uses the fetched header, so subscribers learn that this job's links
            // changed.
            PublishJobLinksUpdateEvent(job);
            return response;
        }
    }
}
