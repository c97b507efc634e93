/*
 * Maps accounts between three shapes: the stored data record, the service DTO and the domain
 * account. Each mapping copies same-named properties with ValueInjecter, then rebuilds the address
 * list item by item. During the rebuild, a country id is translated to an ISO code (data to DTO)
 * or back (DTO or domain to data) through the server lookup service. The result's Addresses is
 * always a new, non-null list, even when the source has none. Private concrete classes supply the
 * writable data objects that the ToData methods fill.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Microsoft.Practices.ObjectBuilder2;
using Omu.ValueInjecter;



namespace CYRETIX.Sequoia.CrmService.Model
{
    #region Extension Methods

    public static class AccountDataExtensions
    {
        #region Public Method

        /// <summary>
        /// Addresses are rebuilt by hand rather than left to injection, because each one also needs
        /// its country id turned into an ISO code.
        /// </summary>
        public static AccountDto ToDto(this IAccountData accountData, ISequoiaEntityLookupServerService lookupService)
        {
            var accountDto = new AccountDto();

            accountDto.InjectFrom(accountData);
            accountDto.Addresses = new List<AccountAddressDto>();

            if (accountData.Addresses != null)
            {
                accountData.Addresses.ForEach(accountAddressData =>
                {
                    var accountAddressDto = new AccountAddressDto();
                    accountAddressDto.InjectFrom(accountAddressData);

                    ICountryLookup countryLookup = lookupService.GetCountryById(accountAddressData.CountryId);

                    // An unknown country id leaves CountryCode as injection copied it.
                    if (countryLookup != null)
                    {
                        accountAddressDto.CountryCode = countryLookup.IsoCode;
                    }

                    accountDto.Addresses.Add(accountAddressDto);
                });
            }

            return accountDto;
        }

		/// <summary>
		/// Reverse of ToDto: each address's ISO code is looked up to recover the country id.
		/// </summary>
		public static IAccountData ToData(this AccountDto accountDto, ISequoiaEntityLookupServerService lookupService)
        {
            IAccountData accountData = new AccountData();
            accountData.InjectFrom(accountDto);
            accountData.Addresses = new List<IAccountAddressData>();

            if (accountDto.Addresses != null)
            {
                accountDto.Addresses.ForEach(accountAddress =>
                {
                    IAccountAddressData accountAddressData = new AccountAddressData();
                    accountAddressData.InjectFrom(accountAddress);

                    ICountryLookup countryLookup = lookupService.GetCountryByIsoCode(accountAddress.CountryCode);

                    // If the code is not found, CountryId keeps whatever InjectFrom copied, or its
                    // default.
                    if (countryLookup != null)
                    {
                        accountAddressData.CountryId = countryLookup.Id;
                    }

                    accountData.Addresses.Add(accountAddressData);
                });
            }

            return accountData;
        }

        /// <summary>
        /// The domain account exposes its key as Id, so AccountId and each AccountAddressId are set
        /// explicitly after injection. Injection matches names, so it does not copy these keys.
        /// </summary>
        public static IAccountData ToData(this IAccount account, ISequoiaEntityLookupServerService lookupService)
        {
            IAccountData accountData = new AccountData();
            accountData.InjectFrom(account);
            accountData.AccountId = account.Id;
            accountData.Addresses = new List<IAccountAddressData>();

            if (account.Addresses != null)
            {
                account.Addresses.ForEach(accountAddress =>
                                              {
                                                  IAccountAddressData accountAddressData = new AccountAddressData();
                                                  accountAddressData.InjectFrom(accountAddress);
                                                  accountAddressData.AccountAddressId = accountAddress.Id;
                                                  // The lookup is skipped for a null or empty code,
                                                  // leaving countryLookup null.
                                                  ICountryLookup countryLookup = string.IsNullOrEmpty(accountAddress.CountryCode) ? null : lookupService.GetCountryByIsoCode(accountAddress.CountryCode);
                                                  // Fallback order for the address country: the
                                                  // address's own ISO code, then the account's
                                                  // CountryId if it has a value, otherwise it is left
                                                  // as injected. For example, an address with
                                                  // CountryCode "" on an account whose CountryId is X
                                                  // gets CountryId X.
                                                  if (countryLookup != null)
                                                      accountAddressData.CountryId = countryLookup.Id;
                                                  else if (account.CountryId != null)
                                                      accountAddressData.CountryId = account.CountryId.Value;

                                                  accountData.Addresses.Add(accountAddressData);
                                              });
            }

            return accountData;
        }

        #endregion
        
        #region Inner Classes

        /// <summary>
        /// Writable implementation of IAccountData used only as the injection target of the ToData
        /// methods; the account-level CountryId is nullable.
        /// </summary>
        private class AccountData : IAccountData
        {
            #region Public Properties

            public Guid AccountId { get; set; }
            public Guid SiteId { get; set; }
            public Guid? CountryId { get; set; }
            public string ShortCode { get; set; }
            public string Name { get; set; }
            public string AccountNumber { get; set; }
            public string Eori { get; set; }
            public string MainPhone { get; set; }
            public string Fax { get; set; }
            public string Website { get; set; }
            public bool? IsCustomer { get; set; }
            public bool? IsProspect { get; set; }
            public bool? IsSupplier { get; set; }
            public bool IsActive { get; set; }
            public bool IsSingleUse { get; set; }
            public string Notes { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public string UnpunctuatedName { get; set; }
            public string ExternalId { get; set; }
            public string VatNumber { get; set; }
            public string SecondaryEori { get; set; }
            public IList<IAccountAddressData> Addresses { get; set; }
            
            #endregion
        }

        /// <summary>
        /// Writable implementation of IAccountAddressData filled by the ToData methods; unlike the
        /// account, its CountryId is non-nullable.
        /// </summary>
        private class AccountAddressData : IAccountAddressData
        {
            #region Public Properties
            
            public Guid AccountAddressId { get; set; }
            public Guid AccountId { get; set; }
            public Guid CountryId { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string Street3 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            public string Telephone { get; set; }
            public string Fax { get; set; }
            public string Description { get; set; }
            public bool IsPrimaryAddress { get; set; }
            public bool IsAirWaybill { get; set; }
            public bool IsInvoice { get; set; }
            public bool IsWarehouse { get; set; }
            public bool IsConsignee { get; set; }
            public bool IsShipper { get; set; }
            public bool IsCollection { get; set; }
            public bool IsDelivery { get; set; }
            public bool IsCustomer  { get; set; }
            public bool IsAirlineMessaging { get; set; }
            public bool IsOceanDocumentation { get; set; }
            public string TraderIdentifier { get; set; }
            public string ContactName { get; set; }
            public string Email { get; set; }

            #endregion
        }

        #endregion
    }

    #endregion
}
