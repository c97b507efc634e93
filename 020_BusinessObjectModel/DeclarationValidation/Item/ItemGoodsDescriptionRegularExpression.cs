/*
 * Checks an item's goods description against an allowed character set and length, and passes when
 * no description is given.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box31GoodsDescriptionRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ELP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESP }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }
        public override string RuleName { get { return "GoodsDescriptionRegularExpression"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // A null or empty description passes here; whether one is required is left to other
            // rules.
            if(string.IsNullOrEmpty(objectToValidate.GoodsDescription)) return true;

            // The pattern is joined from a verbatim part and an ordinary string, so the character
            // class also holds real carriage return and line feed characters. Multi-line text of 1
            // to 280 characters therefore passes, while 281 characters or any lower-case letter
            // fails.
            if (RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>" + "\r\n" + @"]{1,280}$", objectToValidate.GoodsDescription))
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Goods Description [31] contains invalid characters.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
