/*
 * View contract that holds the same IBindingList data source type as
 * IShipmentMainSummaryPresenter, plus a height that can be read and written.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Interface.ShipmentMainPage
{
    public interface IShipmentMainSummaryView 
    {
        #region Properties

        IBindingList DataSource { get; set; }
        int Height { get; set; }

    
        #endregion

    }
}
