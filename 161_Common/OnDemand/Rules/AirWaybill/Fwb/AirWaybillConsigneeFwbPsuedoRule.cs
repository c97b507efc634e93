/*
 * Checks the consignee's FWB data on an air waybill header and passes on that data's own
 * validation errors, each with a consignee prefix. It runs only when the header's SendFwbMessage
 * flag is set and a consignee with FWB data exists. Validate is overridden and never calls
 * DoValidation, which throws.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    ///<summary>
    /// Air Waybill Consignee Psuedo rule.
    ///</summary>
    public class AirWaybillConsigneeFwbPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
          get { return String.Empty; }
        }

        /// <summary>
        /// Not supported because the typed path is bypassed; calling it directly throws.
        /// </summary>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var airWaybill = objectToValidate as IAirWaybillHeader;

            // Missing header, consignee or FWB data yields nothing, so an absent consignee is not
            // reported here. Unlike the also-notify rule, there is no empty-field check, so a
            // blank consignee address is still validated.
            if (airWaybill == null || !airWaybill.SendFwbMessage || airWaybill.Consignee == null || airWaybill.Consignee.FwbData == null)
                yield break;

            // Passes the same context and state bag down, so nested rules share state with this
            // validation run.
            foreach (var error in airWaybill.Consignee.FwbData.Validate(context, ruleStateBag))
                yield return SanitizeError(error);
        }

        /// <summary>
        /// Keeps the error type and rule name, prepending the consignee prefix to the message.
        /// </summary>
        private IValidationError SanitizeError(IValidationError error)
        {
            var errorMessage = Resources.AirWaybillConsigneeFwbPsuedoRuleErrorPrefix + error.ErrorMessage;
            return new ValidationError(error.ErrorType, errorMessage, error.RuleName);
        }
    }
}
