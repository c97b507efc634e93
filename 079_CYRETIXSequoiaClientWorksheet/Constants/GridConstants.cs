/*
 * Names the keys of ten unbound grid columns for exchange rates, net mass, item duty and VAT rates
 * and a declaration link; each value is the same text as its constant's name.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
  internal static class GridConstants
  {
    /// <summary>
    /// Value and identifier match, so a key string seen at runtime points straight back to its
    /// constant.
    /// </summary>
    internal const string UnboundInvoiceExchangeRateColumn = "UnboundInvoiceExchangeRateColumn";
    internal const string UnboundFreightChargesExchangeRateColumn = "UnboundFreightChargesExchangeRateColumn";
    internal const string UnboundDiscountExchangeRateColumn = "UnboundDiscountExchangeRateColumn";
    internal const string UnboundInsuranceExchangeRateColumn = "UnboundInsuranceExchangeRateColumn";
    internal const string UnboundOtherExchangeRateColumn = "UnboundOtherExchangeRateColumn";
    internal const string UnboundVatAdjustmentExchangeRateColumn = "UnboundVatAdjustmentExchangeRateColumn";
    internal const string UnboundNetMassColumn = "UnboundNetMassColumn";
    internal const string UnboundItemCustomsDutyRateColumn = "UnboundItemCustomsDutyRateColumn";
    internal const string UnboundItemVatRateColumn = "UnboundItemVatRateColumn";
    internal const string UnboundDeclarationLinkColumn = "UnboundDeclarationLinkColumn";
  }
}
