/*
 * Reports an error during Edit, Commit and Send validation when a declaration item's customs
 * procedure code is present but not exactly seven characters long. The message is formatted with
 * that item's number.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class CustomsProcedureCodeLengthValidationRule : OnDemandValidationRuleBase<IGbDeclarationItem>
    {
        private string m_ErrorMessage;

        #region IValidationRule

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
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

        public override bool DoValidation(IGbDeclarationItem objectToValidate, IValidationContext context)
        {
            // A missing or empty code passes, because this rule checks length only, not presence.
            if (string.IsNullOrEmpty(objectToValidate.CustomsProcedureCode)) return true;
            // For example a seven-character code passes, while a six- or eight-character code
            // falls through to the error.
            if (objectToValidate.CustomsProcedureCode.Length == 7) return true;

            m_ErrorMessage = string.Format(Resources.CustomsProcedureCodeLengthValidationRuleErrorMessage, objectToValidate.ItemNumber);
            return false;
        }

        #endregion
    }
}
