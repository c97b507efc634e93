namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
  using BusinessObjectModel;
  using Composite.WinForms.Events;
  using Interface.Services;

  public interface IQuasalixSupervisingOfficeEditorPresenter : IModalDialogPresenter
  {
    IQuasalixSupervisingOfficeEditorView QuasalixSupervisingOfficeEditorView { get; }

    ICommand LookupCountryCommand { get; }

    ICommand AcceptChangesCommand { get; set; }

    ICommand CancelChangesCommand { get; set; }

    /// <summary>
    /// Tell the presenter an QuasalixSupervisingOffice has been entered and the user has accepted it
    /// </summary>
    /// <param name="spoffParty">The supervising office party that was entered.</param>
    /// <returns>The Party Id</returns>
    System.Guid AddQuasalixSupervisingOffice(QuasalixSupervisingOfficeParty spoffParty);

    void HostClosing(ref bool cancel);

    void HostClosed();
  }
}
