/*
 * Declares a validation controller with one Validate overload for each NCTS5 message type:
 * declaration, arrival and unloading remarks. Each overload takes a purpose string and returns a
 * list of validation results.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

namespace CYRETIX.Sequoia.Client.Ctc.Validation
{
    public interface ICtcValidationController
    {
        IList<IValidationResult> Validate(Ncts5DeclarationHeliosDto heliosCtcDeclaration, string purpose);

        IList<IValidationResult> Validate(Ncts5ArrivalHeliosDto heliosCtcArrival, string purpose);

        IList<IValidationResult> Validate(Ncts5UnloadingRemarksHeliosDto heliosCtcUnloadingRemarks, string purpose);

        void TearDown();
    }
}
