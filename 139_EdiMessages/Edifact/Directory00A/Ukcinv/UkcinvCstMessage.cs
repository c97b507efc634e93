/*
 * Builds and parses the CST variant of the UKCINV message, which carries a BGM segment and a
 * master UCR reference segment. Both segment objects are created once in the constructor and then
 * filled in place, either by setting their properties before building or by parsing.
 * BuildMessageContent joins the built BGM and RFF texts and refuses to produce a message when the
 * RFF yields nothing. ParseMessageContent splits the input on the IS4 terminator and sends each
 * segment by its tag to the matching segment object.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    public class UkcinvCstMessage : UkcinvBaseMessage, IUkctrlReferencesMessage
    {
        private readonly UkcinvBgmSegment m_BgmBeginningOfMessage;
        private readonly UkcinvRffMasterUcrSegment m_RffMasterUcr;

        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

        public UkcinvBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        public UkcinvRffMasterUcrSegment RffMasterUcr
        {
            get { return m_RffMasterUcr; }
        }

        /// <summary>
        /// Returns null because this message carries only the master UCR, held in RffMasterUcr.
        /// </summary>
        public string DeclarationUcr
        {
            get { return null; }
        }

        public string DeclarationUcrPartNumber
        {
            get { return null; }
        }

        public string MessageDescription
        {
            get { return Resources.UkcinvCstMessageDescription; }
        }

        public UkcinvCstMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            // Passes "CST" to the BGM segment; MessageSubType reads its MessageCode afterwards.
            m_BgmBeginningOfMessage = new UkcinvBgmSegment(CharacterSet, "CST");
            m_RffMasterUcr = new UkcinvRffMasterUcrSegment(CharacterSet);
        }

        #region Overrides

        protected override string BuildMessageContent()
        {
            StringBuilder message = new StringBuilder();

            string bgmBeginningOfMessageSegment = BgmBeginningOfMessage.BuildSegment();
            string rffMasterUcr = RffMasterUcr.BuildSegment();
           
            // Only the master UCR is required, so an empty RFF stops the build with
            // EdiMessageException, naming this message in the resource text.
            if (String.IsNullOrEmpty(rffMasterUcr))
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, 
                    Resources.InsufficientDataToBuildMessageX, "Edifact.Directory00A.UkcinvCstMessage"));
            }

            // BGM is written first and RFF second.
            message.Append(bgmBeginningOfMessageSegment);
            message.Append(rffMasterUcr);
            
            return message.ToString();
        }

        protected override void ParseMessageContent(string messageContent)
        {
            if (messageContent == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "messageContent");
            }
            char[] delimiters = {CharacterSet.IS4};
        
            // Splitting on IS4 strips the terminators, and RemoveEmptyEntries drops the empty
            // piece after the last one, so "A" IS4 "B" IS4 gives just "A" and "B".
            string[] segments = messageContent.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
        
            foreach(string segment in segments)
            {
                // Puts back the IS4 that the split removed, so each segment parser gets a
                // terminated segment.
                ParseSegment(segment + CharacterSet.IS4.ToString());
            }
        }

        void ParseSegment(string segment)
        {
            // The first three characters are the tag; a segment shorter than three characters
            // makes Substring throw ArgumentOutOfRangeException.
            string tag = segment.Substring(0, 3);

            // Tags other than BGM and RFF are ignored.
            switch (tag)
            {
                case "BGM":
                    m_BgmBeginningOfMessage.ParseSegment(segment);
                    break;
                case "RFF":
                    // Characters 4 to 6 are the qualifier after the tag and one separator; only
                    // RFF with qualifier UCN is kept, and other RFF segments are skipped.
                    if (segment.Substring(4, 3) == "UCN")
                    {
                        m_RffMasterUcr.ParseSegment(segment);
                    }
                    break;
            }
        }
        #endregion
    }
}
