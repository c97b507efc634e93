/*
 * Passes validation of an air waybill header's charges to the charges object itself, on send, edit
 * and commit. It overrides Validate instead of using the typed DoValidation path. That is why its
 * own message is empty: every error comes from the charges.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillChargesPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Validate is overridden, so the typed check is bypassed, and calling it directly
            // throws.
            throw new NotSupportedException();
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var awb = objectToValidate as IAirWaybillHeader;
            // A non-header object or a header without charges yields no errors, rather than a
            // failure.
            if( awb == null || awb.Charges == null )
            {
                yield break;
            }

            // The same context and state bag are handed on. Errors are produced lazily as the
            // caller enumerates the result.
            foreach (var validationError in awb.Charges.Validate(context, ruleStateBag))
            {
                yield return validationError;
            }
        }
    }
}
