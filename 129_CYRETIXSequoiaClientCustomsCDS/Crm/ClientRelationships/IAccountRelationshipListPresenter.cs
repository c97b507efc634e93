/*
 * Declares the list presenter for account relationships. It combines account-page and
 * asynchronous-data behaviour with new, open and delete commands.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships
{
    public interface IAccountRelationshipListPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewCommand { get; }
        ICommand OpenCommand { get; }
        ICommand DeleteCommand { get; }
    }
}
