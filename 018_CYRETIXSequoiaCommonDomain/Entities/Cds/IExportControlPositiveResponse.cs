/*
 * Declares a positive control response with the same four string fields as the negative one but no
 * error list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IExportControlPositiveResponse: ISequoiaEntity, IUniqueIdentifier
    {
        string MessageCode { get; set; }
        string ActionCode { get; set; }
        string MovementReference { get; set; }
        string OperationType { get; set; }
    }
}
