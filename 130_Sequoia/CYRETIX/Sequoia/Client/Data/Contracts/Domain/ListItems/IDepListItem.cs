/*
 * Declares one DEP row over IRecordIdentifier with read-write properties. It holds header and
 * state keys, UCR, arrival and destination details, transport, customs status and audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Dep list, as the list service returns it.
    /// </summary>
    public interface IDepListItem : IRecordIdentifier
    {
        Guid DepHeaderID { get; set; }

        /// <summary>
        /// DepStateID is a plain Guid, while State holds text. Nothing in the interface ties the
        /// two together, so an implementation has to keep them consistent itself.
        /// </summary>
        Guid DepStateID { get; set; }

        string DepLocation { get; set; }

        string JobReference { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPartNumber { get; set; }

        DateTime? ArrivalDateTime { get; set; }

        string StatusOfEntry { get; set; }

        string Ics { get; set; }

        string CustomsStatusCode { get; set; }

        string CustomsStatus { get; set; }

        DateTime? StatusDateTime { get; set; }

        string State { get; set; }

        DateTime? DestinationDateTime { get; set; }

        string DestinationPort { get; set; }

        string DestinationShed { get; set; }

        string TransportIdentity { get; set; }

        string TransportModeDescription { get; set; }

        string TransportNationality { get; set; }

        bool IsDeleted { get; set; }

        string CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        string ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
