/*
 * Declares the read-write contract for one account, with its site and optional country links,
 * identification numbers, contact text, role flags and audit stamps. Its addresses are a nested
 * list of address contracts.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAccountData
    {
        Guid AccountId { get; set; }
        Guid SiteId { get; set; }
        Guid? CountryId { get; set; }
        string ShortCode { get; set; }
        string Name { get; set; }
        string AccountNumber { get; set; }
        string Eori { get; set; }
        string MainPhone { get; set; }
        string Fax { get; set; }
        string Website { get; set; }
        /// <summary>
        /// IsCustomer, IsProspect and IsSupplier are nullable bools, so each can be true, false or
        /// unset, while IsActive and IsSingleUse are always true or false.
        /// </summary>
        bool? IsCustomer { get; set; }
        bool? IsProspect { get; set; }
        bool? IsSupplier { get; set; }
        bool IsActive { get; set; }
        bool IsSingleUse { get; set; }
        string Notes { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }

        string UnpunctuatedName { get; set; }
        string ExternalId { get; set; }
        string VatNumber { get; set; }
        string SecondaryEori { get; set; }

        IList<IAccountAddressData> Addresses { get; set; }
    }
}
