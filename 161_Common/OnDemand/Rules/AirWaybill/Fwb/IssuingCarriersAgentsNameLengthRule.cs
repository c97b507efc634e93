namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Check that FWB field length is at most 35 chars
    /// </summary>
    public class FwbIssuingCarriersAgentsNameLengthRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        #region properties

        /// <summary>
        /// Key to be passed into the resource files
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.FwbIssuingCarriersAgentsNameLengthRuleMessage;    
            }
        }
        #endregion
        #region method

        /// <summary>
        /// Is the field valid?
        /// </summary>
        /// <param name="objectToValidate">current item</param>
        /// <param name="context">Validation Context</param>
        /// <returns>returns boolean</returns>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            return 
                !objectToValidate.SendFwbMessage 
                    || 
                string.IsNullOrEmpty(objectToValidate.IssuingCarrierAgentFwbName) ||
                    RegexLibrary.TestValid("^[A-Z\\d\\.\\-\\/&lt;= ]{0,35}$", objectToValidate.IssuingCarrierAgentFwbName);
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
