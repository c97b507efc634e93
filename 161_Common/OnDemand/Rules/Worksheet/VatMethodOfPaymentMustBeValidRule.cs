/*
 * Checks a worksheet row's VAT method of payment against the tax payment method lookup, and raises
 * a warning on Edit and Commit when the code is not found. An empty value, or NPD in any letter
 * case, passes without a lookup. Any other value goes to DoesMethodOfPaymentContainValidCode,
 * which asks the injected lookup service for a single matching record.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// 11.5.14 VatMethodOfPaymentMustBeValidRule
    /// </summary>
    public class VatMethodOfPaymentMustBeValidRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Lookup service supplied through the constructor; DoesMethodOfPaymentContainValidCode
        /// queries it on each validation that is not skipped.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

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
                return ValidationLevel.Warn;
            }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowVatMethodOfPaymentValidationRuleErrorMessage; }
        }

        public VatMethodOfPaymentMustBeValidRule(ISequoiaEntityLookupService lookupService) 
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // The comparison ignores case, so npd and Npd are accepted the same way as NPD.
            if (string.IsNullOrEmpty(objectToValidate.VatMethodOfPayment) || objectToValidate.VatMethodOfPayment.Equals("NPD", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return DoesMethodOfPaymentContainValidCode(objectToValidate.VatMethodOfPayment);
        }

        private bool DoesMethodOfPaymentContainValidCode(string vatMethodOfPaymentCode)
        {
            // Single quotes are doubled so the code stays inside the quoted literal of the filter,
            // e.g. A'B becomes A''B. Any non-null lookup result counts as valid.
            return (m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>(
                        "Code = '{0}'", vatMethodOfPaymentCode.Replace("'", "''")) != null);
        }
    }
}
