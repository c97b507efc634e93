using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    /// <summary>
    /// Represents Scenario EP100
    /// Box 64 - AWB Frieght Charge Not Valid For Freight Appportionment.
    /// </summary>
    public class Box64FreightApportionmentNotValidForValuationMethod : DeclarationValidationRuleBase<ValueBuildup>
    {
        #region Properties

        /// <summary>
        /// Validation Context
        /// </summary>
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW }; }
        }

        /// <summary>
        /// Rule Type
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// The Process Type
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        public override string RuleName
        {
            get { return "Box64FreightApportionmentNotValidForValuationMethod"; }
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
            if (string.IsNullOrEmpty(objectToValidate.FreightApportionmentCode))
                return true;

            // rule
            bool allItemsValuationMethodCodeIs7;
            State.BooleanValues.TryGetValue("PseudoAllItemsValuationMethodCodeIs7", out allItemsValuationMethodCodeIs7);
            if (!allItemsValuationMethodCodeIs7)
                return true;

            InvalidMessage = "Freight Apportionment [64] must not be set when Valuation Method [43] is '7' on each item.";
            return false;
        }

        #endregion
    }
}
