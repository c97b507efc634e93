using System;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    /// <summary>
    /// The reference segment represents the UCR reference of the UKCINV message.
    /// </summary>
    [Serializable]
    public class UkcinvRffUcrSegment : UkcinvRffUcrBaseSegment
    {
        /// <summary>
        /// Initialises an instance of the UkcinvRffUcrSegment class using
        /// the supplied character set.
        /// </summary>
        /// <param name="characterSet">The character set to use when
        /// building and parsing edi messages.</param>
        internal UkcinvRffUcrSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the URC segment for the UKCINV message.
        /// </summary>
        /// <returns>The UCR segment of the UKCINV message.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            var segment = new StringBuilder();

            if (string.IsNullOrEmpty(Ucr) == false)
            {
                // RFF Segment beginning
                segment.Append("RFF");

                // Add seperator and Qualifier
                segment.Append(CharacterSet.IS3);
                segment.Append("ABO");

                // reference number - start adding the actual data
                // add the separator first
                segment.Append(CharacterSet.IS1);

                segment.Append(CharacterSet.EscapeString(Ucr));

                if (string.IsNullOrEmpty(PartNumber) == false)
                {
                    segment.Append(CharacterSet.IS1);
                    segment.Append(PartNumber);
                }

                // Add seperator
                segment.Append(CharacterSet.IS4);
            }

            return segment.ToString();
        }
    }
}
