/*
 * Limits a tax line's method of payment to code L for the listed declaration types, while still
 * allowing the method to be left out.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47ETaxlineMethodOfPaymentForExports : DeclarationValidationRuleBase<Taxline>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ECR,
                               DeclarationTypeConstants.ESD,
                               DeclarationTypeConstants.EFD
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "TaxLinesMethodOfPaymentVaild"; } }

        protected override bool Execute(Taxline objectToValidate)
        {
            // A null payment method object passes, so only a present method with a code other than
            // L fails.
            if (objectToValidate.TaxPaymentMethod.IsBusinessObjectNull())
            {
                return true;
            }
            // The comparison is exact and case-sensitive, so a lowercase l fails.
            if (objectToValidate.TaxPaymentMethod.Code == "L")
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Taxline Type {1}: Tax Lines [47e] Method of Payment must be 'L'.", objectToValidate.DeclarationItem.ItemNumber, objectToValidate.TaxType.Code);
            return false;
        }
    }
}
