/*
 * Same check as the first-prefix consignee rule, applied to the second prefix. If the second
 * prefix is set and is neither A nor D, SecondDefermentNumber must not be null or empty.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48SecondDanShouldBelongToConsignee : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "Box48SecondDanShouldBelongToConsignee"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // A missing second prefix, or one that is the A or D row instance for this
            // PersistenceManager, passes straight away.
            if(BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.SecondDanPrefix) ||
                ReferenceEquals(objectToValidate.SecondDanPrefix, DanPrefixDataRow.A(objectToValidate.PersistenceManager)) ||
                ReferenceEquals(objectToValidate.SecondDanPrefix, DanPrefixDataRow.D(objectToValidate.PersistenceManager))
                )
            {
                return true;
            }

            // Any non-empty second number passes. For example, prefix C with '' fails and with
            // '42' passes.
            if(!string.IsNullOrEmpty(objectToValidate.SecondDefermentNumber))
            {
                return true;
            }

            InvalidMessage = "Deferment Number [48] must belong to the Consignee [08] when  Second Deferment Prefix [48] is 'B' or 'C'.";
            return false;
        }
    }
}
