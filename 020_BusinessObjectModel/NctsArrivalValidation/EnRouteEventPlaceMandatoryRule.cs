using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The en route event place mandatory rule.
    /// </summary>
    public class EnRouteEventPlaceMandatoryRule : EventLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "EnRouteEventPlaceMandatoryRule"; }
        }

        /// <summary>
        ///     Gets FailedValidationType.
        /// </summary>
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        ///     The parameterized constructor.
        /// </summary>
        /// <param name="eventRecord"> The event record. </param>
        public EnRouteEventPlaceMandatoryRule(NctsEvent eventRecord)
            : base(eventRecord)
        {
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="parentArrival">The parent arrival.</param>
        /// <returns>The result.</returns>
        protected override bool DoValidation(NctsEvent recordToValidate, NctsArrival parentArrival)
        {
            if (!string.IsNullOrEmpty(recordToValidate.Place))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.EnRouteEventPlaceMandatoryRuleMessageFormat, recordToValidate.ItemNumber);

            return false;
        }
    }
}
