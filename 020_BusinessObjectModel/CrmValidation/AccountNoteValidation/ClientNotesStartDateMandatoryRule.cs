/*
 * Validation rule for account notes that passes when the note's alert start date is set and
 * otherwise fails with a resource message.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.CrmValidation.AccountNoteValidation
{
    internal class ClientNotesStartDateMandatoryRule : IValidationRule
    {
        #region Implementation of IValidationRule

        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.ClientNotesStartDateMandatoryRuleErrorMessage;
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
                return "ClientNotesStartDateMandatoryRule";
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
        /// Throws ArgumentException, rather than returning false, when the argument is not an
        /// AccountNote or the null check rejects it. Otherwise any non-null AlertStartDate passes,
        /// whatever its value.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            var accountNote = objectToValidate as AccountNote;
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate as AccountNote))
            {
                throw new System.ArgumentException("objectToValidate");
            }

            return accountNote.AlertStartDate != null;
        }

        #endregion
    }
}
