/*
 * Fails an arrival whose IsSimplifiedProcedure has no value; true and false both count as set, so
 * the rule checks only that a choice was made.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    /// <summary>
    /// Class that manages the SimplifiedProcedureMandatoryRule
    /// </summary>
    public class SimplifiedProcedureMandatoryRule : ArrivalLevelRuleBase
    {
        /// <inheritdoc />
        public override string InvalidMessage { get; set; }

        /// <inheritdoc />
        public override string RuleName
        {
            get { return "SimplifiedProcedureMandatoryRule"; }
        }

        /// <inheritdoc />
        public override FailedValidationType FailedValidationType
        {
            get { return (FailedValidationType)0x28; }
        }

        /// <inheritdoc />
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            if (recordToValidate.IsSimplifiedProcedure.HasValue)
            {
                return true;
            }

            // The message is assigned only on failure, so a read after a passing run sees whatever
            // value the property held before.
            InvalidMessage = Properties.Resources.SimplifiedProcedureMandatoryRuleMessage;

            return false;
        }
    }
}
