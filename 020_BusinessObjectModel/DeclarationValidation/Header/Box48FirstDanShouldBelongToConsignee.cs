/*
 * Looks at the first deferment prefix. If a prefix is set and it is neither the A nor the D row,
 * FirstDefermentNumber must not be null or empty. Every other combination passes.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48FirstDanShouldBelongToConsignee : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ICR }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "Box48FirstDanShouldBelongToConsignee"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Prefix rows are compared by reference to those DanPrefixDataRow returns for this
            // PersistenceManager. A missing prefix, A or D ends the rule with a pass.
            if(
                BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.FirstDanPrefix) ||
                ReferenceEquals(objectToValidate.FirstDanPrefix, DanPrefixDataRow.A(objectToValidate.PersistenceManager)) ||
                ReferenceEquals(objectToValidate.FirstDanPrefix, DanPrefixDataRow.D(objectToValidate.PersistenceManager))
              )
            {
                return true;
            }

            // Only presence is tested. With a prefix such as B, the number '123' passes and ''
            // fails, whatever party the number belongs to.
            if(!string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber))
            {
                return true;
            }

            InvalidMessage = "Deferment Number[48] must belong to the Consignee [08] when Deferment Prefix [48] is 'B' or 'C'.";
            return false;
        }
    }
}
