/*
 * Makes the Declaration UCR (Box 44) mandatory on the header for twelve declaration types; its
 * format is judged by the separate DUCR format rule, which lets an empty value through.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44DeclarationUcrIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        /// <summary>
        /// This list includes FSD, which the DUCR format rule's context does not, so FSD
        /// declarations need a UCR but that rule never tests its format.
        /// </summary>
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, 
                                                                           DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR, 
                                                                           DeclarationTypeConstants.FSD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ELP,
                                                                           DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP }; } 
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "MandatoryDeclarationUcr"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // string.IsNullOrEmpty treats null and "" alike as missing; a value of only spaces
            // counts as present.
            if (!string.IsNullOrEmpty(objectToValidate.DeclarationUcr))
                return true;

            InvalidMessage = "Declaration UCR [44] is required.";
            return false;
        }
    }
}
