using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// A class to validate the field: DocumentStatus3 on WorksheetRow
    /// </summary>
    public class WorksheetRowDocumentStatus3ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// The Sequoia entity lookup service to use
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The validation types this rule validates for
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit; 
            }
        }

        /// <summary>
        /// The validation level of this rule
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// The error message to show when this rule fails
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowDocumentStatus3ValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lookupService"></param>
        public WorksheetRowDocumentStatus3ValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The implementation of the validation for this rule type
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <param name="context"> </param>
        /// <returns>true if valid, false otherwise</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.DocumentStatus3))
            {
                return true;
            }

            var query = new SequoiaQuery(string.Format("([Code] = '{0}')", objectToValidate.DocumentStatus3.Replace("'", "''")));

            var result = m_LookupService.Lookup(typeof(IDocumentStatusLookup), query);
            return result.Any();
        }
   }
}
