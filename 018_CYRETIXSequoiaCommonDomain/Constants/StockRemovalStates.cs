namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    /// <summary>
    /// Constants for a list of StockRemovalState.
    /// </summary>
    public class StockRemovalStates
    {
        /// <summary>
        /// The status of the closure is awaiting for export details.
        /// </summary>
        public const string AwaitingExportDetails = "EC93BB15-BC05-4364-A42D-891C56F57CC7";

        /// <summary>
        /// The status of the closure with an error to possibly process it.
        /// </summary>
        public const string ConfigurationError = "B9DF27CF-7BB6-4C0C-B2E6-8982CF1E951B";

        /// <summary>
        /// The status of the closure has been deleted.
        /// </summary>
        public const string Deleted = "976110C4-F7D4-4316-9A3E-920ABFF2F363";

        /// <summary>
        /// The status of the closure has not been processed yet.
        /// </summary>
        public const string NotProcessed = "E2940FC1-B977-45CF-B17A-A46600BEA1AA";

        /// <summary>
        /// The status of the closure is being processed.
        /// </summary>
        public const string Processing = "321EDEDE-339C-4BDF-9B87-A46600BEAF78";

        /// <summary>
        /// The status of the closure has been processed successfully.
        /// </summary>
        public const string Processed = "4AFE3FC5-8270-4A5E-9CA1-A46600BECAA2";

        /// <summary>
        /// The status of the closure with an error to group it.
        /// </summary>
        public const string GroupingError = "0B94C27C-0AEB-4E45-891A-A46600BED884";

        /// <summary>
        /// The status of the closure with an error to build the declaration.
        /// </summary>
        public const string DeclarationBuildError = "7541D65C-ACFA-4725-AE6C-A46600BEE81D";

        /// <summary>
        /// The stock removal state has been finalised.
        /// </summary>
        public const string Finalised = "AC95A95C-67E3-422C-A262-C0F0C316BC22";
    }
}
