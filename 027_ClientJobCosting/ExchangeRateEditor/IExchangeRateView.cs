/*
 * View contract for the exchange rate editor. On top of presenter wiring, binding, validation and
 * edit mode, it hosts a buying and selling rates control handed in as a WinForms Control.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    public interface IExchangeRateView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        void SetPresenter(IExchangeRatePresenter presenter);
        bool Validate();
        void SetBindingSource(ExchangeRateViewObject viewObject);
        void HostBuyingSellingRates(Control controlToDisplay);
        void SetEditMode(EditMode editMode);
    }
}
