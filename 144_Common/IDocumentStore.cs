namespace CYRETIX.Sequoia.Reporting.Common
{
    /// <summary>
    /// Document Container allows a reporting repository to be used to persist report information that can be requested by a client or work queue
    /// </summary>
    public interface IDocumentStore
    {
        /// <summary>
        /// DTO containing information about the report and summary details.
        /// </summary>
        void UpdateDocumentStore(IDocumentStoreData documentStoreData, bool suppressDocumentStoreEventPublication);

        /// <summary>
        /// Store identifier used when a specific document store isn't requested for storing a report.
        /// (i.e. a system default store, not any specifically requested operation store)
        /// </summary>
        string DocumentStoreIdentifier { get; }
        /// <summary>
        /// Flag indicating that this document store should be used when the document store identifier is requested.
        /// NOTE: should only be set true on one instance of a particular class at a time (i.e. DocumentStoreMessagingAdapter vs. DocumentStoreService)
        /// </summary>
        bool UseThisStoreForStoreIdentifier { get; }
    }
}
