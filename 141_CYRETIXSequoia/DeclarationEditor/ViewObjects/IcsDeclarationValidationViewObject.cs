// Written for the build: a row of the ICS declaration validation grid, made by IcsDeclarationValidationPresenter from each
// validation result (message, severity, field) and shown by IcsDeclarationValidationGridBuilder and its severity converter.
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    public class IcsDeclarationValidationViewObject
    {
        public IcsDeclarationValidationViewObject(string description, ValidationSeverity severity, string field)
        {
            Description = description;
            Severity = severity;
            Field = field;
        }

        public string Description { get; }

        public ValidationSeverity Severity { get; }

        public string Field { get; }
    }
}
