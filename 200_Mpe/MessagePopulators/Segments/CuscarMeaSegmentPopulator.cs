/*
 * Writes the gross weight in kilograms into an MEA segment, and skips records whose pieces
 * expected is null or zero. The weight is formatted with the invariant culture and then shortened.
 */
using System.Globalization;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Mpe.Quanebex.Constants;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarMeaSegmentPopulator
    {
        internal static void PopulateMeaWeightFromQuanebexInventory(CuscarMeaSegment segment, IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.PiecesExpected == null || quanebexInventory.PiecesExpected == 0)
                return;

            PopulateSegment(segment, System.Convert.ToDecimal(quanebexInventory.GrossWeight), CuscarMessagePopulatorConstants.MeaKilograms);
        }

        private static void PopulateSegment(CuscarMeaSegment segment, decimal weight, string weightCode)
        {
            segment.Weight = TrimWeight(weight.ToString(CultureInfo.InvariantCulture));
            segment.WeightCode = weightCode;
        }

        internal static string TrimWeight(string weightAsString)
        {
            if (!weightAsString.Contains("."))
                return weightAsString;

            if (weightAsString.Length < 9)
                return weightAsString;

            // Strings without a dot or shorter than 9 characters are kept. Longer ones are cut at
            // the dot or at 7 characters, whichever is later, and a trailing dot is dropped. For
            // example, "1234.56789" becomes "1234.56", "123456.789" becomes "123456" and
            // "12345678.5" becomes "12345678".
            return weightAsString.Remove(System.Math.Max(weightAsString.IndexOf('.'), 7)).TrimEnd('.');
        }
    }

}
