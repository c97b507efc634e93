/*
 * Detail entity pairing a declaration type string with a CpcCode lookup object; the lookup is held
 * as an object reference rather than an id, and starts null.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class DeclarationDetails : IDeclarationDetails
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DeclarationType { get; set; }
        public ICpcCodeLookup CpcCode { get; set; }
    }
}
