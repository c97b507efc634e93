using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Validation
{
	public interface IBrokenValidationRule
    {
        /// <summary>
        /// Gets the error message associated with a broken validation rule
        /// </summary>
        IList<string> ErrorMessages { get; }

        /// <summary>
        /// Gets a human readable string description of a broken
        /// validation rule
        /// </summary>
        string RuleName { get; }
    }
}
