/*
 * Warns on Edit, Commit and Send when a worksheet header's warehouse identity and site short code
 * do not together name an existing warehouse site. When both fields are filled in, the injected
 * lookup service is queried for a warehouse site lookup record that matches both.
 * WorksheetHeaderClientWarehouseSiteValidationRule shares the error message but checks the short
 * code alone and raises an error.
 */
#region using

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// 11.5.2 WorksheetHeaderWarehouseSiteValidationRule
    /// </summary>
    public class WorksheetHeaderWarehouseSiteValidationRule : OnDemandValidationRuleBase<IWorksheetHeader>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Warn;
            }
        }

        public override string ErrorMessage
        {
            get { return Resources.WarehouseSiteDoesNotExistValidationError; }
        }

        public WorksheetHeaderWarehouseSiteValidationRule(ISequoiaEntityLookupService lookupService) 
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            // Empty fields are not checked here; the warehouse identity rules report a site given
            // without an identity.
            if (string.IsNullOrEmpty(objectToValidate.WarehouseSite) || string.IsNullOrEmpty(objectToValidate.WarehouseIdentity))
            {
                return true;
            }
            // WarehouseIdentity is compared with the WarehouseAuthorisation column, and both
            // values have their single quotes doubled. For example, identity A1 and site S'2 give
            // [WarehouseAuthorisation] = 'A1' AND [ShortCode] = 'S''2'.
            if (!m_LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery(string.Format(@"[WarehouseAuthorisation] = '{0}' AND [ShortCode] = '{1}'", objectToValidate.WarehouseIdentity.Replace("'", "''"), objectToValidate.WarehouseSite.Replace("'", "''")))).Any())
            {
                return false;
            }
            return true;
        }
    }
}
