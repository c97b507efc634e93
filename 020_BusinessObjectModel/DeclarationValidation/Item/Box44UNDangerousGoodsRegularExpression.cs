/*
 * Checks that an item's UN dangerous goods code, when given, is exactly four digits; null or empty
 * codes pass.
 */
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44UnDangerousGoodsRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ECR,
                               DeclarationTypeConstants.ELP,
                               DeclarationTypeConstants.EFD,
                               DeclarationTypeConstants.ESP
                           };
            }
        }
        /// <summary>
        /// Error type, so a malformed code counts as a failed validation rather than an alert.
        /// </summary>
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "UNDangerousGoodsValid"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Null and empty are treated alike, which leaves the field optional for these
            // declaration types.
            if (string.IsNullOrEmpty(objectToValidate.UNDangerousGoods))
            {
                return true;
            }
            // The pattern is anchored at both ends. So 1203 passes, while 123, 12034, 12A3 or a
            // code with surrounding spaces fail.
            if (RegexLibrary.TestValid("^[0-9]{4}$", objectToValidate.UNDangerousGoods))
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Dangerous Goods [44] code must be exactly 4 digits.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
