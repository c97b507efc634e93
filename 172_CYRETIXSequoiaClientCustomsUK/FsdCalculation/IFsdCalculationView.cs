/*
 * FSD calculation window contract combining asynchronous data, closing notifications and view
 * info, plus validation, a hosted list and two visibility toggles.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
  using System.Windows.Forms;
  using Composite.WinForms.Views;
  using Interface.Views;

  public interface IFsdCalculationView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, IViewInfoProvider
  {
    bool Validate();

    void SetPresenter(IFsdCalculationViewPresenter presenter);

    void SetListControl(Control control);

    void ShowNotFound(bool show);

    void ShowBranchList(bool show);
  }
}
