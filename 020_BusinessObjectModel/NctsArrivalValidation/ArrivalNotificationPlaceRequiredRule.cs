using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The arrival notification place required rule.
    /// </summary>
    public class ArrivalNotificationPlaceRequiredRule : ArrivalLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "ArrivalNotificationPlaceRequiredRule"; }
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
            if (!string.IsNullOrEmpty(recordToValidate.ArrivalNotificationPlace))
            {
                return true;
            }

            InvalidMessage = Resources.ArrivalNotificationPlaceRequiredRuleMessage;

            return false;
        }
    }
}
