/*
 * Declares an asynchronous contact list view that takes its display control as an untyped object,
 * and its presenter.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IContactListView : IBaseAsynchronousDataView
    {
        void SetView(object control);

        void SetPresenter(IContactListPresenter presenter);
    }
}
