/*
 * Links a transit guarantee, a status lookup and a movement through reference properties, and
 * records who created and last changed the link; the class itself sets or checks none of them.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class MovementGuarantee : IMovementGuarantee {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ITransitGuarantee TransitGuarantee { get; set; }
        public IMovementGuaranteeStatusLookup MovementGuaranteeStatus { get; set; }
        public INctsMovement NctsMovement { get; set; }
        /// <summary>
        /// The creation fields are non-nullable, while the modification pair stays null until an
        /// edit is recorded.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string Reference { get; set; }
        public bool AddGuaranteeToNctsDeclaration { get; set; }
    }
}
