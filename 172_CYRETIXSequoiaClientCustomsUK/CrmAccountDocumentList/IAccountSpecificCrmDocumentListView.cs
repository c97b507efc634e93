/*
 * Declares an asynchronous data view for listing an account's CRM documents, given its inner view
 * and presenter after construction.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    public interface IAccountSpecificCrmDocumentListView : IBaseAsynchronousDataView
    {
        void SetView(object view);
        void SetPresenter(IBaseAsynchronousDataViewPresenter presenter);
    }
}
