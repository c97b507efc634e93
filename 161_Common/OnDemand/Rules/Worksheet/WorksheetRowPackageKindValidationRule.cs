/*
 * Warns when a worksheet row's package kind is not a code in the package-kind lookup. DoValidation
 * quotes the kind into a SequoiaQuery, asks the lookup service supplied at construction, and
 * passes on any hit; the rule applies to Edit and Commit.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowPackageKindValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        #region Fields

        private readonly ISequoiaEntityLookupService m_LookupService;

        #endregion

        #region IValidationRule Members

        /// <summary>
        /// The order is fixed: Edit first, then Commit.
        /// </summary>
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
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowPackageKindValidationRuleErrorMessage; }
        }

        #endregion

        #region Constructor

        public WorksheetRowPackageKindValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Given a type T, containing a type of T, returns true if the rule "holds".
        /// </summary>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // A null or empty kind passes with no lookup. Whitespace counts as a value and is
            // queried untrimmed.
            if (!string.IsNullOrEmpty(objectToValidate.PackageKind))
            {
                // Kind B'X is sent as ([Code] = 'B''X'); the doubled quote keeps it inside the
                // literal.
                var query = new SequoiaQuery(string.Format("([Code] = '{0}')", objectToValidate.PackageKind.Replace("'", "''")));
                return m_LookupService.Lookup(typeof (IPackageKindLookup), query).Any();
            }

            // An unset package kind is allowed.
            return true;
        }

        #endregion
    }
}
