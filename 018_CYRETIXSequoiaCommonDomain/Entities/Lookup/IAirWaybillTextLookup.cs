namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An air waybill text lookup
    /// </summary>
    public interface IAirWaybillTextLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the name of an air waybill text lookup
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the text of an air waybill text lookup
        /// </summary>
        string Text { get; set; }
    }
}
