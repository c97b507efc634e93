/*
 * Validation rule for account notes that passes only when the note has a non-empty subject and
 * otherwise fails with a resource message.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.CrmValidation.AccountNoteValidation
{
    internal class ClientNotesSubjectMandatoryRule : IValidationRule
    {
        #region Implementation of IValidationRule

        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.ClientNotesSubjectMandatoryRuleErrorMessage;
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
                return "ClientNotesSubjectMandatoryRule";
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
        /// check rejects. The subject test uses IsNullOrEmpty, so a subject made only of spaces
        /// still passes.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            var accountNote = objectToValidate as AccountNote;
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate as AccountNote))
            {
                throw new System.ArgumentException("objectToValidate");
            }

            return !string.IsNullOrEmpty(accountNote.Subject);
        }

        #endregion
    }
}
