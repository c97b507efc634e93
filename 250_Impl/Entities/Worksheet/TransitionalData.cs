using System;
using System.ComponentModel.DataAnnotations;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    [Serializable]
    public class TransitionalData : ITransitionalData
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        //role in converting transitional data into a declaration:
        public Guid WorksheetRowId { get; set; }
        /// <summary>
        /// Worksheet header Id
        /// </summary>
        public Guid WorksheetHeaderId { get; set; }
        public Guid WorksheetRowItemID { get; set; }
        public Guid DeclarationItemID { get; set; }
        public Guid DeclarationID { get; set; }

        //header data

        /// <summary>
        /// Technical value on the worksheet entity not required within Declaration
        /// </summary>
        [StringLength(2)]
        public string WorksheetType { get; set; }
        [StringLength(35)]
        public string WorksheetReference { get; set; }
        /// <summary>
        /// Technical value on the worksheet entity not required within Declaration
        /// </summary>
        public int WorksheetStatus { get; set; }

        //row data
        public int LineNumber { get; set; }
        public int ItemNumber { get; set; }
        [StringLength(35)]
        public string OrderNumber { get; set; }
        [StringLength(35)]
        public string ProductCode { get; set; }
        [StringLength(35)]
        public string Sku { get; set; }
        /// <summary>
        /// Destination Country used to populate the destination country at item level
        /// </summary>
        [StringLength(2)]
        public string DestinationCountry { get; set; }
        /// <summary>
        /// Dispatch Country used to populate the dispatch country at item level
        /// </summary>
        [StringLength(2)]
        public string DispatchCountry { get; set; }
        /// <summary>
        /// Country Of Origin used to populate the Country Of Origin at item level
        /// </summary>
        [StringLength(2)]
        public string OriginCountry { get; set; }
        [StringLength(280)]
        public string GoodsDescription { get; set; }
        [StringLength(40)]
        public string CommodityCode { get; set; }
        public decimal? ItemGrossMass { get; set; }
        /// <summary>
        /// Preference used to populate preference at item level
        /// </summary>
        [StringLength(3)]
        public string PreferenceCode { get; set; }
        /// <summary>
        /// Used to populate the customs procedure code
        /// </summary>
        [StringLength(4)]
        public string CustomsProcedureCode { get; set; }
        public decimal? ItemNetMass { get; set; }
        /// <summary>
        /// Quota Order Number for populate Quota Order Number
        /// </summary>
        [StringLength(10)]
        public string QuotaOrderNumber { get; set; }
        public decimal? Quantity { get; set; }
        /// <summary>
        /// Invoice currency used to populate Currency i.e GBP 
        /// </summary>
        [StringLength(3)]
        public string Currency { get; set; }
        /// <summary>
        /// Invoice amount used to populate unitPrice within the InvoiceLine at Item Level
        /// </summary>
        public decimal? UnitPrice { get; set; }
        public decimal? TotalValue { get; set; }
        /// <summary>
        /// Used to populate ValuationMethodCode
        /// </summary>
        [StringLength(1)]
        public string ValuationMethodCode { get; set; }
        public decimal? ItemThirdQuantity { get; set; }
        [StringLength(7)]
        public string ValuationAdjustmentCode { get; set; }
        [RegularExpression(@"^.{0,7}$")]
        public decimal? ValuationAdjustmentPercentage { get; set; }
        public decimal? ItemStatisticalValue { get; set; }
        /// <summary>
        /// UN Dangerous Goods Yes/No
        /// </summary>
        [StringLength(2)]
        public string UnDangerousGoodsCode { get; set; }
        /// <summary>
        /// Not mapped to declaration but used to complete the transitional data conversion
        /// </summary>
        [StringLength(3)]
        public string DutyType { get; set; }
        /// <summary>
        /// Not mapped to declaration
        /// </summary>
        [StringLength(7)]
        public string DutyRate { get; set; }
        /// <summary>
        /// Not mapped to declaration
        /// </summary>
        [StringLength(7)]
        public string VatRate { get; set; }
        /// <summary>
        /// Not mapped to declaration
        /// </summary>
        public int? PackagesNumberOf { get; set; }
        /// <summary>
        /// Not mapped to declaration
        /// </summary>
        [StringLength(3)]
        public string PackageKind { get; set; }
        /// <summary>
        /// Not mapped to declaration
        /// </summary>
        [StringLength(25)]
        public string PackagesMarksAndNumbers { get; set; }

        //item data supporting documents

        [StringLength(4)]
        public string DocumentCode { get; set; }
        [StringLength(70)]
        public string DocumentReference { get; set; }
        [StringLength(1)]
        public string DocumentStatus { get; set; }
        [StringLength(4)]
        public string DocumentCode2 { get; set; }
        [StringLength(70)]
        public string DocumentReference2 { get; set; }
        [StringLength(1)]
        public string DocumentStatus2 { get; set; }
        [StringLength(4)]
        public string DocumentCode3 { get; set; }
        [StringLength(70)]
        public string DocumentReference3 { get; set; }
        [StringLength(1)]
        public string DocumentStatus3 { get; set; }
        [StringLength(4)]
        public string DocumentCode4 { get; set; }
        [StringLength(70)]
        public string DocumentReference4 { get; set; }
        [StringLength(1)]
        public string DocumentStatus4 { get; set; }
        [StringLength(4)]
        public string DocumentCode5 { get; set; }
        [StringLength(70)]
        public string DocumentReference5 { get; set; }
        [StringLength(1)]
        public string DocumentStatus5 { get; set; }

        /// <summary>
        /// Consignor Tid used to populate the consignor tid
        /// </summary>
        [StringLength(15)]
        public string ConsignorTid { get; set; }
        /// <summary>
        /// Consignor Name used to populate the consignor name
        /// </summary>
        [StringLength(70)]
        public string ConsignorName { get; set; }
        /// <summary>
        /// shipfromAddress
        /// </summary>
        [StringLength(70)]
        public string ConsignorStreet { get; set; }
        /// <summary>
        /// shipfromAddress
        /// </summary>
        [StringLength(35)]
        public string ConsignorCity { get; set; }
        /// <summary>
        /// shipfromAddress
        /// </summary>
        [StringLength(35)]
        public string ConsignorPostCode { get; set; }
        /// <summary>
        /// Consignor Country Code used to populate the consignor country code
        /// </summary>
        [StringLength(2)]
        public string ConsignorCountry { get; set; }

        [StringLength(15)]
        public string ConsigneeTid { get; set; }
        [StringLength(70)]
        public string ConsigneeName { get; set; }
        [StringLength(70)]
        public string ConsigneeStreet { get; set; }
        [StringLength(35)]
        public string ConsigneeCity { get; set; }
        [StringLength(35)]
        public string ConsigneePostCode { get; set; }
        [StringLength(2)]
        public string ConsigneeCountry { get; set; }
        //item data additional information
        [StringLength(3)]
        public string AiStatementCode { get; set; }
        [StringLength(65)]
        public string AiStatementText { get; set; }
        [StringLength(3)]
        public string AiStatementCode2 { get; set; }
        [StringLength(65)]
        public string AiStatementText2 { get; set; }
        [StringLength(3)]
        public string AiStatementCode3 { get; set; }
        [StringLength(65)]
        public string AiStatementText3 { get; set; }
        [StringLength(3)]
        public string AiStatementCode4 { get; set; }
        [StringLength(65)]
        public string AiStatementText4 { get; set; }
        [StringLength(3)]
        public string AiStatementCode5 { get; set; }
        [StringLength(65)]
        public string AiStatementText5 { get; set; }
        [StringLength(3)]
        public string TaxRateOverrideCode { get; set; }
        public decimal? TaxAmount { get; set; }
    }
}
