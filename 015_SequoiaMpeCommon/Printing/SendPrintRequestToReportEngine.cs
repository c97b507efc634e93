/*
 * Turns a print request into a report reference entity from the domain entities provider. It maps
 * that entity to a DTO, binary-serialises it and posts the bytes to the queue named by the
 * ReportEngineQueueName setting. The call is one-way and returns nothing. Failures from reading
 * the queue name onward are logged and rethrown. Mapping and serialisation run before the try
 * block, so their failures reach the caller without that log entry.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;

namespace CYRETIX.Sequoia.Mpe.Common.Printing
{
    public class SendPrintRequestToReportEngine : ISendPrintRequestToReportEngine
    {

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public SendPrintRequestToReportEngine(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// One static logger, named after the declaring type through reflection, is shared by every
        /// instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);


        public void SendReportRequestToPrint(IPrintRequestInfo printRequestInfo)
        {
            // DataSourceForReport must not be null, because its type is read here for the log line
            // before anything else happens.
            Logger.DebugFormat("Creating new ReportRef with values: Author = '{0}', ReportDateSource = '{1}', " +
                               "ReportName = '{2}', UserRole = '{3}', ReferenceNumber = '{4}', " +
                               "PrintClientName = '{5}', BadgeCode = '{6}'",
                               printRequestInfo.Author,
                               printRequestInfo.DataSourceForReport.GetType(),
                               printRequestInfo.ReportName,
                               printRequestInfo.UserRole,
                               printRequestInfo.ReferenceNumber,
                               printRequestInfo.PrintClientName,
                               printRequestInfo.BadgeCode);

            // create report reference
            var reportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            reportReferenceData.Author = printRequestInfo.Author;
            reportReferenceData.ReportDataSource = printRequestInfo.DataSourceForReport;
            reportReferenceData.ReportName = printRequestInfo.ReportName;
            reportReferenceData.UserRole = printRequestInfo.UserRole;
            reportReferenceData.ReferenceNumber = printRequestInfo.ReferenceNumber;
            reportReferenceData.PrintClientName = printRequestInfo.PrintClientName;
            reportReferenceData.BadgeCode = printRequestInfo.BadgeCode;

            var dto = ReportReferenceDataDtoMapper.ToDto(reportReferenceData);

            // The queue carries the DTO as a byte array, which is why the queue wrapper below is
            // typed on byte[].
            byte[] serialisedReportReferenceData = Utilities.BinarySerializeObject(dto);

            try
            {
                var arrivalQueueName = Properties.Settings.Default.ReportEngineQueueName;

                // A null or empty setting stops the send here; the catch below logs this exception
                // and rethrows it.
                if(string.IsNullOrEmpty(arrivalQueueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }

                Logger.Debug("About to create posting queue");
                // A posting queue is created on every call and is not kept between requests.
                var arrivalQueue = MessageQueueWrapper<byte[]>.CreatePostingQueue(arrivalQueueName);

                Logger.Debug("About to send serialised rerefernce data in message queue");
                arrivalQueue.Send(serialisedReportReferenceData);
            }
            catch (Exception e)
            {
                Logger.Error("Error occured sending print report to report engine", e);
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }

        }
    }
}
