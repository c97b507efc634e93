// Written for the build (no file held them): the channels on which the job costing proxy pieces hand a call on to the service.
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>Hands out a channel to the job costing service for one call; <see cref="ReleaseProxy"/> closes it.</summary>
    public static class JobCostingServiceProvider
    {
        public class Proxy
        {
            public IJobCostingService StubService { get; set; }
        }

        public static Proxy GetProxy()
        {
            return new Proxy { StubService = ServiceChannel.Create<IJobCostingService>() };
        }

        public static void ReleaseProxy(Proxy proxy)
        {
            var channel = (ICommunicationObject)proxy.StubService;
            if (channel.State == CommunicationState.Faulted)
            {
                channel.Abort();
            }
            else
            {
                channel.Close();
            }
        }
    }

    public partial class JobCostingServiceProxy
    {
        /// <summary>Calls a job costing service method by name; <c>emptyResponse</c> stands when the service answers nothing.</summary>
        private static class ServiceManager
        {
            public static object ExecuteMethodAsync(string methodName, object emptyResponse, object request)
            {
                var provided = JobCostingServiceProvider.GetProxy();
                try
                {
                    return typeof(IJobCostingService).GetMethod(methodName).Invoke(provided.StubService, new[] { request }) ?? emptyResponse;
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
                finally
                {
                    JobCostingServiceProvider.ReleaseProxy(provided);
                }
            }
        }
    }
}
