/*
 * Task presenter for declarations. The caller assigns View and passes the movement view object to
 * SetupPresenter; the create command is read-only, while the open and arrive commands can also be
 * replaced.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcDeclarationTaskHostPresenter : ITaskPresenter
    {
        ICtcTaskHostView View { get; set; }

        ICommand CreateCtcDeclarationCommand { get; }

        ICommand OpenDeclarationCommand { get; set; }

        ICommand ArriveDeclarationCommand { get; set; }

        void SetupPresenter(CtcMovementViewObject ctcMovementViewObject);

        void TearDown();

        void HideAddArrival();
    }
}
