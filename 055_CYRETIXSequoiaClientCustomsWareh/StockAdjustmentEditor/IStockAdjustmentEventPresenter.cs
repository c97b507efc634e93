/*
 * Presenter contract for the stock adjustment event editor, extending the stock event editor
 * presenter with a save command and host closing and closed hooks.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators;
using CYRETIX.Sequoia.Composite.WinForms.Events;


namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor
{
    public interface IStockAdjustmentEventPresenter : IStockEventEditorPresenter
    {
        CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; set; }
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
