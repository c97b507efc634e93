/*
 * Supplies the client-side set of on-demand validation rules for worksheet headers, resolving each
 * rule type from the Unity container given at construction. Subclasses of the abstract worksheet
 * header provider only choose which rules to return.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Worksheet
{
    using System.Collections.Generic;

    using Microsoft.Practices.Unity;

    using Rules.Worksheet;

    public class ClientWorksheetHeaderRuleProvider : WorksheetHeaderRuleProvider, IOnDemandClientValidationRuleProvider
    {
        #region methods

        public ClientWorksheetHeaderRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetRules()
        {
            // The iterator is deferred: each rule is resolved only when the caller advances to it,
            // so a caller that stops early never resolves the later rules, and each new
            // enumeration resolves them again.
            yield return Container.Resolve<WorksheetHeaderCustomerMandatoryRule>();
            yield return Container.Resolve<WorksheetHeaderClientIncoTermValidationRule>();
            yield return Container.Resolve<WorksheetHeaderIncoTermLocationValidationRule>();
            yield return Container.Resolve<WorksheetHeaderClientWarehouseSiteValidationRule>();
            yield return Container.Resolve<WorksheetHeaderWarehouseIdentityClientValidationRule>();
            yield return Container.Resolve<WorksheetHeaderNetMassMandatoryWhenAutoApportionNetMassSetRule>();
            yield return Container.Resolve<WorksheetRowTotalValueMandatoryWhenApportionItemNetMassByValueSetRule>();

            // This row-level rule type sits among the header field rules, after the mandatory and
            // consistency field checks and before the row-currency consistency check, so it comes
            // out in that position.
            yield return Container.Resolve<ClientRunWorksheetRowRules>();

            yield return Container.Resolve<WorksheetHeaderClientConsistentRowCurrencyValidationRule>();
        }
        #endregion
    }
}
