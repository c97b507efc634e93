/*
 * Holds one line of a worksheet as a plain serializable record in which every member is an
 * auto-property with no validation, defaults or derived values, so whatever a caller assigns is
 * stored as given. Nullable numeric fields separate an absent value from zero, while codes, rates
 * and references stay as unparsed text. The row carries the Guid of its header and an untyped
 * Parent link, and nothing here checks that the two agree.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    /// <summary>
    /// Runtime serialization copies the whole object graph, so whatever object Parent refers to
    /// must also be serializable or serialization throws.
    /// </summary>
    [Serializable]
    public class WorksheetRow : IWorksheetRow
    {
        /// <summary>
        /// Id and WorksheetRowId are separate Guids with no link between them, and both stay
        /// Guid.Empty until assigned.
        /// </summary>
        public Guid Id { get; set; }
        public Guid WorksheetRowId{ get; set; }
        /// <summary>
        /// Key of the owning header, kept as a plain Guid and not checked against Parent.
        /// </summary>
        public Guid WorksheetHeaderId { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, and the class enforces no uniqueness or order among rows.
        /// </summary>
        public int LineNumber { get; set; }
        public string OrderNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string DestinationCountry { get; set; }
        public string DispatchCountry { get; set; }
        public string OriginCountry { get; set; }
        public string GoodsDescription { get; set; }
        public string CommodityCode { get; set; }
        /// <summary>
        /// Null means the mass was not supplied, which is distinct from a mass of zero; the same
        /// holds for the other decimal? and int? fields.
        /// </summary>
        public decimal? ItemGrossMass { get; set; }
        public string PreferenceCode { get; set; }
        public string CustomsProcedureCode { get; set; }
        public decimal? ItemNetMass { get; set; }
        public string QuotaOrderNumber { get; set; }
        public decimal? Quantity { get; set; }
        public string Currency { get; set; }
        public decimal? UnitPrice { get; set; }
        /// <summary>
        /// Stored as given rather than computed, so it need not equal Quantity times UnitPrice; for
        /// example, setting Quantity to 3 and UnitPrice to 2.50 leaves TotalValue unchanged rather
        /// than making it 7.50.
        /// </summary>
        public decimal? TotalValue { get; set; }
        public string ValuationMethodCode { get; set; }
        public decimal? ItemThirdQuantity { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        public decimal? ValuationAdjustmentPercentage { get; set; }
        public decimal? ItemStatisticalValue { get; set; }
        public string UnDangerousGoodsCode { get; set; }
        public string DutyType { get; set; }
        /// <summary>
        /// Duty and VAT rates are held as text, so any numeric use has to parse them first.
        /// </summary>
        public string DutyRate { get; set; }
        public string VatRate { get; set; }
        public int? PackagesNumberOf { get; set; }
        public string PackageKind { get; set; }
        public string PackagesMarksAndNumbers { get; set; }
        /// <summary>
        /// The five document slots are independent, so slot 3 can be filled while slots 1 and 2
        /// stay empty.
        /// </summary>
        public string DocumentCode { get; set; }
        public string DocumentReference { get; set; }
        public string DocumentStatus { get; set; }
        public string DocumentCode2 { get; set; }
        public string DocumentReference2 { get; set; }
        public string DocumentStatus2 { get; set; }
        public string DocumentCode3 { get; set; }
        public string DocumentReference3 { get; set; }
        public string DocumentStatus3 { get; set; }
        public string DocumentCode4 { get; set; }
        public string DocumentReference4 { get; set; }
        public string DocumentStatus4 { get; set; }
        public string DocumentCode5 { get; set; }
        public string DocumentReference5 { get; set; }
        public string DocumentStatus5 { get; set; }
        public string ConsignorTid { get; set; }
        public string ConsignorName { get; set; }
        public string ConsignorStreet { get; set; }
        public string ConsignorCity { get; set; }
        public string ConsignorPostCode { get; set; }
        public string ConsignorCountry { get; set; }
        public string ConsigneeTid { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeStreet { get; set; }
        public string ConsigneeCity { get; set; }
        public string ConsigneePostCode { get; set; }
        public string ConsigneeCountry { get; set; }
        public string AiStatementCode { get; set; }
        public string AiStatementText { get; set; }
        public string AiStatementCode2 { get; set; }
        public string AiStatementText2 { get; set; }
        public string AiStatementCode3 { get; set; }
        public string AiStatementText3 { get; set; }
        public string AiStatementCode4 { get; set; }
        public string AiStatementText4 { get; set; }
        public string AiStatementCode5 { get; set; }
        public string AiStatementText5 { get; set; }
        public string PreviousDocument1Class { get; set; }
        public string PreviousDocument1Type { get; set; }
        public string PreviousDocument1Reference { get; set; }
        public string PreviousDocument2Class { get; set; }
        public string PreviousDocument2Type { get; set; }
        public string PreviousDocument2Reference { get; set; }
        public string PreviousDocument3Class { get; set; }
        public string PreviousDocument3Type { get; set; }
        public string PreviousDocument3Reference { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public string SerialNumber { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string CustomerDefined1 { get; set; }
        public string CustomerDefined2 { get; set; }
        public string TaxRateOverrideCode { get; set; }
        public decimal? TaxAmount { get; set; }
        /// <summary>
        /// Defaults to false on a new row and changes only when a caller sets it.
        /// </summary>
        public bool HasBeenLinkedToDeclarationItem { get; set; }
        public decimal? ApportionedNetMass { get; set; }
        public string VatRateOverrideCode { get; set; }
        public decimal? VatAmount { get; set; }
        public string VatMethodOfPayment { get; set; }
        public string DutyMethodOfPayment { get; set; }
        /// <summary>
        /// Typed only as ISequoiaEntity, so callers must cast to reach the members of a specific
        /// parent type.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
    }
}
