/*
 * Settable record of one NCTS movement exposed through INctsMovementData: references to countries,
 * parties, transport, status and fallback, the local and movement reference strings, key dates and
 * audit fields.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsMovementData : INctsMovementData
    {
        public Guid NctsMovementId { get; set; }

        public Guid? DispatchCountryId { get; set; }

        public Guid? DestinationCountryId { get; set; }

        /// <summary>
        /// Consignor and consignee references are nullable, so a movement can exist without either
        /// party.
        /// </summary>
        public Guid? ConsignorId { get; set; }

        public Guid? ConsigneeId { get; set; }

        public Guid? TransportModeId { get; set; }

        public Guid? TransportCountryId { get; set; }

        public Guid? NctsStatusId { get; set; }

        public Guid? FallbackId { get; set; }

        public string LocalReference { get; set; }

        public string MovementReference { get; set; }

        public string TransportIdentity { get; set; }

        public DateTime? StatusDateTime { get; set; }

        public DateTime? FallbackDateTime { get; set; }

        public DateTime? WriteOffDate { get; set; }

        public DateTime? IntoTransitDate { get; set; }

        public DateTime? GoodsReleaseDate { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// An int here, whereas NctsFindPoco reads MovementType from its view as a string.
        /// </summary>
        public int MovementType { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Modification fields are nullable, unlike CreatedBy and CreatedOn.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
