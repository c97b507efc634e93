/*
 * Modal entity search whose results come page by page from a supplied function that maps a page
 * request to a page of TDataSource results.
 */
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    public interface IFindEntitiesPresenter<TDataSource> : IModalDialogPresenter where TDataSource : class
    {
        void SetPresenter(FindEntitiesViewOptions findEntitiesViewOptions, System.Func<FindEntityPageRequestInfo, FindEntityPageResult<TDataSource>> pagedResultdataSource);
    }
}
