namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    /// <summary>
    /// Worksheet Translator View.
    /// </summary>
    public interface IWorksheetTranslatorView
    {
        /// <summary>
        /// Sets up the view by registering Presenter's events.
        /// </summary>
        /// <param name="presenter">Presenter</param>
        void SetupView(IWorksheetTranlatorPresenter presenter);
    }
}
