/*
 * Declares how the page shows a captioned message to the user.
 */
namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public interface IDialogService
    {
        void ShowMessageBox(string windowCaption, string messageText);
    }
}
