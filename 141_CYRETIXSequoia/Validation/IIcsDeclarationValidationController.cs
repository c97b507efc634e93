/*
 * Declares a controller that validates a declaration DTO for a purpose string and returns a list
 * of results, with a teardown step.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    public interface IIcsDeclarationValidationController
    {
        IList<IValidationResult> Validate(IcsDeclarationHeliosDto heliosIcsDeclaration, string purpose);

        void TearDown();
    }
}
