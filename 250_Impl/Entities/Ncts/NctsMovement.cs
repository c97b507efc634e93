/*
 * Represents a movement, with countries, parties and transport mode held as lookup objects and
 * references, status and dates held as simple values. All members are auto-properties with no
 * logic. MovementType is an enum, while NctsStatus is free text.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsMovement : INctsMovement
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public ICountryLookup DispatchCountry { get; set; }
        public ICountryLookup DestinationCountry { get; set; }
        public IAccountLookup Consignor { get; set; }
        public IAccountLookup Consignee { get; set; }
        public ITransportModeLookup TransportMode { get; set; }
        public ICountryLookup TransportCountry { get; set; }
        public string NctsStatus { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReference { get; set; }
        public string TransportIdentity { get; set; }
        public DateTime? StatusDateTime { get; set; }
        /// <summary>
        /// Only a flag: nothing here filters out or removes a movement when it is true.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable while the Modified pair is nullable, so null
        /// can show that no change was recorded.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// Both dates are nullable and are set independently of NctsStatus; nothing here derives
        /// one from the other.
        /// </summary>
        public DateTime? WriteOffDate { get; set; }
        public DateTime? IntoTransitDate { get; set; }
        /// <summary>
        /// When unset, this holds the enum value 0.
        /// </summary>
        public NctsMovementType MovementType { get; set; }
    }
}
