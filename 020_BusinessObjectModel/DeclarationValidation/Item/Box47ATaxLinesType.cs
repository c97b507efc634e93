/*
 * Runs for each tax line of the listed declaration types. It alerts unless the line's tax type is
 * present and explicitly flagged as an import type.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47ATaxLinesType : DeclarationValidationRuleBase<Taxline>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD, 
                               DeclarationTypeConstants.ISD, 
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.ICR
                           };
            }
        }
        /// <summary>
        /// Alert rather than Error, so a failure here is raised at the lower severity.
        /// </summary>
        public override FailedValidationType RuleType { get { return FailedValidationType.Alert; } }

        public override string RuleName { get { return "TaxLinesType"; } }

        protected override bool Execute(Taxline objectToValidate)
        {
            // Set up front because every path except an explicit true IsImport ends in failure.
            InvalidMessage = string.Format("Item {0}: Tax Type [47a] is required if tax lines exist and must be an Import type.", objectToValidate.DeclarationItem.ItemNumber);
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.TaxType))
            {
                var taxType = objectToValidate.TaxType;
                // A null tax type and a tax type whose IsImport is unset both fall through to
                // false. An explicit false is returned as it is.
                if (taxType.IsImport.HasValue)
                {
                    return taxType.IsImport.Value;
                }
            }
            return false;
        }
    }
}
