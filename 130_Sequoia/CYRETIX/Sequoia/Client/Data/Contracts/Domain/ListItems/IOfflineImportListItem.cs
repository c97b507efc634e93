/*
 * Declares the shape of one OfflineImport list row: declaration sub-type, status and UCR, entry
 * EPU and number, entry and acceptance times, job link, audit fields and the authorised trader, on
 * top of what IRecordIdentifier requires.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's OfflineImport list, as the list service returns it.
    /// </summary>
    public interface IOfflineImportListItem : IRecordIdentifier
    {
        Guid DeclarationID { get; set; }

        string DeclarationSubType { get; set; }

        string DeclarationStatus { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPartNumber { get; set; }

        string EntryEpuNumber { get; set; }

        string EntryNumber { get; set; }

        DateTime? EntryTime { get; set; }

        DateTime? AcceptanceTime { get; set; }

        string JobReference { get; set; }

        /// <summary>
        /// JobHeaderID may be null, so a row need not be linked to a job header.
        /// </summary>
        Guid? JobHeaderID { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime? ModifiedOn { get; set; }

        string CreatedBy { get; set; }

        string ModifiedBy { get; set; }

        DateTime? Finalised { get; set; }

        bool IsDeleted { get; set; }

        /// <summary>
        /// The three AuthorisedTrader members describe one trader by name, short code and Tid as
        /// separate strings, with no link between them enforced here.
        /// </summary>
        string AuthorisedTraderName { get; set; }

        string AuthorisedTraderShortCode { get; set; }

        string AuthorisedTraderTid { get; set; }
    }
}
