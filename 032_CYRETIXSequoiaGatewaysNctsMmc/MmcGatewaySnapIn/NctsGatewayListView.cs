/*
 * List view for the gateway node that adds no extra columns.
 */
using System;

using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn
{
  [Serializable]
  public class NctsGatewayListView : MmcListView
  {
    protected override void AddAdditionalColumns()
    {
    }
  }
}
