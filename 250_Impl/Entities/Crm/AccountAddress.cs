/*
 * Mutable address record implementing IAccountAddress, made only of auto-properties with no logic.
 * It refers to its account by the AccountId key and to an owning entity through Parent.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class AccountAddress : IAccountAddress
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid AccountId { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        public string CountryCode { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The role flags from here down are independent booleans that default to false. Nothing in
        /// this class keeps IsPrimaryAddress unique among an account's addresses, or limits how
        /// many roles one address holds.
        /// </summary>
        public bool IsPrimaryAddress { get; set; }
        public bool IsAirWaybill { get; set; }
        public bool IsInvoice { get; set; }
        public bool IsWarehouse { get; set; }
        public bool IsConsignee { get; set; }
        public bool IsShipper { get; set; }
        public bool IsCollection { get; set; }
        public bool IsDelivery { get; set; }
        public bool IsCustomer { get; set; }
        public bool IsAirlineMessaging { get; set; }
        public bool IsOceanDocumentation { get; set; }
        public string TraderIdentifier { get; set; }

        public string ContactName { get; set; }

        public string Email { get; set; }
    }
}
