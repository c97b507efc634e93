/*
 * When the second deferment prefix is the A row, SecondDefermentNumber must be filled in. Every
 * other prefix passes.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48SecondDanShouldBelongToDeclarant : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ICR }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "DeclarantSecondDeferment"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Unlike the first-prefix rule, there is no separate IsBusinessObjectNull test. The
            // prefix only needs not to be the A row instance to pass.
            if (!ReferenceEquals(objectToValidate.SecondDanPrefix, DanPrefixDataRow.A(objectToValidate.PersistenceManager)))
            {
                return true;
            }

            // Only emptiness is checked: null or '' fails, and any other text passes.
            if(!string.IsNullOrEmpty(objectToValidate.SecondDefermentNumber))
            {
                return true;
            }

            InvalidMessage = "First DAN [48] must belong to Declarant [14] when Second DAN Prefix [48] is 'A'.";
            return false;
        }
    }
}
