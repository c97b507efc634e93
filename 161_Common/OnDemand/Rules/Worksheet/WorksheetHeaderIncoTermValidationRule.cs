using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// validate whether the inco term exists in the inco term lookup.
    /// </summary>
    public class WorksheetHeaderIncoTermValidationRule : OnDemandValidationRuleBase<IWorksheetHeader>
    {
        #region Fields

        private readonly ISequoiaEntityLookupService m_LookupService;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a collection of ValidationTypes this rule applies to.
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
        /// Get severity level for this rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// Returns error message for validation failure.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.WorksheetHeaderIncoTermValidationRuleErrorMessage; }
        }

        #endregion

        #region C'tor

        /// <summary>
        /// initialize validation rule
        /// </summary>
        /// <param name="lookupService">Lookup service used to call compound lookup</param>
        public WorksheetHeaderIncoTermValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        #endregion

        #region Methods

        /// <summary>
        /// this method performs the evaluations of the rule on the supplied object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Additional information that can be used by the rule for the validation.</param>
        /// <returns>A boolean flag indicating whether the object state is compliant with this rule.</returns>
        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            if (!string.IsNullOrEmpty(objectToValidate.IncoTerm))
            {
                // a quote can never be part of a valid inco term and would break out of the query literal
                if (objectToValidate.IncoTerm.Contains("'"))
                {
                    return false;
                }

                ISequoiaQuery query = new SequoiaQuery(string.Format("([IncoTerm] = '{0}')", objectToValidate.IncoTerm));
                return m_LookupService.Lookup(typeof(IIncoTermLookup), query).Any();
            }

            return true;
        }

        #endregion
    }
}
