/*
 * Declares a read-write contract for one address of an account, linked by AccountId and CountryId,
 * with street, city and contact text and a set of role flags.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAccountAddressData
    {
        Guid AccountAddressId { get; set; }
        Guid AccountId { get; set; }
        Guid CountryId { get; set; }
        string Street1 { get; set; }
        string Street2 { get; set; }
        string Street3 { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        string Telephone { get; set; }
        string Fax { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Address roles are independent bools, so one address can be flagged for several roles at
        /// once, and nothing here limits IsPrimaryAddress to one address per account.
        /// </summary>
        bool IsPrimaryAddress { get; set; }
        bool IsAirWaybill { get; set; }
        bool IsInvoice { get; set; }
        bool IsWarehouse { get; set; }
        bool IsConsignee { get; set; }
        bool IsShipper { get; set; }
        bool IsCollection { get; set; }
        bool IsDelivery { get; set; }
        bool IsCustomer { get; set; }
        bool IsAirlineMessaging { get; set; }
        bool IsOceanDocumentation { get; set; }
        string TraderIdentifier { get; set; }
        string ContactName { get; set; }
        string Email { get; set; }
    }
}
