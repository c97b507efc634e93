/*
 * Reports an Error on edit and commit when a row's PackageKind has three or more characters. A
 * null or empty value passes. The message is formatted with the row's LineNumber at the moment of
 * failure and stored in a field, which ErrorMessage then returns.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowPackageKindLengthValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Written only when a row fails and never reset. It is null before any failure and keeps
        /// the last failing row's text afterwards.
        /// </summary>
        private string m_ErrorMessage;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Edit; yield return ValidationType.Commit; }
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
            // Example: "AB" (length 2) passes, and "ABC" (length 3) fails.
            if (!string.IsNullOrEmpty(objectToValidate.PackageKind) && (objectToValidate.PackageKind.Length >= 3))
            {
                m_ErrorMessage = string.Format(Resources.WorksheetRowPackageKindLengthValidationRuleErrorMessage,
                                               objectToValidate.LineNumber);

                return false;
            }

            return true;
        }
    }
}
