/*
 * Makes the supplier mandatory on a purchase invoice, reporting an error-level failure with a
 * resource message during edit, commit and send.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class PurchaseInvoiceMandatorySupplierValidationRule : OnDemandValidationRuleBase<IPurchaseInvoice>
    {
        #region Overrides of OnDemandValidationRuleBase<IPurchaseInvoice>

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            // The message text comes from the project's resources, so wording changes belong there
            // rather than here.
            get { return Resources.PurchaseInvoiceSupplierMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IPurchaseInvoice objectToValidate, IValidationContext context)
        {
            // Only a missing supplier reference fails; the assigned supplier's own details are not
            // examined.
            return objectToValidate.Supplier != null;
        }
        #endregion
    }
}
