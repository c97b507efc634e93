using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation
{
    public interface ISimpleInstallTaskValidationRuleRunner
    {
        /// <summary>
        /// Runs a set of installation verification rules against each other and
        /// returns the broken rules via the return type
        /// </summary>
        /// <param name="dataToValidate">Data against which we are validating the rules</param>
        /// <returns>A collection of <see cref="IBrokenValidationRule"/> objects</returns>
		IList<IBrokenValidationRule> Validate(IInstallationMetaData dataToValidate);
    }
}
