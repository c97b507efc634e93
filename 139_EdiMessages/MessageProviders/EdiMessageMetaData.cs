namespace CYRETIX.Sequoia.EdiMessages.MessageProviders
{
    using CYRETIX.Sequoia.EdiMessages.Edifact;

    /// <summary>
    /// Meta data used to locate the correct types for parsing EDI messages
    /// </summary>
    public class EdiMessageMetaData
    {
        /// <summary>
        /// Type of edi message.
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// The message sub type.
        /// </summary>
        public string MessageSubType { get; set; }

        /// <summary>
        /// Character set used by the message
        /// </summary>
        public IEdiCharacterSet CharacterSet { get; set; }

        /// <summary>
        /// Unb Segment metadata
        /// </summary>
        public UnbSegment Unb { get; set; }

        /// <summary>
        /// Unh segment Data
        /// </summary>
        public UnhSegment Unh { get; set; }
    }
}
