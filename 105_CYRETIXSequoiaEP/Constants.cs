/*
 * Defines the string identifiers for readers, writers and behaviours. Each identifier is a
 * verbatim literal, so its backslashes are taken literally, and each begins with a kind prefix
 * such as reader:, writer:, readerBehaviour: or writerBehaviour:.
 */
namespace CYRETIX.Sequoia.EP.Common
{
    public static class Constants
    {
        public const string SubscriptionEventReaderIdentifier = @"reader:\\subscriptionEvent";
        public const string MultipleSubscriptionEventReaderIdentifier = @"reader:\\multipleSubscriptionEvent";
		/// <summary>
		/// Pop3EmailReaderCfg returns this value as its Identifier.
		/// </summary>
		public const string Pop3EmailEventReaderIdentifier = @"reader:\\pop3EmailEvent";
		public const string MsmqEventReaderIdentifier = @"reader:\\msmqEvent";
		public const string MsmqEventReaderDefaultInputProcessingBehaviourIdentifier = @"readerBehaviour:\\msmq\defaultInputProcessingBehaviour";
		public const string FileSystemEventReaderIdentifier = @"reader:\\fileSystemEvent";
        public const string FileSystemWriterIdentifier = @"writer:\\fileSystem";
        /// <summary>
        /// Each multiple variant adds one more backslash segment to the single-item identifier,
        /// here \multiple.
        /// </summary>
        public const string MultipleFileSystemWriterIdentifier = @"writer:\\fileSystem\multiple";
        public const string GuidFileNameGeneratorBehaviourIdentifier = @"writerBehaviour:\\fileSystem\guid";
		public const string MsmqWriterIdentifier = @"writer:\\msmq";
        /// <summary>
        /// This string differs from MsmqEventReaderIdentifier, so any code that compares
        /// identifiers has to use the exact string it expects.
        /// </summary>
        public const string MsmqReaderIdentifier = @"reader:\\msmq";
        public const string SmtpWriterIdentifier = @"writer:\\smtpWriter";		
        public const string MultipleSmtpWriterIdentifier = @"writer:\\smtpWriter\multiple";
		public const string OrchestrationEngineProcessInvokerIdentifier = @"writer:\\ServiceInvoke\orchestrationEngineProcessInvoker";
        public const string ScheduledFileSystemEventReaderIdentifier = @"reader:\\scheduledFileSystemEvent";
        public const string ScheduledMultipleFileSystemEventReaderIdentifier = @"reader:\\scheduledMultipleFileSystemEvent";
        public const string RestServiceReaderIdentifier = @"reader:\\restServiceEvent";
    }
}
