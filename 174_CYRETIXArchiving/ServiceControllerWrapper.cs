/*
 * Wraps a ServiceController for one named Windows service and returns its current status on
 * request.
 */
using System.ServiceProcess;

namespace CYRETIX.Archiving.ServiceInterface
{
    public class ServiceControllerWrapper
    {
        private readonly ServiceController m_ServiceController;

        public string ServiceName { get; }
        public ServiceControllerWrapper(string serviceName)
        {
            this.ServiceName = serviceName;
            this.m_ServiceController = new ServiceController(serviceName);
        }

        public ServiceControllerStatus GetServiceStatus()
        {
            // Without Refresh, Status would return a cached value from an earlier read.
            m_ServiceController.Refresh();
            return m_ServiceController.Status;
        }
    }
}
