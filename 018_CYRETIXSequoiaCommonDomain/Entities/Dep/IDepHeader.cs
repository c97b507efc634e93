using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Dep
{
    /// <summary>
    /// Model of a Declaration Entry Processing (DEP) Header
    /// </summary>
    public interface IDepHeader : ISequoiaEntity, IUniqueIdentifier
    {
        #region Properties

        /// <summary>
        /// Get or set the Declaration ID
        /// </summary>
        Guid? DeclarationId { get; set; }

        /// <summary>
        /// Get or set the state of DEP
        /// </summary>
        IDepStateLookup DepState { get; set; }

        /// <summary>
        /// Get or set the vehicle Badge
        /// </summary>
        IBadgeLookup Badge { get; set; }

        /// <summary>
        /// Get or set the current customs status
        /// </summary>
        ICustomsStatusLookup CustomsStatus { get; set; }

        /// <summary>
        /// Get or set the arrival date time
        /// </summary>
        DateTime? ArrivalDateTime { get; set; }

        /// <summary>
        /// Get or set the UCR
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// Get or set the UCR part number
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// Get or set the customs status date and time
        /// </summary>
        DateTime? CustomsStatusDateTime { get; set; }

        /// <summary>
        /// Get or set the movement reference
        /// </summary>
        string MovementReference { get; set; }

        /// <summary>
        /// Common properties
        /// </summary>
        bool IsDeleted { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        DateTime ModifiedOn { get; set; }

        Guid ModifiedBy { get; set; }

        #endregion
    }
}
