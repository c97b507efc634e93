using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{

    /// <summary>
    ///     The event level rule base.
    /// </summary>
    public abstract class EventLevelRuleBase : INctsArrivalValidationRule
    {
        /// <summary>
        ///     Gets or sets InvalidMessage.
        /// </summary>
        public abstract string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets FailedValidationType.
        /// </summary>
        public abstract FailedValidationType FailedValidationType { get; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public abstract string RuleName { get; }

        /// <summary>
        ///     Gets RuleType.
        /// </summary>
        public int RuleType
        {
            get { return (int)FailedValidationType; }
        }

        /// <summary>
        ///     Gets RulePropertyPath.
        /// </summary>
        public string RulePropertyPath
        {
            get { return string.Empty; }
        }

        /// <summary>
        ///     Gets the record to validate.
        /// </summary>
        protected NctsEvent RecordToValidate { get; private set; }

        /// <summary>
        ///     The parameterized constructor.
        /// </summary>
        /// <param name="eventRecord"> The event record. </param>
        protected EventLevelRuleBase(NctsEvent eventRecord)
        {
            RecordToValidate = eventRecord;
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="eventRecord">The event record.</param>
        /// <param name="parentArrival">The parent arrival.</param>
        /// <returns>The result.</returns>
        protected abstract bool DoValidation(NctsEvent eventRecord, NctsArrival parentArrival);

        /// <summary>
        ///     The execute.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns>The result.</returns>
        public bool Execute(object objectToValidate)
        {
            var record = objectToValidate as NctsArrival;

            if (record.IsBusinessObjectNull())
            {
                return true;
            }

            return DoValidation(RecordToValidate, record);
        }

        /// <summary>
        ///     The tear down.
        /// </summary>
        public void TearDown()
        {
        }
    }
}
