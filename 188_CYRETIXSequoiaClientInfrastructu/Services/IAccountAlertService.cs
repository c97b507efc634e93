/*
 * Declares a service that checks a set of accounts for notes of a given alert type, optionally
 * showing a message box, and a form fed by a BindingSource.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;

    public interface IAccountAlertService
    {
        void CheckAndDisplayAccountNotes(IEnumerable<Account> accountsToDisplay,
                                         AccountNoteAlertType alertType,
                                         bool showMessageBox);
    }

    public interface IAccountNoteAlertForm
    {
        void SetBindingSource(BindingSource bindingList);
        /// <summary>
        /// Takes no data; the binding source set beforehand is the only input this interface gives
        /// the form.
        /// </summary>
        void Show();
    }
}
