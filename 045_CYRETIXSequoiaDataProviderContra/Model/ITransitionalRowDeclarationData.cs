namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport to and from declaration and transitional row data providers
    /// </summary>
    public interface ITransitionalRowDeclarationData
    {
        /// <summary>
        /// A reference to the worksheet from which the values were created
        /// </summary>
        string WorksheetReference { get; set; }

        /// <summary>
        /// The line number on the declaration where the values are being passed
        /// </summary>
        int DeclarationItemNumber { get; set; }

        /// <summary>
        /// A worksheet entity
        /// </summary>
        ICdsWorksheetRowData WorksheetRow { get; set; }

        /// <summary>
        /// A values container for the transitional row
        /// </summary>
        IWorksheetTransitionalRowData TransitionalRow { get; set; }
    }
}
