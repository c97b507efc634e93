#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Collection delivery note address interface.
    /// </summary>
    public interface ICollectionDeliveryNoteAddressData
    {
        /// <summary>
        ///     The primary key.
        /// </summary>
        Guid PrimaryKey { get; set; }

        /// <summary>
        ///     The address code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     The street 1.
        /// </summary>
        string Street1 { get; set; }

        /// <summary>
        ///     The street 2.
        /// </summary>
        string Street2 { get; set; }

        /// <summary>
        ///     The street 3.
        /// </summary>
        string Street3 { get; set; }

        /// <summary>
        ///     The city.
        /// </summary>
        string City { get; set; }

        /// <summary>
        ///     The state.
        /// </summary>
        string State { get; set; }

        /// <summary>
        ///     The post code.
        /// </summary>
        string PostCode { get; set; }

        /// <summary>
        ///     The country id.
        /// </summary>
        Guid? CountryId { get; set; }

        /// <summary>
        ///     The country name.
        /// </summary>
        string CountryName { get; set; }

        /// <summary>
        ///     The country code.
        /// </summary>
        string CountryCode { get; set; }

        /// <summary>
        ///     The EORI.
        /// </summary>
        string Eori { get; set; }

        /// <summary>
        ///     The flag indicates is a delivery address.
        /// </summary>
        bool IsDelivery { get; set; }

        /// <summary>
        ///     The flag indicates is a primary address.
        /// </summary>
        bool IsPrimaryAddress { get; set; }

        /// <summary>
        /// The flag indicates is a collection address.
        /// </summary>
        bool IsCollection { get; set; }
    }
}
