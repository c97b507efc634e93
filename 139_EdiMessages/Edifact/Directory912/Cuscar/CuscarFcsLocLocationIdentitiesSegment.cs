/*
 * Builds the LOC segment for the CUSCAR FCS group from the ArrivalPort and ArrivalShed values of
 * its base class, and refuses to build when either is empty.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// Class which encapsulates the CUSCAR LOC Edifact message segment
    /// </summary>
    [Serializable]
    public class CuscarFcsLocLocationIdentitiesSegment : CuscarLocLocationIdentificationSegment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarFcsLocLocationIdentitiesSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal CuscarFcsLocLocationIdentitiesSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// Builds the segment.
        /// </summary>
        /// <returns></returns>
        public override string BuildSegment()
        {
            // Both checks run before any text is built, so a missing value throws
            // InvalidPropertyValueException and nothing partial is returned.
            if (string.IsNullOrEmpty(ArrivalPort))
            {
                throw new InvalidPropertyValueException("Arrival port must be populated");
            }
            if (string.IsNullOrEmpty(ArrivalShed))
            {
                throw new InvalidPropertyValueException("Arrival shed must be populated");
            }
            // IS3 follows only the tag, IS1 joins every later component and IS4 closes the
            // segment; with IS3, IS1 and IS4 as +, : and ' and values AAA and BBB the result is
            // LOC+11:AAA:145:3::BBB:129:ZZZ'.
            var builder = new StringBuilder();
            builder.Append("LOC");
            builder.Append(CharacterSet.IS3);
            builder.Append("11");
            builder.Append(CharacterSet.IS1);
            builder.Append(ArrivalPort);
            builder.Append(CharacterSet.IS1);
            builder.Append("145");
            builder.Append(CharacterSet.IS1);
            builder.Append("3");
            builder.Append(CharacterSet.IS1);
            builder.Append(CharacterSet.IS1); // StructuredField1
            builder.Append(ArrivalShed);
            builder.Append(CharacterSet.IS1);
            builder.Append("129");
            builder.Append(CharacterSet.IS1);
            builder.Append("ZZZ");
            builder.Append(CharacterSet.IS4);
            return builder.ToString();
        }
    }
}
