/*
 * View of the port-of-shipment lookup: the presenter gives it an initial filter, a binding source
 * and binding descriptors, then reads the user's choice back as DynamicEntity rows.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    public interface ILookupPortOfShipmentContentView
    {
        ILookupPortOfShipmentContentPresenter Presenter { get; set; }
        ICommand RetryCommand { get; set; }
        /// <summary>
        /// Gives a single row, while GetSelectedRows returns every selected row.
        /// </summary>
        DynamicEntity SelectedRow { get; }

        void SetInitialFilter(string filter);
        void SetFocusToGrid();
        void SetBindingSource(object bindingSource);
        void SetBindingDescriptors();
        IList<DynamicEntity> GetSelectedRows();
        /// <summary>
        /// Error text, error code and error message are passed separately.
        /// </summary>
        void ShowError(string errorText, string errorCode, string errorMessage);
    }
}
