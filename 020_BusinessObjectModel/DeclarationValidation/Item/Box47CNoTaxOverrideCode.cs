/*
 * For each tax line, for ICR and several export types, fails when a tax override code is set. The
 * message names both the item and the tax type code.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47CNoTaxOverrideCode : DeclarationValidationRuleBase<Taxline>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.ICR,//Consolidation
							   DeclarationTypeConstants.ECR,DeclarationTypeConstants.ESD,DeclarationTypeConstants.EFD //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoTaxOverrideCode"; }
        }

        protected override bool Execute(Taxline objectToValidate)
        {
            // TaxType.Code and DeclarationItem.ItemNumber are read before the check, so both links
            // must be set on every tax line, even on a line that passes.
            InvalidMessage = string.Format("Item {0}: Tax Type {1}: Tax Override [47c] must not be completed.", objectToValidate.DeclarationItem.ItemNumber, objectToValidate.TaxType.Code);
            // Passes only when IsBusinessObjectNull reports that there is no override code.
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.TaxOverrideCode);
        }
    }
}
