#region


#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The supply chain actor.
    /// </summary>
    public interface ICdsSupplyChainActorData
    {
        /// <summary>
        ///     The role.
        /// </summary>
        string Role { get; set; }

        /// <summary>
        ///     The identifier.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        ///     The order.
        /// </summary>
        int Order { get; set; }
    }
}
