/*
 * Plain data holder for ICdsInternalDeclarationTypeLookup: identifier, parent entity reference,
 * and a string code with its description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsInternalDeclarationTypeLookup : ICdsInternalDeclarationTypeLookup
    {       
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
