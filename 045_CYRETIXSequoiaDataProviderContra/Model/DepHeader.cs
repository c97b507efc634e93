/*
 * Declares a header record that links an optional declaration with a state, a badge and an
 * optional customs status. It also carries UCR text, a movement reference, a soft-delete flag and
 * audit fields.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDepHeaderData
    {
        Guid DepHeaderId { get; set; }

        /// <summary>
        /// Nullable, so a header can exist without a linked declaration.
        /// </summary>
        Guid? DeclarationId { get; set; }

        Guid DepStateId { get; set; }

        Guid BadgeId { get; set; }

        Guid? CustomsStatusCodeId { get; set; }

        DateTime? ArrivalDateTime { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPartNumber { get; set; }

        DateTime? CustomsStatusDateTime { get; set; }

        string MovementReference { get; set; }

        /// <summary>
        /// Deletion is a flag on the record, so readers must filter on it themselves.
        /// </summary>
        bool IsDeleted { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        /// <summary>
        /// Unlike several other records here, the modification fields are non-nullable and always
        /// hold a value.
        /// </summary>
        DateTime ModifiedOn { get; set; }

        Guid ModifiedBy { get; set; }
    }
}
