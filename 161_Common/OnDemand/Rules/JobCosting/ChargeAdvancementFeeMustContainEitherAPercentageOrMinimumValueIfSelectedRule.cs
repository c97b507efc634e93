/*
 * Validates a job costing default: when the charge advancement fee flag is set, at least one of a
 * rate percentage or a minimum charge must be present. Otherwise it reports an error on edit,
 * commit and send.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	public class ChargeAdvancementFeeMustContainEitherAPercentageOrMinimumValueIfSelectedRule: OnDemandValidationRuleBase<ICrmJobCostingDefault>
	{
		#region IOnDemandValidationRule Members

		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
				yield return ValidationType.Send;
			}
		}

		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		public override string ErrorMessage
		{
			get { return Resources.ChargeVatAdvancementFeeValidationRuleErrorMessage; }
		}

		public override bool DoValidation(ICrmJobCostingDefault objectToValidate, IValidationContext context)
		{
			// With the flag off, neither field is read, so both may be empty.
			if (objectToValidate.ChargeVatAdvancementFee)
			{
				// Only presence is tested, not the amount, so a null percentage with a minimum
				// charge of 0 still passes.
				return (objectToValidate.RatePercentage.HasValue || objectToValidate.MinimumCharge.HasValue);
			}

			return true;
		}

		#endregion
	}
}
