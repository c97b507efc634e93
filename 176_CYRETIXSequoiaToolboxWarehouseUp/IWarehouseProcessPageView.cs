/*
 * The page view takes its presenter and shows the queue name.
 */
namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public interface IWarehouseUpdatePageView
    {
        void SetWarehousePresenter(IWarehouseUpdatePagePresenter warehouseUpdatePagePresenter);
        string MessageQueueName { get; set; }
    }
}
