namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// AIR Carrier lookup
    /// </summary>
    public interface IAirCarrierLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets short code of the air carrier lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the air waybill prefix of an air carrier lookup instance
        /// </summary>
        string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the name of the air carrier lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the country id of the air carrier lookup instance
        /// </summary>
        Guid? CountryId { get; set; }
    }
}
