/*
 * Holds one offline import declaration row for IOfflineImportListItem as plain settable
 * properties, with PrimaryKey reading through to DeclarationID. Status, entry and acceptance
 * values are stored as given, with no link between them.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class OfflineImportListItem : IOfflineImportListItem
    {
        private string m_DeclarationStatus;

        /// <summary>
        /// Mirrors DeclarationID on each read and has no setter.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.DeclarationID;
            }
        }

        public Guid DeclarationID { get; set; }

        public string DeclarationSubType { get; set; }

        public string DeclarationStatus { get; set; }

        public string DeclarationUcr { get; set; }

        public string DeclarationUcrPartNumber { get; set; }

        public string EntryEpuNumber { get; set; }

        public string EntryNumber { get; set; }

        /// <summary>
        /// EntryTime and AcceptanceTime are nullable and independent; nothing checks that
        /// acceptance comes after entry.
        /// </summary>
        public DateTime? EntryTime { get; set; }

        public DateTime? AcceptanceTime { get; set; }

        public string JobReference { get; set; }

        public Guid? JobHeaderID { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string CreatedBy { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? Finalised { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// The authorised trader is held only as three strings with no ID, unlike the job link,
        /// which also carries JobHeaderID.
        /// </summary>
        public string AuthorisedTraderName { get; set; }

        public string AuthorisedTraderShortCode { get; set; }

        public string AuthorisedTraderTid { get; set; }
    }
}
