/*
 * PetaPoco mapping for [Ncts].[NctsParty], one party on an NCTS record with its party type,
 * optional account and country references, trader identity, name, short code and postal address.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsParty]")]
    [PrimaryKey("NctsPartyID", AutoIncrement = false)]

    public class NctsPartyPoco
    {
        #region Properties

        [Column("NctsPartyID")]
        public Guid NctsPartyId { get; set; }

        [Column("NctsPartyTypeID")]
        public Guid NctsPartyTypeId { get; set; }

        /// <summary>
        /// AccountId and CountryId are nullable, while NctsPartyTypeId is a plain Guid.
        /// </summary>
        [Column("AccountID")]
        public Guid? AccountId { get; set; }

        [Column("CountryID")]
        public Guid? CountryId { get; set; }

        [Column("TradersIdentityNumber")]
        public string TradersIdentityNumber { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("ShortCode")]
        public string ShortCode { get; set; }

        [Column("Street")]
        public string Street { get; set; }

        [Column("City")]
        public string City { get; set; }

        [Column("PostCode")]
        public string PostCode { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }

        #endregion
    }
}
