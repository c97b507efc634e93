/*
 * Operations the presenter calls on the import page: wiring back the presenter, binding the screen
 * view object, enabling the import button, showing the chosen file name, loading users and showing
 * or setting validation messages.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public interface IAccountDataImporterPageView
    {
        string Text { get; set; }
        void SetPresenter(IAccountDataImporterPagePresenter presenter);
        void SetDataSource(AccountDataImporterViewObject viewObject);
        void ToggleImportFileButton(bool enabled);
        void SetDataSourceFilename(string fileFilter);
        void SetupUsers();
        void ShowValidationMessages(bool show);
        void SetValidationMessages(List<PopupNotificationMessage> errors);
    }
}
