/*
 * One document on a declaration header or item: required document and code ids, an optional status
 * id, and the part, quantity, reference and reason.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationDocumentData
    {
        Guid DocumentId { get; set; }
        Guid? StatusId { get; set; }
        Guid CodeId { get; set; }
        string Part { get; set; }
        double? Quantity { get; set; }
        string Reference { get; set; }
        string Reason { get; set; }
    }
}
