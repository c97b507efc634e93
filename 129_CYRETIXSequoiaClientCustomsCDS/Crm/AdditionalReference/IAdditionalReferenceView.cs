/*
 * Declares the asynchronous-data view for the additional-reference page. It hosts a list view
 * passed as an untyped object and takes its presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    public interface IAdditionalReferenceView : IBaseAsynchronousDataView
    {
        void SetListView(object viewToHost);
        void SetPresenter(IAdditionalReferencePresenter presenter);
    }
}
