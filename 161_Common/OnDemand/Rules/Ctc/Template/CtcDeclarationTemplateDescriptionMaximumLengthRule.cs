using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Template
{
    public class CtcDeclarationTemplateDescriptionMaximumLengthRule : OnDemandValidationRuleBase<ICtcDeclarationTemplate>
    {
        const int MAX_LENGTH = 200;

        /// <summary>
        /// Gets the type of validations that a rule can validate.  The sequoia has 3 types
        /// of validations.   
        /// 
        ///    Edit - Only the immediate node and itself should be validated and continuously.
        ///    
        ///    Commit - only the immediate node and its children should be validated when something
        ///             is saved onto the datasource.
        /// 
        ///    Send - This should run all validation the entity requires to validate
        ///           itsefl against sequoia.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;  // Run when a commit is performed
                yield return ValidationType.Send;    // Should run all validation process in this validation type such as required, flag rules and etc.
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Properties.Resources.CtcDeclarationTemplateDescriptionExceedsMaximumLengthErrorMessage; }
        }

        public override bool DoValidation( ICtcDeclarationTemplate objectToValidate, IValidationContext context )
        {
            // This validation rule is relevant only to CTC.
            if ( string.IsNullOrEmpty( objectToValidate.Description ) )
            {
                return true;
            }

            return objectToValidate.Description.Length <= MAX_LENGTH;
        }
    }
}
