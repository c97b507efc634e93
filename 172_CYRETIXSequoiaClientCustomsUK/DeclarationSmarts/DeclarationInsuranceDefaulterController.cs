/*
 * Defaults the insurance amount on a declaration's value buildup to a percentage of the invoice
 * amount. The percentage is read from the consignee account's declaration defaults. The method is
 * a chain of guard clauses, and any check that fails leaves the declaration unchanged. When all
 * checks pass, it writes the amount and the invoice currency and then raises a change notification
 * for the buildup.
 */
using System.Linq;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class DeclarationInsuranceDefaulterController
    {
        public void DefaultInsuranceValue(Declaration declaration, IPersistenceController persistenceController)
        {
            var pm = declaration.PersistenceManager;
            // Only the IFD, ISD and ISW types qualify, looked up through the declaration's own
            // persistence manager.
            if (!new[]{DeclarationType.IFD(pm), DeclarationType.ISD(pm), DeclarationType.ISW(pm)}.Contains(declaration.DeclarationType))
                return;
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.InvoiceAmountCurrency) || BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.ConsigneeParty))
                return;
            // A consignee short code is required in addition to the consignee party itself.
            if (string.IsNullOrEmpty(declaration.ConsigneeShortCode))
                return;
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.ConsigneeParty.Account) || BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults))
                return;
            if (!declaration.SadHeader.InvoiceAmount.HasValue)
                return;
            var declarationItems = declaration.SadHeader.DeclarationItems;
            // At least one item must carry valuation adjustment code A or F.
            if (!declarationItems.Any(x => new[] { "A", "F" }.Contains(x.ValuationAdjustment.Code)))
                return;
            var defaults = declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults;
            // The account must opt in explicitly; a null flag counts as no.
            if (!defaults.AutoAddInsurancePercentage.HasValue || !defaults.AutoAddInsurancePercentage.Value)
                return;
            // Zero or negative percentages stop here, so any existing insurance amount is kept.
            if (!defaults.InsurancePercentage.HasValue || !(defaults.InsurancePercentage.Value > decimal.Zero))
                return;
            // The percentage is out of 100. For example, an invoice of 2500.00 at 1.5 gives
            // 2500.00 × 1.5 / 100 = 37.50. The arithmetic is decimal and no rounding is applied.
            decimal insuranceAmount = (declaration.SadHeader.InvoiceAmount.Value * defaults.InsurancePercentage.Value) / 100;
            declaration.SadHeader.ValueBuildup.InsuranceAmount = insuranceAmount;
            declaration.SadHeader.ValueBuildup.InsuranceCurr = declaration.SadHeader.InvoiceAmountCurrency;
            // Signals a change to ValueBuildup as a whole, so listeners bound to that header
            // property refresh after its members are set.
            declaration.SadHeader.ForcePropertyChanged(new PropertyChangedEventArgs("ValueBuildup"));
        }
    }
}
