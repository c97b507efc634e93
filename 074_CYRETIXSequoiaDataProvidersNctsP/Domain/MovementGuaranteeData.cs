/*
 * Plain settable record for a guarantee attached to an NCTS movement, linking NctsMovementId to
 * TransitGuaranteeId with a status and audit fields, exposed through IMovementGuaranteeData.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class MovementGuaranteeData : IMovementGuaranteeData
    {
        public Guid MovementGuaranteeId { get; set; }

        public Guid NctsMovementId { get; set; }

        public Guid TransitGuaranteeId { get; set; }

        public Guid MovementGuaranteeStatusId { get; set; }

        public string Reference { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Nullable, unlike CreatedOn and CreatedBy, so readers must allow for missing modification
        /// details.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        public bool IsDeleted { get; set; }

        public bool AddGuaranteeToNctsDeclaration { get; set; }
    }
}
