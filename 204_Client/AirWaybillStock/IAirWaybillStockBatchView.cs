/*
 * Batch view contract. The view takes its presenter and a view object to bind, can unbind its
 * event handlers, and reports whether its input is valid.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
    public interface IAirWaybillStockBatchView : ISequoiaView
    {
        void SetPresenter(IAirWaybillStockBatchPresenter presenter);

        void SetBinding(AirWaybillStockBatchViewObject viewObject);

        void UnbindEvents();

        bool Validate();
    }
}
