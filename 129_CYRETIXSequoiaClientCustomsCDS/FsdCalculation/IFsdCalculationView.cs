/*
 * Declares the FSD calculation view. It joins asynchronous data, window closing and closed
 * notifications, and view info. It binds a view object, hosts a list control, validates, shows or
 * hides the branch list, and shows a no-data panel.
 */
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public interface IFsdCalculationView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed,
                                           ISequoiaView, IViewInfoProvider
    {
        bool Validate();
        void SetPresenter(IFsdCalculationViewPresenter presenter);
        void SetBindingSource(IFsdCalculationViewObject viewObject);
        void SetListControl(System.Windows.Forms.Control control);
        void ShowBranchList(bool show);
        void ShowNoDataToDisplayPanel();
    }
}
