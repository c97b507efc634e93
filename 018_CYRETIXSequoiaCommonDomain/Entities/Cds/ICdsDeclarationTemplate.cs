/*
 * Extends ICdsDeclaration, so a template carries every declaration field plus an account lookup, a
 * name and a description. As an ICustomOnDemandValidationRuleProvider, it also supplies validation
 * rules that run when asked for.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationTemplate : ICdsDeclaration, ICustomOnDemandValidationRuleProvider
    {
        IAccountLookup TemplateAccount { get; set; }
        string Name { get; set; }
        string Description { get; set; }
    }
}
