using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP312
    /// Box 63 - AWB Freight Charge, Air Transport Dependancy
    /// </summary>
    public class Box63AwbFreightChargesDependancy : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] {  DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW }; }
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
            get { return "AwbFreightChargesDependancy"; }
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
            InvalidMessage = "AWB/Freight Charge Currency [63] has been populated.  Either Air Transport Costs [62] or Frieght Charge Amount [63] must be greater than 0.";
            return objectToValidate.FreightChargeCurr.IsBusinessObjectNull() || (!objectToValidate.AirTransportCosts.IsNullOrZero() || !objectToValidate.FreightChargeAmount.IsNullOrZero()); 
        }

        #endregion
    }
}
