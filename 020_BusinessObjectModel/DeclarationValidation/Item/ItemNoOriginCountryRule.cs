/*
 * For the listed declaration types, requires that an item carries no origin country. It passes
 * only when OriginCountry is a null business object.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box34ANoOriginCountry : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.FSD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }
        public override string RuleName { get { return "NoOriginCountry"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is assigned before the check, so it is set even when the item passes.
            InvalidMessage = string.Format("Item {0}: Origin [34a] must not be completed.", objectToValidate.ItemNumber); 
            return (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.OriginCountry));
        }
    }
}
