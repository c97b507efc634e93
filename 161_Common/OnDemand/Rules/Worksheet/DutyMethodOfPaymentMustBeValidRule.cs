namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
    using System;

    /// <summary>
    /// Provides the validation rule which ensures that Duty method of payment matches to a valid Tax Payment Method entity
    /// </summary>
    public class DutyMethodOfPaymentMustBeValidRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Represents the lookup interface
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Gets the types of the validation which are applicable for this rule.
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
        /// Gets the validation level of this rule
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// Gets the error message if validation fails on a rule.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowDutyMethodOfPaymentValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DutyMethodOfPaymentMustBeValidRule"/> class.
        /// </summary>
        /// <param name="lookupService">The lookup service.</param>
        public DutyMethodOfPaymentMustBeValidRule(ISequoiaEntityLookupService lookupService)
        {
            this.m_LookupService = lookupService;
        }

        /// <summary>
        /// Runs a single validation rule against an object 
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context of the validation</param>
        /// <returns>
        /// True if validation is successful otherwise returns false
        /// </returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.DutyMethodOfPayment) || objectToValidate.DutyMethodOfPayment.Equals("NPD", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return this.DoesMethodOfPaymentContainValidCode(objectToValidate.DutyMethodOfPayment);
        }

        /// <summary>
        /// Determines whether the specified duty method of payment code matches a valid tax payment method.
        /// </summary>
        /// <param name="dutyMethodOfPaymentCode">The duty method of payment code.</param>
        /// <returns>
        ///   <c>true</c> if a tax payment method with the specified code exists; otherwise, <c>false</c>.
        /// </returns>
        private bool DoesMethodOfPaymentContainValidCode(string dutyMethodOfPaymentCode)
        {
            var dutyMethodOfPayment = this.m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = '{0}'", dutyMethodOfPaymentCode.Replace("'", "''"));
            return dutyMethodOfPayment != null;
        }
    }
}
