/*
 * Checks that a charge line's sale exchange rate lies between 0.0001 and 99999999.9999 inclusive,
 * reporting an error on edit, commit and send when it does not. A line with no sale passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	public class ChargeLineSaleExchangeRateShouldFallWithinASpecificBoundaryValidationRule : OnDemandValidationRuleBase<IChargeLine>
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
			get { return Resources.JobCostingHeaderSaleExchangeRateShouldFallWithinASpecificBoundaryValidationRule; }
		}

		public override bool DoValidation(IChargeLine objectToValidate, IValidationContext context)
		{
			// With no sale there is nothing to check, and returning here keeps the ExchangeRate
			// reads below from dereferencing null.
			if (null == objectToValidate.Sale)
				return true;

			bool value;
			// Both bounds are inclusive: 0.0001 passes while 0 or any negative rate fails here,
			// and 99999999.9999 passes while 100000000 fails in the inner test.
			if (objectToValidate.Sale.ExchangeRate >= 0.0001m)
			{
				if (objectToValidate.Sale.ExchangeRate <= 99999999.9999m)
				{
					value = true;
				}
				else
				{
					value = false;
				}
			}
			else
			{
				value = false;
			}

			return value;
		}

		#endregion
	}
}
