/*
 * Party record used as consignor, depositor and owner across the stock contracts. Beyond its
 * properties, an implementer must supply CompareTo for ordering parties, plus IsEmpty.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     A domain object defining a party in the stock chain.
    /// </summary>
    public interface IStockPartyData
        : IComparable<IStockPartyData>
    {
        Guid StockPartyId { get; set; }

        Nullable<Guid> AccountId { get; set; }

        Guid CountryId { get; set; }

        string Eori { get; set; }

        string Name { get; set; }

        string ShortCode { get; set; }

        string Street { get; set; }

        string City { get; set; }

        string State { get; set; }

        string PostCode { get; set; }

        /// <summary>
        /// What counts as empty is left to each implementation.
        /// </summary>
        bool IsEmpty();
    }
}
