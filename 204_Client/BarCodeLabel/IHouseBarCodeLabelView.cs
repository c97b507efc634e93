/*
 * House barcode label view contract. It joins closing and closed notices, view info, the
 * asynchronous data view base, the base view and cross-thread invoke, and adds presenter injection
 * and validation.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public interface IHouseBarCodeLabelView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider,
                                         IBaseAsynchronousDataView, CYRETIX.Sequoia.Client.Interface.Views.ISequoiaView, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(IHouseBarCodeLabelPresenter presenter);

        bool Validate();
    }
}
