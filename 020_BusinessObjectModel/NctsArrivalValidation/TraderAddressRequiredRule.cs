/*
 * Fails an arrival whose DestinationParty reports IsEmpty, and on failure fills InvalidMessage
 * from resources.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    /// <summary>
    /// Class that manages the TraderAddressRequiredRule
    /// </summary>
    public class TraderAddressRequiredRule : ArrivalLevelRuleBase
    {
        /// <inheritdoc />
        public override string InvalidMessage { get; set; }

        /// <inheritdoc />
        public override string RuleName
        {
            get { return "TraderAddressRequiredRule"; }
        }

        /// <inheritdoc />
        public override FailedValidationType FailedValidationType
        {
            get { return (FailedValidationType)0x1e; }
        }

        /// <inheritdoc />
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            // Any non-empty party passes, however partly filled;
            // TraderAddressShouldBeFullyCompletedRule checks the individual address fields.
            if (!recordToValidate.DestinationParty.IsEmpty)
            {
                return true;
            }

            // As in the other arrival rules, the message is written only when the check fails.
            InvalidMessage = Properties.Resources.TraderAddressRequiredRuleMessage;

            return false;
        }
    }
}
