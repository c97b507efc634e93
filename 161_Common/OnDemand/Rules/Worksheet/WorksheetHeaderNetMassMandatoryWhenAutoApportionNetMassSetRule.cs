/*
 * Requires a net mass on a worksheet header whose ApportionNetMassByValue flag is set, and raises
 * an error on Edit, Commit and Send. It reads only these two header properties and needs no lookup
 * service.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// 11.5.4 WorksheetHeaderNetMassMandatoryWhenAutoApportionNetMassSetRule
    /// </summary>
    public class WorksheetHeaderNetMassMandatoryWhenAutoApportionNetMassSetRule : OnDemandValidationRuleBase<IWorksheetHeader>
    {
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
                return ValidationLevel.Error; 
            }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetheaderNetMassMandatoryWhenAutoApportionNetMassSetRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            // With the flag off, the rule passes whether NetMass is null or set. With the flag on,
            // only a null NetMass fails, so a value of zero still passes.
            if (objectToValidate.ApportionNetMassByValue)
            {
                if (!objectToValidate.NetMass.HasValue)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
