/*
 * Data holder for ICdsDeclarationValidationRulesLookup whose only payload is the ValidationRules
 * string, alongside the identifier and parent reference.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsDeclarationValidationRulesLookup : ICdsDeclarationValidationRulesLookup
    {
        public string ValidationRules { get; set; }

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
    }
}
