/*
 * Holds declaration validation rules as one string in ValidationRules. This class does not parse
 * or check that string's format.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class IcsDeclarationValidationRulesLookup : IIcsDeclarationValidationRulesLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ValidationRules { get; set; }
    }
}
