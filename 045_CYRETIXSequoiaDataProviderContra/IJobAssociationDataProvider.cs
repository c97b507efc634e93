namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// Job Association data provider
    /// </summary>
    public interface IJobAssociationDataProvider
    {
        /// <summary>
        /// Link the job with the declaration
        /// </summary>
        /// <param name="declarationId">Declaration Id</param>
        /// <param name="jobHeader">Job Header</param>
        /// <param name="userCredential">user credential object</param>
        void LinkDeclarationToJob(Guid declarationId, IJobHeader jobHeader, ICredential userCredential);

        /// <summary>
        /// Unlink the job from the declaration
        /// </summary>
        /// <param name="declarationId">Declaration Id</param>
        /// <param name="userCredential">user credential object</param>
        void UnlinkDeclarationFromJob(Guid declarationId, ICredential userCredential);

        /// <summary>
        /// Gets the job header associated to the declaration id.
        /// </summary>
        /// <param name="declarationId">Declaration Id</param>
        /// <returns>Job Header Id</returns>
        Guid? GetJobLinkedToDeclaration(Guid declarationId);

        /// <summary>
        /// Gets the job header associated to the offline import declaration id.
        /// </summary>
        /// <param name="declarationId">Declaration Id</param>
        /// <returns>Job Header Id</returns>
        Guid? GetJobLinkedToCdsOfflineImportDeclaration(Guid declarationId);

        /// <summary>
        /// Link the job with the stock declaration
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="stockHeaderId">Stock header Id</param>
        /// <param name="isCompleted">Is stock completed</param>
        /// <param name="userCredential">user credential object</param>
        void LinkStockHeaderToJob(Guid jobHeaderId, Guid stockHeaderId, bool isCompleted, ICredential userCredential);

        /// <summary>
        /// Link the job with the collection note
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="collectionNoteId">Collection note Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkCollectionNoteToJob(Guid jobHeaderId, Guid collectionNoteId, ICredential userCredential);
        
        /// <summary>
        /// Link the job with the delivery note
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="deliveryNoteId">Delivery note Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkDeliveryNoteToJob(Guid jobHeaderId, Guid deliveryNoteId, ICredential userCredential);

        /// <summary>
        /// Link the job with the jobcosting
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="jobCostingHeaderId">Job Costing Header Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkJobCostingHeaderToJob(Guid jobHeaderId, Guid jobCostingHeaderId, ICredential userCredential);
        
        /// <summary>
        /// Retrieves the job task status for the specified job costing header
        /// </summary>
        /// <param name="jobCostingHeaderId">Job costing header id</param>
        /// <returns>the status of the job task</returns>
        IJobTaskStatusData GetJobTaskStatusForJobCostingHeader(Guid jobCostingHeaderId);

        /// <summary>
        /// Update the job task status
        /// </summary>
        /// <param name="jobTaskStatusToUpdate">job task status</param>
        void UpdateJobTaskStatus(IJobTaskStatusData jobTaskStatusToUpdate);

        /// <summary>
        /// Link the cds declaration with the job declaration
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="jobTypeId">Job Type</param>
        /// <param name="cdsDeclarationId">Cds Declaration Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkCdsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid cdsDeclarationId, ICredential userCredential);

        /// <summary>
        /// Unlink the cds declaration from the job
        /// </summary>
        /// <param name="cdsDeclarationId">Declaration Id</param>
        /// <param name="jobHeaderId">Job Header id</param>
        /// <param name="userCredential">user credential object</param>
        void UnlinkCdsDeclarationFromJob(Guid cdsDeclarationId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// Link the cds offline declaration with the job declaration
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="jobTypeId">Job Type</param>
        /// <param name="cdsOfflineImportDeclarationId">Cds Declaration Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkOfflineImportCdsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineImportDeclarationId, ICredential userCredential);

        /// <summary>
        /// Link the Offline cds export declaration with the job declaration
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="jobTypeId">Job Type</param>
        /// <param name="cdsOfflineExportDeclarationId">Cds Offline export declaration Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkOfflineExportCdsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineExportDeclarationId, ICredential userCredential);

        /// <summary>
        /// Unlink the off line cds declaration from the job
        /// </summary>
        /// <param name="cdsOfflineImportDeclarationId">offline Declaration Id</param>
        /// <param name="jobHeaderId">Job Header id</param>
        /// <param name="userCredential">user credential object</param>
        void UnlinkOfflineImportCdsDeclarationFromJob(Guid cdsOfflineImportDeclarationId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// UNLink Agent Inventory From Job
        /// </summary>
        /// <param name="agentInventoryId">Agent Inventory id</param>
        /// <param name="jobHeaderId">Job Header id</param>
        /// <param name="userCredential">User Credential</param>
        void UnlinkAgentInventoryFromJob(Guid agentInventoryId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// Update the declaration completion status of the job task
        /// </summary>
        /// <param name="declarationId">Declaration id</param>
        /// <param name="isCompleted">the boolean succeeded flag</param>
        void SetDeclarationCompletionStateOfJobTask(Guid declarationId, bool isCompleted);

        /// <summary>
        /// Set offline export declaration completion state of job task
        /// </summary>
        /// <param name="declarationId">Declaration id</param>
        /// <param name="isCompleted">the boolean succeeded flag</param>
        void SetOfflineExportDeclarationCompletionStateOfJobTask(Guid declarationId, bool isCompleted);

        /// <summary>
        /// Gets the Job header Id of the job which is associated to Dep header
        /// </summary>
        /// <param name="depHeaderId">Dep Header Id</param>
        /// <returns>Job header Id</returns>
        Guid? GetJobLinkedToDepHeader(Guid depHeaderId);
        
        /// <summary>
        /// Unlink the Dep header from the job
        /// </summary>
        /// <param name="depHeaderId">Dep header id</param>
        /// <param name="jobHeaderId">Job Header id</param>
        /// <param name="userCredential">user credential object</param>
        void UnlinkDepHeaderFromJob(Guid depHeaderId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// Retrieves the job task status for the specified cds declaration
        /// </summary>
        /// <param name="cdsDeclarationId">cds declaration id</param>
        /// <returns>the status of the job task</returns>
        IJobTaskStatusData GetJobTaskStatusForCdsDeclaration(Guid cdsDeclarationId);

        /// <summary>
        /// Set the completion state of the shipment task
        /// </summary>
        /// <param name="shipmentId">Shipment id</param>
        /// <param name="isCompleted">is task completed</param>
        void SetShipmentCompletionStateOfJobTask(Guid shipmentId, bool isCompleted);
        
        /// <summary>
        /// Gets the Job header Id of the job which is associated to cds export declaration
        /// </summary>
        /// <param name="offlineDeclarationId">Offline Export Declaration Id</param>
        /// <returns>Job header Id</returns>
        Guid? GetJobLinkedToCdsOfflineExportDeclaration(Guid offlineDeclarationId);

        /// <summary>
        /// Unlink the Offline cds Export Declaration from Job
        /// </summary>
        /// <param name="cdsOfflineExportDeclarationId">Offline Cds Export Declaration Id</param>
        /// <param name="jobHeaderId">Job Header Id</param>
        /// <param name="userCredential">User Credential</param>
        void UnlinkOfflineExportCdsDeclarationFromJob(Guid cdsOfflineExportDeclarationId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// Gets the Job header Id of the job which is associated to Safety and Security declaration
        /// </summary>
        /// <param name="safetyAndSecurityDeclarationId">Safety and Security Declaration Id</param>
        /// <returns>Job header Id</returns>
        Guid? GetJobLinkedToSafetyAndSecurityDeclaration(Guid safetyAndSecurityDeclarationId);

        /// <summary>
        /// Gets the Safety and Security declaration Ids linked to the job
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <returns>Safety and Security Declaration Ids</returns>
        IList<Guid> GetSafetyAndSecurityDeclarationsLinkedToJob(Guid jobHeaderId);

        /// <summary>
        /// Unlink the Safety and Security declaration from the job
        /// </summary>
        /// <param name="safetyAndSecurityDeclarationId">Safety and Security declaration id</param>
        /// <param name="jobHeaderId">Job Header id</param>
        /// <param name="userCredential">user credential object</param>
        void UnlinkSafetyAndSecurityDeclarationFromJob(Guid safetyAndSecurityDeclarationId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// Link the Safety and Security declaration with the job
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="jobTypeId">Job Type</param>
        /// <param name="safetyAndSecurityDeclarationId">Safety And Security Declaration Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkSafetyAndSecurityDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid safetyAndSecurityDeclarationId, ICredential userCredential);

        /// <summary>
        /// Links ICS declaration with the job
        /// </summary>
        /// <param name="jobHeaderId">Job header Id</param>
        /// <param name="jobTypeId">Job Type</param>
        /// <param name="icsDeclarationId">ICS Declaration Id</param>
        /// <param name="userCredential">user credential object</param>
        void LinkIcsDeclarationToJob(Guid jobHeaderId, Guid jobTypeId, Guid icsDeclarationId, ICredential userCredential);

        /// <summary>
        /// Unlinks an ICS declaration from a job
        /// </summary>
        /// <param name="icsDeclarationId">ICS declaration id</param>
        /// <param name="jobHeaderId">Job Header id</param>
        /// <param name="userCredential">user credential object</param>
        void UnlinkIcsDeclarationFromJob(Guid icsDeclarationId, Guid jobHeaderId, ICredential userCredential);

        /// <summary>
        /// Gets the job Id linked to ICS declaration
        /// </summary>
        /// <param name="icsDeclarationId">ICS Declaration Id</param>
        /// <returns>Job Header Id</returns>
        Guid? GetJobLinkedToIcsDeclaration(Guid icsDeclarationId);
    }
}
