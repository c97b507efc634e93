/*
 * Declares the two operations that switch an account between active and inactive, each taking the
 * Account to change and returning nothing to report the outcome.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;


namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public interface IAccountActivationController
    {
        void DeactivateAccount(Account account);
        void ActivateAccount(Account account);
    }

}
