/*
 * Rule on the first deferment prefix. When it is the D row, the header must use the TradersOwn
 * representation and have an empty declarant party. Any other prefix, including none, passes.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48ConsigneeAsDeclarantDeferment : DeclarationValidationRuleBase<SadHeader>
    {

        public override string[] ValidationContext
        {
            get { return new[] { 
                DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, 
                DeclarationTypeConstants.ICR, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ConsigneeAsDeclarantDeferment"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Representation [14] must be '1' and Declarant [14] should not be completed when  Deferment Prefix [48] is D.";

            // All rows are compared by instance for this PersistenceManager. If the prefix is not
            // D, the rule passes at once. With D, it passes only when Representation is TradersOwn
            // and DeclarantParty.IsEmpty() is true. For example, D with TradersOwn but a filled
            // declarant fails.
            return !ReferenceEquals(objectToValidate.FirstDanPrefix, DanPrefixDataRow.D(objectToValidate.PersistenceManager)) ||
                      (
                        ReferenceEquals(objectToValidate.FirstDanPrefix, DanPrefixDataRow.D(objectToValidate.PersistenceManager)) &&
                        ReferenceEquals(objectToValidate.Representation, RepresentationDataRow.TradersOwn(objectToValidate.PersistenceManager)) &&
                        objectToValidate.DeclarantParty.IsEmpty());
            
        }

    }
}
