/*
 * Declares a validator that checks a declaration against an internal declaration type and returns
 * a list of validation results.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationValidation
{
    public interface ICdsDeclarationValidationController
    {
        IList<IValidationResult> Validate(HeliosCdsDeclaration heliosCdsDeclaration, string internalDeclarationType);
    }
}
