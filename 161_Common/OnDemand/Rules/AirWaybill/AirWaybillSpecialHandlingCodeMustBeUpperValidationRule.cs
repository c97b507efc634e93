/*
 * Checks that each of nine special handling codes, when present, is exactly three uppercase
 * letters, on edit and commit. DoValidation clears a shared StringBuilder and then runs
 * ValidateCode for every slot. Each failing slot appends its own line. ErrorMessage returns that
 * text, so it describes only the most recent DoValidation call and must be read after it.
 */
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillSpecialHandlingCodeMustBeUpperValidationRule
        : OnDemandValidationRuleBase<ISpecialHandling>
    {
        /// <summary>
        /// Filled by ValidateCode during DoValidation and read by ErrorMessage. Because it lives on
        /// the instance, each validation replaces the previous text.
        /// </summary>
        private readonly StringBuilder m_ErrorMessageBuilder = new StringBuilder();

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
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return m_ErrorMessageBuilder.ToString(); }
        }

        public override bool DoValidation(ISpecialHandling objectToValidate, IValidationContext context)
        {
            // Clearing first stops a previous object's failures from appearing in this message.
            m_ErrorMessageBuilder.Clear();
            var isValid = ValidateCode(1, objectToValidate.SpecialHandlingCode1);
                // The &= operator calls ValidateCode every time, even after a failure, so every
                // bad slot is reported, not only the first.
                isValid &= ValidateCode(2, objectToValidate.SpecialHandlingCode2);
                isValid &= ValidateCode(3, objectToValidate.SpecialHandlingCode3);
                isValid &= ValidateCode(4, objectToValidate.SpecialHandlingCode4);
                isValid &= ValidateCode(5, objectToValidate.SpecialHandlingCode5);
                isValid &= ValidateCode(6, objectToValidate.SpecialHandlingCode6);
                isValid &= ValidateCode(7, objectToValidate.SpecialHandlingCode7);
                isValid &= ValidateCode(8, objectToValidate.SpecialHandlingCode8);
                isValid &= ValidateCode(9, objectToValidate.SpecialHandlingCode9);

            return isValid;
        }

        private bool ValidateCode(int index, string codeToValidate)
        {
            // An empty slot is unused and passes.
            if (string.IsNullOrEmpty(codeToValidate)) return true;

            // "ABC" passes, but "AB" and "ABCD" fail.
            if (RegexLibrary.TestValid("^[A-Z]{3}$", codeToValidate)) return true;

            // The line break goes before every message except the first. With slots 2 and 5
            // invalid, the text is two lines formatted with 2 and 5.
            if (m_ErrorMessageBuilder.Length > 0) m_ErrorMessageBuilder.AppendLine();

            m_ErrorMessageBuilder.AppendFormat(Resources.AirWaybillSpecialHandlingCodeXMustBeUpperValidationRuleMessage, index);
            return false;
        }
    }
}
