using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel
{
    public interface IBillOfLadingLabelView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider,
                                         IBaseAsynchronousDataView
    {
        void SetPresenter(IBillOfLadingLabelPresenter presenter);

        bool Validate();
    }
}
