/*
 * Decides whether the declaration editor is still inside the transitional period. It asks the CTC
 * service for the period end date and compares that date with the local current time. The service
 * client is obtained once in the constructor and reused for every PopulateViewObject call. Service
 * failures are logged and rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class TransitionalEndDateViewObjectPopulator : IViewObjectPopulator
    {
        /// <summary>
        /// A single logger is shared by all instances and is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Created once in the constructor, so each populate call reuses the same client rather
        /// than asking the factory again.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;

        public TransitionalEndDateViewObjectPopulator(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // An end date equal to or earlier than now means the period is over. For example,
                // if the end date is today at 09:00 and the call runs at 10:00,
                // IsInTransitionalPeriod becomes false. Only an end date later than now sets it to
                // true.
                if (m_CtcServiceClient.GetTransitionalPeriodEndDate() <= DateTime.Now)
                {
                    viewObject.IsInTransitionalPeriod = false;
                }
                else
                {
                    viewObject.IsInTransitionalPeriod = true;
                }
            }
            catch (Exception e)
            {
                // The failure is logged and then rethrown, so IsInTransitionalPeriod keeps its
                // previous value.
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking CtcService to fetch Transitional Period End Date").Exception(e));
                throw;
            }
        }
    }
}
