/*
 * Declares a positive control response: four text fields with no error list, matching the negative
 * response apart from Errors.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IExportControlPositiveResponseData
    {
        string MessageCode { get; set; }
        string ActionCode { get; set; }
        string MovementReference { get; set; }
        string OperationType { get; set; }
    }
}
