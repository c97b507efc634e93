/*
 * Asynchronous view contract that hosts a list view passed as an untyped object and takes its
 * additional information presenter.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    using Common.Domain.Entities.Crm;

    using Interface.Views;

    public interface IAdditionalInformationView : IBaseAsynchronousDataView
    {
        void SetListView(object viewToHost);

        void SetPresenter(IAdditionalInformationPresenter presenter);
    }
}
