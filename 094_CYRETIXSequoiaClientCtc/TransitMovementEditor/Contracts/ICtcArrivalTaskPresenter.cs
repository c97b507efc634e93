/*
 * Task presenter for arrivals. The caller assigns View, SetupPresenter takes the movement view
 * object, four commands are exposed for binding, and TearDown is called separately.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcArrivalTaskPresenter : ITaskPresenter
    {
        ICtcTaskHostView View { get; set; }

        ICommand CreateCtcArrivalCommand { get; }

        ICommand OpenArrivalCommand { get; }

        ICommand ViewArrivedDeclarationCommand { get; }

        ICommand AddUnloadingRemarksTaskCommand { get; }

        void SetupPresenter(CtcMovementViewObject ctcMovementViewObject);

        void TearDown();
    }
}
