/*
 * Checks a worksheet row's second previous-document type against the previous-document-type
 * lookup, warning on Edit or Commit when a non-empty value has no matching code. The injected
 * lookup service is kept in a readonly field and queried once per validation of a filled-in value.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowPreviousDocumentType2ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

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
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowPreviousDocumentType2ValidationRuleErrorMessage; }
        }

        public WorksheetRowPreviousDocumentType2ValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // Null or empty passes with no lookup; whitespace alone is not empty here, so it is
            // trimmed to an empty code and looked up.
            if (!string.IsNullOrEmpty(objectToValidate.PreviousDocument2Type))
            {
                // The trimmed value, with each single quote doubled, becomes the Code filter text,
                // so " AB " gives ([Code] = 'AB').
                var query = new SequoiaQuery(string.Format("([Code] = '{0}')", objectToValidate.PreviousDocument2Type.Trim().Replace("'", "''")));
                // Any single match is enough to pass.
                return m_LookupService.Lookup(typeof(IPreviousDocumentTypeLookup), query).Any();
            }
            return true;
        }
    }
}
