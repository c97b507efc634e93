using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    /// <summary>
    /// This interface provides presenter methods to the view. 
    /// </summary>
    public interface IWorksheetTranlatorPresenter : IInstallTask, INotifyPropertyChanged
    {
        bool UpdateConfiguration();
    }
}
