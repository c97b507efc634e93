/*
 * Validates an air waybill header by running the validation of its special handling part and
 * passing those errors on, checking nothing of its own. Validate is overridden and never calls
 * DoValidation, which is why the error message can stay empty.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillSpecialHandlingPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        #region Overrides of OnDemandValidationRuleBase<IAirWaybillHeader>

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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Only Validate does work for this rule; calling this method directly throws.
            throw new NotSupportedException();
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            // A soft cast, so an object that is not a header yields no errors instead of throwing.
            var itemToValidate = objectToValidate as IAirWaybillHeader;

            // No header or no special handling part means there is nothing to check, so the
            // sequence ends empty.
            if (itemToValidate == null || itemToValidate.SpecialHandling == null) 
                yield break;

            // The same context and state bag are handed down, and nested errors are yielded one at
            // a time as the caller enumerates.
            foreach (var error in itemToValidate.SpecialHandling.Validate(context, ruleStateBag))
                yield return error;
        }

        #endregion
    }
}
