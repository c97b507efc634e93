/*
 * Pairs a validation message's description with its severity, both set through the constructor and
 * changeable afterward through public setters.
 */
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.Client.Ctc.Validation.Dialog
{
    public class CtcValidationViewObject
    {
        public CtcValidationViewObject(string description, ValidationSeverity severity)
        {
            Severity = severity;
            Description = description;
        }

        public string Description { get; set; }
        public ValidationSeverity Severity { get; set; }
    }
}
