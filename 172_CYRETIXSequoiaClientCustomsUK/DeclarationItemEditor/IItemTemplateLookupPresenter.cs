namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
  using System.Collections.Generic;
  using BusinessObjectModel;
  using Composite.WinForms.Events;
  using Infrastructure.DevForce.Services;
  using Interface.Services;
  using Template = BusinessObjectModel.Template;

  public interface IItemTemplateLookupPresenter : IModalDialogPresenter
  {
    ICommand AcceptChangesCommand { get; set; }

    IList<Template> SelectedTemplates { get; }

    ICommand LookupTemplateCommand { get; set; }

    /// <summary>
    /// Sets up the show template dialog.
    /// </summary>
    /// <param name="declarationType">
    /// The declaration Type.
    /// </param>
    /// <param name="persistenceController">
    /// The persistence controller.
    /// </param>
    void SetupPresenter(DeclarationType declarationType, IPersistenceController persistenceController);

    /// <summary>
    /// Show the initialised dialog.
    /// </summary>
    /// <returns>
    /// Returns an appropriate message box result.
    /// </returns>
    MessageDialogResult ShowDialog();
  }
}
