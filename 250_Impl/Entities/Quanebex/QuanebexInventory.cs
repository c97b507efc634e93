/*
 * Supplies the identity and related ids of the partial QuanebexInventory class, whose other part
 * adds consignment details. This part declares ISequoiaEntity and IUniqueIdentifier alongside
 * IQuanebexInventory.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    public partial class QuanebexInventory : CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory, CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity, CYRETIX.Sequoia.Common.Domain.Entities.IUniqueIdentifier
    {
        public System.Guid Id { get; set; }

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// ParentQuanebexInventoryId is a raw Guid kept apart from the Parent object reference, and
        /// nothing here keeps the two in step.
        /// </summary>
        public System.Nullable<System.Guid> ParentQuanebexInventoryId { get; set; }

        public System.Nullable<System.Guid> OriginLocationId { get; set; }

        public System.Nullable<System.Guid> DestinationLocationId { get; set; }

        public System.Nullable<System.Guid> BadgeId { get; set; }

        public System.Nullable<System.Guid> SdcCodeId { get; set; }

        public System.Nullable<System.Guid> CarrierId { get; set; }

        public System.Nullable<System.Guid> NominatedAgentId { get; set; }

        public System.Nullable<System.Guid> CustomsStatusId { get; set; }

        public System.Nullable<System.Guid> QuanebexInventoryStatusId { get; set; }

        public System.Nullable<System.Guid> BorderTransportModeId { get; set; }

        /// <summary>
        /// ConsignmentCategoryId is the one non-nullable id here, so it reads Guid.Empty when
        /// unset.
        /// </summary>
        public System.Guid ConsignmentCategoryId { get; set; }

        public System.Nullable<System.Guid> ConsignmentStateId { get; set; }
    }
}
