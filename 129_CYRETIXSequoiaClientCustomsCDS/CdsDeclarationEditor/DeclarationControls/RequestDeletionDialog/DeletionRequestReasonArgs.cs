/*
 * Immutable result of the deletion dialog. The presenter sets one of the two strings and passes
 * null for the other.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    public class DeletionRequestReasonArgs
    {
        public string ReasonForDeletion { get; }
        public string SupersedingMovementReferenceNumber { get; }

        /// <summary>
        /// The superseding movement reference number comes first, then the reason, which is the
        /// reverse of the property order above.
        /// </summary>
        public DeletionRequestReasonArgs( string supersedingMovementReferenceNumber, string reasonForDeletion )
        {
            SupersedingMovementReferenceNumber = supersedingMovementReferenceNumber;
            ReasonForDeletion = reasonForDeletion;
        }
    }
}
