 using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the UNS segment in the CUSDEC messages.
    /// </summary>
    [Serializable]
    public class Cusdec912UnsSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Constructor khác với constructor mặc định ở chổ nó sẽ nhận tham biến character set đưa vào
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912UnsSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }

        /// <summary>
        ///  This method constructs the segment string based on the values of its properties.
        ///  [xây dựng 1 UNS segment nguyên bản ]
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            return string.Concat(
                "UNS",
                CharacterSet.IS3,
                "D",
                CharacterSet.IS4,
                "UNS",
                CharacterSet.IS3,
                "S",
                CharacterSet.IS4);
        }

        public override void ParseSegment(string segment)
        {
          base.ParseSegment(segment);
        }
    }
}
