using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport
{
	/// <summary>
	/// Mandatory Declaration Type Invalid.
	/// </summary>
	public class DeclarationTypeMandatoryValidationRule : OnDemandValidationRuleBase<IOfflineImportDeclaration>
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
			get { return Resources.OliDeclarationMandatoryDeclarationTypeRuleMessage; }
		}		
		
		/// <summary>
		/// Validates the specified object to validate.
		/// </summary>
		/// <param name="objectToValidate">The object to validate.</param>
		/// <param name="context">The context.</param>
		/// <returns></returns>
		public override bool DoValidation(IOfflineImportDeclaration objectToValidate, IValidationContext context)
		{
			return !objectToValidate.DeclarationSubTypeId.Equals(Guid.Empty);
		}		
	}
}
