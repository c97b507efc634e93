/*
 * Validation rule requiring a removal's inter-airport destination shed, when set, to sit at the
 * removal's destination location. The shed's UnLocation is compared with DestinationLocation using
 * the == operator.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalDestinationShedMustBeCompatibleWithDestinationLocationRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.RemovalDestinationShedCompatibleWithDestinationLocationErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalDestinationShedMustBeCompatibleWithDestinationLocationRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<Removal>(objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as Removal);
        }

        private static bool ValidateRule(Removal removal)
        {
            // No shed passes; RemovalDestinationShedMustBePopulatedRule decides whether a shed is
            // required.
            if (BusinessObjectFunctions.IsBusinessObjectNull(removal.InterAirportDestinationShed)) return true;

            // A shed whose UnLocation is a different port from the chosen destination fails, while
            // a shed at that same location passes.
            return removal.InterAirportDestinationShed.UnLocation == removal.DestinationLocation;
        }


    }
}
