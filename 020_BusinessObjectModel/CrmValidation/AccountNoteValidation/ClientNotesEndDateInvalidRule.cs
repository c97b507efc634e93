using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.CrmValidation.AccountNoteValidation
{
    internal class ClientNotesEndDateInvalidRule : IValidationRule
    {
        #region Implementation of IValidationRule

        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.ClientNotesEndDateInvalidRuleErrorMessage;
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
                return "ClientNotesEndDateInvalidRule";
            }
        }

        public string RulePropertyPath
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool Execute(object objectToValidate)
        {
            var accountNote = objectToValidate as AccountNote;
            if (BusinessObjectFunctions.IsBusinessObjectNull(accountNote))
            {
                throw new System.ArgumentException("objectToValidate");
            }

            if (accountNote.AlertStartDate == null || accountNote.AlertEndDate == null)
            { 
                //Skip if one or both values are null 
                return true;
            }

            //!! Greater than not Greater than or equals to as that would parse dates without time component if 
            //start and end values are the same date
            return accountNote.AlertEndDate.Value > accountNote.AlertStartDate.Value;
        }

        #endregion
    }
}
