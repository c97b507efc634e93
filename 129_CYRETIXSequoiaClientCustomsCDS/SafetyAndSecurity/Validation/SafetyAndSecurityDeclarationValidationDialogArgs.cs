/*
 * Holds the title, caption and description text that the validation view uses for its dialog.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
    public class SafetyAndSecurityDeclarationValidationDialogArgs
    {
        public string Description { get; set; }

        public string Title { get; set; }

        public string Caption { get; set; }
    }
}
