/*
 * Parses an EDCS CONTRL response into one interchange-response agent and a list of
 * message-response entries. ParseMessageContent rejects null input and content without a UCI tag
 * followed by the element separator, then splits the content into segments and dispatches each one
 * by its first three characters. The first UCI is parsed into Agent, and a second one throws. Each
 * UCM becomes a ContrlEdcsUcmSegment appended to SegmentErrors, and any other tag throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.Edcs
{
	[Serializable]
	public class ContrlEdcsMessage : EdiMessageBase
	{
		#region Member Variables

        private ContrlEdcsUciSegment m_Agent;
        private readonly Collection<ContrlEdcsUcmSegment> m_SegmentErrors;

		#endregion

		#region Properties

		///<summary>Used to identify the agent that generated the CONTRL message.
		///</summary>
		public ContrlEdcsUciSegment Agent
		{
			get { return m_Agent; }
		}

		///<summary>Used to identify the message being reported on (i.e. the original message which the control message is set about).
		///</summary>
		public ReadOnlyCollection<ContrlEdcsUcmSegment> SegmentErrors
        {
            // A new read-only wrapper is built on each read, so callers see entries added later
            // but cannot add or remove any.
            get { return new ReadOnlyCollection<ContrlEdcsUcmSegment>(m_SegmentErrors); }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="characterSet">EDI characterset in use</param>
		public ContrlEdcsMessage(IEdiCharacterSet characterSet) : base(characterSet)
		{
            m_SegmentErrors = new Collection<ContrlEdcsUcmSegment>();
		}

		#endregion

		#region Overrides

		///<summary>
		///Parses a Response from a customs agent.
		///</summary>
		///<param name="messageContent">A string containing the entire content of a (presumed) Customs Edcs Response message.</param>
		protected override void ParseMessageContent(string messageContent)
		{
            if (messageContent == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "messageContent");
            }
            // This is only a presence check; the UCI content itself is checked when
            // ParseUciSegment parses it.
            if (!messageContent.Contains("UCI" + CharacterSet.IS3))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segments = EdiSplitter.SplitMessageMinimum(messageContent, CharacterSet, 1);
		    int ucmSegmentCount = 0;
		    foreach (string segment in segments)
		    {
		        // Segments are handled in the order they were split, so UCM segments may come
		        // before the UCI.
		        switch (segment.Substring(0, 3))
		        {
		            case "UCI":
                        ParseUciSegment(segment);
		                break;

		            case "UCM":
		                // The count goes up before the check, so the 10000th UCM throws after UCMs
		                // 1 to 9999 have already been stored.
		                ucmSegmentCount++;
		                if (ucmSegmentCount <= 9999)
		                {
                            ParseUcmSegment(segment);
		                }
		                else
		                {
                            throw new EdiMessageException(String.Format(
                               CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CONTRL"));
		                }
		                break;
		            default:
		                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
		        }
		    }
		}

        private void ParseUcmSegment(string segment)
        {
            ContrlEdcsUcmSegment ucmSegment = new ContrlEdcsUcmSegment(CharacterSet);
            ucmSegment.ParseSegment(segment);
            m_SegmentErrors.Add(ucmSegment);
        }

        private void ParseUciSegment(string segment)
        {
            // A null m_Agent means no UCI has been seen yet; a second UCI gets the same
            // too-many-segments error as UCM overflow.
            if (m_Agent == null)
            {
                m_Agent = new ContrlEdcsUciSegment(CharacterSet);
                m_Agent.ParseSegment(segment);
            }
            else
            {
                throw new EdiMessageException(String.Format(
                    CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CONTRL"));
            }
        }
		#endregion
	}
}
