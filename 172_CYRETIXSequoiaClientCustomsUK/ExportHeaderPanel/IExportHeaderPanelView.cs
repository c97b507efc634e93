/*
 * Export header panel view: takes bindings, a list builder, seals and routing child panels, a
 * read-only switch and a destination country lookup delegate.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel
{
  using System.Windows.Forms;
  using Customs.UK.ExportHeaderPanel;
  using Infrastructure.DevForce.Services;

  public interface IExportHeaderPanelView
  {
    IExportHeaderPanelPresenter Presenter { get; set; }

    /// <summary>
    /// The binding source and persistence controller arrive together in this one call.
    /// </summary>
    void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

    void ApplyListBuilder(IListBuilder listBuilder);

    void SetSealsPanelControl(Control control);

    void SetRoutingPanelControl(Control control);

    void SetReadOnlyStatusOnControls(bool locked);

    void SetDestinationCountryLookupDelegate(Controls.WinForms.LookupControl.IEntityLookupDelegate lookupDelegate);
  }
}
