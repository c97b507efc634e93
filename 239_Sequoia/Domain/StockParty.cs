/*
 * Maps the CustomsWarehouse StockParty table: a party with EORI, name, short code and address,
 * optionally tied to an account.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using CYRETIX.Sequoia.Common.Query;
    using global::PetaPoco;
    using System;
    using Group = CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    /// <summary>
    /// Class that allows a stock party to be stored/retrieved from Data layer.
    /// </summary>
    [TableName("[CustomsWarehouse].[StockParty]")]
    [PrimaryKey("StockPartyID", autoIncrement = false)]
    public class StockPartyPoco
    {
        [Column("StockPartyID")]
        public Guid StockPartyId { get; set; }

        /// <summary>
        /// Nullable, so a party can be stored without an AccountId.
        /// </summary>
        [Column("AccountID")]
        public Guid? AccountId { get; set; }

        /// <summary>
        /// These have no Column attributes, so PetaPoco maps each to a column of the same name.
        /// </summary>
        public string Eori { get; set; }

        public string Name { get; set; }

        public string ShortCode { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostCode { get; set; }

        /// <summary>
        /// CountryId is required, unlike the optional AccountId.
        /// </summary>
        [Column("CountryID")]
        public Guid CountryId { get; set; }
    }
}
