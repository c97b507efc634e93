/*
 * Summary presenter that exposes its view and a binding-list data source, and is told through
 * HostClosed when its host window closes.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Interface.ShipmentMainPage
{
    public interface IShipmentMainSummaryPresenter 
    {
        #region Properties

        IShipmentMainSummaryView View { get; }

        IBindingList DataSource { get; set; }

        #endregion

        #region Methods

        void HostClosed();

        #endregion
    }
}
