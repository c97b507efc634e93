namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A distributed client setting lookup interface
    /// </summary>
    public interface IDistributedClientSettingLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the key of a distributed client setting lookup instance
        /// </summary>
        string Key { get; set; }

        /// <summary>
        /// Gets or sets the value of a distributed client setting lookup instance
        /// </summary>
        string Value { get; set; }
    }
}
