/*
 * Checks an IRouting's SecondOnwardDestinationPort. A null or empty port passes, and any other
 * value must be exactly three uppercase letters A to Z. The rule runs for Send, Edit and Commit
 * validations, reports failures at Error level and takes its message from the project resources.
 * DoValidation makes the pass or fail decision and does not use the context.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// AirWaybillSecondOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule.
    /// </summary>
    public class AirWaybillSecondOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
    {
        /// <summary>
        /// Gets ValidationTypes.
        /// </summary>
        /// <returns>Validation Types.</returns>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // The iterator yields these three types lazily and in this order each time it is
                // enumerated.
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets ValidationLevel.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets ErrorMessage.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillSecondOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRuleMessage;
            }
        }

        /// <summary>
        /// Runs validation against the object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>True if valid.</returns>
        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // A missing port is allowed, so only a supplied value is tested, and null never
            // reaches the pattern check.
            if (string.IsNullOrEmpty(objectToValidate.SecondOnwardDestinationPort))
            {
                return true;
            }

            // The pattern is anchored at both ends, so "ABC" passes while "abc", "AB" and "ABCD"
            // fail.
            return RegexLibrary.TestValid("^[A-Z]{3}$", objectToValidate.SecondOnwardDestinationPort);
        }
    }
}
