using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// A pseudo rule for FWB Special Service Request, that prefixes all error messages with an FWB prefix.
    /// </summary>
    public class AirWaybillSpecialServicesRequestFwbPseudoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        /// <summary>
        /// Types of validation the rule applies for.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message for the rule.
        /// </summary>
        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Not implemented for this pseudo rule; validation is done by <see cref="Validate"/>.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <param name="ruleStateBag">The rule state bag.</param>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var awbHeader = objectToValidate as IAirWaybillHeader;

            if (awbHeader == null || !awbHeader.SendFwbMessage || awbHeader.FwbData == null || awbHeader.FwbData.SpecialServiceRequestFwbData == null)
            {
                yield break;
            }

            if (IsEmpty(awbHeader.FwbData.SpecialServiceRequestFwbData))
            {
                yield break;
            }

            foreach (var error in awbHeader.FwbData.SpecialServiceRequestFwbData.Validate(context, ruleStateBag))
            {
                yield return SanitizeError(error);
            }
        }

        /// <summary>
        /// Determines whether the specified SSR is empty.  It is empty when no SSR lines are populated.
        /// </summary>
        /// <param name="ssr">The SSR.</param>
        /// <returns>
        /// 	<c>true</c> if the specified SSR is empty; otherwise, <c>false</c>.
        /// </returns>
        private bool IsEmpty(IFwbFreeText ssr)
        {
            return (string.IsNullOrEmpty(ssr.FreeText1) && string.IsNullOrEmpty(ssr.FreeText2) && string.IsNullOrEmpty(ssr.FreeText3));
        }

        /// <summary>
        /// Adds an FWB prefix to the error message.
        /// </summary>
        /// <param name="error">The error.</param>
        private IValidationError SanitizeError(IValidationError error)
        {
            var message = string.Format("Special Service Request (FWB):{0}", error.ErrorMessage);
            return new ValidationError(error.ErrorType, message, error.RuleName);
        }
    }
}
