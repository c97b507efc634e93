using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP141
    /// Box 65b - Check that the Discount Percent Calculation is valid.
    /// </summary>
    public class Box65BValidAllowableDiscountPercent : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties
        
        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new [] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW }; }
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
            get { return "ValidAllowableDiscountPercent"; }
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
            InvalidMessage = "Allowable Discount Percentage [65b] must be between 000.01 and 999.99.";
            return objectToValidate.DiscountPercent.HasValue ? (objectToValidate.DiscountPercent.Value > 0 && RegexLibrary.TestValid("^(?!^0*$)(?!^0*\\.0*$)^\\d{0,3}(\\.\\d{1,2})?$", Convert.ToString(objectToValidate.DiscountPercent.Value))) : true;
        }

        #endregion
    }
}
