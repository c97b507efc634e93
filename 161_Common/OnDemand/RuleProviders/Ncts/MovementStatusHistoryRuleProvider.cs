/*
 * Supplies the two on-demand validation rules for IMovementStatusHistory objects, one for the
 * status and one for the details. The rules are resolved from the base class's Unity container,
 * and only as the sequence returned by GetValidationRules is enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ncts
{
    public class MovementStatusHistoryRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IMovementStatusHistory); }
        }

        /// <summary>
        ///     Initializes a new instance of the<see cref="MovementStatusHistoryRuleProvider" /> class.
        /// </summary>
        public MovementStatusHistoryRuleProvider(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // The status rule is yielded before the details rule. A caller that walks the sequence
            // in order therefore meets them in that order.
            yield return Container.Resolve<MovementStatusHistoryMandatoryStatusValidationRule>();
            yield return Container.Resolve<MovementStatusHistoryMandatoryDetailsValidationRule>();
        }
    }
}
