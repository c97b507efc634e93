/*
 * Checks that a charge line's sale amount in GBP lies between -99999999.99 and 99999999.99
 * inclusive, reporting an error on edit, commit and send otherwise. A line without a sale passes.
 * Unlike the exchange rate rules, zero and negative amounts are accepted.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	public class ChargeLineSaleGbpAmountShouldFallWithinASpecificBoundaryValidationRule : OnDemandValidationRuleBase<IChargeLine>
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
			get { return Resources.JobCostingHeaderGbpSaleShouldFallWithinASpecificBoundaryValidationRule_; }
		}

		public override bool DoValidation(IChargeLine objectToValidate, IValidationContext context)
		{
			// A missing sale counts as valid and stops the amount from being read off a null
			// reference.
			if (null == objectToValidate.Sale)
				return true;

			bool value;
			// Lower bound inclusive: -50.00 and -99999999.99 pass, -100000000.00 fails.
			if (null != objectToValidate.Sale && objectToValidate.Sale.SaleInGbp >= -99999999.99m)
			{
				// Upper bound inclusive: 99999999.99 passes, 100000000.00 fails.
				if (null != objectToValidate.Sale && objectToValidate.Sale.SaleInGbp <= 99999999.99m)
				{
					value = true;
				}
				else
				{
					value = false;
				}
			}
			else
				value = false;

			return value;
		}

		#endregion
	}
}
