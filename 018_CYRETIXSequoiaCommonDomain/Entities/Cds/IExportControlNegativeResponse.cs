/*
 * Declares a negative control response: message code, action code, movement reference and
 * operation type strings, plus a list of error strings.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IExportControlNegativeResponse: ISequoiaEntity, IUniqueIdentifier
    {
        List<string> Errors { get; set; }
        string MessageCode { get; set; }
        string ActionCode { get; set; }
        string MovementReference { get; set; }
        string OperationType { get; set; }
    }
}
