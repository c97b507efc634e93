/*
 * Holds one offline entry declaration row for IOfflineEntryListItem, keyed by DeclarationID
 * through PrimaryKey. Lookups such as ICS code, entry route, export entry status, badge and job
 * are stored as a nullable ID beside a display string, except DeclarationStatusID, which is
 * non-nullable.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class OfflineEntryListItem : IOfflineEntryListItem
    {
        /// <summary>
        /// Returns DeclarationID on every read; it has no storage of its own.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.DeclarationID;
            }
        }

        public Guid DeclarationID { get; set; }

        public Guid? DeclarationTypeID { get; set; }

        public string ConsignmentReference { get; set; }

        public string PartNumber { get; set; }

        public string IcsCode { get; set; }

        public Guid? IcsCodeID { get; set; }

        public string EntryRoute { get; set; }

        public Guid? EntryRouteID { get; set; }

        public string StatusOfExportEntry { get; set; }

        public Guid? StatusOfExportEntryID { get; set; }

        public string ShedIdentity { get; set; }

        public string GoodsLocation { get; set; }

        public string DeclarationStatus { get; set; }

        public Guid DeclarationStatusID { get; set; }

        public string JobReference { get; set; }

        public Guid? JobHeaderID { get; set; }

        public string BadgeCode { get; set; }

        public Guid? BadgeID { get; set; }

        /// <summary>
        /// CreatedOn is non-nullable, while ModifiedOn and Finalised are nullable, so an entry
        /// never modified or finalised leaves those null.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public DateTime? Finalised { get; set; }

        public bool IsDeleted { get; set; }
    }
}
