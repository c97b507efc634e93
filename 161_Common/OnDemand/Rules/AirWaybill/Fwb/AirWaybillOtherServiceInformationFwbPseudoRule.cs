namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

    /// <summary>
    /// Validate Other Service Information for air waybill (FWB)
    /// </summary>
    public class AirWaybillOtherServiceInformationFwbPseudoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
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

        /// <summary>
        /// Gets the error message if valdation fails.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion
        #region methods

        /// <summary>
        /// delegated to Validate
        /// </summary>
        /// <param name="objectToValidate">current object to validate</param>
        /// <param name="context">Validation Context</param>
        /// <returns>returns true or false</returns>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Validates <paramref name="objectToValidate" /> rule for given <paramref name="context" />.
        /// </summary>
        /// <param name="objectToValidate">Object that to be validated.</param>
        /// <param name="context">Validation context.</param>
        /// <param name="ruleStateBag">The rule state bag for the current validation.</param>
        /// <returns>
        /// Returns validation error collection. If there is no error retruns empty collection.
        /// </returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            IAirWaybillHeader awbHeader = objectToValidate as IAirWaybillHeader;
            if (awbHeader == null || !awbHeader.SendFwbMessage || awbHeader.FwbData == null || awbHeader.FwbData.OtherServiceInformationFwbData == null)
            {
                yield break;
            }

            if (IsEmpty(awbHeader.FwbData.OtherServiceInformationFwbData))
            {
                yield break;
            }

            foreach (IValidationError error in awbHeader.FwbData.OtherServiceInformationFwbData.Validate(context, ruleStateBag))
            {
                yield return SanitizeError(error);
            }
        }

        private bool IsEmpty(IFwbFreeText ssr)
        {
            return string.IsNullOrEmpty(ssr.FreeText1) && string.IsNullOrEmpty(ssr.FreeText2) && string.IsNullOrEmpty(ssr.FreeText3);
        }

        private IValidationError SanitizeError(IValidationError error)
        {
            string newError = "Other Service Information (FWB):" + error.ErrorMessage;
            return new ValidationError(error.ErrorType, newError, error.RuleName);
        }

        #endregion
    }
}
