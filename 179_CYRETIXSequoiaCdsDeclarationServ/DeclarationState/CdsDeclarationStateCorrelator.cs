/*
 * Builds a declaration-state tax summary by combining the tax details of a CDS message with the
 * stored declaration's data. CorrelateTaxInformation first gathers from the declaration a per-item
 * correlation of commodity codes, taxlines and a PVA flag. PopulateTax then totals the message
 * amounts into duty, VAT and other, and builds per-item revenue through GetItemLevelTaxes and
 * MapTaxDetails, matching items by item number. All result entities come from the injected
 * IDomainEntitiesProvider. Null is returned when the declaration data, the tax details or their
 * item-level taxes are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.DeclarationState
{
    class CdsDeclarationStateCorrelator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public CdsDeclarationStateCorrelator(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The correlation is built before PopulateTax checks taxDetails. A null taxDetails
        /// therefore still reads the whole declaration and only then yields null.
        /// </summary>
        internal ICdsDeclarationStateTax CorrelateTaxInformation(ICdsTaxDetails taxDetails, ICdsDeclarationData declarationData)
        {
            if (declarationData == null)
            {
                Logger.Warn(x => x.Message("The declaration does not exist"));
                return null;
            }

            Logger.Debug(x => x.Message("About to map declaration state TAX detail for declaration with LRN: [{0}]", declarationData.LocalReferenceNumber));
            
            var declarationTaxCorrelation = CreateDeclarationTaxCorrelation(declarationData);

            return PopulateTax(taxDetails, declarationTaxCorrelation);
        }

        private DeclarationTaxCorrelation CreateDeclarationTaxCorrelation(ICdsDeclarationData declarationData)
        {
            var declarationTaxCorrelation = new DeclarationTaxCorrelation();
            // PVA is declaration-wide: a single additional fiscal reference with role "FR1", in
            // any case, marks it. The collection itself must not be null.
            declarationTaxCorrelation.IsPva = declarationData.AdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role, StringComparison.OrdinalIgnoreCase));

            var declarationItemTaxCorrelations = new List<DeclarationItemTaxCorrelation>();
            foreach (var declarationItem in declarationData.DeclarationItems)
            {
                var declarationItemTaxCorrelation = new DeclarationItemTaxCorrelation();
                declarationItemTaxCorrelation.ItemNumber = declarationItem.ItemNumber;
                declarationItemTaxCorrelation.CommodityCode = declarationItem.CommodityCode;
                // The additional code with the lowest Order is taken; OrderBy is stable, so ties
                // keep list order, and an item without codes gets null.
                var firstAdditionalCode = declarationItem.CommodityAdditionalCodes.OrderBy(x => x.Order).FirstOrDefault();
                declarationItemTaxCorrelation.FirstAdditionalCommodityCode = firstAdditionalCode == null ? null : firstAdditionalCode.Code;
                
                declarationItemTaxCorrelation.Taxlines = declarationItem.Taxlines.Select(taxlineData =>
                    {
                        var cdsTaxline = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
                        // InjectFrom copies the properties whose names and types match.
                        // MeasurementUnit has no same-named source, so it is set from
                        // SpecificTaxMeasure by hand.
                        cdsTaxline.InjectFrom(taxlineData);
                        cdsTaxline.MeasurementUnit = taxlineData.SpecificTaxMeasure;
                        return cdsTaxline;
                    }).ToList();
                declarationItemTaxCorrelations.Add(declarationItemTaxCorrelation);
            }
            declarationTaxCorrelation.Items = declarationItemTaxCorrelations;
            return declarationTaxCorrelation;
        }

        private ICdsDeclarationStateTax PopulateTax(ICdsTaxDetails domainTaxDetails, DeclarationTaxCorrelation declarationTaxCorrelation)
        {
            if (domainTaxDetails == null || domainTaxDetails.ItemLevelTax == null)
            {
                return null;
            }
            var cdsDeclarationStateTax = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStateTax>();
            // All items' tax entries are flattened into one list. Entries with a null or empty
            // type code are dropped. Codes are trimmed so that " B00" still matches the
            // comparisons below.
            var taxes = domainTaxDetails.ItemLevelTax.SelectMany(x => x.TaxDetails).Where(x => !string.IsNullOrEmpty(x.TypeCode)).Select(x => new TaxDetail { TaxTypeCode = x.TypeCode.Trim(), PaymentAmount = x.PaymentAmount, PaymentTaxAssessedAmount = x.PaymentTaxAssessedAmount}).ToList();
            cdsDeclarationStateTax.TotalDuty = taxes.Where(x => x.TaxTypeCode.StartsWith("A", StringComparison.InvariantCultureIgnoreCase)).Sum(x => x.PaymentAmount);
            cdsDeclarationStateTax.TotalVat = taxes.Where(x => x.TaxTypeCode.Equals("B00", StringComparison.InvariantCultureIgnoreCase) || x.TaxTypeCode.Equals("B05", StringComparison.InvariantCultureIgnoreCase)).Sum(x => x.PaymentAmount);
            // The three filters split every kept entry into exactly one bucket. For example, A00
            // 10, B00 20, B05 5 and C10 3 give duty 10, VAT 25 and other 3, so the totals always
            // add up to the sum of all kept amounts.
            cdsDeclarationStateTax.TotalOther = taxes.Where(x => !x.TaxTypeCode.StartsWith("A", StringComparison.InvariantCultureIgnoreCase) && !x.TaxTypeCode.Equals("B05", StringComparison.InvariantCultureIgnoreCase) && !x.TaxTypeCode.Equals("B00", StringComparison.InvariantCultureIgnoreCase)).Sum(x => x.PaymentAmount);

            cdsDeclarationStateTax.ItemRevenue = GetItemLevelTaxes(declarationTaxCorrelation, domainTaxDetails.ItemLevelTax);

            return cdsDeclarationStateTax;
        }

        /// <summary>
        /// Produces one revenue entry per message item, in message order. Each is matched to the
        /// first correlation item with the same number. An unmatched item keeps its commodity codes
        /// unset and passes null taxlines, so none of its details get a method of payment.
        /// </summary>
        private IList<ICdsDeclarationStateItemRevenue> GetItemLevelTaxes(DeclarationTaxCorrelation declarationTaxCorrelation, IList<ICdsItemLevelTax> itemLevelTaxesToMapFrom)
        {
            IList<ICdsDeclarationStateItemRevenue> itemLevelTaxes = new List<ICdsDeclarationStateItemRevenue>();

            foreach (var cdsItemLevelTax in itemLevelTaxesToMapFrom)
            {
                var cdsItemLevelTaxMapped = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStateItemRevenue>();
                cdsItemLevelTaxMapped.Number = cdsItemLevelTax.ItemNumber;

                var commodityCodes = declarationTaxCorrelation.Items.FirstOrDefault(x=> x.ItemNumber == cdsItemLevelTax.ItemNumber);
                if (commodityCodes != null)
                {
                    cdsItemLevelTaxMapped.CommodityCode = commodityCodes.CommodityCode;
                    cdsItemLevelTaxMapped.FirstAdditionalCommodityCode = commodityCodes.FirstAdditionalCommodityCode;
                }
                // Unlike the totals, the details here keep entries with empty type codes and keep
                // their codes untrimmed.
                cdsItemLevelTaxMapped.TaxDetails = MapTaxDetails(cdsItemLevelTax.TaxDetails, declarationTaxCorrelation.IsPva, commodityCodes?.Taxlines);

                itemLevelTaxes.Add(cdsItemLevelTaxMapped);
            }

            return itemLevelTaxes;
        }

        /// <summary>
        /// Maps each message tax entry one-to-one. The method of payment comes from the first
        /// taxline whose Type equals the type code exactly: case-sensitive and without trimming. It
        /// stays null when no taxline matches or the item has no taxlines.
        /// </summary>
        private IList<ICdsDeclarationStateTaxDetail> MapTaxDetails(IList<ICdsMessageDutyVat> itemTaxDetailsToMapFrom, bool isPva, IList<ICdsTaxline> cdsTaxlinesForCurrentItem)
        {
            IList<ICdsDeclarationStateTaxDetail> mappedTaxDetails = new List<ICdsDeclarationStateTaxDetail>();
            foreach (var cdsMessageDutyVat in itemTaxDetailsToMapFrom)
            {
                var mappedCdsMessageDutyVat = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStateTaxDetail>();
                mappedCdsMessageDutyVat.Type = cdsMessageDutyVat.TypeCode;
                mappedCdsMessageDutyVat.AssessedAmount = cdsMessageDutyVat.PaymentTaxAssessedAmount;
                mappedCdsMessageDutyVat.PayableAmount = cdsMessageDutyVat.PaymentAmount;
                if (ShouldMapMethodOfPayment(cdsMessageDutyVat, isPva))
                {
                    mappedCdsMessageDutyVat.MethodOfPayment = cdsTaxlinesForCurrentItem?.FirstOrDefault(x => x?.Type == cdsMessageDutyVat.TypeCode)?.MethodOfPayment;
                }
                mappedTaxDetails.Add(mappedCdsMessageDutyVat);
            }
            return mappedTaxDetails;
        }

        private bool ShouldMapMethodOfPayment(ICdsMessageDutyVat cdsMessageDutyVat, bool isPva)
        {
            // If Type code missing -> don't map method of payment.
            if ((string.IsNullOrEmpty(cdsMessageDutyVat.TypeCode)))
            {
                return false;
            }

            // If the declaration is PVA (as evidenced by an “FR1” being present), and the tax type is B00 (VAT),
            // then the SPM will be partially populated (i.e. the net mass).  This will not be enough to calculate
            // and so no SPM should be displayed. 
            if (cdsMessageDutyVat.TypeCode.Equals("B00", StringComparison.InvariantCultureIgnoreCase) & isPva)
            {
                return false;
            }
            // Every other non-empty code qualifies, including B00 on a declaration without an FR1
            // reference.
            return true;
        }

        /// <summary>
        /// Holds one flattened message entry with its trimmed type code, used only for the
        /// declaration-level totals.
        /// </summary>
        private class TaxDetail
        {
            public string TaxTypeCode { get; set; }
            public decimal PaymentAmount { get; set; }
            public decimal PaymentTaxAssessedAmount { get; set; }
        }

        /// <summary>
        /// Gathers, once per call, what the stored declaration contributes to the tax mapping,
        /// before any message entry is read.
        /// </summary>
        private class DeclarationTaxCorrelation
        {
            public bool IsPva { get; set; }
            public IList<DeclarationItemTaxCorrelation> Items { get; set; }
        }

        private class DeclarationItemTaxCorrelation
        {
            /// <summary>
            /// The key used to match message item-level taxes to declaration items; duplicates
            /// resolve to the first item in declaration order.
            /// </summary>
            public int ItemNumber { get; set; }
            public string CommodityCode { get; set; }
            public string FirstAdditionalCommodityCode { get; set; }
            public IList<ICdsTaxline> Taxlines { get; set; }
        }
    }
}
