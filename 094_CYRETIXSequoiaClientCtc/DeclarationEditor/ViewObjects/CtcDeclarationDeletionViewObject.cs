/*
 * Holds a single free-text cancellation reason, with no change notification.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CtcDeclarationDeletionViewObject {

        public string ReasonForCancellation { get; set; }
    }
}
