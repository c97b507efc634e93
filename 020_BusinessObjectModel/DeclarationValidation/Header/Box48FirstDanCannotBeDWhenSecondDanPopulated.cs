/*
 * For IFD, ISD, ISW, IFW and ICR declarations, rejects a first DAN prefix equal to
 * DanPrefixDataRow.D when a second DAN prefix is also present.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48FirstDanCannotBeDWhenSecondDanPopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ICR }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "Box48FirstDanCannotBeDWhenSecondDanPopulated"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Passes when the first prefix is anything other than D, or when there is no second
            // prefix; so D alone passes, while D with any second prefix fails. The D row is
            // fetched through the header's persistence manager.
            if (objectToValidate.FirstDanPrefix != DanPrefixDataRow.D(objectToValidate.PersistenceManager) || objectToValidate.SecondDanPrefix.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Deferment Prefix [48] 'D' may not be used when two First DAN [48] and Second DAN [48] are entered.";
            return false;
        }
    }
}
