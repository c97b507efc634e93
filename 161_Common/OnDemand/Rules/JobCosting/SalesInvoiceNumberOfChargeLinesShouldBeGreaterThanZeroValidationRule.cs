namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    #region Using Directives

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    #endregion

    /// <summary>
    /// Validation rule for atleast one charge line required in a sales invoice.
    /// </summary>
    public class SalesInvoiceNumberOfChargeLinesShouldBeGreaterThanZeroValidationRule : OnDemandValidationRuleBase<ISalesInvoice>
    {
        #region Properties

        /// <summary>
        /// Gets the validation types.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        /// <value>
        /// The validation level.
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
                return Resources.SalesInvoiceChargeLineValidationRuleErrorMessage;
            }
        }

        #endregion

        #region Business/Application Methods

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>A bool believe it or not</returns>
        public override bool DoValidation(ISalesInvoice objectToValidate, IValidationContext context)
        {
            return objectToValidate.ChargeLines != null
                && objectToValidate.ChargeLines.Count > 0;
        }
        #endregion
    }
}
