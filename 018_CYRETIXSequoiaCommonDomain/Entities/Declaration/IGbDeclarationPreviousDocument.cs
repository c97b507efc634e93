/*
 * Previous document whose Type and Class come from lookups, with a free-text Reference.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationPreviousDocument : ISequoiaEntity, IUniqueIdentifier
    {
        IPreviousDocumentTypeLookup Type { get; set; }
        IPreviousDocumentClassLookup Class { get; set; }
        string Reference { get; set; }
    }
}
