/*
 * Declares the presenter for an account page that lists additional references. It combines
 * account-page navigation and asynchronous data loading with commands to create, open and delete
 * list items.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    public interface IAdditionalReferencePresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewItemCommand { get; }
        ICommand OpenItemCommand { get; }
        ICommand DeleteItemCommand { get; }
    }
}
