/*
 * Supplies the validation rules for ITermsOfPayment entities, resolved from the Unity container
 * held by the base class and offered through both the client and the server provider interfaces.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
 using System;
 using System.Collections.Generic;
 using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
 using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
 using Microsoft.Practices.Unity;

 public class TermsOfPaymentRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
 {
   #region Public Properties

   public override Type TypeRulesAreProvidedFor
   {
     get { return typeof(ITermsOfPayment); }
   }

   #endregion

   #region Constructors and Destructors

   public TermsOfPaymentRuleProvider(IUnityContainer container)
     : base(container)
   {
   }

   #endregion

   #region Methods

   /// <summary>
   /// This is a lazy iterator: nothing is resolved until enumeration begins, and a resolution
   /// failure is raised only when enumeration reaches that rule.
   /// </summary>
   protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
   {
     // For each field, the mandatory check is yielded before the length check on that field, so
     // callers receive them in that order.
     yield return this.Container.Resolve<TermsOfPaymentMandatoryPaymentTermValidationRule>();
     yield return this.Container.Resolve<TermsOfPaymentPaymentTermLengthCannotExceed20CharactersValidationRule>();
     yield return this.Container.Resolve<TermsOfPaymentMandatoryDescriptionValidationRule>();
     yield return this.Container.Resolve<TermsOfPaymentDescriptionLengthCannotExceed35CharactersValidationRule>();
     yield return this.Container.Resolve<TermsOfPaymentValidToCannotBeEarlierThanValidFromValidationRule>();
   }

   #endregion
 }
}
