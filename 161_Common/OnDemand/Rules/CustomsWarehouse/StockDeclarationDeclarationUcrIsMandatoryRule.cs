/*
 * Checks that a stock record that is not duty paid has a declaration UCR on its stock declaration.
 * A failure is reported at error level during commit, edit and send. Duty-paid records pass
 * without any check.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockDeclarationDeclarationUcrIsMandatoryRule : OnDemandValidationRuleBase<IStockRecord>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Edit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockDeclarationDeclarationUcrIsMandatoryRuleErrorMessage; }
        }


        public override bool DoValidation(IStockRecord objectToValidate, IValidationContext context)
        {
            // Duty-paid records are exempt, so their stock declaration is never read.
            if (objectToValidate.DutyPaid)
            {
                return true;
            }
            // The null-conditional treats a missing stock declaration like a null or empty UCR, so
            // any of the three fails the rule.
            return !string.IsNullOrEmpty(objectToValidate.StockDeclaration?.DeclarationUcr);
        }
    }
}
