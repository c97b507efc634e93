/*
 * Validates an ICS declaration within a named validation context and returns the raw validation
 * results rather than human-readable messages.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.ImportControlSystem
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
	using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

	public interface IImportControlSystemValidationController
	{
		IList<IValidationResult> Validate(IIcsDeclaration importControlSystemDeclaration, string validationContext);
	}
}
