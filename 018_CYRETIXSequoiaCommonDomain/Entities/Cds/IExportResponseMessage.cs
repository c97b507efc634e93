/*
 * Wraps one export response message: a Guid identifier, Ucr, Ucr part and Mucr references, a
 * free-text response type, a receipt time named as UTC, and separate slots for a query response,
 * an Ack and a Nack.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IExportResponseMessage: ISequoiaEntity, IUniqueIdentifier
    {
        Guid MessageIdentifier { get; set; }        
        string Ucr { get; set; }
        string UcrPart { get; set; }
        string Mucr { get; set; }
        string ResponseType { get; set; }
        DateTime ReceivedUtc { get; set; }
        IExportQueryResponse QueryResponse { get; set; }
        IExportControlPositiveResponse Ack { get; set; }
        IExportControlNegativeResponse Nack { get; set; }
    }
}
