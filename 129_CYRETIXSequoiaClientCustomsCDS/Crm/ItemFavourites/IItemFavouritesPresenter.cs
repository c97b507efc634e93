/*
 * Declares the item favourites page presenter. It combines asynchronous data loading and
 * account-page navigation with new, open and delete item commands.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public interface IItemFavouritesPresenter : IBaseAsynchronousDataViewPresenter, IAccountPagePresenter
    {
        ICommand NewItemCommand { get; }
        ICommand OpenItemCommand { get; }
        ICommand DeleteItemCommand { get; }
    }
}
