/*
 * For IFD, ISD, ISW, IFW and ICR declarations, checks which pairings of first and second DAN
 * prefixes are allowed once a second prefix is present, comparing each against prefix rows fetched
 * through the header's persistence manager.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48FirstAndSecondDanMustBeDeclarantAndConsignee : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ICR }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "Box48FirstAndSecondDanMustBeDeclarantAndConsignee"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Without a second DAN prefix there is no pairing to check.
            if (objectToValidate.SecondDanPrefix.IsBusinessObjectNull())
                return true;

            // A first prefix of A with a second prefix other than A passes.
            if (objectToValidate.FirstDanPrefix == DanPrefixDataRow.A(objectToValidate.PersistenceManager) &&
                objectToValidate.SecondDanPrefix != DanPrefixDataRow.A(objectToValidate.PersistenceManager))
                return true;

            // A second prefix of A passes only when the first is B or C; e.g. A with A, or D with
            // A, falls through to the failure.
            if (objectToValidate.SecondDanPrefix == DanPrefixDataRow.A(objectToValidate.PersistenceManager))
                if (objectToValidate.FirstDanPrefix == DanPrefixDataRow.B(objectToValidate.PersistenceManager) ||
                    objectToValidate.FirstDanPrefix == DanPrefixDataRow.C(objectToValidate.PersistenceManager))
                    return true;

            // Every other pairing, such as a first prefix of D with a second of B, ends here.
            InvalidMessage = "Where First DAN [48] and Second DAN [48] are entered, both must belong to either the Declarant [14] or Consignee [08] account.";
            return false;
        }
    }
}
