/*
 * Validates three kinds of CTC document, a declaration, an arrival and unloading remarks, each
 * returning human-readable error messages.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.Ctc
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

    public interface ICtcValidationController
	{
		/// <summary>
		/// The compiler picks among these overloads by the static type of the argument passed.
		/// </summary>
		IList<HumanReadableErrorMessage> Validate(ICtcDeclaration ctcDeclaration);
		IList<HumanReadableErrorMessage> Validate(ICtcArrival ctcArrival);
		IList<HumanReadableErrorMessage> Validate(ICtcUnloadingRemarks ctcUnloadingRemarks);
	}
}
