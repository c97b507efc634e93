/*
 * Error-level rule that requires an Importer on a CDS account relationship for Edit, Commit and
 * Send validation. It reports the resource message below, and DoValidation returns true whenever
 * Importer is non-null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    /// <summary>
    /// Rule for checking the mandatory validity of Importer of CDS Account Relationship Import Declaration
    /// </summary>
    public class AccountRelationshipImporterMandatoryRule : OnDemandValidationRuleBase<ICdsAccountRelationship>
    {
        public override string ErrorMessage
        {
            get
            {
                return Resources.
                    CdsAccountRelationshipImporterMandatoryValidationRuleErrorMessage;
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
                // The three types are produced by an iterator, in this order, every time the
                // property is enumerated.
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override bool DoValidation(Entities.Cds.ICdsAccountRelationship objectToValidate,
            IValidationContext context)
        {
            // objectToValidate is dereferenced directly, so callers must not pass null; a null
            // Importer yields false.
            return objectToValidate.Importer != null;
        }
    }
}
