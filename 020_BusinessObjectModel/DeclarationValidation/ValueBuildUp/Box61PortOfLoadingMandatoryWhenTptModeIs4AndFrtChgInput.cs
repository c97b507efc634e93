using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP560
    /// Box 61 - Port Of Loading Mandatory When TptMode Is 4 And FrtChgInput
    /// </summary>
    public class Box61PortOfLoadingMandatoryWhenTptModeIs4AndFrtChgInput : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new [] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD }; }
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
            get { return "PortOfLoadingMandatoryWhenTptModeIs4AndFrtChgInput"; }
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
            // prerequisite
            if (objectToValidate.FreightChargeCurr.IsBusinessObjectNull())
                return true;
            if (objectToValidate.FreightChargeAmount.HasValue == false)
                return true;
            if (objectToValidate.SadHeader.BorderTransportMode.IsBusinessObjectNull() || objectToValidate.SadHeader.BorderTransportMode.Code != "4")
                return true;

            // rule
            if (!objectToValidate.AirportOfLoading.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Airport of Loading [61] is required if Transport Mode is '4' and AWB/Freight Charges [63] is completed.";
            return false;
        }

        #endregion
    }
}
