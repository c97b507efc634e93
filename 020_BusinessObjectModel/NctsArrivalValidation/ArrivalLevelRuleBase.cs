using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{

    /// <summary>
    ///     The arrival level rule base.
    /// </summary>
    public abstract class ArrivalLevelRuleBase : INctsArrivalValidationRule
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
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <returns>The result.</returns>
        protected abstract bool DoValidation(NctsArrival recordToValidate);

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

            return DoValidation(record);
        }

        /// <summary>
        ///     The tear down.
        /// </summary>
        public void TearDown()
        {
        }
    }
}
