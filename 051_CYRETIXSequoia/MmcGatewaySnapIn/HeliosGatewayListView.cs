/*
 * List view that adds no columns beyond those the base MmcListView supplies.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn
{
    [Serializable]
    public class CcsukGatewayListView : MmcListView
    {
        protected override void AddAdditionalColumns()
        {
            
        }
    }
}
