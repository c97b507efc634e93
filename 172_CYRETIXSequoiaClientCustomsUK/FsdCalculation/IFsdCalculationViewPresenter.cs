/*
 * FSD calculation presenter with create, calculate, account lookup and reset commands, its view,
 * view object and reporting period choices.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
  using System.Collections;
  using Composite.WinForms.Events;

  public interface IFsdCalculationViewPresenter
  {
    ICommand CreateFsdCommand { get; }

    ICommand CalculateCommand { get; }

    ICommand LookupAccountCommand { get; }

    IFsdCalculationView View { get; }

    object ViewObject { get; }

    IList ReportingPeriodViewObjects { get; }

    ICommand ResetCalculatedStateCommand { get; set; }

    /// <summary>
    /// cancel is passed by ref, so the presenter can stop the host closing.
    /// </summary>
    void HostClosing(ref bool cancel);

    void HostClosed();
  }
}
