/*
 * Account relationship list view; unlike the notes and address views, its SetPresenter accepts any
 * IBaseAsynchronousDataViewPresenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountRelationshipListView : IBaseAsynchronousDataView
    {
        void SetView(object view);

        void SetPresenter(IBaseAsynchronousDataViewPresenter presenter);
    }
}
