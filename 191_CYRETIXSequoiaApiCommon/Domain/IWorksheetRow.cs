/*
 * Exposes a worksheet row as mostly string fields in numbered sets: five statement code and text
 * pairs, five documents with code, reference and status, and three previous documents. It also has
 * consignor and consignee address blocks, plus six boolean Specified flags.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain
{
    // The worksheet row members that importRow and exportRow share (a worksheet holds rows of either kind).
    public interface IWorksheetRow
    {
        /// <summary>
        /// There is one flag each for gross mass, net mass, statistical value, third quantity,
        /// quantity and unit price. IWorksheetRowItem holds the same six as nullable decimals, and
        /// its TotalValue has no flag here.
        /// </summary>
        bool itemGrossMassSpecified { get; set; }
        bool itemNetMassSpecified { get; set; }
        bool itemStatisticalValueSpecified { get; set; }
        bool itemThirdQuantitySpecified { get; set; }
        bool quantitySpecified { get; set; }
        bool unitPriceSpecified { get; set; }
        /// <summary>
        /// Statement slots run from 1 to 5, with the first unsuffixed and the rest suffixed 2 to 5;
        /// a code pairs with the text that has the same suffix.
        /// </summary>
        string AiStatementCode { get; set; }
        string AiStatementCode2 { get; set; }
        string AiStatementCode3 { get; set; }
        string AiStatementCode4 { get; set; }
        string AiStatementCode5 { get; set; }
        string AiStatementText { get; set; }
        string AiStatementText2 { get; set; }
        string AiStatementText3 { get; set; }
        string AiStatementText4 { get; set; }
        string AiStatementText5 { get; set; }
        string CommodityAdditionalCode { get; set; }
        string CommodityCode { get; set; }
        /// <summary>
        /// Consignee and consignor each take the same six fields: city, country, name, post code,
        /// street and Tid.
        /// </summary>
        string ConsigneeCity { get; set; }
        string ConsigneeCountry { get; set; }
        string ConsigneeName { get; set; }
        string ConsigneePostCode { get; set; }
        string ConsigneeStreet { get; set; }
        string ConsigneeTid { get; set; }
        string ConsignorCity { get; set; }
        string ConsignorCountry { get; set; }
        string ConsignorName { get; set; }
        string ConsignorPostCode { get; set; }
        string ConsignorStreet { get; set; }
        string ConsignorTid { get; set; }
        string Currency { get; set; }
        string CustomerDefined1 { get; set; }
        string CustomerDefined2 { get; set; }
        string CustomsProcedureCode { get; set; }
        /// <summary>
        /// Documents follow the statement numbering: the DocumentCode, DocumentReference and
        /// DocumentStatus with the same suffix describe one document, five in all.
        /// </summary>
        string DocumentCode { get; set; }
        string DocumentCode2 { get; set; }
        string DocumentCode3 { get; set; }
        string DocumentCode4 { get; set; }
        string DocumentCode5 { get; set; }
        string DocumentReference { get; set; }
        string DocumentReference2 { get; set; }
        string DocumentReference3 { get; set; }
        string DocumentReference4 { get; set; }
        string DocumentReference5 { get; set; }
        string DocumentStatus { get; set; }
        string DocumentStatus2 { get; set; }
        string DocumentStatus3 { get; set; }
        string DocumentStatus4 { get; set; }
        string DocumentStatus5 { get; set; }
        string GoodsDescription { get; set; }
        string InvoiceNumber { get; set; }
        /// <summary>
        /// LineNumber and PackagesNumberOf are strings, so a caller needing numbers must parse them
        /// and handle empty or non-numeric text.
        /// </summary>
        string LineNumber { get; set; }
        string OrderNumber { get; set; }
        string OriginCountry { get; set; }
        string PackageKind { get; set; }
        string PackagesMarksAndNumbers { get; set; }
        string PackagesNumberOf { get; set; }
        /// <summary>
        /// Previous documents carry their number 1 to 3 inside the name, and each has a Class, a
        /// Reference and a Type.
        /// </summary>
        string PreviousDocument1Class { get; set; }
        string PreviousDocument1Reference { get; set; }
        string PreviousDocument1Type { get; set; }
        string PreviousDocument2Class { get; set; }
        string PreviousDocument2Reference { get; set; }
        string PreviousDocument2Type { get; set; }
        string PreviousDocument3Class { get; set; }
        string PreviousDocument3Reference { get; set; }
        string PreviousDocument3Type { get; set; }
        string ProductCode { get; set; }
        string PurchaseOrder { get; set; }
        string SerialNumber { get; set; }
        string Sku { get; set; }
    }
}
