/*
 * Data holder for ICdsDeclarationStatusLookup; unlike most sibling lookups here, its Code is an
 * int, not a string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsDeclarationStatusLookup : ICdsDeclarationStatusLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public int Code { get; set; }

        public string Description { get; set; }
    }
}
