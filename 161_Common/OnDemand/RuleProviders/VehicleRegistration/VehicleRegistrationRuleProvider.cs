/*
 * Provides the single validation rule for vehicle registrations, keyed to the IVehicleRegistration
 * interface. The rule is resolved on demand from the Unity container that the constructor passes
 * to the base class.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.VehicleRegistration;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.VehicleRegistration
{
    public class VehicleRegistrationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IVehicleRegistration);
            }
        }

        public VehicleRegistrationRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The sequence has exactly one element, resolved when the caller first advances the
        /// iterator.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<VehicleRegistrationIsMandatoryRule>();
        }
    }
}
