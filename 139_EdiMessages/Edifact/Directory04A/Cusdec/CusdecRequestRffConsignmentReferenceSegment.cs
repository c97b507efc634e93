/*
 * Builds the outgoing RFF segment that carries the consignment reference under qualifier ABO, with
 * an optional part as a third component. Values are escaped for the character set when assigned
 * and unescaped when read, so the stored fields are already in wire form.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using CYRETIX.Sequoia.Common;

    [Serializable]
    public class CusdecRequestRffConsignmentReferenceSegment : AbstractSegmentBase
    {
        private string m_ConsignmentReference;
        private string m_DucrPart;

        [ValidRegex(@"^[A-Z0-9\-\(\)/:]{1,35}$")]
        public string ConsignmentReference
        {
            get { return CharacterSet.UnescapeString(m_ConsignmentReference); }
            set { m_ConsignmentReference = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Part of the unique consignment reference
        /// </summary>
        public string DeclarationUcrPart
        {
            get { return CharacterSet.UnescapeString(m_DucrPart); }
            set { m_DucrPart = CharacterSet.EscapeString(value); }
        }

        public CusdecRequestRffConsignmentReferenceSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            // The stored escaped reference is written as is, after the check against its pattern
            // above.
            var returnValue = "RFF" +
                              CharacterSet.IS3 +
                              "ABO" +
                              CharacterSet.IS1 +
                              m_ConsignmentReference;

            // The part and its separator are left out when no part is set; reference X with part P
            // gives RFF, IS3, ABO, IS1, X, IS1, P, IS4.
            if (!string.IsNullOrEmpty(m_DucrPart))
            {
                returnValue += CharacterSet.IS1 + m_DucrPart;
            }

            return returnValue + CharacterSet.IS4;
        }
    }
}
