/*
 * Holds a declaration count for one type and tax point month, and formats it as a short text
 * fragment.
 */
using System;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
    public class DeclarationInformation
    {
        public string DeclarationType { get; set; }
        public DateTime TaxPointDate { get; set; }
        public int DeclarationCount { get; set; }

        public override string ToString()
        {
            // Example: month 3 of year 2024, type SDI, count 2 gives " 3/24 SDI 2", with a leading
            // space; a count of zero or less gives an empty string.
            return DeclarationCount > 0 ? string.Format(" {0}/{1} {2} {3}", TaxPointDate.Month, TaxPointDate.ToString("yy"), DeclarationType, DeclarationCount) : string.Empty;
        }
    }
}
