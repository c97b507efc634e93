/*
 * Fails a vat code rate whose validity period overlaps another rate of the same vat code. The
 * parent comes from RuleStateBag, where VatCodePseudoRule stores it, so that rule has to run
 * first; each rate in the parent's collection is then tested with IsOverlappingDate and the
 * matches counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class VatCodeRateValidFromValidToShouldBeUniqueValidationRule : OnDemandValidationRuleBase<IVatCodeRate>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.VatCodeRateValidFromValidToShouldBeUniqueValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IVatCodeRate objectToValidate, IValidationContext context)
        {
            IVatCode parentVatCodeEntity = null;
            object tmpvatCodeEntity;
            if (RuleStateBag.TryGetValue(typeof(IVatCode).Name, out tmpvatCodeEntity))
            {
                parentVatCodeEntity = (IVatCode)tmpvatCodeEntity;
            }

            if (parentVatCodeEntity == null || parentVatCodeEntity.VatCodeRates == null)
            {
                // Without a parent or its rate list the rule fails rather than passing.
                return false;
            }

            // A rate held in the collection overlaps its own period, so one match is allowed; a
            // second match means another rate shares at least one day.
            return parentVatCodeEntity.VatCodeRates.Where(x => IsOverlappingDate(objectToValidate, x)).ToList().Count <= 1;
        }

        private bool IsOverlappingDate(IVatCodeRate newRate, IVatCodeRate existingRate)
        {
            // A missing end date becomes DateTime.MaxValue, making the period open-ended.
            var newRateValidToDate = newRate.ValidTo.HasValue ? newRate.ValidTo.GetValueOrDefault() : DateTime.MaxValue;
            var existingRateValidToDate = existingRate.ValidTo.HasValue ? existingRate.ValidTo.GetValueOrDefault() : DateTime.MaxValue;

            // Day comparisons are inclusive: a period ending on day 10 and another starting on day
            // 10 overlap.
            if (existingRate.ValidFrom.Date <= newRateValidToDate.Date)
            {
                return newRate.ValidFrom.Date <= existingRateValidToDate.Date;
            }

            return false;
        }
    }
}
