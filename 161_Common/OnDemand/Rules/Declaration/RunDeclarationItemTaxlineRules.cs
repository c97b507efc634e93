using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
	/// <summary>
	/// An On Demand Rule to Run Tax Line On Demand Rules for 
	/// a Gb Declaration Item
	/// </summary>
	public class RunDeclarationItemTaxlineRules : OnDemandValidationRuleBase<IGbDeclarationItem>
	{

		/// <summary>
		/// Gets the validation types for which this validation
		/// rule should be run.
		/// </summary>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Commit;
			}
		}
		/// <summary>
		/// Gets the type of the validation.
		/// </summary>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.System; }
		}

		/// <summary>
		/// Gets the string to include in the Validation Result Message if validation fails.
		/// </summary>
		public override string ErrorMessage
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Determines whether the object passes the Validation Rule
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		public override bool DoValidation(IGbDeclarationItem objectToValidate, IValidationContext context)
		{
			return true;
		}

		/// <summary>
		/// Performs on demand validation on the specified objectToValidate.
		/// This is used as a wrapper to get around the fact that a DerivedOnDemandValidationRule performs 
		/// Template method Validation instead of direct Validation.
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		/// <param name="ruleStateBag">The state bag.</param>
		public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
		{
			if (objectToValidate is IGbDeclarationItem && ((IGbDeclarationItem)objectToValidate).TaxLines != null)
			{
				foreach (IGbDeclarationTaxline taxLine in ((IGbDeclarationItem)objectToValidate).TaxLines)
				{
					foreach(var v in taxLine.Validate(context, ruleStateBag))
						yield return v;
				}
			}
		}
	}
}
