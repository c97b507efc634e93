using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    ///     Requirement 506 Declaration Badge Code	
    /// </summary>
    public class DeclarationBadgeIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        /// <summary>
        /// Gets the validation context. This represents the declaration types for which
        /// this rule should be applied to.
        /// </summary>
        /// <returns></returns>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.IFW, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD };
            }
        }

        /// <summary>
        /// Gets the type of the rule, which is used to determine how the failures are displayed
        /// to the customer.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Alert;
            }
        }

        /// <summary>
        /// Gets the name of the rule.
        /// </summary>
        /// <value>The name of the rule.</value>
        public override string RuleName
        {
            get
            {
                return "DeclarationBadgeCodeMandatory";
            }
        }

        /// <summary>
        /// Checks this instance.
        /// </summary>
        /// <returns></returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            if ( ! BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.Badge))
            {
                return true;
            }

            InvalidMessage = "A Badge is required.";
            return false;
        }
    }
}
