/*
 * Declares a controller that checks a Helios safety and security declaration DTO for a given
 * purpose string and returns a list of validation results, with TearDown as a separate cleanup
 * call.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
    public interface ISafetyAndSecurityDeclarationValidationController
    {
        IList<IValidationResult> Validate(SafetyAndSecurityDeclarationHeliosDto heliosSafetyAndSecurityDeclaration,
                                          string purpose);

        void TearDown();
    }
}
