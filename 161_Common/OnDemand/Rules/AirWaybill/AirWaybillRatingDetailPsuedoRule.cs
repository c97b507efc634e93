using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// A on-demand rule to validate an air waybill rating detail.
    /// </summary>
    public class AirWaybillRatingDetailPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        /// <summary>
        /// Gets the validation types supported by this on-demand rule.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the validation error message.
        /// </summary>
        public override string ErrorMessage
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Executes the on-demand validation occurrence.
        /// </summary>
        /// <param name="objectToValidate">The air waybill header to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>True if the validation was successful; otherwise false.</returns>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Executes the on-demand validation occurrence.
        /// </summary>
        /// <param name="objectToValidate">The object to validate, which must be a <see cref="IAirWaybillHeader"/>.</param>
        /// <param name="context">Provides additional context information that may be used when validating an object to determine validation behavior.</param>
        /// <param name="ruleStateBag">Provides a dictionary of arbitrary, unstructured state information that can be used during rule execution.</param>
        /// <returns>A collection of any validation errors encountered, if any; otherwise, an empty collection if validation is successful.</returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var header = objectToValidate as IAirWaybillHeader;

            if (header != null && header.RatingDetail != null)
            {
                foreach (IValidationError validationError in header.RatingDetail.Validate(context, ruleStateBag))
                {
                    yield return validationError;
                }
            }
        }
    }
}
