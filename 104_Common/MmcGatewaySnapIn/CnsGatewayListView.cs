/*
 * Serves as the list view type for the gateway snap-in; its column hook adds no columns.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn
{
    [Serializable]
    public class CnsGatewayListView : MmcListView
    {
        #region Methods (1) 

        // Protected Methods (1) 

        protected override void AddAdditionalColumns()
        {
            
        }

        #endregion Methods 
    }
}
