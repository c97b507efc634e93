/*
 * Declares an asynchronous data view for listing an account's AI statements, given its inner view
 * and presenter after construction.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public interface IAccountSpecificAiStatementListView : IBaseAsynchronousDataView
    {
        void SetView(object view);
        void SetPresenter(IBaseAsynchronousDataViewPresenter presenter);
    }
}
