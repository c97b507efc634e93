namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn
{    
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.MmcFramework;

    /// <summary>
    /// List view for the gateway node.
    /// </summary>
    [System.Serializable]
    public class DormelioGatewayListView : MmcListView
    {
        #region Overrides of MmcListView

        /// <summary>
        /// Adds any additional columns
        /// </summary>
        protected override void AddAdditionalColumns()
        {
            
        }
        #endregion
    }
}
