/*
 * Holds a declaration type, a tax point date and a declaration count, and turns them into a short
 * summary text only when the count is above zero.
 */
using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public class DeclarationInformation
    {
        public string DeclarationType { get; set; }

        public DateTime TaxPointDate { get; set; }

        public int DeclarationCount { get; set; }

        public override string ToString()
        {
            // A zero or negative count gives an empty string. Otherwise the output is the MM/yy
            // date, a space, a tag and the count: a type ending in y or Y with count 3 ends
            // "SDY=3", and any other type ends "SDZ=3".
            return DeclarationCount <= 0
                ? string.Empty
                : string.Format("{0} {1}{2}",
                TaxPointDate.ToString("MM/yy"),
                DeclarationType.EndsWith("Y", StringComparison.OrdinalIgnoreCase) ? "SDY=" : "SDZ=",
                DeclarationCount);
        }
    }
}
