using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Checklist Point 2
    /// Box 63 - AWB Freight Charges Not Required
    /// </summary>
    public class Box63AwbFreightChargesNotRequired : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ICR}; }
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
            get { return "AwbFreightChargesNotRequired"; }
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
            InvalidMessage = "AWB/Freight Charges [63] must not be completed.";
            return objectToValidate.FreightChargeAmount.IsNullOrZero() && objectToValidate.FreightChargeCurr.IsBusinessObjectNull();
        }

        #endregion
    }
}
