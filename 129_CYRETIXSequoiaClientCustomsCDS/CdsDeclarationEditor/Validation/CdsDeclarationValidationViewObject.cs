/*
 * Plain grid row holding a message, its severity and an optional box label, which is null when a
 * result arrived with no data element.
 */
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Validation
{
    public class CdsDeclarationValidationViewObject
    {
        public string BoxId { get; set; }
        public string Description { get; set; }
        public ValidationSeverity Severity { get; set; }

        public CdsDeclarationValidationViewObject(string description, ValidationSeverity severity, string boxId)
        {
            Severity = severity;
            Description = description;
            BoxId = boxId;
        }
    }
}
