/*
 * Alerts on each tax line of the listed declaration types whose tax type is missing, has no
 * IsExport value, or is not an export type.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47AExportTaxlineTaxTypeIsMandatory : DeclarationValidationRuleBase<Taxline>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ECR };
            }
        }
        /// <summary>
        /// Alert severity, the same level as the import-side check in Box47ATaxLinesType.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Alert; }
        }

        public override string RuleName
        {
            get { return "TaxLinesExportTypeMandatory"; }
        }
    
        protected override bool Execute(Taxline objectToValidate)
        {
            // Only a non-null tax type with IsExport set to true passes. A null tax type, an unset
            // IsExport and a false value all reach the failure message.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.TaxType))
            {
                var taxType = objectToValidate.TaxType;
                if (taxType.IsExport.HasValue)
                {
                    if (taxType.IsExport.Value)
                    {
                        return true;
                    }
                }
            }
            InvalidMessage = string.Format("Item {0}: Tax Lines [47a] Type is required if tax lines entered and should be exports specific.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
