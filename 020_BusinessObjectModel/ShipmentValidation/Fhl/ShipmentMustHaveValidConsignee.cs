/*
 * FHL validation rule that requires the shipment's consignee to have a name and a complete
 * address. Execute checks the consignee step by step, returning false at the first gap;
 * GetAddressFromAccount picks the address and ValidateAddress checks four of its fields. Unlike
 * the finalisation rules, the message is a literal string and the property path can be set.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl
{
    public class ShipmentMustHaveValidConsignee : IValidationRule
    {
        #region IValidationRule Members

        public string InvalidMessage
        {
            get { return "Consignee is invalid for FHL."; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return MethodInfo.GetCurrentMethod().DeclaringType.Name; }
        }

        public string RulePropertyPath { get; set; }

        public bool Execute(object objectToValidate)
        {
            Shipment shipment = objectToValidate as Shipment;

            // A missing or non-Shipment argument throws ArgumentException rather than returning
            // false.
            if (shipment == null)
            {
                throw new ArgumentException("objectToValidate");
            }

            if (shipment.Consignee.IsBusinessObjectNull())
            {
                return false;
            }

            if (string.IsNullOrEmpty(shipment.Consignee.Name))
            {
                return false;
            }

            var consigneeAccountAddress = GetAddressFromAccount(shipment.Consignee);

            // Without any suitable address the consignee is invalid.
            if (consigneeAccountAddress == null)
            {
                return false;
            }

            return ValidateAddress(consigneeAccountAddress);
        }

        private bool ValidateAddress(AccountAddress address)
        {
            // Street1, City, country ISO code and PostCode must all be non-empty; other address
            // lines are not checked.
            if (string.IsNullOrEmpty(address.Street1) || 
                string.IsNullOrEmpty(address.City) || 
                string.IsNullOrEmpty(address.Country.IsoCode) ||
                string.IsNullOrEmpty(address.PostCode))
            {
                return false;
            }

            return true;

        }
        
        private AccountAddress GetAddressFromAccount(Account account)
        {
            // An address flagged for airline messaging takes priority; only when none is found
            // does the first primary address stand in.
            AccountAddress address = account.Addresses
                                        .Where(address1 => address1.IsAirlineMessaging)
                                        .FirstOrDefault();

            if (address.IsBusinessObjectNull())
            {
                address = account.Addresses
                    .Where(address1 => address1.IsPrimaryAddress)
                    .FirstOrDefault();
            }

            return address;
        }

        #endregion IValidationRule Members
    }
}
