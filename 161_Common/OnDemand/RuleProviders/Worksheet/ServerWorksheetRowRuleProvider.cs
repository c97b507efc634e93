/*
 * Supplies the server-side set of on-demand validation rules for a worksheet row by overriding the
 * rule list of WorksheetRowRuleProvider. The Unity container given to the constructor is passed to
 * the base class, and GetRules later pulls each concrete rule type out of it through the Container
 * member. The base class decides when GetRules is enumerated and what is done with the rules. This
 * class fixes which rules exist and the order in which they are produced.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Worksheet
{
  /// <summary>
  /// Implements IOnDemandServerValidationRuleProvider so it can be picked out as the server
  /// provider; beyond the base class, its only behaviour is the overridden rule list.
  /// </summary>
  public class ServerWorksheetRowRuleProvider : WorksheetRowRuleProvider, IOnDemandServerValidationRuleProvider
  {
    /// <summary>
    /// Holds no state of its own. The container must be able to build every rule type listed in
    /// GetRules, including each rule's constructor dependencies, or enumeration fails at that rule.
    /// </summary>
    public ServerWorksheetRowRuleProvider(IUnityContainer container) : base(container) { }

    #region From WorksheetRowRuleProvider
    /// <summary>
    /// This is an iterator method, so calling it resolves nothing; each rule is resolved only when
    /// the caller advances to it. A caller that stops early never resolves the remaining rules.
    /// Enumerating the result again resolves every rule again, so whether the same instances come
    /// back depends on how each type is registered in the container.
    /// </summary>
    protected override IEnumerable<IOnDemandValidationRule> GetRules()
    {
      // Consumers receive the rules in the order of these yields. If a Resolve throws, the
      // exception surfaces at that point of the enumeration and no later rule is produced.
      yield return Container.Resolve<WorksheetRowCommodityCodeValidationBasedOnTypeRule>();
      yield return Container.Resolve<WorksheetRowUnDangerousGoodsCodeLengthValidationRule>();
      yield return Container.Resolve<WorksheetRowDestinationCountryValidationRule>();
      yield return Container.Resolve<WorksheetRowDispatchCountryValidationRule>();
      yield return Container.Resolve<WorksheetRowOriginCountryValidationRule>();
      yield return Container.Resolve<WorksheetRowPreferenceCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowCustomsProcedureCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowCurrencyValidationRule>();
      yield return Container.Resolve<WorksheetRowValuationMethodCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowValuationAdjustmentCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowDutyTypeValidationRule>();
      yield return Container.Resolve<WorksheetRowDutyRateValidationRule>();
      yield return Container.Resolve<WorksheetRowVatRateValidationRule>();
      yield return Container.Resolve<WorksheetRowPackageKindValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentCodeValidationRule>();

      yield return Container.Resolve<WorksheetRowDocumentStatusValidationRule>();
      yield return Container.Resolve<WorksheetRowTotalPriceMustMatchQuantityMultipliedByUnitPriceRule>();
      yield return Container.Resolve<WorksheetRowServerCurrencyPseudoRule>();
      yield return Container.Resolve<WorksheetRowInvalidConsigneeNameAddressValidationRule>();
      yield return Container.Resolve<WorksheetRowInvalidConsignorNameAddressValidationRule>();
      yield return Container.Resolve<WorksheetRowPackageMarksValidationRule>();
      yield return Container.Resolve<WorksheetRowPackageNumberValidationRule>();

      // Statement codes 1 to 5 are yielded first, in ascending order, followed by the statement
      // texts from 5 down to 1.
      yield return Container.Resolve<WorksheetRowAiStatementCode1ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementCode2ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementCode3ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementCode4ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementCode5ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementText5ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementText4ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementText3ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementText2ValidationRule>();
      yield return Container.Resolve<WorksheetRowAiStatementText1ValidationRule>();

      yield return Container.Resolve<WorksheetRowCommodityAdditionalCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowConsigneeTraderIdentityValidationRule>();
      yield return Container.Resolve<WorksheetRowConsignorTraderIdentityValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentReferenceValidationRule>();
      yield return Container.Resolve<WorksheetRowGoodsDescriptionValidationRule>();
      yield return Container.Resolve<WorksheetRowOrderNumberValidationRule>();
      // Previous-document rules come in three groups of class, type and reference, each group
      // covering slots 1 to 3.
      yield return Container.Resolve<WorksheetRowPreviousDocumentClass1ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentClass2ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentClass3ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentType1ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentType2ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentType3ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentReference1ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentReference2ValidationRule>();
      yield return Container.Resolve<WorksheetRowPreviousDocumentReference3ValidationRule>();
      yield return Container.Resolve<WorksheetRowProductCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowQuotaOrderNumberValidationRule>();
      yield return Container.Resolve<WorksheetRowSkuValidationRule>();
      yield return Container.Resolve<WorksheetRowUnDangerousGoodsValidationRule>();

      yield return Container.Resolve<WorksheetRowPackageKindLengthValidationRule>();

      // Document slots 2 to 5 each add a code, a reference and a status rule, in that order. They
      // follow the first-slot document code, status and reference rules yielded earlier.
      yield return Container.Resolve<WorksheetRowTaxRateOverrideCodeValidationRule>();
      yield return Container.Resolve<WorksheetRowTaxRateOverrideCodeLengthValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentCode2ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentReference2ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentStatus2ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentCode3ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentReference3ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentStatus3ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentCode4ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentReference4ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentStatus4ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentCode5ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentReference5ValidationRule>();
      yield return Container.Resolve<WorksheetRowDocumentStatus5ValidationRule>();
      // The two method-of-payment rules lack the WorksheetRow prefix but are resolved and yielded
      // the same way, as the final items of the sequence.
      yield return Container.Resolve<VatMethodOfPaymentMustBeValidRule>();
      yield return Container.Resolve<DutyMethodOfPaymentMustBeValidRule>();
    }
    #endregion
  }
}
