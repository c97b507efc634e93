/*
 * Page presenter contract that exposes commands to add and remove an external reference.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IMovementExternalReferencesPagePresenter
    {
        ICommand AddExternalReferenceCommand { get; }

        ICommand RemoveExternalReferenceCommand { get; }
    }
}
