using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// Singleton for running the validation rules
    /// </summary>
    internal class ValidationRuleRunner
    {
        private static readonly ValidationRuleRunner PrivateInstance;
        private IUnityContainer m_UnityContainer;

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static ValidationRuleRunner Instance
        {
            get { return PrivateInstance; }
        }

        /// <summary>
        /// Static constructor to create the private instance
        /// </summary>
        static ValidationRuleRunner()
        {
            PrivateInstance = new ValidationRuleRunner();
        }

        /// <summary>
        /// Private constructor to specifically restrict any instance of this class from being created outside the singleton.
        /// </summary>
        private ValidationRuleRunner()
        {
        }

        /// <summary>
        /// Runs all the object integrity rules for a given object type and property name
        /// </summary>
        /// <param name="typeOfObjectToValidate">The type of object being validated.</param>
        /// <param name="propertyToValidate">The name of the property being validated.</param>
        /// <param name="instanceToValidate">The instance of the object being validated.</param>
        /// <param name="proposedValue">The proposed new value for the property.</param>
        /// <returns>
        /// A err containing all the failed validations
        /// </returns>
        public IEnumerable<IValidationError> DoObjectIntegrityValidation(Type typeOfObjectToValidate, string propertyToValidate, object instanceToValidate, object proposedValue)
        {
            var rulesProvider = ValidationRuleProviderFactory.Instance.GetObjectIntegrityValidationRuleProvider(typeOfObjectToValidate);

            if (rulesProvider == null)
            {
                yield break;
            }

            foreach (var rule in rulesProvider.GetValidationRules(propertyToValidate))
            {
                var returnedError = rule.Validate(instanceToValidate, proposedValue);
                if (returnedError != null)
                {
                    yield return returnedError;
                }
            }
        }

        /// <summary>
        /// Runs all the object integrity rules for a given list
        /// </summary>
        /// <param name="typeOfObjectToValidate">The type of object being validated.</param>
        /// <param name="propertyNameToValidate">The name of the property being validated.</param>
        /// <param name="methodToValidate">The method being performed on the list</param>
        /// <param name="instanceToValidate">The instance of the object being validated.</param>
        /// <param name="listItemToCheck"></param>
        /// <param name="listToValidate">The list of objects of the referenced type</param>
        /// <returns>
        /// A err containing all the failed validations
        /// </returns>
        public IEnumerable<IValidationError> DoObjectIntegrityValidation<TListItem>(Type typeOfObjectToValidate, string propertyNameToValidate, ListMethodToValidate methodToValidate, object instanceToValidate, TListItem listItemToCheck, IValidationAwareList<TListItem> listToValidate) where TListItem : ISequoiaEntity
        {
            var rulesProvider = ValidationRuleProviderFactory.Instance.GetObjectIntegrityListValidationRuleProvider(typeOfObjectToValidate, propertyNameToValidate);

            if (rulesProvider == null)
            {
                yield break;
            }

            foreach (var rule in rulesProvider.GetValidationRules(methodToValidate))
            {
                var returnedError = rule.Validate(instanceToValidate, listItemToCheck, listToValidate.Cast<object>().ToList());
                if (returnedError != null)
                {
                    yield return returnedError;
                }
            }
        }

        /// <summary>
        /// Runs all the on demand rules for the given entity.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity being validated.</typeparam>
        /// <param name="entityToValidate">The entity to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>An enumerable of errors, if there are any.</returns>
        public IEnumerable<IValidationError> DoOnDemandValidation<TEntity>(TEntity entityToValidate, IValidationContext context) where TEntity : ISequoiaEntity
        {
            // A provider could simply not exist on a per-entity basis
            var rulesProvider = ValidationRuleProviderFactory.Instance.GetOnDemandValidationRuleProvider(entityToValidate);

            if (rulesProvider == null)
            {
                yield break;
            }

            // A common scenario would be another entity being referenced via a navigation property. We want to flow the rulestatebag to peformed referenced validations so that we can do things like ensure we
            // don't perform a given validation twice on the same instance.
            var ruleStateBag = new Dictionary<string, object>();
            foreach (var error in DoOnDemandValidation(entityToValidate, context, rulesProvider.GetValidationRules(context), ruleStateBag))
            {
                yield return error;
            }
        }

        /// <summary>
        /// Runs all the on demand rules for the given entity, with the specified rule state bag.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity being validated.</typeparam>
        /// <param name="entityToValidate">The entity to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <param name="ruleStateBag">The rule state bag.</param>
        /// <returns>An enumerable of errors, if there are any.</returns>
        internal IEnumerable<IValidationError> DoOnDemandValidation<TEntity>(TEntity entityToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag) where TEntity : ISequoiaEntity
        {
            // A provider could simply not exist on a per-entity basis
            var rulesProvider = ValidationRuleProviderFactory.Instance.GetOnDemandValidationRuleProvider(entityToValidate);

            if (rulesProvider == null)
            {
                yield break;
            }

            // A null stateBag is ok, we'll just flow the empty one
            ruleStateBag = ruleStateBag ?? new Dictionary<string, object>();
            foreach (var error in DoOnDemandValidation(entityToValidate, context, rulesProvider.GetValidationRules(context), ruleStateBag))
            {
                yield return error;
            }
        }

        /// <summary>
        /// Runs the on demand validation.
        /// </summary>
        /// <typeparam name="TEntity">The type of the T entity.</typeparam>
        /// <param name="entityToValidate">The entity to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <param name="rules">The rules.</param>
        /// <param name="ruleStateBag">The rule state bag.</param>
        /// <returns>An enumerable of errors, if there are any.</returns>
        private IEnumerable<IValidationError> DoOnDemandValidation<TEntity>(TEntity entityToValidate, IValidationContext context, IEnumerable<IOnDemandValidationRule> rules, Dictionary<string, object> ruleStateBag)
        {
            foreach (var rule in rules)
            {
                var errorsForPropertyRules = rule.Validate(entityToValidate, context, ruleStateBag);
                foreach (var error in errorsForPropertyRules)
                {
                    if (null != error)
                    {
                        yield return error;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the container for the DI / UnityContainer framework.
        /// </summary>
        /// <param name="unityContainer">The Unity Container.</param>
        internal void SetContainer(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            ValidationRuleProviderFactory.Instance.SetContainer(m_UnityContainer);
        }
    }
}
