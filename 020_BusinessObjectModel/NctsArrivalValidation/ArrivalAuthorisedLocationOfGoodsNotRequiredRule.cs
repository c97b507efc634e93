using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    using Properties;

    /// <summary>
    ///     The arrival authorised location of goods not required rule.
    /// </summary>
    public class ArrivalAuthorisedLocationOfGoodsNotRequiredRule : ArrivalLevelRuleBase
    {
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "ArrivalAuthorisedLocationOfGoodsNotRequiredRule"; }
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
            if (recordToValidate.IsSimplifiedProcedure.HasValue)
            {
                if (recordToValidate.IsSimplifiedProcedure.Value)
                {
                    return true;
                }
            }

            if (string.IsNullOrEmpty(recordToValidate.AuthorisedLocationOfGoods))
            {
                return true;
            }

            InvalidMessage = Resources.ArrivalAuthorisedLocationOfGoodsNotRequiredRuleMessage;

            return false;
        }
    }
}
