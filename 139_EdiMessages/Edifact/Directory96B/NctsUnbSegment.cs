using System;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Represents the Sender part of the UNB segment of an NCTS message.
    /// </summary>
    /// <remarks>The UNB segment forms part of the header section of an NCTS message.
    /// This class handles the senders section of the tag.</remarks>
    [Serializable]
    public class NctsUnbSegment : UnbSegment
    {
        /// <summary>
        /// Initialises an instance of the NctsUnbSegment.
        /// </summary>
        /// <param name="characterSet">The character set to use when building/parsing
        /// edi messages.</param>
        public NctsUnbSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Used to build the UNB sender segment - checks the mandatory fields have been populated before building the segment.
        /// </summary>
        /// <param name="unbSegment">The UNB Segment so far generated.</param>
        protected override void BuildSenderUnbSegment(StringBuilder unbSegment)
        {
            if (unbSegment == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "unbSegment");
            }

            unbSegment.Append(SenderAddress);
            unbSegment.Append(CharacterSet.IS3);
            unbSegment.Append(RecipientAddress);

            if (!string.IsNullOrEmpty(ReverseRoutingAddress))
            {
                unbSegment.Append(CharacterSet.IS1);
                unbSegment.Append(ReverseRoutingAddress);
            }

            unbSegment.Append(CharacterSet.IS3);

            string dateTime = EdiMessageBase.GenerateDateTimeString(CharacterSet);
            MessageDate = dateTime.Substring(0, dateTime.IndexOf(CharacterSet.IS1));
            MessageTime = dateTime.Substring(dateTime.IndexOf(CharacterSet.IS1) + 1);
            unbSegment.Append(dateTime);
            unbSegment.Append(CharacterSet.IS3);

            unbSegment.Append(SystemQualifier + MessageIdentifier);

            AppendOptionalComponents(unbSegment);

            unbSegment.Append(CharacterSet.IS4);
        }
    }
}
