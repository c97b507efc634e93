/*
 * Declares, on top of IServiceClient, the job service client contract, which mixes two styles.
 * Some calls take and return request and response data contracts. Most take Guid or
 * IEntityIdentifier values and return domain interfaces. Many members link a job to declarations,
 * notes, stock headers or job costing headers, usually as a Link taking both identifiers, an
 * Unlink taking only the linked item's identifier, and a Get returning the job linked to it. Paged
 * searches take an ISequoiaQuery plus an int page and return dedicated result types.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using ServiceContracts = CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.JobService
{
    public interface IJobServiceClient : IServiceClient
    {
        /// <summary>
        /// GetJob has three overloads, by request contract, by Guid with an
        /// IDomainEntitiesProvider, and by string reference. The provider parameter appears again
        /// on GetJobLinkedWithDeclaration.
        /// </summary>
        GetJobResponse GetJob(GetJobRequest request);
        IJobHeader GetJob(Guid jobHeaderId, IDomainEntitiesProvider domainEntitiesProvider);
        IJobHeader GetJob(string reference);

        /// <summary>
        /// The same split appears here, with one overload wrapping the call in request/response
        /// contracts and one taking a bare Guid and returning the domain list.
        /// </summary>
        GetJobExternalReferenceResponse GetExternalReferences(GetJobExternalReferenceRequest request);
        IList<IExternalJobReference> GetExternalReferences(Guid jobHeaderId);
        SaveJobExternalReferenceResponse SaveExternalReferences(SaveJobExternalReferenceRequest request);

        /// <summary>
        /// These link calls return response contracts, unlike the void Link methods further down.
        /// Unlink needs only the declaration identifier.
        /// </summary>
        LinkDeclarationResponse LinkDeclaration(Guid jobHeaderId, Guid declarationId);
        UnlinkDeclarationResponse UnlinkDeclaration(Guid declarationId);
        IJobHeader GetJobLinkedWithDeclaration(Guid declarationId, IDomainEntitiesProvider domainEntitiesProvider);

        LinkStockHeaderResponse LinkJobToStockHeader(Guid jobHeaderId, Guid stockHeaderId, bool stockDetailsComplete);

        /// <summary>
        /// CreateJob returns an IJobHeader, while UpdateJob returns void, so only creation hands a
        /// job back.
        /// </summary>
        IJobHeader CreateJob(IJobHeader jobToCreate);

        void UpdateJob(IJobHeader jobToCreate);

        IList<IJobHeader> GetJobsByExternalReference(string externalReferenceType, string reference);
        IJobHeader MapXmlToJobHeader(string jobHeaderXml);
        void LinkCollectionNoteToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier collectionNoteIdentifier);
        void LinkDeliveryNoteToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier deliveryNoteIdentifier);

        IList<IEntityIdentifier> GetDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Reduces a list of job identifiers to a single lookup value.
        /// </summary>
        ICommunityTransitLookup GetMostProhibitiveCtStatus(IList<IEntityIdentifier> jobIdentifiers);

        /// <summary>
        /// The job costing header identifier comes first and the job second, the reverse of the
        /// note link methods. Both are IEntityIdentifier, so swapped arguments still compile.
        /// </summary>
        void LinkJobCostingHeaderToJob(IEntityIdentifier jobCostingHeaderIdentifier, IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Takes both an identifier and a string reference for the job.
        /// </summary>
        IList<IEntityIdentifier> GetEntitiesRelatedToJob(IEntityIdentifier jobIdentifier, string jobReference);

        /// <summary>
        /// Completion state is set through three separate members: this one by job costing header,
        /// SetCompletionStateOfJobTask by associated entity, and
        /// UpdateCdsDeclarationJobTaskIsCompletedState by CDS declaration.
        /// </summary>
        void UpdateJobCostingJobTaskIsCompletedState(IEntityIdentifier jobCostingHeaderIdentifier, bool isJobTaskComplete);

        IList<IJobHeader> GetJobsLinkedToParent(IEntityIdentifier parentIdentifier);

        void RemoveJobCostingHeaderApportionedChargeLines(IEntityIdentifier jobIdentifier);

        IList<IExternalJobReferenceType> GetAllExternalJobReferences();
        IExternalJobReferenceType SaveExternalJobReference(IExternalJobReferenceType externalJobReferenceType);
        void DeleteExternalJobReference(IEntityIdentifier externalReferenceToDelete);

        IChargeableVolume GetChargeableVolume(IEntityIdentifier jobHeaderIdentifier);
        void SaveChargeableVolume(IChargeableVolume chargeableVolume);
        IList<IVolumeConversion> GetVolumeConversions();
        IList<IVolumeCode> GetVolumeCodes();

        IList<IChargeableDimension> GetChargeableDimensions(IEntityIdentifier jobEntityIdentifier);
        /// <summary>
        /// latestCreatedOn is nullable alongside the query, matching GetProfitAndLossRecords on the
        /// job costing client.
        /// </summary>
        IList<IJobFind> FindMatchingJobs(ISequoiaQuery query, DateTime? latestCreatedOn);

        IList<IJobReport> GetJobReport(IList<IEntityIdentifier> jobIdentifiers);
        IList<JobSummary> GetJobSummaries(IList<IEntityIdentifier> jobIdentifiers);

        void PrintJobReport(IEntityIdentifier jobHeaderIdentifier);
        /// <summary>
        /// The false default is bound at each call site from the type the caller uses, so calls
        /// made through this interface get it even if an implementation declares a different
        /// default.
        /// </summary>
        void GenerateJobReport(IEntityIdentifier jobHeaderIdentifier, bool suppressDocumentStoreEventPublication = false);

        /// <summary>
        /// The declaration identifier comes first here, unlike the offline and safety-and-security
        /// link methods, which take the job first. Both arguments share one type, so a swap is not
        /// caught by the compiler.
        /// </summary>
        void LinkCdsDeclarationToJob(IEntityIdentifier cdsDeclarationIdentifier, IEntityIdentifier jobIdentifier);
        void UnlinkCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);

        IList<IEntityIdentifier> GetFrontierTypeDeclarationsAssociatedToJob(IEntityIdentifier jobHeaderIdentifier);

        IList<IUnassignedChiefDeclaration> GetUnassignedChiefDeclarations(ISequoiaQuery query);

        /// <summary>
        /// Paged search that takes an int page number. The result type is qualified through the
        /// ServiceContracts alias.
        /// </summary>
        ServiceContracts.FindJobsNotLinkedToAgentInventoryResult FindJobsNotLinkedToAgentInventory(ISequoiaQuery query, int nextPage);

        void SetCompletionStateOfJobTask(IEntityIdentifier associatedEntity, bool isCompleted);

        void LinkCdsOfflineImportDeclarationToJob(IEntityIdentifier jobHeaderIdentifier, IEntityIdentifier offlineImportDeclarationIdentifier);
        void UnlinkCdsOfflineImportDeclarationFromJob(IEntityIdentifier offlineImportDeclarationIdentifier);
        IEntityIdentifier GetJobLinkedWithCdsOfflineImportDeclaration(IEntityIdentifier cdsOfflineImportDeclaration);

        IList<string> GetJobsContainingUcn(string uniqueConsignmentNumber);

        void UnlinkDepHeaderFromJob(IEntityIdentifier depHeaderIdentifier);

        void DisassociateJobDucrsFromShipment(IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Same paged shape, but the result type comes unqualified from the imported namespaces.
        /// </summary>
        GetAvailableJobsForCtcMovementResult GetAvailableJobsForCtcMovement(ISequoiaQuery query, int nextPage);
        void LinkCdsOfflineExportDeclarationToJob(IEntityIdentifier jobHeaderIdentifier, IEntityIdentifier offlineExportDeclarationIdentifier);
        IEntityIdentifier GetJobLinkedWithCdsOfflineExportDeclaration(IEntityIdentifier cdsOfflineExportDeclaration);
        void UnlinkCdsOfflineExportDeclarationFromJob(IEntityIdentifier offlineExportDeclarationIdentifier);

        ServiceContracts.FindJobsNotLinkedToShipmentResult FindJobsNotLinkedToShipment(ISequoiaQuery query, int nextPage);
        void UpdateCdsDeclarationJobTaskIsCompletedState(IEntityIdentifier cdsDeclarationIdentifier, bool isJobTaskComplete);

        IList<IEntityIdentifier> GetSafetyAndSecurityDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier);
        void LinkSafetyAndSecurityDeclarationToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier safetyAndSecurityDeclarationIdentifier);
        void UnlinkSafetyAndSecurityDeclarationFromJob(IEntityIdentifier safetyAndSecurityDeclarationIdentifier);
        IEntityIdentifier GetJobLinkedWithSafetyAndSecurityDeclaration(IEntityIdentifier safetyAndSecurityEntityIdentifier);

        /// <summary>
        /// Takes no arguments and returns a concrete data type rather than a domain interface.
        /// </summary>
        IList<UnassignedJobBySafetyAndSecurityDeclaration> GetJobsNotAssociatedWithSafetyAndSecurityDeclarations();

        /// <summary>
        /// ICS declarations follow the Link, Unlink and Get-linked-job pattern used for
        /// safety-and-security declarations.
        /// </summary>
        void LinkIcsDeclarationToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier icsDeclarationIdentifier);
        void UnlinkIcsDeclarationFromJob(IEntityIdentifier icsDeclarationIdentifier);
        IEntityIdentifier GetJobLinkedWithIcsDeclaration(IEntityIdentifier icsEntityIdentifier);
    }
}
