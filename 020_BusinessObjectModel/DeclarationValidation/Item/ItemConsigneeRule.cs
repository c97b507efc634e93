/*
 * Requires the consignee at exactly one level, on the declaration header or on the item, but not
 * on both and not on neither.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box08ConsigneeIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {get { return new string[] { 
            DeclarationTypeConstants.IFD,
            DeclarationTypeConstants.ISW,
            DeclarationTypeConstants.ISD,
            DeclarationTypeConstants.SFD,
            DeclarationTypeConstants.IFW,
            DeclarationTypeConstants.ESD,
            DeclarationTypeConstants.ELP,
            DeclarationTypeConstants.ECR,
            DeclarationTypeConstants.EFD,
            DeclarationTypeConstants.ESP,
        }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName
        {
            get { return "HeaderAndItemLevelConsignees"; }
        }
        
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is assigned on every call, before the result is known, so it is set even
            // when the item passes.
            InvalidMessage = "Consignee [08] is required.";
            // Works as an exclusive or: header filled with item empty passes, and header empty
            // with item filled passes; both filled or both empty return false. && binds tighter
            // than ||, so the two pairs group as written.
            return ((!objectToValidate.SadHeader.ConsigneeParty.IsEmpty()
                  && objectToValidate.ConsigneeParty.IsEmpty()
                  || objectToValidate.SadHeader.ConsigneeParty.IsEmpty()
                  && !objectToValidate.ConsigneeParty.IsEmpty()));
        }
    }
}
