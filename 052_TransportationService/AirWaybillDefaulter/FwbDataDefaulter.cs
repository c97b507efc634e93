/*
 * Fills the shipper and consignee FWB address blocks of a new, unsaved master air waybill from CRM
 * account data. DefaultData picks the first shipment and the first consolidation from the
 * associated entities, and each one maps its consignor and consignee accounts through MapFwbData.
 * MapFwbData re-reads the account from the CRM service, chooses one of its addresses and writes
 * cleaned, length-limited fields plus a contact type and number. The fetched account is kept in
 * m_Account, which SetContactData and IsAnyCrmAirWaybillAddressDataSet read for account-level
 * phone and fax, so those must run only after MapFwbData has set it. When both a shipment and a
 * consolidation are present, the consolidation is mapped second and overwrites any fields it finds
 * an address for.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    public class FwbDataDefaulter : IAirWaybillDataDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Created on first use in MapFwbData and then reused for every later account lookup on
        /// this instance.
        /// </summary>
        private ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Holds the account most recently fetched by MapFwbData; each call replaces it, so contact
        /// fallbacks always refer to the account being mapped at that moment.
        /// </summary>
        private IAccount m_Account;

        public FwbDataDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public int Priority
        {
            get { return 40; }
        }

        public void DefaultData(IAirWaybillHeader header, Guid userId, System.Collections.Generic.IList<ISequoiaEntity> associatedEntities)
        {
            // Only a master waybill that has not yet been saved (empty Id) is defaulted; existing
            // or non-master waybills are left as they are.
            if(header.Id != Guid.Empty || header.AirWaybillType != AirWaybillType.Master)
            {
                return;
            }

            // Only the first shipment and first consolidation are used; when either is absent,
            // FirstOrDefault yields null and its mapper returns at once.
            MapFwbDefaultDataForShipment(header, associatedEntities.OfType<IShipment>().FirstOrDefault());
            MapFwbDefaultDataForConsolidation(header, associatedEntities.OfType<IConsolidation>().FirstOrDefault());
        }

        private void MapFwbDefaultDataForShipment(IAirWaybillHeader header, IShipment shipment)
        {
            if(shipment == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Mapping FWB Data for Shipment Consignor"));
            MapFwbData(header.Shipper.FwbData, shipment.Consignor);

            Logger.Debug(x => x.Message("Mapping FWB Data for Shipment Consignee"));
            MapFwbData(header.Consignee.FwbData, shipment.Consignee);
        }

        private void MapFwbDefaultDataForConsolidation(IAirWaybillHeader header, IConsolidation consolidation)
        {
            if(consolidation == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Mapping FWB Data for Consolidation Consignor"));
            MapFwbData(header.Shipper.FwbData, consolidation.ConsignorAccount);

            Logger.Debug(x => x.Message("Mapping FWB Data for Consolidation Consignee"));
            MapFwbData(header.Consignee.FwbData, consolidation.ConsigneeAccount);
        }

        private void MapFwbData(IFwbAddress fwbAddress, IAccount account)
        {
            if(account == null)
            {
                Logger.Debug(x => x.Message("No Account details to map from"));
                return;
            }

            if(m_CrmServiceClient == null)
            {
                m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
            }
            // The passed account contributes only its Id; addresses, name, main phone and fax all
            // come from the record returned by the CRM service.
            IAccount foundAccount = m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(account.Id));
            m_Account = foundAccount;

            // Address preference is airline messaging first, then air waybill, then primary;
            // within each kind the first match in the list wins.
            IAccountAddress airlineMessagingAddress = foundAccount.Addresses.FirstOrDefault(x => x.IsAirlineMessaging);
            if(airlineMessagingAddress != null)
            {
                Logger.Debug(x => x.Message("Mapping FWB data from Airling Messaging address for CRM Account with ID [{0}]", account.Id));
                MapFwbAddressData(fwbAddress, foundAccount.Name, airlineMessagingAddress);
                return;
            }

            IAccountAddress airwaybillAddress = foundAccount.Addresses.FirstOrDefault(x => x.IsAirWaybill);
            if(airwaybillAddress != null)
            {
                Logger.Debug(x => x.Message("Mapping FWB data from AirWaybill address for CRM Account with ID [{0}]", account.Id));
                MapFwbAddressData(fwbAddress, foundAccount.Name, airwaybillAddress);
                return;
            }

            IAccountAddress primaryAddress = foundAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            // With none of the three address kinds present, the FWB address is left unchanged,
            // including any values a previous mapping wrote.
            if(primaryAddress == null)
            {
                Logger.Debug(x => x.Message("No address to map FWB data from for CRM Account with ID [{0}]", account.Id));
                return;
            }

            Logger.Debug(x => x.Message("Mapping FWB data from Primary address for CRM Account with ID [{0}]", account.Id));
            MapFwbAddressData(fwbAddress, foundAccount.Name, primaryAddress);
        }

        private void MapFwbAddressData(IFwbAddress fwbAddress, string accountName, IAccountAddress accountAddress)
        {
            // Field limits are name 35, street 35, place 17, state 9, post code 9 and country 2;
            // for example a country code "gbr" becomes "GB".
            fwbAddress.Name = SanitiseValue(accountName, 35);
            fwbAddress.Street = SanitiseValue(accountAddress.Street1, 35);
            fwbAddress.Place = SanitiseValue(accountAddress.City, 17);
            fwbAddress.State = SanitiseValue(accountAddress.State, 9);
            fwbAddress.PostCode = SanitiseValue(accountAddress.PostCode, 9);
            fwbAddress.Country = SanitiseValue(accountAddress.CountryCode, 2);

            SetContactData(fwbAddress, accountAddress);
        }

        private void SetContactData(IFwbAddress fwbAddress, IAccountAddress addressToSet)
        {
            Logger.Debug(x => x.Message(string.Format("About to set FWB contact data for account ID: [{0}]", addressToSet.AccountId)));
            // When none of the contact sources or the trader identifier are set, Contact and
            // Number are left untouched rather than cleared.
            if(!IsAnyCrmAirWaybillAddressDataSet(addressToSet))
            {
                return;
            }

            if(!string.IsNullOrEmpty(addressToSet.Telephone))
            {
                Logger.Debug(x => x.Message("Setting FWB contact data from account address telephone"));
                fwbAddress.Contact = "TE";
                fwbAddress.Number = addressToSet.Telephone;
                return;
            }

            // An email with no telephone clears the contact even if a fax exists, so a fax is used
            // only when both telephone and email are empty.
            if(!string.IsNullOrEmpty(addressToSet.Email))
            {
                Logger.Debug(x => x.Message("Email address set clearing values from FWB contact"));
                fwbAddress.Contact = null;
                fwbAddress.Number = null;
                return;
            }

            if(!string.IsNullOrEmpty(addressToSet.Fax))
            {
                Logger.Debug(x => x.Message("Setting FWB contact data from account address FAX"));
                fwbAddress.Contact = "FX";
                fwbAddress.Number = addressToSet.Fax;
                return;
            }

            // Account-level phone and fax are consulted only after all three address-level fields
            // turn out to be empty.
            if(!string.IsNullOrEmpty(m_Account.MainPhone))
            {
                Logger.Debug(x => x.Message("Setting FWB contact data from account main telephone"));
                fwbAddress.Contact = "TE";
                fwbAddress.Number = m_Account.MainPhone;
                return;
            }

            if(!string.IsNullOrEmpty(m_Account.Fax))
            {
                Logger.Debug(x => x.Message("Setting FWB contact data from account main fax"));
                fwbAddress.Contact = "FX";
                fwbAddress.Number = m_Account.Fax;
                return;
            }

            // Reached only when the address has a trader identifier but no phone, email or fax
            // anywhere, since otherwise the earlier check would have returned.
            Logger.Debug(x => x.Message("No account contact data found for account"));
            fwbAddress.Contact = null;
            fwbAddress.Number = null;
        }

        private string SanitiseValue(string rawValue, int maxLength)
        {
            // Null or empty input becomes an empty string, so a mapped field is blanked rather
            // than set to null.
            if(string.IsNullOrEmpty(rawValue))
            {
                return string.Empty;
            }

            // After upper-casing, every character that is not a word character, letter, digit,
            // space, hyphen or period is removed; for example "St. John's Rd, #4" becomes "ST.
            // JOHNS RD 4".
            var sanitisedValue = Regex.Replace(rawValue.ToUpper(), @"[^\wA-Z0-9 \-\.]", string.Empty);
            // Truncation runs after cleaning, so the limit counts only the characters that survive
            // the regex.
            if(sanitisedValue.Length > maxLength)
            {
                return sanitisedValue.Substring(0, maxLength);
            }
            return sanitisedValue;
        }

        private bool IsAnyCrmAirWaybillAddressDataSet(IAccountAddress addressToSet)
        {
            // Reads m_Account alongside the address, so it depends on MapFwbData having already
            // stored the fetched account.
            if(string.IsNullOrEmpty(addressToSet.TraderIdentifier) && string.IsNullOrEmpty(addressToSet.Telephone) && string.IsNullOrEmpty(addressToSet.Email) && string.IsNullOrEmpty(addressToSet.Fax) && string.IsNullOrEmpty(m_Account.MainPhone) && string.IsNullOrEmpty(m_Account.Fax))
            {
                return false;
            }

            return true;
        }
    }
}
