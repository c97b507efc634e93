/*
 * Fails an arrival that has no presentation customs office, judged by IsBusinessObjectNull, and
 * only then sets the invalid message from resources.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    /// <summary>
    /// Class that manages the PresentationOfficeRequiredRule
    /// </summary>
    public class PresentationOfficeRequiredRule : ArrivalLevelRuleBase
    {
        /// <inheritdoc />
        public override string InvalidMessage { get; set; }

        /// <inheritdoc />
        public override string RuleName
        {
            get { return "PresentationOfficeRequiredRule"; }
        }

        /// <inheritdoc />
        public override FailedValidationType FailedValidationType
        {
            // The validation type is a fixed number cast to FailedValidationType, the same value
            // that TraderAddressRequiredRule returns.
            get { return (FailedValidationType)0x1e; }
        }

        /// <inheritdoc />
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            if (!recordToValidate.PresentationCustomsOffice.IsBusinessObjectNull())
            {
                return true;
            }

            // Set only on failure; a passing run leaves InvalidMessage untouched, so it stays null
            // unless assigned elsewhere.
            InvalidMessage = Properties.Resources.PresentationOfficeRequiredRuleMessage;

            return false;
        }
    }
}
