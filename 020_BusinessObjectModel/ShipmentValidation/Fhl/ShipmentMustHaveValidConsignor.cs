/*
 * Judges whether the consignor is fit for FHL: it must exist, have a name, and have an address
 * with street, city, country ISO code and post code. Execute fails fast on each missing piece,
 * GetAddressFromAccount picks the address, and ValidateAddress checks its fields. Unlike the other
 * rules here, its message is a fixed English string rather than a resource.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl
{
    public class ShipmentMustHaveValidConsignor : IValidationRule
    {
        public string InvalidMessage
        {
            get { return "Consignor is invalid for FHL.";}
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        public string RulePropertyPath { get; set; }

        public bool Execute(object objectToValidate)
        {
            var shipment = objectToValidate as Shipment;
            if (shipment == null)
            {
                throw new ArgumentException("objectToValidate");
            }

            if (shipment.Consignor.IsBusinessObjectNull())
            {
                return false;
            }

            // The name check runs only after the null check, so Name is never read from an absent
            // consignor.
            if (string.IsNullOrEmpty(shipment.Consignor.Name))
            {
                return false;
            }

            //has an airline messaging or primary address
            var address = GetAddressFromAccount(shipment.Consignor);
            if (address == null)
            {
                return false;
            }    

            //the address is valid
            return ValidateAddress(address);
        }

        private bool ValidateAddress(AccountAddress address)
        {
            // Any one empty field fails the address. For example, an otherwise complete address
            // with PostCode "" returns false.
            if (string.IsNullOrEmpty(address.Street1) 
                || string.IsNullOrEmpty(address.City)
                || string.IsNullOrEmpty(address.Country.IsoCode)
                || string.IsNullOrEmpty(address.PostCode))
            {
                return false;
            }
            return true;
        }

        private AccountAddress GetAddressFromAccount(Account account)
        {
            // An address flagged for airline messaging is preferred.
            var accountAddress = account.Addresses.Where(address => address.IsAirlineMessaging).FirstOrDefault();
            
            if (accountAddress.IsBusinessObjectNull())
            {
                // Only when IsBusinessObjectNull reports no airline messaging address does the
                // first primary address get used.
                accountAddress = account.Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault();
            }

            return accountAddress;
        }
    }
}
