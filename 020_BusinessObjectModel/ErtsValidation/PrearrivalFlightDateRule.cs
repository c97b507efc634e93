/*
 * Checks the flight date of an ErtsInventory against its P5 arrival date and the current date. The
 * flight date must fall on the same day as the P5 arrival date, or else be today. Execute checks
 * the argument with Guard.Check before ValidateRule runs, and a failure is reported as an Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class PrearrivalFlightDateRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.PrearrivalFlightDateRuleErrorMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.PrearrivalFlightDateRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory,
                                                                     RuleConstants.ObjectToValidateArgumentName);
            return ValidateRule(objectToValidate as ErtsInventory);
        }

        private static bool ValidateRule(ErtsInventory inventory)
        {
            var flightDate = inventory.FlightDate;
            var p5Date = inventory.P5ArrivalDate;
            // Comparing year, month and day separately ignores the time of day. A flight at 23:00
            // and a P5 arrival at 01:00 on the same day therefore match.
            if (p5Date.HasValue && flightDate.HasValue)
            {
                if (p5Date.Value.Year == flightDate.Value.Year &&
                    p5Date.Value.Month == flightDate.Value.Month &&
                    p5Date.Value.Day == flightDate.Value.Day)
                    return true;
            }
            // When the dates do not match or P5 is missing, the flight date must equal today's
            // date by the local clock. For example, with no P5 date, a flight dated yesterday
            // fails. The outcome depends on when the rule runs.
            if (flightDate.HasValue)
                return flightDate.Value.Date == System.DateTime.Now.Date;
            // An inventory with no flight date passes.
            return true;
        }
    }
}
