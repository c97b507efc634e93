namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm.AccountAddress
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
	using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

	/// <summary>
	/// A rule to verify that Account Address Street2 field has a valid length
	/// </summary>
	[ExcludeFromCodeCoverage]
	[ValidationDomainObject("IAccountAddress")]
	[SingleActivation]
	public class AccountAddressStreet2LengthCannotExceed50CharactersRule : OnDemandValidationRuleBase<IAccountAddress>
	{
		/// <summary>
		/// The validation type the rule is applicable for
		/// </summary>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				return new List<ValidationType>
				{
					ValidationType.Commit,
					ValidationType.Edit,
					ValidationType.Send
				};
			}
		}

		/// <summary>
		/// The validation level of the rule
		/// </summary>
		public override ValidationLevel ValidationLevel
		{
			get
			{
				return ValidationLevel.Error;
			}
		}

		/// <summary>
		/// The Error Message describing the failure
		/// </summary>
		public override string ErrorMessage
		{
			get { return Resources.AccountAddressStreet2LengthCannotExceed50CharactersRuleErrorMessage; }
		}

		/// <summary>
		/// Performs the validation
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		/// <returns>
		/// Validation result
		/// </returns>
		public override bool DoValidation(IAccountAddress objectToValidate, IValidationContext context)
		{
			if (string.IsNullOrEmpty(objectToValidate.Street2))
			{
				return true;
			}
			return objectToValidate.Street2.Length <= 50;
		}
	}
}
