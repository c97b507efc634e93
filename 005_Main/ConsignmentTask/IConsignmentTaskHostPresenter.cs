/*
 * Presenter hosting a consignment's task panels: SetupPresenter binds it to one consignment
 * identifier, and AddTaskCommand adds a task.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.ConsignmentTask
{
    public interface IConsignmentTaskHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICommand AddTaskCommand { get; }

        /// <summary>
        /// Re-declared with `new` so callers get the narrower IConsignmentTaskHostView instead of
        /// the base view type.
        /// </summary>
        new IConsignmentTaskHostView View { get; set; }

        void SetupPresenter(IEntityIdentifier consignmentIdentifier);
        void HostClosed();
    }
}
