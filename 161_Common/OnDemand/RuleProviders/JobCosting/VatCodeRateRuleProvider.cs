/*
 * Returns the three validation rules for IVatCodeRate entities, each resolved from the Unity
 * container when enumeration reaches it. The provider implements both the client and the server
 * provider interfaces.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
 using System;
 using System.Collections.Generic;
 using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
 using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
 using Microsoft.Practices.Unity;

 public class VatCodeRateRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
 {
   #region Public Properties

   public override Type TypeRulesAreProvidedFor
   {
     get { return typeof(IVatCodeRate); }
   }

   #endregion

   #region Constructors and Destructors

   public VatCodeRateRuleProvider(IUnityContainer container)
     : base(container)
   {
   }

   #endregion

   #region Methods

   /// <summary>
   /// The yield order sets the order in which rules reach the caller. Adding a rule means adding a
   /// yield here for a type the container can resolve.
   /// </summary>
   protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
   {
     yield return this.Container.Resolve<VatCodeRateValidFromValidToShouldBeUniqueValidationRule>();
     yield return this.Container.Resolve<VatCodeRateValidFromShouldNotBeGreaterThanValidToValidationRule>();
     yield return this.Container.Resolve<VatCodeRateMustBeGreaterThanOrEqualTo0ButLessThan100ValidationRule>();
   }

   #endregion
 }
}
