/*
 * For EFD and ESP declarations, decides from the third character of the header sub-division code
 * whether a goods location (Box 30) is required.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box30GoodsLocationMandatoryForSubDivision : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP}; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "MandatoryArrivedGoodsLocation"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // No sub-division means the rule does not apply and passes.
            if (objectToValidate.SubDivision.IsBusinessObjectNull())
                return true;

            // Character index 2 is read, e.g. a code "XYD" gives "D"; D, F, K, Y and Z pass
            // whether or not a goods location is present.
            if (new[] {"D", "F", "K", "Y", "Z"}.Contains(objectToValidate.SubDivision.SubDivision.Substring(2, 1)))
                return true;

            // A, C and J pass only when a goods location is also set; any other third character
            // fails even with one.
            if (new[] {"A", "C", "J"}.Contains(objectToValidate.SubDivision.SubDivision.Substring(2, 1)) && !objectToValidate.GoodsLocation.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Goods Location [30] is required if goods are arrived in Declaration Type [01].";
            return false;
        }
    }
}
