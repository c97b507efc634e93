/*
 * Carries whether a declaration was deleted and whether its validation results should be
 * published.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    public class CtcDeclarationDeletionResult
    {
        public bool IsDeclarationDeleted { get; set; }

        public bool ShouldPublishCtcDeclarationValidationResults { get; set; }
    }
}
