/*
 * Reuses the server rule's check of warehouse site and identity, and its error message. It runs
 * that check only on Edit and reports it as an error, where the base rule gives a warning at
 * Commit.
 */
#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// 11.5.3 WorksheetHeaderWarehouseIdentityClientValidationRule
    /// </summary>
    public class WorksheetHeaderWarehouseIdentityClientValidationRule : WorksheetHeaderWarehouseIdentityServerValidationRule
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }
    }
}
