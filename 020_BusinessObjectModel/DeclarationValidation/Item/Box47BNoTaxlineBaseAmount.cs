/*
 * Fails any tax line of the listed declaration types that has a base amount; for these types the
 * base amount must stay empty.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47BNoTaxlineBaseAmount : DeclarationValidationRuleBase<Taxline>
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

        public override string RuleName { get { return "TaxLinesBaseAmountNotRequired"; } }

        protected override bool Execute(Taxline objectToValidate)
        {
            // Any value counts as completed, including zero, so any value fails.
            if (!objectToValidate.BaseAmount.HasValue)
            {
                return true;
            }
            // The message reads TaxType.Code, so the tax line's tax type is dereferenced on
            // failure.
            InvalidMessage = string.Format("Item {0}: Taxline Type {1}: Tax Base Amount [47b] should not be completed.", objectToValidate.DeclarationItem.ItemNumber, objectToValidate.TaxType.Code);
            return false;
        }
    }
}
