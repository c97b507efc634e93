/*
 * Provides the ordered validation rules for IVatCode entities from the Unity container held by the
 * base class, and implements both the client and the server provider interfaces. The list also
 * resolves RunVatCodeRateRules, which sits last in the sequence.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
 using System;
 using System.Collections.Generic;
 using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
 using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
 using Microsoft.Practices.Unity;

 public class VatCodeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
 {
   #region Public Properties

   public override Type TypeRulesAreProvidedFor
   {
     get
     {
       return typeof(IVatCode);
     }
   }

   #endregion

   #region Constructors and Destructors

   /// <summary>
   /// Hands the container to the base class, which keeps it as Container for the resolves below.
   /// </summary>
   public VatCodeRuleProvider(IUnityContainer container)
     : base(container)
   {
   }

   #endregion

   #region Methods

   protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
   {
     // VatCodePseudoRule is resolved first and RunVatCodeRateRules last. Each Resolve happens only
     // when enumeration reaches it, so a consumer that stops early does not build the later rules.
     yield return this.Container.Resolve<VatCodePseudoRule>();
     yield return this.Container.Resolve<VatCodeMandatoryCodeValidationRule>();
     yield return this.Container.Resolve<VatCodeMandatoryDescriptionValidationRule>();
     yield return this.Container.Resolve<VatCodeValidToCannotBeEarlierThanValidFromValidationRule>();
     yield return this.Container.Resolve<VatCodeAccountsCodeLengthCannotExceed10CharactersValidationRule>();
     yield return this.Container.Resolve<VatCodeDescriptionLengthCannotExceed35CharactersValidationRule>();
     yield return this.Container.Resolve<VatCodeLengthCannotExceed10CharactersValidationRule>();
     yield return this.Container.Resolve<RunVatCodeRateRules>();
   }

   #endregion
 }
}
