using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Validation rule 440
    /// Box 62 - Air transport Cost Not Required If Tpt Mode Not Equal 4
    /// </summary>
    public class Box62AirTransportCostsMustBeBlankIfTptModeNotEqual4 : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new [] { DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD }; }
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
            get { return "AirTransportCostsMustBeBlankIfTptModeNotEqual4"; }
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
            // Rule
            if (!objectToValidate.AirTransportCosts.HasValue)
                return true;

            // Prerequisites
            if (!objectToValidate.SadHeader.BorderTransportMode.IsBusinessObjectNull() && objectToValidate.SadHeader.BorderTransportMode.Code == "4")
                return true;

            InvalidMessage = "AirTransport Costs [62] are not required if Transport Mode [25] is '1', '2', '3', '5', '7', '8' or '9'.";
            return false;
        }

        #endregion
    }
}
