using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The declarant traders identity mandatory rule.
    /// </summary>
    public class DeclarantTradersIdentityMandatoryRule : ArrivalLevelRuleBase
    {
        /// <summary>
        ///     Gets FailedValidationType.
        /// </summary>
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        ///     Gets or sets InvalidMessage.
        /// </summary>
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "DeclarantTradersIdentityMandatoryRule"; }
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <returns>The result.</returns>
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            if (string.IsNullOrEmpty(recordToValidate.DeclarantTradersIdentity))
            {
                InvalidMessage = Resources.DeclarantTradersIdentityMandatoryRuleMessage;

                return false;
            }

            return true;
        }
    }
}
