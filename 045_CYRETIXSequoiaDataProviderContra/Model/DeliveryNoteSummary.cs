/*
 * Declares a list-view summary of a delivery note, tied to an optional parent entity whose kind is
 * named by a string.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDeliveryNoteSummaryData
    {
        Guid DeliveryNoteId { get; set; }

        Guid? ParentEntityId { get; set; }

        string ParentEntityType { get; set; }

        string Reference { get; set; }

        string DeliverTo { get; set; }

        DateTime CreatedOn { get; set; }

        /// <summary>
        /// CreatedBy is a string here but a Guid in IDeliveryNoteData, so filling a summary from a
        /// note needs a conversion or lookup.
        /// </summary>
        string CreatedBy { get; set; }
    }
}
