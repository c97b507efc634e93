namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    /// <summary>
    /// Constants for a list of TransferBatchStatus.
    /// </summary>
    public class TransferBatchStatus
    {
        /// <summary>
        /// The transfer batch is completed
        /// </summary>
        public const string TransferComplete = "78EAF86D-BBAA-4BA1-A515-CD17CD56DE5B";

        /// <summary>
        /// The transfer batch is reversed
        /// </summary>
        public const string TransferReversed = "289FAEF0-B08C-4E34-8832-EDD8D93AAB50";
    }
}
