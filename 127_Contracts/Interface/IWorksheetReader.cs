namespace CYRETIX.Sequoia.Worksheet.Translators.Interface
{
    /// <summary>
    /// Worksheet Reader
    /// </summary>
    /// <typeparam name="T">IWorkbook</typeparam>
    public interface IWorksheetReader<T>
    {
        /// <summary>
        /// Instance of Reader
        /// </summary>
        T Reader { get; }
    }
}
