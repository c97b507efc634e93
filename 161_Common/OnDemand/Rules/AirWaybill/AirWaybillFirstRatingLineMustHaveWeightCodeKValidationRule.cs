using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Class that checks if the Weight Unit of the first rating line is equal to "K".
    /// This rule is being validated only if the first rating line is present.
    /// </summary>
    public class AirWaybillFirstRatingLineMustHaveWeightCodeK : OnDemandValidationRuleBase<IRatingDetail>
    {
        /// <summary>
        /// Gets the types that the rule applies to when validating
        /// </summary>
        /// <value>The validation types.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }
        /// <summary>
        /// Gets the severity.
        /// </summary>
        /// <value>
        /// Gets the <see cref="CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel"></see> of the given rule.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                 return ValidationLevel.Error;
            }

        }
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Properties.Resources.AirWaybillFirstRatingLineMustHaveWeightCodeKMessage;
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// True - if the first rating line has weight code K or is missing.
        /// False - Otherwise
        /// </returns>
        public override bool DoValidation(IRatingDetail objectToValidate, IValidationContext context)
        {
            if (objectToValidate.RatingDetail1 == null)
            {
                return true;
            }
            return "K".Equals(objectToValidate.RatingDetail1.UnitOfMeasure, StringComparison.InvariantCulture);
        }
    }
}
