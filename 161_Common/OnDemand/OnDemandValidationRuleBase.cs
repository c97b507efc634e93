namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    /// <summary>
    /// Provides a base class that represents a single validation rule that performs validation on demand
    /// This differs from the data annotations validation rules which have a single implementation.
    /// The rules defined by this class are more flexible since they are abstract, hence multiple implementations can exist for them
    /// </summary>
    /// <typeparam name="TSequoiaEntity">The type of the sequoia entity to validate</typeparam>
    public abstract class OnDemandValidationRuleBase<TSequoiaEntity> : IOnDemandValidationRule<TSequoiaEntity> where TSequoiaEntity : ISequoiaEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnDemandValidationRuleBase{TSequoiaEntity}"/> class.
        /// </summary>
        protected OnDemandValidationRuleBase()
        {
            ApplicablePropertyNames = new List<string>();
        }

        /// <summary>
        /// Gets the types of the validation which are applicable for this rule.
        /// </summary>
        public abstract IEnumerable<ValidationType> ValidationTypes { get; }

        /// <summary>
        /// Gets the validation level of this rule
        /// </summary>
        public abstract ValidationLevel ValidationLevel { get; }

        /// <summary>
        /// Gets the names of the properties that apply to this rule.
        /// </summary>
        /// <value>
        /// The applicable property names.
        /// </value>
        public IList<string> ApplicablePropertyNames { get; private set; }

        /// <summary>
        /// Gets the error message if validation fails on a rule.
        /// </summary>
        public abstract string ErrorMessage { get; }

        /// <summary>
        /// Gets or sets the state bag of the validation rule.
        /// Since rules are created at a higher scope level and their state is shared accross different concurrent validation process
        /// they must contain their own state bag which need to be set at the beginning of the validation process.
        /// </summary>
        public Dictionary<string, object> RuleStateBag { get; private set; }

        /// <summary>
        /// Runs a single validation rule against an object 
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context of the validation</param>
        /// <returns>True if validation is successful otherwise returns false</returns>
        public abstract bool DoValidation(TSequoiaEntity objectToValidate, IValidationContext context);

        /// <summary>
        /// Validates the specified object to validate.
        /// The object to validate is cast to its generic type and DoValidation is called directly.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context of the validation.</param>
        /// <param name="ruleStateBag">State bag of the validation rule.</param>
        /// <returns>A collection of IValidationErrors</returns>
        public virtual IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            this.RuleStateBag = ruleStateBag;

            if (!this.DoValidation((TSequoiaEntity)objectToValidate, context))
            {
                var validationError = new ValidationError(this.ValidationLevel, this.ErrorMessage, this.GetType().FullName);
                foreach (var propertyName in this.ApplicablePropertyNames)
                {
                    validationError.AddApplicablePropertyName(propertyName);
                }

                yield return validationError;
            }
        }
    }
}
