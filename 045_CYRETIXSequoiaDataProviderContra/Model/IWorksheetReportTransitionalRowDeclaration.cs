using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport data between perisistence layer and service in relation to worksheets and transitional
    /// rows
    /// </summary>
    public interface IWorksheetReportTransitionalRowDeclarationData : ITransitionalRowDeclarationData
    {
        /// <summary>
        /// The identifier of the cds declaration from which the worksheet was submitted
        /// </summary>
        Guid? CdsDeclarationId { get; set; }
    }
}
