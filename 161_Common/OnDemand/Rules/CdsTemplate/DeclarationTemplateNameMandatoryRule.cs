/*
 * Requires a name on a CDS declaration template, giving an error-level result on edit, commit and
 * send when the name is null or empty.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsTemplate
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class DeclarationTemplateNameMandatoryRule : OnDemandValidationRuleBase<ICdsDeclarationTemplate>
    {
        #region properties

        public override string ErrorMessage => Resources.DeclarationTemplateNameMandatoryValidationRuleErrorMessage;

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

        /// <summary>
        /// Only null and empty names fail. A name made only of spaces is not trimmed and therefore
        /// passes.
        /// </summary>
        public override bool DoValidation(ICdsDeclarationTemplate objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Name);
        }
        #endregion
    }
}
