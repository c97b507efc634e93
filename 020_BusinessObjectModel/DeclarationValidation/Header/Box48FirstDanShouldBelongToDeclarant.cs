/*
 * When the first deferment prefix is the A row, FirstDefermentNumber must be filled in. A missing
 * prefix, or any other prefix, passes without looking at the number.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48FirstDanShouldBelongToDeclarant : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "Box48FirstDanShouldBelongToDeclarant"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // The null test comes first, and any prefix that is not the same instance as the A row
            // for this PersistenceManager passes.
            if(
                BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.FirstDanPrefix) ||
                !ReferenceEquals(objectToValidate.FirstDanPrefix, DanPrefixDataRow.A(objectToValidate.PersistenceManager))
              )
            {
                return true;
            }

            // Presence is all that is checked: with prefix A, '123' passes and null or '' fails.
            if(!string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber))
            {
                return true;
            }

            InvalidMessage = "First DAN [48] must belong to the Declarant [14] when Deferment Prefix [48] is 'A'.";
            return false;
        }
    }
}
