/*
 * Declares one received export response message. It holds identifying UCR text, a response type, a
 * receipt time and three optional payloads: a query result, an Ack or a Nack.
 */
using System;


namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IExportResponseMessageData
    {
        Guid MessageIdentifier  { get; set; }
        string Ucr { get; set; }
        string UcrPart { get; set; }
        string Mucr { get; set; }
        string ResponseType { get; set; }
        DateTime ReceivedUtc { get; set; }
        /// <summary>
        /// Each payload is a separate reference, and the interface does not enforce that only one
        /// is set.
        /// </summary>
        IExportQueryResponseData QueryResponseData { get; set; }
        IExportControlPositiveResponseData Ack { get; set; }
        IExportControlNegativeResponseData Nack { get; set; }
    }
}
