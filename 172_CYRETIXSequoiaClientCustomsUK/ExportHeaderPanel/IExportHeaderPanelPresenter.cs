/*
 * Export header supplementary presenter exposing its view, a binding source, and lookup commands
 * for office of exit and destination country.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel
{
  using System.Windows.Forms;
  using Composite.WinForms.Events;
  using Customs.UK.ExportHeaderPanel;

  public interface IExportHeaderPanelPresenter : DeclarationHeaderEditor.IDeclarationHeaderSupplementaryControlPresenter
  {
    IExportHeaderPanelView View { get; set; }

    ICommand LookupOfficeOfExitCommand { get; }

    ICommand LookupDestinationCountryCommand { get; }

    BindingSource BindingSource { get; }
  }
}
