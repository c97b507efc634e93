/*
 * Identifies a declaration by its UCR and UCR part, both strings, together with a badge lookup.
 * Nothing here checks their formats, or that a part is set only when a UCR is.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class GbDeclarationIdentifier : IGbDeclarationIdentifier
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public IBadgeLookup Badge { get; set; }
    }
}
