namespace CYRETIX.Sequoia.WorksheetService.Mapping
{
    using System;

    /// <summary>
    /// Written for the build from its caller (MapWorksheetDataToReportData works out a VAT rate as a percentage and
    /// rounds it to the nearest half per cent, e.g. 19.97 -> 20, 5.2 -> 5, 12.3 -> 12.5).
    /// </summary>
    public static class DecimalExtensions
    {
        public static decimal RoundToNearestHalf(this decimal value) => Math.Round(value * 2, MidpointRounding.AwayFromZero) / 2;
    }
}
