/*
 * Supplies the on-demand validation rules for goods-location entities typed as ICdsGoodsLocation,
 * resolving each rule from the Unity container handed to the base class. Because the provider
 * implements both the client and the server provider interfaces, the same rule list serves both.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsGoodsLocation
{
 using System;
 using System.Collections.Generic;
 using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
 using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsGoodsLocation;
 using Microsoft.Practices.Unity;

 public class CdsGoodsLocationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
 {
   #region Public Properties

   /// <summary>
   /// Names the entity type that the rules returned by GetValidationRules apply to.
   /// </summary>
   public override Type TypeRulesAreProvidedFor
   {
     get { return typeof(ICdsGoodsLocation); }
   }

   #endregion

   #region Constructors and Destructors

   public CdsGoodsLocationRuleProvider(IUnityContainer container)
     : base(container)
   {
   }

   #endregion

   #region Methods

   protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
   {
     // This is an iterator, so each Resolve runs only when enumeration reaches it. A rule that
     // fails to resolve throws partway through enumeration, after the earlier rules have already
     // been yielded.
     yield return this.Container.Resolve<CountryIsMandatoryValidationRule>();
     yield return this.Container.Resolve<DescriptionIsMandatoryValidationRule>();
     yield return this.Container.Resolve<GoodsLocationIsMandatoryValidationRule>();
     yield return this.Container.Resolve<QualifierIsMandatoryValidationRule>();
     yield return this.Container.Resolve<TypeIsMandatoryValidationRule>();
   }

   #endregion
 }
}
