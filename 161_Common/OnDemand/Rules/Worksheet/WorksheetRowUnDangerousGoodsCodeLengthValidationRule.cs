/*
 * Warns on edit or commit when a worksheet row's UN dangerous goods code is present but is not
 * exactly four digits.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowUnDangerousGoodsCodeLengthValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowUnDangerousGoodsCodeLengthValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // Empty codes pass. Otherwise "1203" passes while "123", "12034" and "UN1203" fail,
            // because the pattern is anchored at both ends.
            return string.IsNullOrEmpty(objectToValidate.UnDangerousGoodsCode) || RegexLibrary.TestValid("^[0-9]{4}$", objectToValidate.UnDangerousGoodsCode);
        }
    }
}
