using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.Unity;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    /// <summary>
    /// Interface can be used for mocking
    /// </summary>
    public class PrintRequestController : IPrintRequestController
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public PrintRequestController(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void SendReportToPrinter(object objectToPrint, string reportName, object businessObject)
        {
            var printConfiguration = GetPrintConfiguration(businessObject);

            if (printConfiguration == null) 
                throw new InvalidOperationException("BusinessObject is not recognised");

            IReportReferenceData reportRefData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            reportRefData.Author = printConfiguration.Author;
            reportRefData.ReportDataSource = objectToPrint;
            reportRefData.ReportName = reportName;
            reportRefData.UserRole = printConfiguration.UserRole;
            reportRefData.ReferenceNumber = printConfiguration.Reference;
            reportRefData.PrintClientName = printConfiguration.PrintClientName;
            reportRefData.BadgeCode = printConfiguration.BadgeCode;

            var refDataDto = ReportReferenceDataDtoMapper.ToDto(reportRefData);
            var serialisedReportRef = refDataDto.BinarySerializeObject();

            try
            {
                var queueName = GetQueueNameFromConfiguration();

                if (string.IsNullOrEmpty(queueName))
                    throw new InvalidOperationException("No queue name defined");

                Logger.Debug("About to create posting queue");
                var postMessageQueue = MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);

                Logger.Debug("About to send serialised rerefernce data in message queue");
                postMessageQueue.Send(serialisedReportRef);
            }
            catch (Exception exception)
            {
                // We don't want to force the workflows to fail if we have been unable to put the report reference info
                // onto the queue so catch the exception and swallow it so that the workflows can continue processing
                ExceptionPolicy.HandleException(exception, "Log Policy");
            }
        }

        /// <summary>
        /// Resolves the print configuration for the given business object from the Unity container. The name used to
        /// query the container is made of the entity name and the type of print configuration :-
        /// 
        /// 1. BusinessObject - BO's that derive from the CYRETIXBusinessObject type, named 'EntityTypeName' + '_BusinessObject'
        /// 2. DomainObject - entities that implement the ISequoiaEntity interface, named 'type name' + '_DomainObject'
        /// 
        /// The resolved configuration is then populated from the business object. Null is returned when no
        /// configuration could be resolved.
        /// </summary>
        /// <param name="businessObject"></param>
        /// <returns></returns>
        private IPrintConfiguration GetPrintConfiguration(object businessObject)
        {
            IPrintConfiguration printConfiguration = null;
            CYRETIXBusinessObject baseDirectory = businessObject as CYRETIXBusinessObject;
            string configurationName = string.Empty;
            try
            {
                if (baseDirectory != null)
                {
                    configurationName = string.Format("{0}_BusinessObject", baseDirectory.EntityTypeName);

                    printConfiguration = m_UnityContainer.Resolve<IPrintConfiguration>(configurationName);
                }

                if (businessObject is ISequoiaEntity)
                {
                    configurationName = string.Format("{0}_DomainObject", businessObject.GetType().Name);

                    printConfiguration = m_UnityContainer.Resolve<IPrintConfiguration>(configurationName);
                }
            }
            catch (ResolutionFailedException ex)
            {
                Logger.Warn(x => x.Message("Failed to resolve Print Configuration class with name [{0}]", configurationName).Exception(ex));
            }

            if (printConfiguration != null)
                printConfiguration.GetPrintConfiguration(businessObject);

            return printConfiguration;
        }

        private static string GetQueueNameFromConfiguration()
        {
            var path = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var configFilePath = PathWrapper.Combine(path,
                                                     "CYRETIX.Sequoia.OrchestrationEngine.exe.config");
            var document = XDocument.Load(configFilePath);
            var queueName = (from section in document.Descendants("CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings").Descendants("setting")
                            where section.Attribute("name") != null && section.Attribute("name").Value == "ReportEngineQueueName"
                            select section.Value).FirstOrDefault();
            return queueName ?? string.Empty;
        }
    }
}
