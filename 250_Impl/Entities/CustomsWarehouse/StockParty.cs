/*
 * Holds one party to stock, used for depositor, owner and consignor: its EORI, name, short code,
 * street address, state, postcode and country lookup.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockParty : IStockParty
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Eori { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        public ICountryLookup Country { get; set; }
        /// <summary>
        /// Nullable, so a party can stand alone without a linked account.
        /// </summary>
        public Guid? AccountId { get; set; }
    }
}
