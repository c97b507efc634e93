/*
 * Linked entity record behind ICtcMovementLinkedEntityData, with a movement's linked ids and
 * reference strings. It has no HeaderData field; packages and gross weight are typed nullable
 * values.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    public class CtcMovementLinkedEntityData : ICtcMovementLinkedEntityData
    {
        /// <summary>
        /// Named in the singular, unlike CtcMovementLinkedEntitiesId on the pocos.
        /// </summary>
        public Guid CtcMovementLinkedEntityId { get; set; }
        public Guid? CdsDeclarationId { get; set; }
        public Guid? JobHeaderId { get; set; }
        public Guid? ShipmentId { get; set; }
        public Guid? ConsolidationId { get; set; }
        public Guid? AgentInventoryId { get; set; }
        public string Type { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string JobReference { get; set; }
        public string ShipmentReference { get; set; }
        public string ConsolidationReference { get; set; }
        /// <summary>
        /// Nullable, so a missing count or weight stays distinct from zero.
        /// </summary>
        public int? Packages { get; set; }
        public decimal? GrossWeight { get; set; }
        public string LocalReferenceNumber { get; set; }
        public Guid? CdsOleDeclarationId { get; set; }
    }
}
