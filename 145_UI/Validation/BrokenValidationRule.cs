/*
 * Holds one failed rule's name and its error messages; the params array is copied into a new list,
 * so a call with no errors leaves an empty list.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Validation
{
    public class BrokenValidationRule : IBrokenValidationRule
    {
        public IList<string> ErrorMessages { get; private set; }
        public string RuleName { get; private set; }

        public BrokenValidationRule(string ruleName, params string[] errors)
        {
            RuleName = ruleName;
            ErrorMessages = new List<string>(errors);
        }

    }
}
