/*
 * Describes a party on stock records, with ordering by short code and a test for a party with
 * nothing filled in.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;
    using System.Globalization;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockPartyData : IStockPartyData, IComparable<IStockPartyData>
    {
        #region Public Methods and Operators

        /// <summary>
        /// Compares ShortCode ignoring case under the invariant culture, so "abc" and "ABC" count
        /// as equal and a null ShortCode sorts first; other must not be null, because reading
        /// other.ShortCode would throw.
        /// </summary>
        public int CompareTo(IStockPartyData other)
        {
            return string.Compare(this.ShortCode, other.ShortCode, true, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True only when all seven text fields are null or empty and CountryId is Guid.Empty;
        /// StockPartyId and AccountId are ignored, so a party with just PostCode "AB1" is not
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this.Eori) && string.IsNullOrEmpty(this.Name)
                   && string.IsNullOrEmpty(this.ShortCode) && string.IsNullOrEmpty(this.Street)
                   && string.IsNullOrEmpty(this.City) && string.IsNullOrEmpty(this.State)
                   && string.IsNullOrEmpty(this.PostCode) && this.CountryId == Guid.Empty;
        }

        #endregion

        #region Properties

        public Guid StockPartyId { get; set; }

        public Guid? AccountId { get; set; }

        public Guid CountryId { get; set; }

        public string Eori { get; set; }

        public string Name { get; set; }

        public string ShortCode { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostCode { get; set; }

        #endregion
    }
}
