using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountTemplateList
{
    /// <summary>
    /// Interface which defines the view for the account specific Templates tab
    /// </summary>
    public interface IAccountSpecificTemplateListView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the view on the presenter
        /// </summary>
        /// <param name="view"></param>
        void SetView(object view);

        /// <summary>
        /// Sets the presenter on the view
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(IBaseAsynchronousDataViewPresenter presenter);
    }    
}
