namespace CYRETIX.Sequoia.Client.Core.Constants
{
    /// <summary>
    /// This class holds all constants used within CDS grids.
    /// </summary>
    public class UnboundGridConstants
    {
        /// <summary>
        /// Name of the unbound column used for address.
        /// </summary>
        internal const string UnboundAccountLookupAddressColumnName = "UnboundAccountLookupAddressColumn";
    }
}
