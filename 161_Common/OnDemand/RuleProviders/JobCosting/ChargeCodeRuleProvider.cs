/*
 * Builds the ordered list of validation rules applied to IChargeCode entities, each one resolved
 * from the Unity container the base class holds. The provider implements both the client and the
 * server provider interfaces.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
 using System;
 using System.Collections.Generic;
 using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
 using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
 using Microsoft.Practices.Unity;

 public class ChargeCodeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
 {
   #region Public Properties

   public override Type TypeRulesAreProvidedFor
   {
     get { return typeof(IChargeCode); }
   }

   #endregion

   #region Constructors and Destructors

   public ChargeCodeRuleProvider(IUnityContainer container)
     : base(container)
   {
   }

   #endregion

   #region Methods

   /// <summary>
   /// Rules are resolved lazily, one per enumeration step, and every fresh enumeration resolves
   /// them again. The yield order fixes the order in which the rules are handed out.
   /// </summary>
   protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
   {
     yield return this.Container.Resolve<ChargeCodeMandatoryCodeValidationRule>();
     yield return this.Container.Resolve<ChargeCodeMandatoryDescriptionValidationRule>();
     yield return this.Container.Resolve<ChargeCodeMandatoryValidFromValidationRule>();
     yield return this.Container.Resolve<ChargeCodeValidToCannotBeEarlierThanValidFromValidationRule>();
   }

   #endregion
 }
}
