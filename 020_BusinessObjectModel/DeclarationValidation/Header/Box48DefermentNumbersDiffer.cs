/*
 * Fails when the first and second deferment numbers are both filled in and identical. A header
 * where either number is null or empty passes without a comparison.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48DefermentNumbersDiffer : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "DefermentNumbersDiffer"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if(string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber))
            {
                return true;
            }

            if(string.IsNullOrEmpty(objectToValidate.SecondDefermentNumber))
            {
                return true;
            }

            // The comparison is ordinal and case-sensitive: '123A' against '123a' passes, while
            // '123A' against '123A' fails.
            if (objectToValidate.FirstDefermentNumber != objectToValidate.SecondDefermentNumber)
            {
                return true;
            }

            InvalidMessage = "First DAN [48] and Second DAN [48] number must not be the same.";
            return false;
        }
    }
}
