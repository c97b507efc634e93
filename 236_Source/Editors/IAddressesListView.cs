/*
 * Addresses list view, an asynchronous data view that receives its control object and its
 * addresses list presenter through setter methods.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAddressesListView : IBaseAsynchronousDataView
    {
        void SetView(object control);


        void SetPresenter(IAddressesListPresenter presenter);
    }
}
