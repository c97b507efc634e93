/*
 * Turns an Account business object into an XML string by copying its fields into a crmAccount
 * wrapper and serializing it. If BusinessObjectFunctions.IsBusinessObjectNull reports the object
 * as null, or the object is not an Account, a missing-details error is added to the caller's list
 * and null is returned. An Account with neither an account number nor a short code also returns
 * null, but adds no error. The primary address, both country ISO codes and the description of each
 * account type association are copied across. Each boolean field and createdOn has its matching
 * Specified flag set to true.
 */
using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Properties;

using accountType = CYRETIX.Sequoia.Api.Common.Domain.account;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapAccountToXml : IMapBusinessObjectToXml
    {
        /// <summary>
        /// The result is either serialized XML or null, so a caller must check the return value as
        /// well as the errors list; this method only ever appends to that list.
        /// </summary>
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {

            if (!BusinessObjectFunctions.IsBusinessObjectNull(businessObject) && businessObject is Account)
            {
                Account _Account = businessObject as Account;

                // Mapping goes ahead when at least one identifier is non-empty; with AccountNumber
                // "" and ShortCode null, for example, null comes back and errors is left
                // unchanged.
                if (string.IsNullOrEmpty(_Account.AccountNumber) && string.IsNullOrEmpty(_Account.ShortCode))
                {
                    return null;
                }

                // The nested "address = { ... }" initializer sets properties on the object already
                // held by accountDetails.address rather than assigning a new one, so accountType
                // must create that address itself.
                crmAccount _AccountDetails = new crmAccount
                {
                    accountDetails = new accountType
                    {
                        accountNumber = _Account.AccountNumber,
                        shortCode = _Account.ShortCode,
                        name = _Account.Name,

                        address =
                        {
                            countryCode = ((CountryDataRow)_Account.PrimaryAddress.Country).IsoCode,
                            street1 = _Account.PrimaryAddress.Street1,
                            street2 = _Account.PrimaryAddress.Street2,
                            street3 = _Account.PrimaryAddress.Street3,
                            city = _Account.PrimaryAddress.City,
                            county = _Account.PrimaryAddress.State,
                            postCode = _Account.PrimaryAddress.PostCode,

                            isPrimaryAddress = _Account.PrimaryAddress.IsPrimaryAddress,
                            isPrimaryAddressSpecified = true,

                            isAirwaybill = _Account.PrimaryAddress.IsAirWaybill,
                            isAirwaybillSpecified = true,

                            isInvoice = _Account.PrimaryAddress.IsInvoice,
                            isInvoiceSpecified = true,

                            isWarehouse = _Account.PrimaryAddress.IsWarehouse,
                            isWarehouseSpecified = true,

                            isConsignee = _Account.PrimaryAddress.IsConsignee,
                            isConsigneeSpecified = true,

                            isShipper = _Account.PrimaryAddress.IsShipper,
                            isShipperSpecified = true,

                            isCollection = _Account.PrimaryAddress.IsCollection,
                            isCollectionSpecified = true,

                            isDelivery = _Account.PrimaryAddress.IsDelivery,
                            isDeliverySpecified = true,

                            telephone = _Account.PrimaryAddress.Telephone,
                            fax = _Account.PrimaryAddress.Fax,
                            description = _Account.PrimaryAddress.Description
                        },

                        eori = _Account.Eori,

                        mainPhone = _Account.MainPhone,
                        fax = _Account.Fax,
                        website = _Account.Website,

                        isActive = _Account.IsActive,
                        isActiveSpecified = true,

                        notes = _Account.Notes,

                        countryCode = ((CountryDataRow)_Account.Country).IsoCode,
                        externalId = _Account.ExternalId,
                        createdOn = _Account.CreatedOn,
                        createdOnSpecified = true,

                        isSingleuse = _Account.IsSingleUse,
                        isSingleuseSpecified = true,
                    }
                };

                // ModifiedOn is optional: when it is null, modifiedOn and modifiedOnSpecified keep
                // their defaults.
                if (_Account.ModifiedOn.HasValue)
                {
                    _AccountDetails.accountDetails.modifiedOn = _Account.ModifiedOn.Value;
                    _AccountDetails.accountDetails.modifiedOnSpecified = true;
                }

                // The list is replaced before it is filled, so it holds only this account's type
                // descriptions.
                _AccountDetails.accountDetails.accountTypeList = new accountTypeList();

                // Descriptions are added in enumeration order and duplicates are kept; an account
                // with no associations produces an empty list.
                foreach (AccountTypeAssociation _Association in _Account.AccountTypeAssociations)
                {
                    _AccountDetails.accountDetails.accountTypeList.accountTypes.Add(_Association.AccountType.Description);
                }

                return Utilities.SerializeObjectToXml(_AccountDetails);
            }

            // Reached only for a null or non-Account object, which is the one path that reports an
            // error.
            errors.Add(Resources.AccountDetailsElementMissingErrorMessage);

            return (null);
        }
    }
}
