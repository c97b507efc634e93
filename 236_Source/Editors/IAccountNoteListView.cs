/*
 * Account notes list view: an asynchronous data view given its control object and its notes list
 * presenter through separate setter methods.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountNoteListView : IBaseAsynchronousDataView
    {
        void SetView(object control);


        void SetPresenter(IAccountNotesListPresenter presenter);
    }
}
