/*
 * Declares the data contract for job headers, their external references and reference types,
 * chargeable volumes and dimensions, and the job search queries. A job header can be read by Guid
 * or by string reference, and several searches take an ISequoiaQuery.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IJobDataProvider
    {
        IJobHeader GetJobHeader(Guid jobHeaderId);
        /// <summary>
        /// Overload that finds the header by its string job reference rather than by Guid.
        /// </summary>
        IJobHeader GetJobHeader(string jobReference);
        IList<IExternalJobReference> GetJobReferences(Guid jobHeaderId);
        void SaveExternalReferences(IList<IExternalJobReference> externalJobReferences);
        /// <summary>
        /// CreateJob returns the header, while UpdateJob returns nothing.
        /// </summary>
        IJobHeader CreateJob(IJobHeader jobHeaderToCreate);
        void UpdateJob(IJobHeader jobHeaderToUpdate);
        /// <summary>
        /// Takes the whole header rather than its id.
        /// </summary>
        void CreateDefaultTasks(IJobHeader jobToAddTasksTo);
        IList<IJobHeader> GetJobsByExternalReference(string externalReferenceType, string reference);
        IList<Guid> GetDeclarationsLinkedToJob(Guid jobIdentifier);
        Guid GetJobCtStatus(Guid jobHeaderId);

        // External Job Reference Type data provider
        IList<IExternalJobReferenceTypeData> GetAllExternalJobReferenceTypes();
        IExternalJobReferenceTypeData SaveExternalJobReferenceType(IExternalJobReferenceTypeData externalJobReferenceType);

        // External Job Reference data provider
        void DeleteExternalJobReference(Guid externalJobReferenceId);

        IList<IVolumeConversionData> GetVolumeConversions();
        IList<IVolumeCodeData> GetVolumeCodes();
        /// <summary>
        /// Returns a single chargeable volume for the header; delete works by volume id, and insert
        /// takes the volume data.
        /// </summary>
        IChargeableVolumeData GetChargeableVolumeForJobHeader(Guid jobHeaderId);
        void DeleteChargeableVolume(Guid chargeableVolumeId);
        void InsertChargeableVolumeForJobHeader(IChargeableVolumeData chargeableVolume);
        IList<IChargeableDimensionData> GetChargeableDimensions(Guid jobHeaderId);
        IList<IJobFindData> GetJobRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn);
        IList<IJobReportData> GetJobReports(IList<Guid> jobHeaderIds);

        IList<IFrontierTypeAssociatedToJobData> GetFrontierTypeDeclarationsAssociatedToJob(Guid jobHeaderId);
        IList<IUnassignedChiefDeclarationData> GetUnassignedChiefDeclarations(ISequoiaQuery sequoiaQuery);
        /// <summary>
        /// These paged searches take an int pageNumber and return a single result object rather
        /// than a list.
        /// </summary>
        IFindJobsNotLinkedToAgentInventoryData FindJobsNotLinkedToAgentInventory(ISequoiaQuery sequoiaQuery, int pageNumber);
        IList<string> GetJobReferencesContainingUcn(string uniqueConsignmentNumber);
        IGetAvailableJobsForCtcMovementData GetAvailableJobsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber);
        IFindJobsNotLinkedToShipmentData FindJobsNotLinkedToShipment(ISequoiaQuery sequoiaQuery, int pageNumber);
        IList<IJobNotAssociatedWithSafetyAndSecurityDeclarationData> GetJobsNotAssociatedWithSafetyAndSecurityDeclarations();
    }
}
