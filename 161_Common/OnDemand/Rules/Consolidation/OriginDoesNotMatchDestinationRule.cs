/*
 * Rejects a consolidation whose origin and destination UN locations are the same, during edit,
 * commit and send validation.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class OriginDoesNotMatchDestinationRule : OnDemandValidationRuleBase<IConsolidation>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage { get { return Resources.OriginDoesNotMatchDestinationRuleErrorMessage; } }

        public override bool DoValidation(IConsolidation objectToValidate, IValidationContext context)
        {
            // If either location is unset there is nothing to compare, so the rule passes.
            if (objectToValidate.OriginUnLocation == null || 
                objectToValidate.DestinationUnLocation == null)
            {
                return true;
            }

            // Sameness is judged by the Id each location exposes through IUniqueIdentifier, not by
            // reference. Two distinct objects that both have Id 7 fail, while Ids 7 and 9 pass.
            return ((IUniqueIdentifier)objectToValidate.OriginUnLocation).Id != ((IUniqueIdentifier)objectToValidate.DestinationUnLocation).Id;
        }
    }
}
