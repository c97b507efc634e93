/*
 * Fails a CDS declaration whose first declaration item has more than 99 previous documents, but
 * only when the internal declaration type carries one fixed Id. The check runs on edit, commit and
 * send at error level.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Item level Previous Documents should not exceed 99 for declarations of Internal declaration type ICR
    /// </summary>
    public class ItemLevelPreviousDocumentsShouldNotExceed99ForIcrRule : OnDemandValidationRuleBase<ICdsDeclaration>
    {
        #region properties

        public override string ErrorMessage => Resources.ItemLevelPreviousDocumentsShouldNotExceed99ForIcrRuleErrorMessage;

        public override ValidationLevel ValidationLevel => ValidationLevel.Error;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }
        #endregion

        #region methods

        public override bool DoValidation(ICdsDeclaration objectToValidate, IValidationContext context)
        {
            // A declaration with no internal declaration type passes before its Id is read, which
            // also keeps the next check from dereferencing null.
            if (objectToValidate.InternalDeclarationType == null)
            {
                return true;
            }

            // Check the declaration has an 'ICR' internal declaration type
            if (objectToValidate.InternalDeclarationType.Id != Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"))
            {
                // A declaration whose type has any other Id passes without its items being
                // inspected.
                return true;
            }

            // Only the first item is counted, and the short-circuit order matters because indexing
            // [0] on an empty list would throw. Example: item 0 with 100 previous documents fails,
            // with 99 it passes, and items after the first are never checked.
            if (objectToValidate.DeclarationItems == null
                || !objectToValidate.DeclarationItems.Any()
                || objectToValidate.DeclarationItems[0].PreviousDocuments == null)
            {
                return true;
            }

            return objectToValidate.DeclarationItems[0].PreviousDocuments.Count <= 99;
        }
        #endregion
    }
}
