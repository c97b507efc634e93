/*
 * Holds one item of a CDS declaration as a mutable record of codes and figures, five party
 * references and eleven child collections. Every string property except GoodsDescription has a
 * private backing field. Its setter passes non-null input through the RemoveCarriageReturnLineFeed
 * extension and stores the result, and stores null unchanged. GoodsDescription, the decimal
 * figures and the party references are auto-properties that keep what they are given. The
 * constructor creates an empty list for every collection, so a new item can be appended to at
 * once, though the public setters still let a caller replace any list, including with null.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationItem : ICdsDeclarationItem
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// ItemNumber is a non-nullable int and reads 0 until assigned.
        /// </summary>
        public int ItemNumber { get; set; }

        /// <summary>
        /// Each m_ field is written only by its own property setter, so it holds either null or the
        /// value returned by RemoveCarriageReturnLineFeed.
        /// </summary>
        private string m_CountryOfOrigin;
        public string CountryOfOrigin
        {
            get { return m_CountryOfOrigin; }
            // The null check keeps the extension from being called on null, so assigning null
            // clears the field to null rather than passing it through.
            set { m_CountryOfOrigin = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_Preference;
        public string Preference
        {
            get { return m_Preference; }
            set { m_Preference = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_Quota;
        public string Quota
        {
            get { return m_Quota; }
            set { m_Quota = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// GoodsDescription is the one string property with no backing field, so it is stored
        /// exactly as assigned, without the RemoveCarriageReturnLineFeed step.
        /// </summary>
        public string GoodsDescription { get; set; }
        /// <summary>
        /// The decimal figures are nullable, so null marks a value not given, distinct from zero,
        /// and none is derived from another in this class.
        /// </summary>
        public decimal? ItemPrice { get; set; }

        private string m_StatisticalValueCurrency;
        public string StatisticalValueCurrency
        {
            get { return m_StatisticalValueCurrency; }
            // Currency codes are stored apart from their amounts, and nothing here checks that
            // StatisticalValue and StatisticalValueCurrency are set together.
            set { m_StatisticalValueCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public decimal? StatisticalValue { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }

        private string m_SupplementaryUnitType;
        public string SupplementaryUnitType
        {
            get { return m_SupplementaryUnitType; }
            set { m_SupplementaryUnitType = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_ValuationMethod;
        public string ValuationMethod
        {
            get { return m_ValuationMethod; }
            set { m_ValuationMethod = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_ValuationIndicators;
        public string ValuationIndicators
        {
            get { return m_ValuationIndicators; }
            set { m_ValuationIndicators = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DispatchCountry;
        public string DispatchCountry
        {
            get { return m_DispatchCountry; }
            set { m_DispatchCountry = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_DestinationCountry;
        public string DestinationCountry
        {
            get { return m_DestinationCountry; }
            set { m_DestinationCountry = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_NatureOfTransaction;
        public string NatureOfTransaction
        {
            get { return m_NatureOfTransaction; }
            set { m_NatureOfTransaction = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// The constructor does not create the five parties, so they stay null until a caller
        /// assigns them.
        /// </summary>
        public ICdsDeclarationParty Exporter { get; set; }
        public ICdsDeclarationParty Seller { get; set; }
        public ICdsDeclarationParty Buyer { get; set; }
        public ICdsDeclarationParty Consignee { get; set; }
        public ICdsDeclarationParty Consignor { get; set; }

        private string m_CommodityCode;
        public string CommodityCode
        {
            get { return m_CommodityCode; }
            set { m_CommodityCode = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_CusCode;
        public string CusCode
        {
            get { return m_CusCode; }
            set { m_CusCode = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_ItemPriceCurrency;
        public string ItemPriceCurrency
        {
            get { return m_ItemPriceCurrency; }
            set { m_ItemPriceCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_UndgCode;
        public string UndgCode
        {
            get { return m_UndgCode; }
            set { m_UndgCode = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_TransportChargesMethodOfPayment;
        public string TransportChargesMethodOfPayment
        {
            get { return m_TransportChargesMethodOfPayment; }
            set { m_TransportChargesMethodOfPayment = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// This is typed as List rather than IList, unlike the other collections, but the
        /// constructor initialises it the same way.
        /// </summary>
        public List<ICdsCommodityAdditionalCode> CommodityAdditionalCodes { get; set; }

        private string m_ProcedureCode;
        public string ProcedureCode
        {
            get { return m_ProcedureCode; }
            set { m_ProcedureCode = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        private string m_CountryPreferentialOrigin;
        public string CountryPreferentialOrigin
        {
            get { return m_CountryPreferentialOrigin; }
            set { m_CountryPreferentialOrigin = value != null ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        /// <summary>
        /// Each of these ten IList collections starts empty from the constructor, but a caller may
        /// still replace one, or set it to null, through its setter.
        /// </summary>
        public IList<ICdsProcedureCode> AdditionalProcedureCodes { get; set; }
        public IList<ICdsPreviousDocument> PreviousDocuments { get; set; }
        public IList<ICdsContainer> Containers { get; set; }
        public IList<ICdsFiscalReference> FiscalReferences { get; set; }
        public IList<ICdsSupplyChainActor> SupplyChainActors { get; set; }
        public IList<ICdsAdditionsDeductions> AdditionsAndDeductions { get; set; }
        public IList<ICdsPackage> Packages { get; set; }
        public IList<ICdsAdditionalInformation> AdditionalInformation { get; set; }
        public IList<ICdsDocumentCertificateAuthorisationReference> DocumentCertificateAuthorisationReferences { get; set; }
        public IList<ICdsTaxline> Taxlines { get; set; }

        /// <summary>
        /// Allocating every collection here means a freshly built item reports Count 0 rather than
        /// null for each list; the order of the assignments has no effect.
        /// </summary>
        public CdsDeclarationItem()
        {
            CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCode>();
            AdditionalProcedureCodes = new List<ICdsProcedureCode>();
            PreviousDocuments = new List<ICdsPreviousDocument>();
            Containers = new List<ICdsContainer>();
            FiscalReferences = new List<ICdsFiscalReference>();
            SupplyChainActors = new List<ICdsSupplyChainActor>();
            Packages = new List<ICdsPackage>();
            AdditionsAndDeductions = new List<ICdsAdditionsDeductions>();
            AdditionalInformation = new List<ICdsAdditionalInformation>();
            DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();
            Taxlines = new List<ICdsTaxline>();
        }
    }
}
