/*
 * Validation rule requiring a Removal's transhipment shipment port, when one is set, to belong to
 * the country with ISO code GB. The controller registers it for TSR removals only, and it reports
 * failure as an error.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalPortOfShipmentMustBeDomesticRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.RemovalPortOfShipmentMustBeDomesticErrorMessage; }
        }

        public int RuleType
        {
            get { return (int)CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalPortOfShipmentMustBeDomesticRule; }
        }


        [System.Obsolete]
        public string RulePropertyPath
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool Execute(object objectToValidate)
        {
            GuardBusinessObjectModelExtensions.ArgumentIsValidBusinessObject(Guard.Check, objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);
            return ValidateRule(objectToValidate as Removal);
        }

        private static bool ValidateRule(Removal removal)
        {
            // A missing port passes; RemovalPortOfShipmentMustBePopulatedRule is the rule that
            // rejects an unset port.
            if (BusinessObjectFunctions.IsBusinessObjectNull(removal.TranshipmentShipmentPort))
                return true;

            // The country is fetched through the removal's own persistence manager on every run
            // and compared with the port's country using ==.
            var gbCountry = removal.PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode("GB"));

            return removal.TranshipmentShipmentPort.Country == gbCountry;
        }
    }
}
