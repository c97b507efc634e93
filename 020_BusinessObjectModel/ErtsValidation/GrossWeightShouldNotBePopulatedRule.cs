/*
 * Validates an ErtsInventory so that a nonzero gross weight may be given only when PiecesExpected
 * is positive. It goes through the shared cast, Guard.Check and static ValidateRule sequence in
 * Execute.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Resources;

    public class GrossWeightShouldNotBePopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return BusinessObjectStringResources.GrossWeightShouldNotBePopulatedInvalidMessage;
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
                return RuleConstants.GrossWeightShouldNotBePopulatedRule;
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
        /// Here a GrossWeight of 0 counts the same as no weight. The test is (PiecesExpected
        /// nonzero || GrossWeight nonzero) ? PiecesExpected &gt; 0 : true. So a weight of 12 with a
        /// count of 0 or null fails, a weight of 0 with a count of 0 passes, and a negative weight
        /// also triggers the count check.
        /// </summary>
        private static bool ValidateRule(ErtsInventory inventory)
        {
            return inventory.PiecesExpected.HasValue && inventory.PiecesExpected.Value != 0 ||
                   inventory.GrossWeight.HasValue && inventory.GrossWeight.Value != 0
                   ? inventory.PiecesExpected.HasValue && inventory.PiecesExpected.Value > 0
                   : true;
        }
    }
}
