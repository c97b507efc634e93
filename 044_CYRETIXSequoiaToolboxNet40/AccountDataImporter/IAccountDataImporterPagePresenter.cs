/*
 * Contract for the account import page: a toolbox page that holds its view and exposes commands
 * for picking and importing a file, importing data, resetting and fetching users.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Toolbox.Api;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public interface IAccountDataImporterPagePresenter : IToolboxPage
    {
        IAccountDataImporterPageView AccountDataImporterPageView { get; set; }
        ICommand ImportFileCommand { get; }
        ICommand ImportDataCommand { get; }
        ICommand ResetCommand { get; }
        ICommand LookupFileCommand { get; }
        ICommand FetchSequoiaUsersCommand { get; }
    }
}
