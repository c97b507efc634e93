/*
 * Attached documents list view, given its control object and its attached documents list presenter
 * through setter methods.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAttachedDocumentsListView : IBaseAsynchronousDataView
    {
        void SetView(object control);


        void SetPresenter(IAttachedDocumentsListPresenter presenter);
    }
}
