/*
 * Unloading remarks task presenter. The caller assigns View, SetupPresenter takes the movement
 * view object, two commands are exposed for binding, and TearDown is called separately.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcUnloadingRemarksTaskPresenter : ITaskPresenter
    {
        ICtcTaskHostView View { get; set; }

        ICommand CreateCtcUnloadingRemarksCommand { get; }

        ICommand OpenUnloadingRemarksCommand { get; }

        void SetupPresenter(CtcMovementViewObject ctcMovementViewObject);

        void TearDown();
    }
}
