/*
 * Flattens a movement, its declaration and its arrival into a single flat record: identifiers,
 * references, statuses, parties, guarantee figures, transport data and audit fields. Related
 * records appear only as IEntityIdentifier values, and parties, countries, statuses and transport
 * mode appear as plain strings rather than lookup objects. No property is derived from another
 * inside the class.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsFind : INctsFind {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier MovementIdentifier { get; set; }
        public IEntityIdentifier ArrivalIdentifier { get; set; }
        public IEntityIdentifier DeclarationIdentifier { get; set; }
        public string MovementType { get; set; }
        public string DeclarationType { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationStatus { get; set; }
        public string MovementStatus { get; set; }
        public string MovementStatusDetail { get; set; }
        /// <summary>
        /// MovementStatusDate and CreatedOn are non-nullable and default to DateTime.MinValue if
        /// never set, while the into-transit, write-off and modified dates are null when absent.
        /// </summary>
        public DateTime MovementStatusDate { get; set; }
        public DateTime? IntoTransitDate { get; set; }
        public DateTime? WriteOffDate { get; set; }
        public string Procedure { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeEori { get; set; }
        public string ConsignorName { get; set; }
        public string ConsignorEori { get; set; }
        public string PrincipalName { get; set; }
        public string PrincipalEori { get; set; }
        public decimal? GuaranteeAmount { get; set; }
        public string GuaranteeReference { get; set; }
        public string DestinationCountry { get; set; }
        public string DispatchCountry { get; set; }
        public string TransportIdentity { get; set; }
        public string TransportCountry { get; set; }
        public string TransportMode { get; set; }
        public decimal? TotalGrossMass { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are strings here, whereas MovementGuarantee stores them as
        /// Guids, so values cannot be copied across without conversion.
        /// </summary>
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public decimal? PotentialGuaranteeAmount { get; set; }
    }
}
