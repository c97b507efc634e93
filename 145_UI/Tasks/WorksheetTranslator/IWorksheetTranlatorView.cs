namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    /// <summary>
    /// This interface provides methods for Worksheet Tranlator Views.
    /// </summary>
    public interface IWorkSheetTranlatorView
    {
        /// <summary>
        /// Sets the up presenter and starts listening for the events on the given presenter.
        /// </summary>
        /// <param name="presenter">Presenter to listen to.</param>
        void SetUpPresenter(IWorksheetTranlatorPresenter presenter);

        void ShowMessage(string caption, string message);

        void DisableControls(bool isDisabled);
    }
}
