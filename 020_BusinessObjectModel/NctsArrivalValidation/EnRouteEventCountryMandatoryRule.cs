using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The en route event country mandatory rule.
    /// </summary>
    public class EnRouteEventCountryMandatoryRule : EventLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "EnRouteEventCountryMandatoryRule"; }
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
        public EnRouteEventCountryMandatoryRule(NctsEvent eventRecord)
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
            if (!recordToValidate.Country.IsBusinessObjectNull())
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.EnRouteEventCountryMandatoryRuleMessageFormat, recordToValidate.ItemNumber);

            return false;
        }
    }
}
