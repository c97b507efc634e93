/*
 * View contract for the removal-data import dialog; it takes a view object to bind and its
 * presenter, validates input, and asks for a data source filename.
 */
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor
{
    public interface IImportWarehouseRemovalDataView
    {
        void SetBindingSource(ImportWarehouseRemovalDataViewObject viewObject);
        void SetPresenter(IImportWarehouseRemovalDataPresenter presenter);
        /// <summary>
        /// Takes the file extension to look for and the directory the search starts in, and returns
        /// the chosen filename as a string.
        /// </summary>
        string GetDataSourceFilename(string fileExtension, string initialSearchDirectory);
        bool Validate();
    }
}
