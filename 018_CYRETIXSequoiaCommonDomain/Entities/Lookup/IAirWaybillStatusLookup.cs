namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An air waybill status lookup interface
    /// </summary>
    public interface IAirWaybillStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description of an air waybill status lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
