/*
 * One row of the validation grid: the message text, its rule severity and the property name shown
 * as BoxId. All three are set through the constructor and can be changed afterwards.
 */
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    public class SafetyAndSecurityDeclarationValidationViewObject
    {
        public string Description { get; set; }
        public ValidationSeverity Severity { get; set; }
        public string BoxId { get; set; }

        public SafetyAndSecurityDeclarationValidationViewObject(string description, ValidationSeverity severity, string boxId)
        {
            Severity = severity;
            Description = description;
            BoxId = boxId;
        }
    }
}
