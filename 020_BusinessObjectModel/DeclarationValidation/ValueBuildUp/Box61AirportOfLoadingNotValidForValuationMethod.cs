using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Checklist Point 3.
    /// Box 61 - Airport Of Loading Not Required
    /// </summary>
    public class Box61AirportOfLoadingNotValidForValuationMethod : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD}; }
        }

        /// <summary>
        /// The Process Type
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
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
            get { return "AirportOfLoadingNotRequired2"; }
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
            InvalidMessage = "Airport of Loading [61] must not be completed if Valuation Method [43] is '7'.";
            return objectToValidate.AirportOfLoading.IsBusinessObjectNull() || !State.BooleanValues["PseudoAllItemsValuationMethodCodeIs7"];
        }

        #endregion        
    }
}
