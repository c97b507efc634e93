using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP125
    /// Box 65 - NoAllowableDiscount
    /// </summary>
    public class Box65NoAllowableDiscount : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.FSD }; }
        }

        /// <summary>
        /// Rule Type
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        public override string RuleName
        {
            get { return "NoAllowableDiscount"; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The method will run if the rule would have to pass.
        /// The method must return true of false depending on if the rule has passed or not.
        /// </summary>
        /// <param name = "objectToValidate"></param>
        /// <returns>result</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            InvalidMessage = "Allowable Discount Currency [65], Amount and/or Percentage is not allowed.";
            return objectToValidate.DiscountPercent.IsNullOrZero() && objectToValidate.DiscountCurr.IsBusinessObjectNull() && objectToValidate.DiscountAmount.IsNullOrZero();
        }

        #endregion
    }
}
