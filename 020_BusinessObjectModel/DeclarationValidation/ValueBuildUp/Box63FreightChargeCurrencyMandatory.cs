using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP604
    /// Box 63 - Check that the Freight Charge Currency is valid.
    /// </summary>
    public class Box63FreightChargeCurrencyMandatory : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new [] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW }; }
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
            get { return "FreightChargeCurrencyMandatory"; }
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
            // Prerequisite
            if (objectToValidate.AirportOfLoading.IsBusinessObjectNull())
                return true;

            // Rule
            if (!objectToValidate.FreightChargeCurr.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Freight Charge Currency [63] is required if [61] Airport of Loading is complete.";
            return false;
        }

        #endregion
    }
}
