/*
 * Supplies the on-demand validation rules for ICdsWorksheetRow objects. TypeRulesAreProvidedFor
 * names the interface the rules apply to. GetValidationRules hands back 24 rule instances one at a
 * time, each resolved from the Unity container that the constructor passes to the base class. The
 * sequence starts with the line-number rule, then the rules that cap the size of child
 * collections, then the boundary rules on individual values.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsWorksheet
{
    /// <summary>
    /// Implements both the client and the server provider interfaces, so both sides are offered the
    /// same rule list. The only state it holds is the container kept by the base class and exposed
    /// as Container.
    /// </summary>
    public class CdsWorksheetRowRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the type the rules are provided for.
        /// </summary>
        /// <returns>
        /// Provide the type this type is providing rules for.
        /// </returns>
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                // The rules are keyed to the ICdsWorksheetRow interface rather than to a concrete
                // row class.
                return typeof(ICdsWorksheetRow);
            }
        }

        /// <summary>
        /// Initializes a new instance of the
        ///       <see cref="CdsWorksheetRowRuleProvider"/>
        ///       class.
        /// </summary>
        public CdsWorksheetRowRuleProvider(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Create and get the set of rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Because this method is an iterator, calling it resolves nothing. Each Resolve runs
            // only when enumeration reaches that line, so a missing registration surfaces partway
            // through the enumeration. Enumerating the result a second time resolves every rule
            // again.
            yield return Container.Resolve<RowMustContainLineNumberRule>();
            // This rule and the ten after it each cap one child collection. The containers rule is
            // the only one whose limit is 9999 rather than 99.
            yield return Container.Resolve<RowAdditionalCommodityCodesCannotExceed99Rule>();
            yield return Container.Resolve<RowAdditionalFiscalReferencesCannotExceed99Rule>();
            yield return Container.Resolve<RowAdditionalProcedureCodesCannotExceed99Rule>();
            yield return Container.Resolve<RowAdditionalSupplyChainActorsCannotExceed99Rule>();
            yield return Container.Resolve<RowAdditionsDeductionsCannotExceed99Rule>();
            yield return Container.Resolve<RowAiStatementsCannotExceed99Rule>();
            yield return Container.Resolve<RowContainersCannotExceed9999Rule>();
            yield return Container.Resolve<RowDocumentsCannotExceed99Rule>();
            yield return Container.Resolve<RowPackagesCannotExceed99Rule>();
            yield return Container.Resolve<RowPreviousDocumentsCannotExceed99Rule>();
            yield return Container.Resolve<RowTaxlinesCannotExceed99Rule>();
            // The twelve rules from here to the end are the boundary rules, one for each numeric
            // row value, such as mass, quantity, price and the tax amounts.
            yield return Container.Resolve<RowNetMassBoundaryRule>();
            yield return Container.Resolve<RowQuantityBoundaryRule>();
            yield return Container.Resolve<RowUnitPriceBoundaryRule>();
            yield return Container.Resolve<RowTotalValueBoundaryRule>();
            yield return Container.Resolve<RowStatisticalValueBoundaryRule>();
            yield return Container.Resolve<RowGrossMassBoundaryRule>();
            yield return Container.Resolve<RowTaxBaseAmountBoundaryRule>();
            yield return Container.Resolve<RowTaxPayableBoundaryRule>();
            yield return Container.Resolve<RowTaxTotalBoundaryRule>();
            yield return Container.Resolve<RowTaxBaseQuantityBoundaryRule>();
            yield return Container.Resolve<RowDocumentCertificateQuantityBoundaryRule>();
            yield return Container.Resolve<RowAdditionAndDeductionAmountBoundaryRule>();
        }
    }
}
