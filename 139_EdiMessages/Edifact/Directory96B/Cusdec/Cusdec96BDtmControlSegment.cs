/*
 * Holds a DTM control segment carrying a three-digit qualifier and a single-digit already-in-NCTS
 * flag, and converts it to and from one EDIFACT line; both values are plain strings checked by
 * regex attributes during BuildSegment.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// DTM Control Segment Edifact 96B Class
    /// </summary>
    [Serializable]
    public class Cusdec96BDtmControlSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_AlreadyInNcts;

        #region Properties

        /// <summary>
        /// 3-digit code. Possible value; 360 ,Enquiry date. Mandatory.
        /// </summary>
        [ValidRegex(@"^[0-9]{3}$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        /// <summary>
        /// Single digit indicating whether the goods item is already in NCTS
        /// </summary>
        [ValidRegex(@"^[0-9]$")]
        public string AlreadyInNcts
        {
            get { return m_AlreadyInNcts; }
            set { m_AlreadyInNcts = value; }
        }

        #endregion

        internal Cusdec96BDtmControlSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #region Overrides of AbstractSegmentBase

        public override string BuildSegment()
        {
            // A fully unset segment returns an empty string before validation, so it can be left
            // out. Once either value is set, both are validated and written as DTM, IS3,
            // qualifier, IS1, flag, IS4.
            if (string.IsNullOrEmpty(m_Qualifier) && string.IsNullOrEmpty(m_AlreadyInNcts))
            {
                return string.Empty;
            }

            PropertyValidator.Validate(this);
            return string.Concat("DTM", CharacterSet.IS3, this.m_Qualifier, CharacterSet.IS1, this.m_AlreadyInNcts, CharacterSet.IS4);
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // The segment must split into exactly two elements and the second into exactly two
            // components, qualifier then flag; null or empty input has already thrown.
            string[] s = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] elements = EdiSplitter.SplitElementExact(s[1], CharacterSet, 2);
            m_Qualifier = elements[0];
            m_AlreadyInNcts = elements[1];
        }

        #endregion
    }
}
