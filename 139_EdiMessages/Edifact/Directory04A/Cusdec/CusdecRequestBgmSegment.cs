/*
 * Builds the text of a CUSDEC BGM segment from a message code set once at construction.
 * BuildSegment validates the properties, then joins the code and fixed values with the character
 * set's separators.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using CYRETIX.Sequoia.Common;

    [Serializable]
    public class CusdecRequestBgmSegment : AbstractSegmentBase
    {
        /// <summary>
        /// ADV: Cargo Advice
        /// DEC: Customs Declaration
        /// </summary>
        private readonly string m_MessageCode;

        /// <summary>
        /// ADV: Cargo Advice
        /// DEC: Customs Declaration
        /// </summary>
        [ValidRegex(@"^[A-Z]{3}$")]
        public string MessageCode
        {
            get { return m_MessageCode; }
        }

        /// <summary>
        /// ADV: Cargo Advice
        /// DEC: Customs Declaration
        /// </summary>
        public CusdecRequestBgmSegment(IEdiCharacterSet characterSet, string messageCode) : base(characterSet)
        {
            // The code is stored unchecked; the three-uppercase-letter pattern on MessageCode is
            // only checked when BuildSegment validates.
            m_MessageCode = messageCode;
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            // Two IS1 separators leave an empty component before 109, and a doubled IS3 leaves an
            // empty element before 13. For example, code "DEV" gives BGM, IS3, DEV, IS1, IS1, 109,
            // IS3, IS3, 13, IS4.
            return "BGM" +
                   CharacterSet.IS3 +
                   m_MessageCode +
                   CharacterSet.IS1 +
                   CharacterSet.IS1 +
                   "109" +
                   CharacterSet.IS3 +
                   CharacterSet.IS3 +
                   "13" +
                   CharacterSet.IS4;
        }
    }
}
