/*
 * Tags of the EDIFACT service segments: UNB and UNZ open and close an interchange, UNH and UNT
 * open and close a message, and UNS separates sections.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
   public static class EdiMessageBaseSegmentStrings
    {
        public const string UnhSegmentHeader = "UNH";

        public const string UnbSegmentHeader = "UNB";

        public const string UntSegmentHeader = "UNT";

        public const string UnzSegmentHeader = "UNZ";

        public const string UnsSegmentHeader = "UNS";

        /// <summary>
        /// Held as the text "1", not as a number.
        /// </summary>
        public const string MessageCountValue = "1";
    }
}
