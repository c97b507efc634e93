/*
 * Declares the shape of one OfflineEntry list row: declaration and consignment identifiers, ICS
 * code, entry route, export status, shed and goods location, job, badge and audit dates, on top of
 * what IRecordIdentifier requires.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's OfflineEntry list, as the list service returns it.
    /// </summary>
    public interface IOfflineEntryListItem : IRecordIdentifier
    {
        Guid DeclarationID { get; set; }

        Guid? DeclarationTypeID { get; set; }

        string ConsignmentReference { get; set; }

        string PartNumber { get; set; }

        /// <summary>
        /// Several lookups come in pairs of display string and nullable Guid (IcsCode and
        /// IcsCodeID, EntryRoute and EntryRouteID, and the status, job and badge pairs below);
        /// nothing here keeps the two in step.
        /// </summary>
        string IcsCode { get; set; }

        Guid? IcsCodeID { get; set; }

        string EntryRoute { get; set; }

        Guid? EntryRouteID { get; set; }

        string StatusOfExportEntry { get; set; }

        Guid? StatusOfExportEntryID { get; set; }

        string ShedIdentity { get; set; }

        string GoodsLocation { get; set; }

        string DeclarationStatus { get; set; }

        /// <summary>
        /// DeclarationStatusID is a non-nullable Guid, unlike the other ids beside their strings,
        /// so a row always carries one, Guid.Empty when unset.
        /// </summary>
        Guid DeclarationStatusID { get; set; }

        string JobReference { get; set; }

        Guid? JobHeaderID { get; set; }

        string BadgeCode { get; set; }

        Guid? BadgeID { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime? ModifiedOn { get; set; }

        DateTime? Finalised { get; set; }

        bool IsDeleted { get; set; }
    }
}
