using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Product
{
	/// <summary>
	/// Mandatory Product Code
	/// </summary>
	public class ProductCodeMandatoryValidationRule : OnDemandValidationRuleBase<ICrmProduct>
	{
		/// <summary>
		/// Gets the validation types.
		/// </summary>
		/// <value>The validation types.</value>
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
		/// Gets the level of the validation.
		/// </summary>
		/// <value>The level of the validation.</value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the validation error message.
		/// </summary>
		/// <value>The error message.</value>
		public override string ErrorMessage
		{
			get { return Resources.ProductCodeMandatoryValidationRuleErrorMessage; }
		}

		/// <summary>
		/// Validates the specified object to validate.
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		/// <returns></returns>
		public override bool DoValidation(ICrmProduct objectToValidate, IValidationContext context)
		{
			return !string.IsNullOrEmpty(objectToValidate.ProductCode);
		}
	}
}
