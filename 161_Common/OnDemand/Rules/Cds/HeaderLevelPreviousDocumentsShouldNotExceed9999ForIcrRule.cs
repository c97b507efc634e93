/*
 * Error-level rule, checked on Edit, Commit and Send, that caps a CDS declaration's
 * PreviousDocuments at 9999 entries for one internal declaration type known by a fixed Id.
 * Declarations with no type, no list, or another type pass without being counted.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    /// <summary>
    /// Rule for checking the validity of CDS Previous Documents list size of CDS Declaration
    /// </summary>
    public class HeaderLevelPreviousDocumentsShouldNotExceed9999ForIcrRule : OnDemandValidationRuleBase
        <ICdsDeclaration>
    {
        public override string ErrorMessage
        {
            get
            {
                return
                    Resources.
                    HeaderLevelPreviousDocumentsShouldNotExceed9999ForIcrRuleErrorMessage;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Yielded in the order Edit, Commit, Send each time the property is enumerated.
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override bool DoValidation(ICdsDeclaration objectToValidate, IValidationContext context)
        {
            // A null type or a null list leaves nothing to compare or count, so the rule passes
            // instead of reading .Id or .Count on null.
            if (objectToValidate.InternalDeclarationType == null || objectToValidate.PreviousDocuments == null)
                return true;
            // The cast throws InvalidCastException if the type does not implement
            // IUniqueIdentifier, and the Guid is parsed again on every call.
            if (((IUniqueIdentifier)objectToValidate.InternalDeclarationType).Id !=
                Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"))
                return true;
            // The bound is inclusive, so 9999 documents pass and 10000 fail.
            return objectToValidate.PreviousDocuments.Count <= 9999;
        }
    }
}
