/*
 * Declares the asynchronous-data view for the account-relationship list. It hosts a child control
 * and takes its presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships
{
    public interface IAccountRelationshipListView : IBaseAsynchronousDataView
    {
        void SetView(object controlToHost);
        void SetPresenter(IAccountRelationshipListPresenter presenter);
    }
}
