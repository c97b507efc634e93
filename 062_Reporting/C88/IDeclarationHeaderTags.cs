/*
 * Declares the settable header values for the C88 report. Beside the fields it shares with the C21
 * header, it adds page and item totals plus dispatch, transport, invoice and border-mode values.
 * It also holds the full set of first-item values, tax totals, and two list properties that carry
 * rows of key-value pairs. Single values are flattened into numbered properties for the first item
 * only, while DeclarationItemDetails and WorkSheetDetails can hold any number of rows. Every
 * member has a getter and a setter, so implementers must store all of them.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.C88
{
    public interface IDeclarationHeaderTags
    {        
        string SubDivision { get; set; }
        
        string EntryProcessingUnit { get; set; }
        string EntryNumber { get; set; }
        string DateOfEntry { get; set; }
        
        string Box02PartyTid { get; set; }
        string Box02PartyName { get; set; }
        string Box02PartyStreet { get; set; }
        string Box02PartyCity { get; set; }
        string Box02PostCode { get; set; }
        string Box02CountryCode { get; set; }

        /// <summary>
        /// PageCount is text, while TotalItems is a non-nullable int that cannot be null, so an
        /// absent item count can only show as a number such as 0; TotalPackages is nullable and can
        /// stay unset.
        /// </summary>
        string PageCount { get; set; }
        int TotalItems { get; set; }
        int? TotalPackages { get; set; }

        string TradersOwnReference { get; set; }
        string DispatchCountryCode { get; set; }
       
        string Box08PartyTid { get; set; }
        string Box08PartyName { get; set; }
        string Box08PartyStreet { get; set; }
        string Box08PartyCity { get; set; }
        string Box08PostCode { get; set; }
        string Box08CountryCode { get; set; }
        
        string TransportIdentification { get; set; }
        string TransportCountryCode { get; set; }
        
        string InvoiceCurrency { get; set; }
        string TotalAmountInvoiced { get; set; }
        
        string BorderTransportMode { get; set; }
        string InlandModeOfTransport { get; set; }
        
        string RepresentationType { get; set; }
        
        string LocationOfGoods { get; set; }
        
        string Box14PartyTid { get; set; }
        string Box14PartyName { get; set; }
        string Box14PartyStreet { get; set; }
        string Box14PartyCity { get; set; }
        string Box14PostCode { get; set; }
        string Box14CountryCode { get; set; }

        /// <summary>
        /// Only seven Box 31 lines, against eleven in the C21 header, so fewer lines fit.
        /// </summary>
        string Item1Box31Line1 { get; set; }
        string Item1Box31Line2 { get; set; }
        string Item1Box31Line3 { get; set; }
        string Item1Box31Line4 { get; set; }
        string Item1Box31Line5 { get; set; }
        string Item1Box31Line6 { get; set; }
        string Item1Box31Line7 { get; set; }

        /// <summary>
        /// Unlike the C21 header, the first item carries its full set of values, each one a tag
        /// name from C88Constants with Item1 in front, for example NetMass and Item1NetMass.
        /// </summary>
        string Item1CommodityCode { get; set; }
        string Item1EcSupplement { get; set; }
        string Item1EcSupplement2 { get; set; }
        string Item1OriginCountryCode { get; set; }
        string Item1Gwt { get; set; }
        string Item1PreferenceCode { get; set; }
        string Item1Cpc { get; set; }
        string Item1NetMass { get; set; }
        string Item1Quota { get; set; }

        string Item1FirstPrevDocClass { get; set; }
        string Item1FirstPrevDocType { get; set; }
        string Item1FirstPrevDocReference { get; set; }
        /// <summary>
        /// The value fields from SupplementaryUnits to StatisticalValue are strings, so any amount
        /// must be turned into text before it is set; DecimalPrecision2 in C88Constants is a
        /// two-decimal format for such text.
        /// </summary>
        string Item1SupplementaryUnits { get; set; }
        string Item1Price { get; set; }
        string Item1ValuationMethodCode { get; set; }
        string Item1AdjustmentCode { get; set; }
        string Item1AdjustmentValue { get; set; }
        string Item1StatisticalValue { get; set; }

        /// <summary>
        /// Twelve Box 44 lines, five fewer than the C21 header; their shared prefix equals
        /// C88Constants.Item1Box44Line.
        /// </summary>
        string Item1Box44Line1 { get; set; }
        string Item1Box44Line2 { get; set; }
        string Item1Box44Line3 { get; set; }
        string Item1Box44Line4 { get; set; }
        string Item1Box44Line5 { get; set; }
        string Item1Box44Line6 { get; set; }
        string Item1Box44Line7 { get; set; }
        string Item1Box44Line8 { get; set; }
        string Item1Box44Line9 { get; set; }
        string Item1Box44Line10 { get; set; }
        string Item1Box44Line11 { get; set; }
        string Item1Box44Line12 { get; set; }

        string Item1FirstDanPrefix { get; set; }
        string Item1FirstDanNumber { get; set; }
        string Item1SecondDanPrefix { get; set; }
        string Item1SecondDanNumber { get; set; }

        string Item1TaxLine1TaxType { get; set; }
        string Item1TaxLine2TaxType { get; set; }
        string Item1TaxLine3TaxType { get; set; }
        string Item1TaxLine4TaxType { get; set; }
        string Item1TaxLine5TaxType { get; set; }
        string Item1TaxLine6TaxType { get; set; }
        string Item1TaxLine7TaxType { get; set; }
        string Item1TaxLine8TaxType { get; set; }

        string TotalDuty { get; set; }
        string TotalVat { get; set; }
        
        /// <summary>
        /// Two numbered slots, so at most two other totals fit beside duty and VAT.
        /// </summary>
        string TotalOther1 { get; set; }
        string TotalOther2 { get; set; }

        string PlaceAndDate { get; set; }
        string RepresentativeName { get; set; }
        string EnterpriseName { get; set; }
        string SitePhone { get; set; }

        /// <summary>
        /// Each row maps string keys to object values, so a reader must cast each value to its real
        /// type; a null list and an empty list are separate states an implementer can expose.
        /// </summary>
        IList<IDictionary<string, object>> DeclarationItemDetails { get; set; }
        IList<IDictionary<string, object>> WorkSheetDetails { get; set; }

        /// <summary>
        /// Follows the same Item1 pattern, pairing with the ItemNumber tag in C88Constants.
        /// </summary>
        string Item1ItemNumber { get; set; }
        string WarehouseTid { get; set; }
    }
}
