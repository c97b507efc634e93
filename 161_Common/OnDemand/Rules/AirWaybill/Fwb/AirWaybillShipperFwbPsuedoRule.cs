/*
 * Folds the validation of a shipper's FWB data into the send-time checks on an air waybill header.
 * Validate runs the FWB data's own Validate with the same context and rule state bag and passes
 * each error on. Each error is rebuilt by SanitizeError with a resource prefix on its message,
 * keeping the same error type and rule name.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /* W3x0030.1 (Issue 170602) */ 
    public class AirWaybillShipperFwbPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }
 
        public override string ErrorMessage
        {
            get { return string.Empty; }
        }
 
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // This rule does its work in the Validate override below; a direct call here throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
 
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var awb = objectToValidate as IAirWaybillHeader;
 
            // A null header, no FWB message wanted, no shipper or no FWB data each yield no errors
            // at all.
            if (awb != null && awb.SendFwbMessage && awb.Shipper != null && awb.Shipper.FwbData != null)
            {
                foreach (var error in awb.Shipper.FwbData.Validate(context, ruleStateBag))
                {
                    yield return this.SanitizeError(error);
                }
            }
        }
 
        private IValidationError SanitizeError(IValidationError error)
        {
            string e = Resources.AirWaybillShipperFwbPsuedoRuleErrorPrefix + error.ErrorMessage;
            return new ValidationError(error.ErrorType, e, error.RuleName);
        }
    }
}
