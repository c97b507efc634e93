namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CrmEmailReport
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
	using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

	/// <summary>
	/// A rule to verify that an email to field has been specified.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[ValidationDomainObject("ICrmEmailReport")]
	[SingleActivation]
	public class EmailToMandatoryRule : OnDemandValidationRuleBase<ICrmEmailReport>
	{
		/// <summary>
		/// The validation type the rule is applicable for
		/// </summary>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
				yield return ValidationType.Send;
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
			get { return Resources.EmailToMandatoryRuleErrorMessage; }
		}

		/// <summary>
		/// Performs the validation
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		/// <returns>
		/// Validation result
		/// </returns>
		public override bool DoValidation(ICrmEmailReport objectToValidate, IValidationContext context)
		{
			return !string.IsNullOrEmpty(objectToValidate.EmailTo);
		}
	}
}
