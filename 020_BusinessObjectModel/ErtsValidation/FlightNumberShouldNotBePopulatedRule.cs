/*
 * Validates an ErtsInventory so that a flight number may be given only when PiecesExpected is
 * positive. Execute casts and guards the argument, then returns the result of the static
 * ValidateRule, where true means valid.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Resources;

    public class FlightNumberShouldNotBePopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return BusinessObjectStringResources.FlightNumberShouldNotBePopulatedInvalidMessage;
            }
        }

        public int RuleType
        {
            get
            {
                return 40;
            }
        }

        public string RuleName
        {
            get
            {
                return RuleConstants.FlightNumberShouldNotBePopulatedRule;
            }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(
                 objectToValidate as ErtsInventory,
                 RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        /// <summary>
        /// Evaluates (PiecesExpected nonzero || FlightNumber non-empty) ? PiecesExpected &gt; 0 :
        /// true. string.IsNullOrEmpty treats null and "" as absent but whitespace as present, so "
        /// " with a count of 0 fails. An empty number with null or 0 passes, and a count of -3
        /// always fails.
        /// </summary>
        private static bool ValidateRule(ErtsInventory inventory)
        {
            return inventory.PiecesExpected.HasValue && inventory.PiecesExpected.Value != 0 ||
                   !string.IsNullOrEmpty(inventory.FlightNumber)
                   ? inventory.PiecesExpected.HasValue && inventory.PiecesExpected.Value > 0
                   : true;
        }
    }
}
