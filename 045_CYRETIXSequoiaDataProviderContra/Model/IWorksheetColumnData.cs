namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Describes information used to transfer information between perisistence and service layer
    /// </summary>
    public interface IWorksheetColumnData
    {
        /// <summary>
        /// The caption which is to be used to describe a worksheet column
        /// </summary>
        string ColumnCaption { get; set; }

        /// <summary>
        /// The value to be used when sending customer specified values through
        /// for storage
        /// </summary>
        string ColumnKeyUri { get; set; }
    }
}
