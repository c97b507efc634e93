/*
 * Supplies the on-demand validation rules for ICtcMovement objects. Each rule is resolved from the
 * Unity container passed to the constructor, and only when the sequence reaches it, since
 * GetValidationRules is an iterator.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Movement;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ctc.Movement
{
    /// <summary>
    /// Declared as both a client and a server rule provider, sharing one rule list.
    /// </summary>
    public class CtcMovementRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Implementation of IRuleProvider

        /// <summary>
        /// Gets the type rules are provider for.
        /// </summary>
        /// <value>The type rules are provided for.</value>
        public override Type TypeRulesAreProvidedFor
        {
            // Keyed to the ICtcMovement interface, not to a concrete movement class.
            get { return typeof(ICtcMovement); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CtcMovementRuleProvider"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CtcMovementRuleProvider(IUnityContainer container) : base(container)
        {
        }

        #endregion

        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Rules are produced in this order, and every enumeration resolves them again. A rule
            // the container cannot build throws only when enumeration reaches it, after earlier
            // rules have been produced.
            yield return Container.Resolve<CtcMovementTypeMandatoryRule>();
            yield return Container.Resolve<CtcMovementTraderReferenceMandatoryRule>();
            yield return Container.Resolve<LocalReferenceNumberMandatoryValidationRule>();
            yield return Container.Resolve<CtcMovementReferenceNumberMandatoryRule>();
            yield return Container.Resolve<CtcMovementExternalReferenceCodeMandatoryRule>();
            yield return Container.Resolve<CtcMovementExternalReferenceReferenceMandatoryRule>();
        }
    }
}
