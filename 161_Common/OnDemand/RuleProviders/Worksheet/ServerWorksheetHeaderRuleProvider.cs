using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Worksheet
{
    public class ServerWorksheetHeaderRuleProvider : WorksheetHeaderRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public ServerWorksheetHeaderRuleProvider(IUnityContainer container) : base(container) { }

        protected override IEnumerable<IOnDemandValidationRule> GetRules()
        {
            // NOTE that DI only resolves rules that are actually needed. Do not manually manage DataProviders - if we choose to we can resolve manually but we intended to use DI where possible
            yield return Container.Resolve<WorksheetHeaderCustomerMandatoryRule>();
            yield return Container.Resolve<WorksheetHeaderIncoTermValidationRule>();
            yield return Container.Resolve<WorksheetHeaderIncoTermLocationValidationRule>();
            yield return Container.Resolve<WorksheetHeaderWarehouseSiteValidationRule>();
            yield return Container.Resolve<WorksheetHeaderWarehouseIdentityServerValidationRule>();
            yield return Container.Resolve<WorksheetHeaderNetMassMandatoryWhenAutoApportionNetMassSetRule>();
            yield return Container.Resolve<WorksheetRowTotalValueMandatoryWhenApportionItemNetMassByValueSetRule>();
            yield return Container.Resolve<RunWorksheetRowRules>();
            yield return Container.Resolve<WorksheetHeaderServerConsistentRowCurrencyValidationRule>();
        }
    }
}
