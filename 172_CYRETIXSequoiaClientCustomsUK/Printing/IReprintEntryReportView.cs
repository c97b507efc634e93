/*
 * Reprint dialog view: hosts a list control, sets the C88 button caption and visibility, and can
 * reveal the FSD button.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.Printing
{
  using System.Windows.Forms;
  using Composite.WinForms.Views;

  public interface IReprintEntryReportView : INotifyWindowClosed
  {
    IReprintEntryReportPresenter Presenter { get; set; }

    void SetListControl(Control listControl);

    void ConfigurePrintC88Button(string caption, bool hideButton);

    void ShowFsdButton();
  }
}
