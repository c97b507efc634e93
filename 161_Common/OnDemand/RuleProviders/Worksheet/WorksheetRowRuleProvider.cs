/*
 * Base for providers whose rules target IWorksheetRow. It fixes that target type and returns the
 * subclass's GetRules sequence directly as GetValidationRules, so any laziness in the subclass
 * sequence reaches callers unchanged.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Worksheet
{
    public abstract class WorksheetRowRuleProvider : OnDemandValidationRuleProviderBase
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof (IWorksheetRow); }
        }

        protected WorksheetRowRuleProvider(IUnityContainer container) : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            return GetRules();
        }

        protected abstract IEnumerable<IOnDemandValidationRule> GetRules();
    }
}
