/*
 * A change-notification object that holds no properties; its event is never raised here.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    using System.ComponentModel;

    public class WorksheetTranslatorViewObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
