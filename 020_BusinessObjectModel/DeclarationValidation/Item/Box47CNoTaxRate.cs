/*
 * For each tax line, fails when a tax rate is set. The context is the same set of types as the
 * override-code rule: ICR plus ECR, ESD and EFD.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47CNoTaxRate : DeclarationValidationRuleBase<Taxline>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.ICR,//Import or Export Consolidation
							   DeclarationTypeConstants.ESD,DeclarationTypeConstants.ECR,DeclarationTypeConstants.EFD //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoTaxLinesRate"; }
        }

        protected override bool Execute(Taxline objectToValidate)
        {
            // Formatting the message reads DeclarationItem and TaxType first, so both must be set
            // on the tax line before the rate is examined.
            InvalidMessage = string.Format("Item {0}: Taxline Type {1}: Tax Rate [47c] must be blank.", objectToValidate.DeclarationItem.ItemNumber, objectToValidate.TaxType.Code);
            // Passes only when IsBusinessObjectNull reports that TaxRate is empty.
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.TaxRate);
        }
    }
}
