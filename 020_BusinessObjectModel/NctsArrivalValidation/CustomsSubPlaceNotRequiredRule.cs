using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The customs sub place not required rule.
    /// </summary>
    public class CustomsSubPlaceNotRequiredRule : ArrivalLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "CustomsSubPlaceNotRequiredRule"; }
        }

        /// <summary>
        ///     Gets FailedValidationType.
        /// </summary>
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <returns>The result.</returns>
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            if (!recordToValidate.IsSimplifiedProcedure.HasValue)
            {
                return true;
            }

            if (!recordToValidate.IsSimplifiedProcedure.Value)
            {
                return true;
            }

            if (string.IsNullOrEmpty(recordToValidate.CustomsSubPlace))
            {
                return true;
            }

            InvalidMessage = Resources.ArrivalCustomsSubPlaceNotRequiredRuleMessage;

            return false;
        }
    }
}
