/*
 * View contract for that dialog: it receives its presenter and a
 * NewConsolidatedSalesInvoiceViewObject, validates input, and supports ISynchronizeInvoke
 * marshalling and window-closed notification.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation
{
    public interface IConsolidatedSalesInvoiceCreationView : IViewInfoProvider, INotifyWindowClosed, System.ComponentModel.ISynchronizeInvoke
    {
        bool Validate();

        void SetPresenter(IConsolidatedSalesInvoiceCreationPresenter presenter);
        void SetViewObject(NewConsolidatedSalesInvoiceViewObject viewObject);
    }
}
