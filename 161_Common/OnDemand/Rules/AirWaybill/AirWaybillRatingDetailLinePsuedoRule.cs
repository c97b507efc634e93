/*
 * Checks every rating detail line under one rating detail and relabels each error with the number
 * of the line it came from. The rule does none of its own checking. Validate reads RatingDetail1
 * to RatingDetail11 in order and runs each line's own entity validation. Every error that comes
 * back is rebuilt with a "Rating line N:" prefix, so one rule run reports errors from all eleven
 * lines.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillRatingDetailLinePsuedoRule : OnDemandValidationRuleBase<IRatingDetail>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Empty;    //  The individual rules will declare their own individual rules
            }
        }

        /// <summary>
        /// Throws because the checking is done in the Validate override below, and that override
        /// never calls this method.
        /// </summary>
        public override bool DoValidation(IRatingDetail objectToValidate, IValidationContext context)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is a lazy iterator, so nothing is checked until the caller enumerates it. Errors
        /// come out grouped by line, from 1 to 11. Every line gets the same context and state bag,
        /// so anything one line's rules store in the bag is visible when later lines are checked.
        /// </summary>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var rating = objectToValidate as IRatingDetail;

            // An object that is not an IRatingDetail, including null, produces no errors instead
            // of throwing.
            if (rating == null) yield break;

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail1, context, ruleStateBag))
            {
                yield return SanitizeError(1, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail2, context, ruleStateBag))
            {
                yield return SanitizeError(2, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail3, context, ruleStateBag))
            {
                yield return SanitizeError(3, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail4, context, ruleStateBag))
            {
                yield return SanitizeError(4, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail5, context, ruleStateBag))
            {
                yield return SanitizeError(5, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail6, context, ruleStateBag))
            {
                yield return SanitizeError(6, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail7, context, ruleStateBag))
            {
                yield return SanitizeError(7, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail8, context, ruleStateBag))
            {
                yield return SanitizeError(8, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail9, context, ruleStateBag))
            {
                yield return SanitizeError(9, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail10, context, ruleStateBag))
            {
                yield return SanitizeError(10, detailLine);
            }

            foreach (var detailLine in ValidateRatingDetail(rating.RatingDetail11, context, ruleStateBag))
            {
                yield return SanitizeError(11, detailLine);
            }
        }

        /// <summary>
        /// A null line is skipped. A line that is present is validated through
        /// ISequoiaEntity.Validate, which runs that line's own rules, such as the package-count
        /// rules.
        /// </summary>
        private IEnumerable<IValidationError> ValidateRatingDetail(IRatingDetailLine ratingDetailLine, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            if (ratingDetailLine == null) yield break;

            foreach (var error in ((ISequoiaEntity)ratingDetailLine).Validate(context, ruleStateBag))
            {
                yield return error;
            }
        }

        private IValidationError SanitizeError(int ratingDetailLine, IValidationError error)
        {
            string newMessage = string.Format("Rating line {0}: {1}", ratingDetailLine, error.ErrorMessage);

            return new ValidationError(error.ErrorType, newMessage, error.RuleName);
        }
    }
}
