/*
 * For FSD and the two consolidation types listed, rejects any item whose preference code is set.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box36NoPreferenceCode : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.FSD,//Frontier Simplified Declaration
							   DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD//Consolidation
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoPreferenceCode"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is set before the test, so it is already in place when the method
            // returns false.
            InvalidMessage = string.Format("Item {0}: Preference [36] must not be completed.", objectToValidate.ItemNumber);
            // Passes only when IsBusinessObjectNull reports the PreferenceCode as empty, so any
            // populated preference fails the item.
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PreferenceCode);
        }
    }
}
