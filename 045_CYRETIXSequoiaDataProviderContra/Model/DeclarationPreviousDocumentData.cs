/*
 * Declares the shape of a previous-document record: its own Guid key, required type and class
 * Guids, and a free-text reference.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationPreviousDocumentData 
    {
        Guid PreviousDocumentId{get; set;}
        Guid TypeId { get; set; }
        Guid ClassId { get; set; }
        string Reference { get; set; }
    }
}
