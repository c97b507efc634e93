/*
 * Requires a goods location on the header. It passes whenever GoodsLocation is not reported null
 * by IsBusinessObjectNull, whatever that location holds.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box30GoodsLocationCodeIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "MandatoryGoodsLocationCode"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // The message is assigned before the check on every run. Only the return value shows
            // whether the rule failed.
            InvalidMessage = "Goods Location [30] is required.";
            return !BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.GoodsLocation); 
        }

    }
}
