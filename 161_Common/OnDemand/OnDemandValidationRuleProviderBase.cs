namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Provides a base class which encapsulates all the validation rules that apply to a specific Sequoia entity type
    /// </summary>
    public abstract class OnDemandValidationRuleProviderBase : IOnDemandValidationRuleProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnDemandValidationRuleProviderBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        protected OnDemandValidationRuleProviderBase(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// Gets the type for which this rule provider provides validation rules
        /// </summary>
        public abstract Type TypeRulesAreProvidedFor { get; }

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }


        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        /// <param name="context">The context.</param>
        public IEnumerable<IOnDemandValidationRule> GetValidationRules(IValidationContext context)
        {
            switch (context.ValidationMode)
            {
                case ValidationMode.UpToSpecifiedLevel:
                    foreach (var validationRule in this.GetValidationRulesUpToSpecifiedLevel(context))
                    {
                        yield return validationRule;
                    }
                    break;
                case ValidationMode.OnlyAtSpecifiedLevel:
                    foreach (var validationRule in this.GetValidationRulesAtSpecifiedLevel(context))
                    {
                        yield return validationRule;
                    }
                    break;
                default:
                    break;
            }
        }

        #region Private Methods
        /// <summary>
        /// Gets the validation rules at specified level.
        /// </summary>
        /// <param name="context">The context.</param>
        IEnumerable<IOnDemandValidationRule> GetValidationRulesAtSpecifiedLevel(IValidationContext context)
        {
            return this.GetValidationRules().Where(validationRule => validationRule.ValidationLevel == context.ValidationLevel || validationRule.ValidationLevel == ValidationLevel.System);
        }

        /// <summary>
        /// Gets the validation rules up to specified level.
        /// </summary>
        /// <param name="context">The context.</param>
        IEnumerable<IOnDemandValidationRule> GetValidationRulesUpToSpecifiedLevel(IValidationContext context)
        {
            foreach (var validationRule in this.GetValidationRules())
            {
                if (validationRule == null)
                {
                    continue;
                }

                // Always apply system level rules
                if (validationRule.ValidationLevel == ValidationLevel.System)
                {
                    yield return validationRule;
                    continue;
                }

                // Check to see if the rule applies for the specified validation type
                if (!validationRule.ValidationTypes.Contains(context.ValidationType))
                {
                    continue;
                }

                // Error (Show only errors)
                if (context.ValidationLevel == ValidationLevel.Error)
                {
                    yield return validationRule;
                    continue;
                }

                // Warn (Show warnings and errors)
                if (context.ValidationLevel == ValidationLevel.Warn && validationRule.ValidationLevel != ValidationLevel.Error)
                {
                    yield return validationRule;
                    continue;
                }

                // Information (Show information, warnings and errors)
                if (context.ValidationLevel == ValidationLevel.Info && validationRule.ValidationLevel == ValidationLevel.Info)
                {
                    yield return validationRule;
                    continue;
                }
            }
        }

        /// <summary>
        /// Gets a collection of rules that apply to this specific type.
        /// </summary>
        /// <returns>A collection of rules that apply to this collection</returns>
        protected abstract IEnumerable<IOnDemandValidationRule> GetValidationRules();
        #endregion

    }
}
