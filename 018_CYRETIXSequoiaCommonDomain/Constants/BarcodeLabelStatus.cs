/*
 * Pairs the GUID string for the printed barcode-label status with its display text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class BarcodeLabelStatus
    {
        public const string Printed = "C12EF006-0B70-40D2-BF43-1317CF025CD9";
        public const string PrintedText = "Barcode labels printed";
    }
}
