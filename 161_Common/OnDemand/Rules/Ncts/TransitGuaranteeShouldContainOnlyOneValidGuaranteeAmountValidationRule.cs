/*
 * Rejects a transit guarantee whose guarantee amounts have validity periods that share at least
 * one calendar day. The check runs at edit, commit and send, and reports as an error. DoValidation
 * compares every amount against the whole list, including itself, using IsOverlappingDate.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    /// <summary>
    /// TransitGuaranteeShouldContainOnlyOneValidGuaranteeAmountValidationRule
    /// </summary>
    public class TransitGuaranteeShouldContainOnlyOneValidGuaranteeAmountValidationRule : OnDemandValidationRuleBase<ITransitGuarantee>
    {
        /// <summary>
        /// Gets the validation types.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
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
        public override string ErrorMessage
        {
            get
            {
                return "Ncts Transit Guarantee should contain only one valid Guarantee Amount";
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>the result of validation</returns>
        public override bool DoValidation(ITransitGuarantee objectToValidate, IValidationContext context)
        {
            // A missing or empty amount list has nothing to conflict, so it passes.
            if (objectToValidate.Amounts == null || !objectToValidate.Amounts.Any())
            {
                return true;
            }

            foreach (var transitGuaranteeAmount in objectToValidate.Amounts)
            {
                // An amount whose ValidFrom is not after its ValidTo matches itself, so a count
                // above one means another amount overlaps it. For example, 1–10 Jan and 10–20 Jan
                // share 10 Jan and fail.
                if (objectToValidate.Amounts.Where(x => IsOverlappingDate(transitGuaranteeAmount, x)).ToList().Count > 1)
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsOverlappingDate(ITransitGuaranteeAmount newGuaranteeeAmount, ITransitGuaranteeAmount existingGuaranteeeAmount)
        {
            // A null ValidTo is treated as open-ended, so it overlaps any later amount.
            var newGuaranteeeAmountValidTo = newGuaranteeeAmount.ValidTo ?? DateTime.MaxValue;
            var existingGuaranteeeAmountValidTo = existingGuaranteeeAmount.ValidTo ?? DateTime.MaxValue;
            // Two ranges overlap when each starts on or before the other ends. The comparison uses
            // .Date, so time of day is ignored and the end days count.
            if (existingGuaranteeeAmount.ValidFrom.Date <= newGuaranteeeAmountValidTo.Date)
            {
                return newGuaranteeeAmount.ValidFrom.Date <= existingGuaranteeeAmountValidTo.Date;
            }

            return false;
        }
    }
}
