/*
 * Declares the consolidation operations that callers reach through a service client, extending the
 * shared IServiceClient contract. Most members address a consolidation, shipment, site or ICS
 * declaration by IEntityIdentifier, and some lookups go through an ISequoiaQuery instead. Read
 * members return domain entities or lists of them. The remaining members return void, so their
 * signatures give the caller no result.
 */
#region Using Directives

using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;

#endregion

namespace CYRETIX.Sequoia.Server.Client.ConsolidationService
{
    public interface IConsolidationServiceClient : IServiceClient
    {
        IConsolidation GetConsolidation(IEntityIdentifier entityIdentifier);

        /// <summary>
        /// Overload that selects a consolidation by query instead of by identifier; the signature
        /// still returns a single IConsolidation, not a list.
        /// </summary>
        IConsolidation GetConsolidation(ISequoiaQuery sequoiaQuery);

        IConsolidationConfiguration GetConfiguration(IEntityIdentifier siteIdentifier);

        void PrintManifest(IEntityIdentifier consolidationIdentifier);

        void GenerateManifest(IEntityIdentifier consolidationIdentifier);

        ICommunityTransitLookup GetCtStatus(IEntityIdentifier consolidationIdentifier);

        void PrintOceanConsolidationManifest(IEntityIdentifier consolidationIdentifier);

        void GenerateOceanConsolidationManifest(IEntityIdentifier consolidationIdentifier);

        void AfterConsolidationSaved(IEntityIdentifier consolidationIdentifier);

        /// <summary>
        /// Unlike UpdateConsolidation, which returns void, this returns an IConsolidation, so the
        /// caller receives an instance back from the create call.
        /// </summary>
        IConsolidation CreateConsolidation(IConsolidation consolidation);

        void UpdateConsolidation(IConsolidation consolidation);

        /// <summary>
        /// Filters by a master string and a consolidation type lookup, and returns a list that can
        /// hold any number of consolidations.
        /// </summary>
        IList<IConsolidation> GetFinalisableConsolidations(string master, IConsolidationTypeLookup consolidationType);

        void DeleteConsolidation(IEntityIdentifier consolidationIdentifier);

        void LinkShipmentToConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier consolidationIdentifier);

        void FinaliseConsolidation(IEntityIdentifier consolidationIdentifier);

        void AfterConsolidationMucrClosed(IEntityIdentifier consolidationIdentifier);

        void CloseConsolidationMucr(IEntityIdentifier consolidationIdentifier);

        /// <summary>
        /// nextPage is an int page index here, whereas the CTC service client pages its find
        /// results with a nullable Guid token.
        /// </summary>
        GetAvailableConsolidationsForCtcMovementResult GetAvailableConsolidationsForCtcMovement(ISequoiaQuery query, int nextPage);

        void ProcessConsolidationFinalisationFailure(ProcessConsolidationFinalisationFailurePayload payload);

        IList<IConsignmentTaskStatus> GetConsolidationTasks(IEntityIdentifier consolidationIdentifier);

        IList<IConsignmentTaskStatus> GetConsolidationTasksForShipment(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Pairs with GetConsolidationLinkedToIcsDeclaration and
        /// UnlinkIcsDeclarationFromConsolidation, which address the same link from the ICS
        /// declaration identifier alone.
        /// </summary>
        void LinkIcsDeclarationToConsolidation(IEntityIdentifier shipmentIdentifier, IEntityIdentifier icsDeclarationIdentifier);

        IEntityIdentifier GetConsolidationLinkedToIcsDeclaration(IEntityIdentifier icsDeclarationIdentifier);

        void UnlinkIcsDeclarationFromConsolidation(IEntityIdentifier icsDeclarationIdentifier);
    }
}
