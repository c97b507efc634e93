using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using System.Linq;

    using Properties;

    /// <summary>
    ///     The container number mandatory rule.
    /// </summary>
    public class ContainerNumberMandatoryRule : EventLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "ContainerNumberMandatoryRule"; }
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
        public ContainerNumberMandatoryRule(NctsEvent eventRecord)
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
            if (recordToValidate.NctsTranshipment.IsNullEntity)
            {
                return true;
            }

            if (!recordToValidate.NctsTranshipment.NctsTranshipmentContainers.Any(container => string.IsNullOrEmpty(container.ContainerNumber)))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.ContainerNumberMandatoryRuleMessageFormat, recordToValidate.ItemNumber);

            return false;
        }
    }
}
