/*
 * Single consignment task panel, set up from a task status and a consignment identifier. Its
 * object View and int Height match the argument types of IConsignmentTaskHostView.AddActionTask.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Interface.ConsignmentTask
{
    public interface IConsignmentTaskPresenter
    {
        int DisplayOrder { get; }
        object View { get; }
        int Height { get; }
        void SetupPresenter(IConsignmentTaskStatus consignmentTask, IEntityIdentifier consignmentParentIdentifier);
    }
}
