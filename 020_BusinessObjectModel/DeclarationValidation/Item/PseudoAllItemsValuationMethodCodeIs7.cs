using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Supplies a value for the PseudoAllItemsValuationMethodCodeIs7 state which 
    /// indicates whether all declaration items have a valuation code of '7'.
    /// </summary>
    public class PseudoAllItemsValuationMethodCodeIs7 : DeclarationValidationRuleBase<DeclarationItem>
    {
        #region Overrides of DeclarationValidationRuleBase<DeclarationItem>

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                {
                    DeclarationTypeConstants.IFW,
                    DeclarationTypeConstants.IFD,
                    DeclarationTypeConstants.ISW,
                    DeclarationTypeConstants.ISD
                };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Information; }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "PseudoAllItemsValuationMethodCodeIs7"; }
        }

        /// <summary>
        /// Test the supplied declaration item's valuation method, 
        /// and if applicable, set the PseudoAllItemsValuationMethodCodeIs7 state.
        /// </summary>
        /// <param name="objectToValidate">The declaration item which will be tested.</param>
        /// <returns>
        /// As this rule is only used to populate a state value which is used in other 
        /// rules, it always returns true.
        /// </returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            //if this is the first decItem being processed, there will be no value in state
            if (!State.BooleanValues.ContainsKey(RuleName))
                State.BooleanValues.Add(RuleName, objectToValidate.ValuationMethod.Code == "7");
            else
                //if this item doesn't have a code of '7', set the dictionary value to false
                if (State.BooleanValues[RuleName] && objectToValidate.ValuationMethod.Code != "7")
                    State.BooleanValues[RuleName] = false;

            return true;
        }

        #endregion
    }
}
