/*
 * For a rating detail line whose weight class code is R or S, requires the commodity to be one
 * capital letter followed by one to three digits, reporting an error on edit and commit. Lines
 * with any other or no weight class pass without the commodity being looked at.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsRorSRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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
                return Resources.AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsRorSRuleErrorMessage;
            }
        }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // A null or empty weight class, or any class other than R or S, returns valid; the
            // comparison ignores case, so "r" and "s" also trigger the format check.
            if (string.IsNullOrEmpty(objectToValidate.WeightClassCode) || (!objectToValidate.WeightClassCode.Equals("R", StringComparison.InvariantCultureIgnoreCase) && !objectToValidate.WeightClassCode.Equals("S", StringComparison.InvariantCultureIgnoreCase)))
                return true;

            // The commodity must be a letter from A to Z and then one to three digits: "Q45" and
            // "N1" fit, while "Q1234", "45" and "q45" do not.
            return RegexLibrary.TestValid("^[A-Z]{1}[0-9]{1,3}$", objectToValidate.Commodity);
        }
    }
}
