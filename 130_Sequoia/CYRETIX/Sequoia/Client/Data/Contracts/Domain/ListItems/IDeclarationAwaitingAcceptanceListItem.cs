/*
 * Declares one row of the declarations-awaiting-acceptance list over IRecordIdentifier. It holds
 * UCR, trader reference, party names, status and removal state as read-write properties.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's DeclarationAwaitingAcceptance list, as the list service returns it.
    /// </summary>
    public interface IDeclarationAwaitingAcceptanceListItem : IRecordIdentifier
    {
        Guid? DeclarationId { get; set; }

        string WarehouseAuthorisation { get; set; }

        string DeclarationType { get; set; }

        string BadgeCode { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPartNumber { get; set; }

        string TraderReference { get; set; }

        string DefermentNumber { get; set; }

        string ConsignorName { get; set; }

        string ConsigneeName { get; set; }

        string DeclarantName { get; set; }

        string DeclarationStatus { get; set; }

        string StockNumber { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime ModifiedOn { get; set; }

        Guid RemovalStateID { get; set; }

        /// <summary>
        /// DeclarationId and CdsDeclarationId are both nullable, so a row may hold either key, both
        /// or neither. RemovalStateID, by contrast, is a plain Guid.
        /// </summary>
        Guid? CdsDeclarationId { get; set; }
    }
}
