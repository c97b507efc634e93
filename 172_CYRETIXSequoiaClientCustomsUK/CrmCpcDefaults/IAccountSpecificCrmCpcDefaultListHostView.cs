using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    /// <summary>
    /// Interface which defines the view for the Crm Cpc Default list
    /// </summary>
    public interface IAccountSpecificCrmCpcDefaultListHostView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Displays the supplied view in the host control
        /// </summary>
        /// <param name="view"></param>
        void DisplayList(object view);

        /// <summary>
        /// Provides the presenter to the view to facilitate callbacks
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(AccountSpecificCrmCpcDefaultListPresenter presenter); 
    }
} 
