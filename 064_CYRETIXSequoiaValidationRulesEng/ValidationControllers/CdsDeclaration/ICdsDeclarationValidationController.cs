/*
 * Validates a CDS declaration and returns its errors as human-readable messages.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.CdsDeclaration
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

	public interface ICdsDeclarationValidationController
	{
		IList<HumanReadableErrorMessage> Validate(ICdsDeclaration cdsDeclaration);
	}
}
