/*
 * Runs validation over every charge line of a job costing header on Send, Edit and Commit.
 * Validate is overridden to walk the header's ChargeLines and yield each error returned by
 * validating that line as an ISequoiaEntity, with the same context and state bag. The errors come
 * from those nested calls, so this rule's own ErrorMessage is empty and DoValidation throws.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

    public class ChargeLinePseudoRule : OnDemandValidationRuleBase<IJobCostingHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        public override bool DoValidation(IJobCostingHeader objectToValidate, IValidationContext context)
        {
            throw new System.NotSupportedException();
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            // Anything that is not an IJobCostingHeader, or a header with null ChargeLines, yields
            // no errors at all.
            if (objectToValidate is IJobCostingHeader &&
                (objectToValidate as IJobCostingHeader).ChargeLines != null)
            {
                foreach (IChargeLine entity in (objectToValidate as IJobCostingHeader).ChargeLines)
                {
                  // The cast throws if a charge line does not implement ISequoiaEntity. Passing
                  // the same ruleStateBag lets rules on each line share its state.
                  foreach (var result in SequoiaEntityExtensionMethods.Validate((ISequoiaEntity)entity, context, ruleStateBag))
                  {
                      // Results stream lazily, so no line is validated until the caller
                      // enumerates.
                      yield return result;
                  }
                }
            }
        }
    }
}
