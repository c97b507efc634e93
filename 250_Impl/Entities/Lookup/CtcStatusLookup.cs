/*
 * Describes one status for ICtcStatusLookup: an int Code and a Description followed by boolean
 * flags, each a plain auto-property that defaults to false until set.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class CtcStatusLookup : ICtcStatusLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Each flag is stored on its own, and no member here enforces any relation between them,
        /// so any combination is accepted, for example IsArrival and IsDeclaration both true.
        /// </summary>
        public bool CanDeleteDeclaration { get; set; }
        public bool ReasonForDeletionRequired { get; set; }
        public bool CanDeleteMovement { get; set; }
        public bool IsDeclaration { get; set; }
        public bool IsArrival { get; set; }
        public bool IsUnloading { get; set; }
        public bool IsReleased { get; set; }
        public bool IsPresentation { get; set; }
        public bool CanDeleteArrival { get; set; }
        public bool CanDeleteUnloadingRemarks { get; set; }
        public bool IsOmittedFromStatusSearch { get; set; }
        public bool CanUpdateManually { get; set; }
    }
}
