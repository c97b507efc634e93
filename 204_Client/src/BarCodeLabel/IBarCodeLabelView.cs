using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public interface IBarCodeLabelView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider,
                                         IBaseAsynchronousDataView
    {
        void SetPresenter(IBarCodeLabelPresenter presenter);

        bool Validate();
    }
}
