/*
 * Keeps a configured set of Windows services running by polling them on a timer. The constructor
 * loads the XML configuration and orders the services so each one comes after every service it
 * depends on. That order must exist before Start, because each poll walks it front to back. Every
 * poll stops the timer and checks or starts each service whose dependencies were found running
 * earlier in the same pass. It then drops services that do not exist on the machine and schedules
 * the next poll.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Winforms.WindowsServiceControl;

#endregion

namespace CYRETIX.Sequoia.ServiceMonitor
{
    internal class MonitoringService : IServiceMonitor
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created by StartTimer and disposed by StopTimer; null whenever no poll is scheduled.
        /// </summary>
        private Timer m_ServiceCheckTimer;
        private readonly IServiceConfiguration m_Configuration;
        /// <summary>
        /// Configured services in dependency order, filled by SortServiceInfo and shrunk by polls
        /// as missing services are removed.
        /// </summary>
        private List<ServiceInfo> m_OrderedServiceInfo;

        public MonitoringService()
        {
            // The configuration is read only once, here, so later edits to the file have no effect
            // on this instance.
            string configurationFilePath = PathHelper.ResolvePath("CYRETIX.Sequoia.ServiceMonitor.Configuration.xml");
            var s = File.ReadAllText(configurationFilePath);
            m_Configuration = s.DeserializeFromXml<ServiceConfiguration>();
            // If the dependencies cannot be ordered, the exception escapes the constructor.
            SortServiceInfo();
        }

        private void SortServiceInfo()
        {
            // Seeds the order with services that have no dependencies; if none qualify and the
            // list is not empty, no pass can ever add anything and the loop below ends in the
            // exception.
            m_OrderedServiceInfo = m_Configuration.ServicesToMonitor.Where(x => !x.DependsOn.Any()).ToList();

            int attempts = 0;
            // Each pass appends every unordered service whose dependencies are all already
            // ordered. Example: A has none, B depends on A, C on B, listed C, B, A: the seed is
            // [A], pass one skips C and adds B, pass two adds C.
            while (m_OrderedServiceInfo.Count != m_Configuration.ServicesToMonitor.Count )
            {
                // A dependency name matching no configured service, or a dependency cycle, never
                // resolves, so the ordering gives up after 50 passes.
                if (attempts == 50)
                {
                    throw new InvalidOperationException("Unable to resolve the service order. Check configured services for typo's or orphaned dependencies.");
                }
                foreach (var serviceInfo in m_Configuration.ServicesToMonitor)
                {
                    if (!m_OrderedServiceInfo.Contains(serviceInfo))
                    {
                        // Equal counts mean every dependency name is among the services already
                        // placed ahead of this one.
                        if (serviceInfo.DependsOn.Intersect(m_OrderedServiceInfo.Select(x => x.Name)).Count() ==
                            serviceInfo.DependsOn.Count())
                        {
                            m_OrderedServiceInfo.Add(serviceInfo);
                        }
                    }
                }
                attempts++;
            }
            Logger.Debug("Service start order...");
                foreach (var serviceInfo in m_OrderedServiceInfo)
                {
                    Logger.Debug(serviceInfo.Name);
                }
        }
        #region Implementation of IServiceMonitor

        public void Start()
        {
            Logger.Info("Service has started");
            // The first check runs one poll interval after Start, not immediately.
            StartTimer();
        }

        public void Stop()
        {
            StopTimer();
            Logger.Info("Service has stopped");
        }

        #endregion

        #region timer methods
        private void StartTimer()
        {
            StopTimer();
            // Due time and period are both the poll interval in seconds, but the callback disposes
            // this timer first and creates a new one at its end, so the next poll is only
            // scheduled once a pass has finished.
            m_ServiceCheckTimer = new Timer(ServiceCheckTimerElapsed, null, TimeSpan.FromSeconds(m_Configuration.PollInterval), TimeSpan.FromSeconds(m_Configuration.PollInterval));

        }
        private void ServiceCheckTimerElapsed(object state)
        {
            // Stopping here keeps a slow pass, such as one waiting for a service to start, from
            // being followed by another poll before it ends.
            StopTimer();
            // Rebuilt every pass, so a dependency counts as ready only if it was found running or
            // started earlier in this same pass; the dependency order puts it ahead of its
            // dependents.
            var startedServices = new List<string>();
            var servicesNotPresent = new List<ServiceInfo>();

            foreach (var serviceInfo in m_OrderedServiceInfo)
            {
                bool allDependenciesReady = true;
                foreach (var dependencyName in serviceInfo.DependsOn)
                {
                    // Every missing dependency is logged, not just the first.
                    if (!startedServices.Any(x => x == dependencyName))
                    {
                        Logger.DebugFormat("Did not attempt to start service [{0}] as it has a dependency on service [{1}] which has not yet started", serviceInfo.Name, dependencyName);
                        allDependenciesReady = false;
                    }
                }
                if(allDependenciesReady)
                {
                     CheckService(serviceInfo, servicesNotPresent, startedServices);
                }

            }

            // Removal waits until the loop ends because the list cannot change while it is
            // enumerated; removed services are never checked again, and services depending on them
            // are skipped on every later pass.
            foreach (var serviceInfo in servicesNotPresent)
            {
                m_OrderedServiceInfo.Remove(serviceInfo);
            }
            StartTimer();
        }

       
        /// <summary>
        /// Records the outcome in the caller's lists: a missing service goes into
        /// servicesNotPresent, a running, start-pending or newly started one into startedServices.
        /// Other states, such as paused, or a failed start leave it out, so its dependents wait for
        /// a later pass.
        /// </summary>
        private static void CheckService(ServiceInfo serviceInfo, List<ServiceInfo> servicesNotPresent, List<string> startedServices)
        {
             try
             {
                 var serviceController = new WindowsServiceController(serviceInfo.Name, x => Logger.Debug(x));
                 Logger.DebugFormat("Looking for service [{0}] (wait timeout:{1})", serviceInfo.Name, serviceInfo.TimeToWaitForStart);

                 // A null status is treated as the service not existing on this machine.
                 ServiceControllerStatus? controllerStatus = serviceController.GetServiceStatus(serviceInfo.Name);

                 if (controllerStatus == null)
                 {
                     Logger.Debug("Service doesn't exist on this machine - will not check for this again.");
                     servicesNotPresent.Add(serviceInfo);
                     if (startedServices.Contains(serviceInfo.Name))
                     {
                         startedServices.Remove(serviceInfo.Name);
                     }
                     return;
                 }
                 // A start-pending service counts as started, so its dependents may be started
                 // before it finishes starting.
                 if (controllerStatus.Value == ServiceControllerStatus.StartPending || controllerStatus.Value == ServiceControllerStatus.Running)
                 {
                     Logger.Debug("Service appears to be running");
                     if (!startedServices.Contains(serviceInfo.Name))
                     {
                         startedServices.Add(serviceInfo.Name);
                     }
                     return;
                 }
                 if (controllerStatus.Value == ServiceControllerStatus.Stopped)
                 {
                     // On a false result the service is not counted as started, so its dependents
                     // are skipped for this pass.
                     if (serviceController.StartService(serviceInfo.Name, serviceInfo.TimeToWaitForStart))
                     {
                         Logger.DebugFormat("{0} service was started", serviceInfo.Name);
                         if (!startedServices.Contains(serviceInfo.Name))
                         {
                             startedServices.Add(serviceInfo.Name);
                         }
                     }
                     else
                     {
                         Logger.DebugFormat("{0} service failed to start within allotted time", serviceInfo.Name);
                         if (startedServices.Contains(serviceInfo.Name))
                         {
                             startedServices.Remove(serviceInfo.Name);
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 // Any failure is logged and swallowed so the pass continues with the next
                 // service.
                 Logger.Error("An unexpected exception occured communicating with a service",ex);
             }
        }

        private void StopTimer()
        {
            // Does nothing when no timer exists, so StartTimer and Stop can call it
            // unconditionally.
            if (m_ServiceCheckTimer == null)
            {
                return;
            }
            m_ServiceCheckTimer.Dispose();
            m_ServiceCheckTimer = null;
        }
        #endregion
    }
}
