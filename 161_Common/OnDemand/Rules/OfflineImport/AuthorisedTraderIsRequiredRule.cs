using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport
{
	/// <summary>
	/// Authorised Trader Is Required.
	/// </summary>
	public class AuthorisedTraderIsRequiredRule : OnDemandValidationRuleBase<IOfflineImportDeclaration>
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
			get { return Resources.OliAuthorisedTraderIsRequiredValidationRuleErrorMessage; }
		}

		/// <summary>
		/// Validates the specified object to validate.
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		/// <returns></returns>
		public override bool DoValidation(IOfflineImportDeclaration objectToValidate, IValidationContext context)
		{
			// Export CPC Declaration
			if (!String.IsNullOrEmpty(objectToValidate.CpcCode) && (objectToValidate.CpcCode.StartsWith("06")))
				return objectToValidate.AuthorisedTraderId == null ? false : objectToValidate.AuthorisedTraderId != Guid.Empty;

			//A00 - Import Declaration
			if (objectToValidate.DeclarationSubTypeId == new Guid("7DCAC0E5-FF3F-49F6-AAEC-9B920148D46D"))
				return objectToValidate.AuthorisedTraderId == null ? false : objectToValidate.AuthorisedTraderId != Guid.Empty;
			//C19 - SVD Declaration
			if (objectToValidate.DeclarationSubTypeId == new Guid("D22F13BD-A131-48D0-BBD1-9B920149496E"))
				return objectToValidate.AuthorisedTraderId == null ? false : objectToValidate.AuthorisedTraderId != Guid.Empty;

			return true;
		}
	}
}
