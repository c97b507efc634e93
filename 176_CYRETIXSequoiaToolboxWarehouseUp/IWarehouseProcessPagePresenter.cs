/*
 * Links the warehouse page's view with the command the update button triggers.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public interface IWarehouseUpdatePagePresenter
    {
        IWarehouseUpdatePageView WarehouseUpdatePageView { get; }

        ICommand WarehouseUpdateProcessCommand { get; }
    }
}
