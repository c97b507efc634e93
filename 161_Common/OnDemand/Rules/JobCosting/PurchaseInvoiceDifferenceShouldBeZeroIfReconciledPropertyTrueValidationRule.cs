/*
 * Checks that a reconciled purchase invoice is fully covered by its accruals. The actual amount
 * plus actual VAT of each accrual line is totalled and compared with the invoice's net amount plus
 * VAT amount. The check runs for edit, commit and send, and reports an error-level failure with a
 * resource message; unreconciled invoices are not examined.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class PurchaseInvoiceDifferenceShouldBeZeroIfReconciledPropertyTrueValidationRule : OnDemandValidationRuleBase<IPurchaseInvoice>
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
            get { return Resources.PurchaseInvoiceDifferenceShouldNotBetZeroIfReconciledPropertyTrueValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IPurchaseInvoice objectToValidate, IValidationContext context)
        {
            // Invoices not marked reconciled skip the comparison and pass.
            if (objectToValidate.IsReconciled)
            {
                // Both totals here include VAT. A line whose sum comes out null is left out by
                // Sum; for example, accruals of 100+20 and 50+10 total 180.
                var sumOfpurchaseInvoiceaccrualExcVatAmountExcVat =
                    objectToValidate.PurchaseInvoiceAccruals.Sum(x => (x.ActualAmount + x.ActualVatAmount));
                var purchaseinvoiceExcVatAmountExcVat = objectToValidate.NetAmount + objectToValidate.VatAmount;

                var difference = sumOfpurchaseInvoiceaccrualExcVatAmountExcVat.HasValue
                                     ? sumOfpurchaseInvoiceaccrualExcVatAmountExcVat.Value - purchaseinvoiceExcVatAmountExcVat
                                     : (decimal?) null;
                // Passes only on an exact decimal match: an invoice of 150+30 against the 180
                // above gives a difference of zero, while a difference of 0.01 fails.
                return (difference.HasValue && difference.Value == 0);
            }

            return true;
        }
        #endregion
    }
}
