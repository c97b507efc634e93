/*
 * Validates a safety and security declaration within a named validation context, returning raw
 * validation results in the same shape as the ICS controller.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.SafetyAndSecurity
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
	using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

	public interface ISafetyAndSecurityValidationController
	{
		IList<IValidationResult> Validate(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration, string validationContext);
	}
}
