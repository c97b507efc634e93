/*
 * Presenter contract for the change-owner stock event editor, adding save and owner-lookup
 * commands and hooks for the host closing and closed.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;


namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor
{
    public interface IChangeOwnerEventPresenter : IStockEventEditorPresenter
    {
        CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; set; }
        CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupOwnerCommand { get; set; }
        /// <summary>
        /// The flag is passed by reference so an implementation can set cancel to keep the host
        /// open.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
