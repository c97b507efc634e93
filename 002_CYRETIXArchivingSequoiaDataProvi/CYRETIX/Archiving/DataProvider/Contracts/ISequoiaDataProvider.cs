/*
 * Contract for reading and pruning archivable data in the Sequoia database. A run first asks one
 * of the GetArchivable…Ids methods for candidates, each paired with the date used to judge it. It
 * then loads each entity's archive data by id, follows links between shipments, agent inventory,
 * jobs and declarations, and removes whole hierarchies with the Delete… methods. Report metadata
 * and user data serve the stored documents.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.ServiceModel.Types;

namespace CYRETIX.Archiving.DataProvider.Contracts
{
    // The archiving data provider contracts are not in the first commit: written from DataProvider and its callers.
    public interface ISequoiaDataProvider
    {
        /// <summary>
        /// DataProvider hands this to its database provider on every query, so it must be set
        /// before any fetch or delete call.
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// In DataProvider the decision date is the later of a consolidation's departure date and
        /// creation date. Only non-deleted consolidations on or before archiveDate are returned.
        /// </summary>
        IList<IArchiveIdentifier> GetArchivableConsolidationIds(DateTime archiveDate);

        IList<IArchiveIdentifier> GetArchivableShipmentIds(DateTime archiveDate);

        IList<IArchiveIdentifier> GetArchivableJobIds(DateTime archiveDate);

        IList<IArchiveIdentifier> GetArchivableDeclarationIds(DateTime archiveDate);

        IList<IArchiveIdentifier> GetArchivableCdsDeclarationIds(DateTime decisionDate);

        /// <summary>
        /// DataProvider returns non-deleted movements with status GoodsReleasedFromTransit whose
        /// StatusDateTime is on or before archiveDate.
        /// </summary>
        IList<IArchiveIdentifier> GetArchivableNctsMovementIds(DateTime archiveDate);

        ArchiveDataPoco GetArchivableConsol(Guid consolidationId);

        ArchiveDataPoco GetArchivableShipment(Guid shipmentId);

        ArchiveDataPoco GetArchivableJob(Guid jobId);

        ArchiveDataPoco GetArchivableDeclaration(Guid declarationId);

        ArchiveDataPoco GetArchivableCdsDeclaration(Guid cdsDeclarationId);

        ArchiveDataPoco GetArchivableAgentInventoryAndRemovalDeclaration(Guid agentInventoryId, Guid declarationId);

        INctsMovementArchiveData GetArchivableNctsMovement(Guid nctsMovementId);

        Guid? GetConsolidationIdLinkedToShipment(Guid shipmentId);

        Guid? GetJobIdLinkedToAgentInventory(Guid agentInventoryId);

        /// <summary>
        /// DataProvider returns the first non-deleted linked DeclarationID, or null when there is
        /// none.
        /// </summary>
        Guid? GetDeclarationIdLinkedToAgentInventory(Guid agentInventoryId);

        void DeleteConsolidationHierarchy(Guid consolidationId);

        void DeleteShipmentHierarchy(Guid shipmentId);

        void DeleteJobHierarchy(Guid jobHeaderId);

        void DeleteDeclarationHierarchy(Guid declarationId);

        void DeleteCdsDeclarationHierarchy(Guid cdsDeclarationId);

        void DeleteNctsMovementHierarchy(Guid nctsMovementId);

        DocumentMetaData GetReportMetaData(Guid documentKey, string reportName);

        ISequoiaUserData GetUserData(string username);
    }
}
