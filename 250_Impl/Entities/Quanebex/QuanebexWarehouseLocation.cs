/*
 * Describes a warehouse location tied to a badge. It carries an active flag and creation and
 * modification stamps, all as auto-properties with no validation.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// This object represents a QuanebexWarehouseLocation.
    /// </summary>
    public class QuanebexWarehouseLocation : IQuanebexWarehouseLocation
    {
        #region IQuanebexWarehouseLocation Members

        public Guid BadgeId { get; set; }

        public string Location { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IsActive defaults to false, so a new instance counts as inactive until it is set.
        /// </summary>
        public bool IsActive { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// ModifiedOn is a non-nullable DateTime and ModifiedBy is a string.
        /// QuanebexInventoryRelease instead stores both as nullable, with ModifiedBy as a Guid, so
        /// mapping code has to handle the two shapes separately.
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }


        #endregion

        #region ISequoiaEntity Members

        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
