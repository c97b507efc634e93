/*
 * Makes a declaration item's commit-time validation also validate each document attached to it.
 * The rule reports no error of its own; Validate walks the Documents collection and hands each
 * entry to the entity-level validation with the same context and shared state bag, passing back
 * whatever errors that produces.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class RunDeclarationItemDocumentRules : OnDemandValidationRuleBase<IGbDeclarationItem>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.System;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returning true filters out no item, so Validate runs for every declaration item this
        /// rule is applied to.
        /// </summary>
        public override bool DoValidation(IGbDeclarationItem objectToValidate, IValidationContext context)
        {
            return true;
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            // A non-item object or a null Documents collection yields nothing, while an entry that
            // does not implement ISequoiaEntity makes the cast throw.
            if (objectToValidate is IGbDeclarationItem && ((IGbDeclarationItem)objectToValidate).Documents != null)
                foreach (var document in ((IGbDeclarationItem)objectToValidate).Documents)
                    foreach (var result in SequoiaEntityExtensionMethods.Validate((ISequoiaEntity)document, context, ruleStateBag))
                        yield return result;
        }
    }
}
