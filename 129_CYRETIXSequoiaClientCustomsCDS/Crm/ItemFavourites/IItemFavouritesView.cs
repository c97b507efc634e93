/*
 * Declares the item favourites page view, which hosts a list view and takes its presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public interface IItemFavouritesView : IBaseAsynchronousDataView
    {
        void SetListView(object viewToHost);
        void SetPresenter(IItemFavouritesPresenter presenter);
    }
}
