/*
 * Links the two goods location parts: when a shed is declared, the goods location must also be
 * present and carry a non-empty Code.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box30GoodsLocationShedConditional : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ESP }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ConditionalValidGoodsLocationShed"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Location Port [30] (2nd box) is required if Goods Location Shed [30] (3rd box) is declared.";

            // A header with no shed always passes. With a shed, it fails if the location is null
            // or its Code is null or empty. For example, a shed with a location whose Code is ''
            // fails.
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.GoodsLocationShed) || (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.GoodsLocation) && !string.IsNullOrEmpty(objectToValidate.GoodsLocation.Code)); 
            
        }
    }
}
