/*
 * Fails an arrival as an Error when it has no linked movement or its movement reference number is
 * null or empty, and sets one shared message for both cases. The base class Execute returns true
 * for a null arrival before DoValidation runs.
 */
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The movement reference number required rule.
    /// </summary>
    public class MovementReferenceNumberRequiredRule : ArrivalLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "MovementReferenceNumberRequiredRule"; }
        }

        /// <summary>
        ///     Gets FailedValidationType.
        /// </summary>
        public override FailedValidationType FailedValidationType
        {
            // The base RuleType property reports this value cast to an integer.
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <returns>The result.</returns>
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            // A missing movement fails before the reference number is read.
            if (recordToValidate.NctsMovement.IsBusinessObjectNull())
            {
                InvalidMessage = Resources.MovementReferenceNumberRequiredRuleMessage;
                return false;
            }

            // Only null or empty fails here, so a whitespace-only reference passes.
            if (!string.IsNullOrEmpty(recordToValidate.MovementReferenceNumber))
            {
                return true;
            }

            InvalidMessage = Resources.MovementReferenceNumberRequiredRuleMessage;

            return false;
        }
    }
}
