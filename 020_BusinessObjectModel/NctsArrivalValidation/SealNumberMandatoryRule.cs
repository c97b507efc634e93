using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using System.Linq;

    using Properties;

    /// <summary>
    ///     The seal number mandatory rule.
    /// </summary>
    public class SealNumberMandatoryRule : EventLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "SealNumberMandatoryRule"; }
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
        public SealNumberMandatoryRule(NctsEvent eventRecord)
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
            if (recordToValidate.NctsIncident.IsNullEntity)
            {
                return true;
            }

            if (!recordToValidate.NctsIncident.NctsIncidentSeals.Any(seal => string.IsNullOrEmpty(seal.SealNumber)))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.SealNumberMandatoryRuleMessageFormat, recordToValidate.ItemNumber);

            return false;
        }
    }
}
