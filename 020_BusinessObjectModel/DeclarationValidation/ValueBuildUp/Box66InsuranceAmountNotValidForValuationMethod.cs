namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.ValueBuildUp
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Insurance Amount field [66] is not greater than 0.00 if the Valuation Method [43] item is '7'.
    /// </summary>
    public class Box66InsuranceAmountNotValidForValuationMethod : DeclarationValidationRuleBase<ValueBuildup>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD };
            }
        }

        /// <summary>
        /// Gets the type of the rule.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Alert; }
        }

        /// <summary>
        /// Gets the process type of rule
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get 
            {
                return ValidationProcessType.Post;
            }
        }

        /// <summary>
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "Box66InsuranceAmountNotValidForValuationMethod";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(ValueBuildup objectToValidate)
        {
            if (objectToValidate.InsuranceCurr.IsBusinessObjectNull())
            {
                return true;
            }
            if (!objectToValidate.InsuranceAmount.HasValue || objectToValidate.InsuranceAmount.Value == 0)
            {
                return true;   
            }

            bool pseudoValuationMethodIs7;
            this.State.BooleanValues.TryGetValue("PseudoAllItemsValuationMethodCodeIs7", out pseudoValuationMethodIs7);

            if (pseudoValuationMethodIs7) 
            {
                this.InvalidMessage = "Insurance [66] must not be completed when Valuation Method [43] is '7' on all items.";
                return false;    
            }
            
            return true;
        }
    }
}
