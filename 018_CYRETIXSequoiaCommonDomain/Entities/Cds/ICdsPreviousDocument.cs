/*
 * Declares a previous-document reference as category, type, reference and identifier strings, plus
 * the integer Order field that several worksheet row list element types share.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsPreviousDocument : ISequoiaEntity, IUniqueIdentifier
    {
        string Category { get; set; }

        string Type { get; set; }

        string Reference { get; set; }

        string Identifier { get; set; }

        int Order { get; set; }
    }
}
