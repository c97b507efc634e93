namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn
{
    using Sequoia.MmcFramework;

    /// <summary>
    /// ListView of the gateway node
    /// </summary>
    [System.SerializableAttribute()]
    public class DrabenixGatewayListView : MmcListView
    {
        /// <summary>
        /// Called from the base objects constructor
        /// </summary>
        protected override void AddAdditionalColumns()
        {
        }
    }
}
