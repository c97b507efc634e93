/*
 * Maps a segment position in a raw CUSDEC message to the index of the item that contains it. The
 * constructor detects the message's character set and converts set A text to set B. It then splits
 * the text on that set's IS4 separator and records the segment index where each item begins.
 * GetItemNumberFromMessagePosition then searches those boundaries, so the message text is fixed
 * once construction finishes.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System.Collections.Generic;

    internal class CusdecMessageParser
    {
        private string m_CusdecMessage;
        /// <summary>
        /// Item start boundaries in segment indices. Element 0 is always 0 and later entries are
        /// the indices of the second and following CST segments. The array is null when the message
        /// is empty or no character set matches.
        /// </summary>
        private readonly int[] m_ItemPositions;

        public CusdecMessageParser(string message)
        {
            m_CusdecMessage = message;
            m_ItemPositions = GetItemPositions();
        }

        private int[] GetItemPositions()
        {
            if (string.IsNullOrEmpty(m_CusdecMessage))
            {
                return null;
            }

            IEdiCharacterSet outboundCharacterSet = null;

            // Detection order is UTIC first, then B, then A. The first set found in the message
            // wins.
            if (new EdiCharacterSetUtic().IsUsedInMessage(m_CusdecMessage))
            {
                outboundCharacterSet = new EdiCharacterSetUtic();
            }
            else
            {
                var characterSetB = new EdiCharacterSetB();
                if (characterSetB.IsUsedInMessage(m_CusdecMessage))
                {
                    outboundCharacterSet = characterSetB;
                }
                else if (new EdiCharacterSetA().IsUsedInMessage(m_CusdecMessage))
                {
                    var characterSetTranslator = new CharacterSetTranslator();
                    // The converted text replaces the stored message, so the split below uses set
                    // B's separator on set B text.
                    m_CusdecMessage = characterSetTranslator.Translate(m_CusdecMessage, ConversionType.AtoB);
                    outboundCharacterSet = characterSetB;
                }
            }

            if (outboundCharacterSet == null)
            {
                return null;
            }

            // RemoveEmptyEntries drops empty pieces, so the positions count only non-empty
            // segments.
            return ParsePositionsFromTranslatedMessage(m_CusdecMessage.Split(new[] { outboundCharacterSet.IS4 }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        private static int[] ParsePositionsFromTranslatedMessage(string[] segments)
        {
            // For example, CST segments at indices 5, 12 and 20 give [0, 12, 20]. The first CST is
            // not recorded because the leading 0 already opens the first item, so anything before
            // the second CST belongs to item 0.
            var items = new List<int> { 0 };
            bool firstOccurence = false;

            for (int i = 0; i < segments.Length; i++)
            {
                if (segments[i].StartsWith("CST"))
                {
                    if (!firstOccurence)
                    {
                        firstOccurence = true;
                    }
                    else
                    {
                        items.Add(i);
                    }
                    
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Returns null when no boundaries were found, otherwise a zero-based item index.
        /// </summary>
        public int? GetItemNumberFromMessagePosition(int position)
        {
            if (m_ItemPositions == null || m_ItemPositions.Length == 0)
            {
                return null;
            }

            return GetPositionOfIntegerInArray(position);
        }

        /// <summary>
        /// Scans the ranges between consecutive boundaries. With [0, 12, 20], position 7 gives 0,
        /// 12 gives 1, and 25 gives 2. Any position outside the earlier ranges, including a
        /// negative one, falls through to the last index.
        /// </summary>
        private int GetPositionOfIntegerInArray(int position)
        {
            for (var i = 0; i < m_ItemPositions.Length - 1; i++)
            {
                if (m_ItemPositions.Length >= i + 1 && PositionBetweenValues(i, position))
                {
                    return i;
                }
            }

            return m_ItemPositions.Length - 1;
        }

        private bool PositionBetweenValues(int i, int position)
        {
            var minimumValue = m_ItemPositions[i];
            // The upper bound is one below the next boundary, so the ranges are contiguous and
            // never overlap.
            var maximumValue = m_ItemPositions[i + 1] - 1;
            return (position >= minimumValue && position <= maximumValue);
        }
    }
}
