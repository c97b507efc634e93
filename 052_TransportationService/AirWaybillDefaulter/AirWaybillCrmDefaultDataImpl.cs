/*
 * Turns a CRM account into air waybill address data in one of two forms. One form is a single
 * upper-case text block of comma-separated address parts plus one contact line. The other is a
 * structured FWB address whose fields are cleaned and cut to fixed lengths. Both public methods
 * share one address lookup that queries the CRM service once per account id and keeps the result
 * in a per-instance cache, so repeated calls for the same account reuse it. The lookup picks an
 * address by flag and falls back to the primary address; when nothing fits, the callers return an
 * empty string or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    internal class AirWaybillCrmDefaultDataImpl
    {
        private readonly ICrmServiceClient m_CrmServiceClient; 
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Address lists keyed by account id. The dictionary is created on the first lookup and is
        /// never cleared in this class, so this instance does not see CRM changes made after an
        /// account's first query.
        /// </summary>
        private IDictionary<Guid, IList<IAccountAddress>> m_CachedAccountAddresses;

        public AirWaybillCrmDefaultDataImpl(ICrmServiceClient crmServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CrmServiceClient = crmServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns an empty string for a null account, an empty id or no suitable address.
        /// Otherwise it returns the formatted block, upper-cased as a whole so that the account
        /// name line also ends up in capitals.
        /// </summary>
        internal string GetAddress(IAccount account)
        {
            if (account == null || account.Id == Guid.Empty)
            {
                return string.Empty;
            }

            var accountAddress = GetAddress(account.Id, false);

            if (accountAddress == null)
            {
                return string.Empty;
            }
           
            return FormatAddress(account, accountAddress).ToUpper();
        }

        /// <summary>
        /// Uses the same guards as GetAddress but returns null instead of an empty string, and asks
        /// the lookup to prefer the airline messaging address.
        /// </summary>
        internal IFwbAddress GetFwbAddress(IAccount account)
        {
            if (account == null || account.Id == Guid.Empty)
            {
                return null;
            }

            var accountAddress = GetAddress(account.Id, true);

            if (accountAddress == null)
            {
                return null;
            }

            return CreateFwbAddress(account, accountAddress);
        }

        private IAccountAddress GetAddress(Guid accountId, bool isFwbAddress)
        {
            if (m_CachedAccountAddresses == null)
            {
                m_CachedAccountAddresses = new Dictionary<Guid, IList<IAccountAddress>>();
            }

            IList<IAccountAddress> addressList;

            // On a cache miss, CRM is queried by account id and the list is cached as returned. An
            // account with no addresses is therefore remembered too and not queried again.
            if (!m_CachedAccountAddresses.TryGetValue(accountId, out addressList))
            {
                addressList = m_CrmServiceClient.GetAccountAddresses(new SequoiaQuery(
                                                            string.Format("AccountID = '{0}'", accountId)));
                m_CachedAccountAddresses.Add(accountId, addressList);
            }

            // Plain addresses take the first air waybill address. FWB addresses take the first
            // airline messaging address, or else the first air waybill address.
            var accountAddress = !isFwbAddress ? 
                                    addressList.FirstOrDefault(x => x.IsAirWaybill) : 
                                    (addressList.FirstOrDefault(x => x.IsAirlineMessaging) ?? 
                                        addressList.FirstOrDefault(x => x.IsAirWaybill));

            // When no flagged address is found, the first primary address is used; the result is
            // null if there is none.
            return accountAddress ?? addressList.FirstOrDefault(x => x.IsPrimaryAddress);
        }

        private IFwbAddress CreateFwbAddress(IAccount accountToSet, IAccountAddress accountAddress)
        {
            IFwbAddress fwbAddress = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
            // Each value is trimmed, upper-cased, cleaned and cut to the length given, so a city
            // of 20 characters keeps only its first 17.
            fwbAddress.Name = SanitiseString(accountToSet.Name, 35);
            fwbAddress.Street = SanitiseString(accountAddress.Street1, 35);
            fwbAddress.Place = SanitiseString(accountAddress.City, 17);
            fwbAddress.State = SanitiseString(accountAddress.State, 9);
            fwbAddress.PostCode = SanitiseString(accountAddress.PostCode, 9);
            fwbAddress.Country = SanitiseString(accountAddress.CountryCode, 2);
            fwbAddress.TraderIdentifier = SanitiseString(accountAddress.TraderIdentifier, 35);

            SetContactNumber(fwbAddress, accountAddress, accountToSet);

            return fwbAddress;
        }

        /// <summary>
        /// Picks the first non-empty value in this order: address telephone (TE), address fax (FX),
        /// account main phone (TE), account fax (FX). A non-empty address email ahead of the
        /// account values stops the search and sets Contact and Number to null. If all are empty,
        /// Contact and Number stay as the new entity left them.
        /// </summary>
        private void SetContactNumber(IFwbAddress fwbAddress, IAccountAddress accountAddress, IAccount accountToSet)
        {
            if (!string.IsNullOrEmpty(accountAddress.Telephone))
            {
                fwbAddress.Contact = "TE";
                fwbAddress.Number = SanitiseString(accountAddress.Telephone, 25);
                return;
            }
            
            if (!string.IsNullOrEmpty(accountAddress.Fax))
            {
                fwbAddress.Contact = "FX";
                fwbAddress.Number = SanitiseString(accountAddress.Fax, 25);
                return;
            }

            if (!string.IsNullOrEmpty(accountAddress.Email))
            {
                fwbAddress.Contact = null;
                fwbAddress.Number = null;
                return;
            }

            if (!string.IsNullOrEmpty(accountToSet.MainPhone))
            {
                fwbAddress.Contact = "TE";
                fwbAddress.Number = SanitiseString(accountToSet.MainPhone, 25);
                return;
            }

            if (!string.IsNullOrEmpty(accountToSet.Fax))
            {
                fwbAddress.Contact = "FX";
                fwbAddress.Number = SanitiseString(accountToSet.Fax, 25);
            }
        }

        /// <summary>
        /// Empty input gives an empty string. Trimmed, upper-cased text made only of A-Z, digits,
        /// spaces, hyphens and dots is just cut to maxLength; for example, " abc-1 " with maxLength
        /// 3 gives "ABC".
        /// </summary>
        private string SanitiseString(string stringToSanitise, int maxLength)
        {
            if (string.IsNullOrEmpty(stringToSanitise))
            {
                return string.Empty;
            }

            var sanitisedString = stringToSanitise.Trim().ToUpper();

            if (RegexLibrary.TestValid("^[A-Z0-9 \\-\\.]*$", sanitisedString))
            {
                return sanitisedString.Length > maxLength ? sanitisedString.Substring(0, maxLength) : sanitisedString;
            }

            // Any other text goes through SanitiseWithRegularExpression with a pattern that
            // matches characters outside word characters, space, hyphen and dot. The result is
            // trimmed again before the same cut.
            var sanitisedStringV2 = sanitisedString.SanitiseWithRegularExpression("[^\\wA-Z0-9 \\-\\.]", true).Trim();
            return sanitisedStringV2.Length > maxLength ? sanitisedStringV2.Substring(0, maxLength) : sanitisedStringV2;
        }

        /// <summary>
        /// Puts the name on its own line, then appends each non-blank part as "PART, ". The final
        /// Substring drops the two characters of the last ", ". For example, name "North Freight",
        /// Street1 "1 High St" and City "Leeds" give "North Freight", a newline, then "1 HIGH ST,
        /// LEEDS".
        /// </summary>
        private string FormatAddress(IAccount accountToSet, IAccountAddress accountAddress)
        {
            StringBuilder builder = new StringBuilder();

            if (!string.IsNullOrEmpty(accountToSet.Name))
            {
                builder.AppendLine(accountToSet.Name);
            }

            AppendAddressData(builder, accountAddress.Street1);
            AppendAddressData(builder, accountAddress.Street2);
            AppendAddressData(builder, accountAddress.Street3);
            AppendAddressData(builder, accountAddress.City);
            AppendAddressData(builder, accountAddress.State);
            AppendAddressData(builder, accountAddress.PostCode);
            AppendAddressData(builder, accountAddress.CountryCode);

            FormatContactInformation(builder, accountAddress, accountToSet);

            var result = builder.ToString();
            return result.Length > 0 ?
                    result.Substring(0, result.Length - 2) :
                    string.Empty;
        }

        private void FormatContactInformation(StringBuilder builder, IAccountAddress accountAddress, IAccount account)
        {
            // The trader identifier comes before the contact line in the block.
            if (!string.IsNullOrEmpty(accountAddress.TraderIdentifier))
            {
                AppendAddressData(builder, accountAddress.TraderIdentifier);
            }
            AppendAddressData(builder, SetContactMethod(accountAddress, account));
        }

        /// <summary>
        /// Unlike SetContactNumber, this ranks email above fax and turns it into a line. The order
        /// is address telephone, email, fax, then account main phone and fax. It returns null when
        /// all are empty, and AppendAddressData skips that null.
        /// </summary>
        private string SetContactMethod(IAccountAddress accountAddress, IAccount accountToSet)
        {
            if (!string.IsNullOrEmpty(accountAddress.Telephone))
            {
                return "TEL: " + accountAddress.Telephone;
            }
            
            if (!string.IsNullOrEmpty(accountAddress.Email))
            {
                return "EML: " + accountAddress.Email;
            }
            
            if (!string.IsNullOrEmpty(accountAddress.Fax))
            {
                return "FAX: " + accountAddress.Fax;
            }
            
            if (!string.IsNullOrEmpty(accountToSet.MainPhone))
            {
                return "TEL: " + accountToSet.MainPhone;
            }

            if (!string.IsNullOrEmpty(accountToSet.Fax))
            {
                return "FAX: " + accountToSet.Fax;
            }

            return null;
        }

        /// <summary>
        /// Skips null, empty and whitespace-only values, so a blank part leaves no stray separator.
        /// </summary>
        private void AppendAddressData(StringBuilder builder, string addressData)
        {
            if (!string.IsNullOrEmpty(addressData) && !string.IsNullOrEmpty(addressData.Trim()))
            {
                builder.AppendFormat("{0}, ", addressData.ToUpper().Trim());
            }
        }
    }
}
