/*
 * Task host control that takes its presenter and untyped action task controls.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface ITaskHostControl
    {
        void SetPresenter(ITaskHostControlPresenter presenter);

        void AddActionTask(object newActionControl);

        void HideAddArrivalButton();

        void HostClosed();
    }
}
