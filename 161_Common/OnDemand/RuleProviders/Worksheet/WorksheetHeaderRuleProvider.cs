/*
 * Abstract base for worksheet header rule providers. It fixes the provided-for type as
 * IWorksheetHeader and passes the base class's rule request to the GetRules method that each
 * subclass implements.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Worksheet
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Unity;

    public abstract class WorksheetHeaderRuleProvider : OnDemandValidationRuleProviderBase
    {
        #region methods

        protected abstract IEnumerable<IOnDemandValidationRule> GetRules();

        public override Type TypeRulesAreProvidedFor => typeof(Entities.Worksheet.IWorksheetHeader);

        protected WorksheetHeaderRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The sequence passes through unchanged, so any deferred resolution inside GetRules
        /// reaches the caller as is.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            return GetRules();
        }
        #endregion
    }
}
