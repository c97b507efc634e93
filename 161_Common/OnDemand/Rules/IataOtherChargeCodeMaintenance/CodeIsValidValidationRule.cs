namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.IataOtherChargeCodeMaintenance
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Validation rule used to determine whether the IATA Other Charge code maintenance's code is valid.
    /// </summary>
    public class CodeIsValidValidationRule : OnDemandValidationRuleBase<IIataOtherChargeCodeMaintenance>
    {
        #region Fields

        /// <summary>
        /// Lookup service
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeIsValidValidationRule"/> class.
        /// </summary>
        /// <param name="lookupService">The lookup service.</param>
        public CodeIsValidValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        #endregion

        #region IValidationRule Members

        /// <summary>
        /// Gets the validation types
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
        /// Gets the validation level
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.CodeIsValidValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Validates the specified IATA Other Charge code maintenance.
        /// </summary>
        /// <param name="objectToValidate">The IATA Other Charge code maintenance to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// true if the IATA Other Charge code maintenance is valid, false otherwise.
        /// </returns>
        public override bool DoValidation(IIataOtherChargeCodeMaintenance objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.Code))
            {
                return true;
            }

            var target = m_LookupService.GetSingleLookup<IIataOtherChargeCodeLookup>("Code = '{0}'", objectToValidate.Code.Replace("'", "''"));
            return target != null;
        }

        #endregion
    }
}
