using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    /// <summary>
    /// Interface which defines the view for Favourites list
    /// </summary>
    public interface IAccountSpecificFavouritesListView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the view on the presenter
        /// </summary>
        /// <param name="view"></param>
        void SetView(object view);

        /// <summary>
        /// Sets the presenter
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(IBaseAsynchronousDataViewPresenter presenter);
    }
}
