/*
 * Holds one row of the offline import declaration list. Its settable fields are filled from list
 * data. Read-only aliases expose the same values under the names the shared declaration search
 * interface expects, for example DateOfEntry reads EntryTime and DeclarationType reads
 * DeclarationSubType. None of these properties raise change notifications.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage
{
    public class OfflineImportListViewObject : IOfflineImportListItem, IRecordIdentifier, IDeclarationSearchCommon
    {
        /// <summary>
        /// The record identity is the declaration id, so the two can never differ.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return DeclarationID; }
        }

        public Guid DeclarationID { get; set; }
        public string DeclarationSubType { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string EntryEpuNumber { get; set; }
        public string EntryNumber { get; set; }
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
        /// Returns the instance itself, so a binding or grid column can reach the whole row object.
        /// </summary>
        public object Self { get { return this; } }


        /// <summary>
        /// These aliases have no setters. Changing AcceptanceTime, EntryTime, DeclarationSubType or
        /// EntryEpuNumber changes what they return.
        /// </summary>
        public DateTime? AcceptanceDate { get { return AcceptanceTime; } }
        public DateTime? DateOfEntry { get { return EntryTime; } }
        public string DeclarationStatus { get; set; }
        public string DeclarationType { get { return DeclarationSubType; } }
        public string EntryEpu { get { return EntryEpuNumber; } }

        public string AuthorisedTraderName { get; set; }
        public string AuthorisedTraderShortCode { get; set; }
        public string AuthorisedTraderTid { get; set; }
    }
}
