namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// An interface to get User Role Data.
    /// </summary>
    public interface IUserRoleData
    {
        /// <summary>
        /// Gets or sets the role type key.
        /// </summary>
        /// <value>
        /// The role type key.
        /// </value>
        string RoleTypeKey { get; set; }

        /// <summary>
        /// Gets or sets the name of the role.
        /// </summary>
        /// <value>
        /// The name of the role.
        /// </value>
        string RoleName { get; set; }

        /// <summary>
        /// Gets or sets the name of the print client.
        /// </summary>
        /// <value>
        /// The name of the print client.
        /// </value>
        string PrintClientName { get; set; }
    }
}
