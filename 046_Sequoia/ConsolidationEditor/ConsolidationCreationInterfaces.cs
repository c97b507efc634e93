/*
 * Declares the modal dialog for creating a consolidation: the presenter shows it for a source
 * object and returns a MessageDialogResult, while the view lists ConsolidationListType choices,
 * holds the reference text and can preselect a default type.
 */
namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  public interface IConsolidationCreationPresenter : IModalDialogPresenter
  {
    ICommand CreateNewConsolidationCommand { get; }
    MessageDialogResult ShowDialog(object objectToCreateFrom);
    void HostClosed();
  }

  public interface IConsolidationCreationView : CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed
  {
    IConsolidationCreationPresenter Presenter { get; set; }
    ConsolidationListType SelectedType { get; }
    string Reference { get; }
    /// <summary>
    /// Four defaults are declared: air, ocean and road export, plus road import.
    /// </summary>
    void DefaultAirExport();
    void DefaultOceanExport();
    void DefaultRoadExport();
    void DefaultRoadImport();
    void DefaultReference(string reference);
    void AddListItem(ConsolidationListType listItemDefinition);
    bool Validate();
    void SelectFirstType();
  }
}
