/*
 * Builds the cancellation variant of a CUSDEC message. The constructor creates the BGM, CST,
 * reason and RFF reference segments, and callers fill them through the properties and
 * AddReasonForDeletion. BuildMessageContent then writes them in a fixed order: BGM, CST, each FTX
 * reason, the RFF references, then a UNS segment with qualifier D followed by one with S.
 * InitialiseMessageProperties supplies the envelope values for the inherited message, and
 * MessageSubType is read back from the BGM message code.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// The CUSDEC:XTC message for Cancelling an Entry
	/// </summary>
	[Serializable]
	public class CusdecXtcMessage
		: Base04AMessage
	{
		#region Constructors

		/// <summary>
		/// Constructor - creates the segments.
		/// </summary>
		/// <param name="characterSet">The Character Set in use.</param>
		public CusdecXtcMessage(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
			// XTC is passed as the BGM message code, and MessageSubType reads the message code
			// back from this segment.
			m_BgmBeginningOfMessage = new CusdecBgmSegment(CharacterSet, "XTC");
			m_CstCustomsType = new CusdecCstCustomsTypeSegment(CharacterSet);
			// Starts empty, and only AddReasonForDeletion fills it, with zero to two segments.
			m_FtxReasonsForDeletion = new Collection<FtxSegment>();
			m_RffEntryReferences = new CusdecRffHeaderReferencesSegments(CharacterSet);
		}

		#endregion

		#region Private Fields

		private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
		private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
		private readonly Collection<FtxSegment> m_FtxReasonsForDeletion;
		private readonly CusdecRffHeaderReferencesSegments m_RffEntryReferences;
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the BGM - Beginning of Message.
		/// </summary>
		/// <value>The BGM - Beginning of Message.</value>
        public CusdecBgmSegment BgmBeginningOfMessage
		{
			get { return m_BgmBeginningOfMessage; }
		}

		/// <summary>
		/// Gets the CST segment for declaring IEGC Codes.
		/// </summary>
		/// <value>The CST segment for IEGC Codes.</value>
        public CusdecCstCustomsTypeSegment CstCustomsType
		{
			get { return m_CstCustomsType; }
		}

        /// <summary>
        /// Gets the list of FTX segments for the reason ing the deletion.
        /// </summary>
        /// <value>The FTX segments for the reason for deletion</value>
        public ReadOnlyCollection<FtxSegment> FtxReasonsForDeletion
        {
            // Each call returns a new read-only wrapper over the live list, so callers can read
            // the reasons but must go through AddReasonForDeletion to change them.
            get { return new ReadOnlyCollection<FtxSegment>(m_FtxReasonsForDeletion); }
        }

        public CusdecRffHeaderReferencesSegments RffEntryReferences
        {
            get { return m_RffEntryReferences; }
        }

        /// <summary>
        /// Gets the message sub type.
        /// </summary>
        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }
		#endregion

		#region Protected Properties

        /// <summary>
        /// Initialises the message properties.
        /// </summary>
        protected override void InitialiseMessageProperties()
        {
            // The base runs first, so the assignments below are applied after whatever it sets.
            base.InitialiseMessageProperties();

            ControllingAgency = "UN";
            MessageReleaseVersion = "D";
            MessageType = "CUSDEC";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            AssociationAssignedCode = "109760";
        }
		#endregion

		#region Public Methods

        protected override String BuildMessageContent()
		{
			StringBuilder message = new StringBuilder();
			BuildSegments(message);
			// Both UNS segments are written straight after the header segments, D first then S,
			// with nothing between them.
			BuildUnsSegment(message, "D");
			BuildUnsSegment(message, "S");
			return message.ToString();
		}

        private void BuildSegments(StringBuilder message)
        {
            BuildBgmSegment(message);
            message.Append(m_CstCustomsType.BuildSegment());
            message.Append(BuildFtxReasonForDeletion());
            message.Append(m_RffEntryReferences.BuildSegment());
        }

        protected String BuildFtxReasonForDeletion()
        {
            // With no reasons this returns an empty string, so nothing is written between the CST
            // and RFF segments.
            if (!FtxReasonsForDeletion.Any())
            {
                return string.Empty;
            }

            StringBuilder message = new StringBuilder();

            foreach (FtxSegment segment in FtxReasonsForDeletion)
            {
                message.Append(segment.BuildSegment());
            }

            return message.ToString();
        }

        public void AddReasonForDeletion(string reason)
        {
            // Clears the list for those who call this method multiple times.
            m_FtxReasonsForDeletion.Clear();

            // A null or empty reason leaves the list cleared, which removes any earlier reason.
            if (String.IsNullOrEmpty(reason))
            {
                return;
            }

            // The first FTX segment takes at most the first 350 characters.
            int length = reason.Length > 350 ? 350 : reason.Length;
            FtxSegment segment = new FtxSegment(CharacterSet, "CUS", string.Empty);
            segment.FreeText = reason.Substring(0, length);
            m_FtxReasonsForDeletion.Add(segment);

            if (reason.Length <= 350)
            {
                return;
            }

            // The second FTX segment holds the characters from position 350 on, capped at 162 so
            // that at most 512 characters are kept. A 400-character reason gives 350 + 50, and a
            // 600-character reason gives 350 + 162 and drops the last 88.
            length = reason.Length > 512 ? 162 : reason.Length - 350;
            segment = new FtxSegment(CharacterSet, "CUS", string.Empty);
            segment.FreeText = reason.Substring(350, length);
            m_FtxReasonsForDeletion.Add(segment);
        }

		#endregion

		#region Private Methods

        private void BuildBgmSegment(StringBuilder message)
		{
			// The message function is set to 1 on every build, replacing any value a caller
			// assigned before.
			m_BgmBeginningOfMessage.MessageFunction = "1";
			message.Append(m_BgmBeginningOfMessage.BuildSegment());
		}

        private void BuildUnsSegment(StringBuilder message, string segmentQualifier)
		{
			UnsSegment unsSegment = new UnsSegment(CharacterSet, segmentQualifier);
			message.Append(unsSegment.BuildSegment());
		}

		#endregion
	}
}
