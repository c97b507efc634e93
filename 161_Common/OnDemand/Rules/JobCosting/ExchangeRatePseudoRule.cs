/*
 * Never fails. As a side effect it puts the exchange rate it is given into the rule's state bag,
 * where other code holding that bag can read it.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	public class ExchangeRatePseudoRule:
		OnDemandValidationRuleBase<IExchangeRate>
	{
		#region IBusinessRule Members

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
			// DoValidation always returns true, so there is no failure for this text to describe.
			get { return string.Empty; }
		}

		public override bool DoValidation(IExchangeRate objectToValidate, IValidationContext context)
		{
			// The key is the interface name, not the object's runtime type, so every exchange rate
			// is stored under the same key.
			RuleStateBag.Add(typeof(IExchangeRate).Name, objectToValidate);
			return true;
		}

		#endregion
	}
}
