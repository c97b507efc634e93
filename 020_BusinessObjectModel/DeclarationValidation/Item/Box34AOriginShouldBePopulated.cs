/*
 * Fails an item of the listed declaration types when its origin country is the null business
 * object, and names the item number in the message.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box34AOriginShouldBePopulated : DeclarationValidationRuleBase<DeclarationItem>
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
                               DeclarationTypeConstants.ISW
                           };
            }
        }
        /// <summary>
        /// The Error type means a missing origin is reported as an error, even though the message
        /// only says it "may be required".
        /// </summary>
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "OriginShouldBePopulated"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Only presence is checked here; the country's code is not inspected, so any non-null
            // country object passes.
            if (!objectToValidate.OriginCountry.IsBusinessObjectNull())
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Origin [34a] may be required.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
