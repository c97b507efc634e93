/*
 * Collects the eight validation rules that apply to ISalesInvoice entities and resolves them from
 * the Unity container supplied through the constructor. Both the client and the server provider
 * interfaces are implemented, so the same set is offered to either side.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
 using System;
 using System.Collections.Generic;
 using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
 using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
 using Microsoft.Practices.Unity;

 public class SalesInvoiceRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
 {
   #region Public Properties

   public override Type TypeRulesAreProvidedFor
   {
     get { return typeof(ISalesInvoice); }
   }

   #endregion

   #region Constructors and Destructors

   /// <summary>
   /// Passes the container straight to the base class, which exposes it as Container for
   /// GetValidationRules.
   /// </summary>
   public SalesInvoiceRuleProvider(IUnityContainer container)
     : base(container)
   {
   }

   #endregion

   #region Methods

   /// <summary>
   /// Each yield resolves one rule on demand, and enumerating twice resolves them again. Whether
   /// the same instances come back depends on how the container registers each rule type.
   /// </summary>
   protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
   {
     yield return this.Container.Resolve<SalesInvoiceNumberOfChargeLinesShouldBeGreaterThanZeroValidationRule>();
     yield return this.Container.Resolve<SalesInvoiceTotalSalesShouldFallWithinASpecificBoundaryValidationRule>();
     yield return this.Container.Resolve<SalesInvoiceInvoiceTaxDateShouldBeMandatoryValidationRule>();
     yield return this.Container.Resolve<SalesInvoicePaymentTermsShouldBeMandatoryValidationRule>();
     yield return this.Container.Resolve<SalesInvoiceNetAmountShouldFallWithinASpecificBoundaryValidationRule>();
     yield return this.Container.Resolve<SalesInvoiceVatTotalShouldFallWithinASpecificBoundaryValidationRule>();
     yield return this.Container.Resolve<SalesInvoiceInvoiceeShouldBeMandatoryValidationRule>();
     yield return this.Container.Resolve<SalesInvoiceInvoiceCurrencyMandatoryValidationRule>();
   }

   #endregion
 }
}
