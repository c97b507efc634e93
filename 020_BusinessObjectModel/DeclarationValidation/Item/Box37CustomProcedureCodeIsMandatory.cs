/*
 * Requires each item to carry a customs procedure code for a wide list of import, export and
 * consolidation types. Otherwise it reports an error with the item number.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box37CustomProcedureCodeIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                // This list is the package rule's list with FSD added.
                return new[]
                           {
                               DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.ICR, //Import
							   DeclarationTypeConstants.IFW,DeclarationTypeConstants.SFD,DeclarationTypeConstants.ISW,DeclarationTypeConstants.ECR, //Export
							   DeclarationTypeConstants.ELP,DeclarationTypeConstants.FSD,DeclarationTypeConstants.ESD,DeclarationTypeConstants.ESP,DeclarationTypeConstants.EFD //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "MandatoryCPCCode"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Null and the empty string both fail. Whitespace such as a single space counts as
            // present and passes, since IsNullOrEmpty does not trim.
            if (!string.IsNullOrEmpty(objectToValidate.CustomsProcedureCode))
            {
                return true;
            }

            InvalidMessage = string.Format("Item {0}: CPC [37] may be required.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
