/*
 * Validation rule for account notes that passes only when the note's text is non-empty and
 * otherwise fails with a resource message.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.CrmValidation.AccountNoteValidation
{
    internal class ClientNotesTextMandatoryRule : IValidationRule
    {
        #region Implementation of IValidationRule

        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.ClientNotesTextMandatoryRuleErrorMessage;
            }
        }

        public int RuleType
        {
            get
            {
                return 40;
            }
        }

        public string RuleName
        {
            get
            {
                return "ClientNotesTextMandatoryRule";
            }
        }

        public string RulePropertyPath
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Throws ArgumentException for an argument that is not an AccountNote or that the null
        /// check rejects. The text test uses IsNullOrEmpty, so text made only of whitespace still
        /// passes.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            var accountNote = objectToValidate as AccountNote;
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate as AccountNote))
            {
                throw new System.ArgumentException("objectToValidate");
            }

            return !string.IsNullOrEmpty(accountNote.ClientNote);
        }

        #endregion
    }
}
