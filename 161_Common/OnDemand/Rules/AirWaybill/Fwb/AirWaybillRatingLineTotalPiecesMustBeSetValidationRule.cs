namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Rating Lines On the AWB require Total Pieces to be set before they can be sent
    /// </summary>
    public class AirWaybillRatingLineTotalPiecesMustBeSetValidationRule : OnDemandValidationRuleBase<IRatingDetail>
    {
        #region properties

        /// <summary>
        /// Key to be passed into the resource files
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillRatingLineTotalPiecesMustBeSetValidationRuleMessage;    
            }
        }
        #endregion
        #region method

        /// <summary>
        /// Returns true if valid, false if not
        /// </summary>
        /// <param name="objectToValidate">current item</param>
        /// <param name="context">Validation Context</param>
        /// <returns>returns boolean</returns>
        public override bool DoValidation(IRatingDetail objectToValidate, IValidationContext context)
        {
            IAirWaybillHeader header = (IAirWaybillHeader)RuleStateBag[typeof(IAirWaybillHeader).Name];

            if (!header.SendFwbMessage)
            {
                return true;
            }

            return objectToValidate.TotalPieces.HasValue;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the rule validation type.
        /// </summary>
        /// <value>The rule validation type.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        /// <summary>
        /// Gets validation level of the rule we are creating
        /// </summary>
        /// <value>The rule error level type.</value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }
        #endregion
    }
}
