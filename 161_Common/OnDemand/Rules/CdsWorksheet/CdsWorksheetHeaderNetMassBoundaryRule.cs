/*
 * Fails a CDS worksheet header whose NetMass is set and lies outside the inclusive range from zero
 * to 9999999999999999, which is sixteen nines. A missing header or a null NetMass passes. The rule
 * is declared for Edit, Commit and Send at error level, and its message comes from the resource
 * file unchanged.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
    /// <summary>
    /// Validates NetMass.
    /// </summary>
    public class CdsWorksheetHeaderNetMassBoundaryRule : OnDemandValidationRuleBase<ICdsWorksheetHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // All three stages are yielded, so the same bound is declared at edit, commit and
                // send time.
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
            get
            {
                return Properties.Resources.CdsWorksheetHeaderNetMassBoundaryRuleErrorMessage;
            }
        }

        /// <summary>
        /// Example: -1 fails, 0 and 9999999999999999 pass, and 10000000000000000 fails.
        /// </summary>
        public override bool DoValidation(ICdsWorksheetHeader objectToValidate, IValidationContext context)
        {
            if (objectToValidate == null || objectToValidate.NetMass == null)
            {
                // If NetMass is empty, this rule does not apply
                return true;
            }

            // NetMass must be between zero and 9999999999999999
            return objectToValidate.NetMass.Value >= 0 && objectToValidate.NetMass.Value <= 9999999999999999;
        }
    }
}
