/*
 * Five getters each return CtcMovementGoodsViewObject lists from one source: declarations not
 * linked to jobs, or declarations from job headers, shipments, consolidations or agent inventory
 * records. SetEntitiesToIgnore takes view objects rather than identifiers.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    using System.Collections.Generic;

    using ViewObjects;

    public interface IFetchDeclarationsToLinkToCtcMovementController
    {
        IList<CtcMovementGoodsViewObject> GetDeclarationsNotLinkedToJobs();

        IList<CtcMovementGoodsViewObject> GetDeclarationsFromJobHeaders();

        IList<CtcMovementGoodsViewObject> GetDeclarationsFromShipments();

        IList<CtcMovementGoodsViewObject> GetDeclarationsFromConsolidations();

        IList<CtcMovementGoodsViewObject> GetDeclarationsFromAgentInventoryRecords();

        void SetEntitiesToIgnore(IList<CtcMovementGoodsViewObject> recordsToIgnore);
    }
}
