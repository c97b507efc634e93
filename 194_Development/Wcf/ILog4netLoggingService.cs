/*
 * One-way WCF operation: callers send a client name and an event batch and get no reply.
 */
using System.ServiceModel;


namespace CYRETIX.Sequoia.Log4netAppenders.Wcf
{
    [ServiceContract]
    public interface ILog4netLoggingService
    {
        [OperationContract(IsOneWay = true)]
        void LogEvent(string clientName, LoggingEventRequest[] loggingEventRequest);
    }
}
