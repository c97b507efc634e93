/*
 * Rejects, as an error on Edit and Commit, a worksheet row whose tax rate override code is longer
 * than three characters, and builds a message naming that row's line number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowTaxRateOverrideCodeLengthValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Set only when DoValidation fails and never cleared, so ErrorMessage is null before the
        /// first failure and keeps the last failing row's text after later passes.
        /// </summary>
        private string m_ErrorMessage;

        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
        {

            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return m_ErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // Length counts untrimmed characters: "ABC" passes, "ABCD" fails, and null or empty
            // passes.
            if (!string.IsNullOrEmpty(objectToValidate.TaxRateOverrideCode) && 
                objectToValidate.TaxRateOverrideCode.Length > 3)
            {
                m_ErrorMessage = string.Format(Resources.WorksheetRowTaxRateOverrideCodeLengthValidationRuleErrorMessage, objectToValidate.LineNumber);
                return false;
            }

            return true;
        }

    }
}
