using System.Collections.Generic;


namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Declares a negative control response. It carries a list of error strings and the same four
    /// text fields as the positive response.
    /// </summary>
    public interface IExportControlNegativeResponseData
    {
        /// <summary>
        /// Declared as a concrete List, and the interface does not require it to be non-null or
        /// non-empty.
        /// </summary>
        List<string> Errors { get; set; }
        string  MessageCode { get; set; }
        string  ActionCode { get; set; }
        string  MovementReference { get; set; }
        string  OperationType { get; set; }
    }
}
