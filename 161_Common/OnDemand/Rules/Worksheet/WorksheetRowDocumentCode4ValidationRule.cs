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
    ///     A class to validate the field: DocumentCode4 on WorksheetRow
    /// </summary>
    public class WorksheetRowDocumentCode4ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        ///     The Sequoia entity lookup service to use
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="lookupService"></param>
        public WorksheetRowDocumentCode4ValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        ///     The validation types this rule validates for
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
        ///     The validation level of this rule
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        ///     The error message to show when this rule fails
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowDocumentCode4ValidationRuleErrorMessage; }
        }

        /// <summary>
        ///     The implementation of the validation for this rule type
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <param name="context"> </param>
        /// <returns>true if valid, false otherwise</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.DocumentCode4?.Trim()))
            {
                return true;
            }

            var parentWorksheet = objectToValidate.Parent as IWorksheetHeader;
            if (parentWorksheet == null)
            {
                return false;
            }

            var worksetTypePredicate = parentWorksheet.WorksheetType?.Trim() == "Import"
                ? "[IsImport] = true"
                : "[IsExport] = true";

            var query = new SequoiaQuery(string.Format(
                "([Code] = '{0}' and {1} and [IsItemLevel] = true)",
                objectToValidate.DocumentCode4.Replace("'", "''"),
                worksetTypePredicate));

            var result = m_LookupService.Lookup(typeof (IDocumentCodeLookup), query).ToList();
            return result.Any();
        }
    }
}
