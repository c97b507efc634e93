namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// Contains additional constants specific to the grid.
    /// </summary>
    internal static class GridConstants
    {
        /// <summary>
        /// String constant represents the Unbound Collection Delivery Note Address Column
        /// </summary>
        internal const string UnboundCollectionDeliveryNoteAddressColumn = "UnboundAddressColumn";
    }
}
