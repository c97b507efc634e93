using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP84
    /// Box 62 - Air Transport Costs Mandatory When Airport Of Loading Is Declared
    /// </summary>
    public class Box62AirTransportCostsIsMandatory : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new [] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW }; }
        }

        /// <summary>
        /// Rule Type
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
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
            InvalidMessage = "Air Transport Costs [62] is required if Airport of Loading [61] is declared."; 
            if(objectToValidate.AirportOfLoading.IsBusinessObjectNull() || objectToValidate.SadHeader.BorderTransportMode.Code != "4")
                return true;

            return !objectToValidate.AirTransportCosts.IsNullOrZero();
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        public override string RuleName
        {
            get { return "AirTransportCostsMandatory"; }
        }

        #endregion
    }
}
