namespace CYRETIX.Sequoia.Client.Customs.UK.OleEditor
{
  using Composite.WinForms.Events;

  public interface IOleDeclarationPresenter
  {
    void HostClosed();

    CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary NewDeclaration(string declarationType, System.Collections.Generic.IEnumerable<object> objectsToCreateFrom);

    void HostClosing(ref bool cancel);

    /// <summary>
    /// Open a declaration.
    /// </summary>
    /// <param name="declaration">The declaration to be displayed in view.</param>
    /// <returns>True if successful otherwise false.</returns>
    bool OpenDeclaration(CYRETIX.Sequoia.BusinessObjectModel.Declaration declaration);

    /// <summary>
    /// Gets or sets references to the IOleDeclarationView object.
    /// </summary>
    IOleDeclarationView View { get; set; }

    ICommand SendCommand { get; }

    ICommand DeleteCommand { get; }
  }
}
