/*
 * Runs the publication service, which opens a WCF host for PublisherService and then starts an
 * XSockets server at the URI held in the XSocketsServerUri appSetting. OnStart opens the WCF host
 * before the socket server, logging each listening address as the host opens; OnStop closes the
 * host and then stops the socket server. Failures in start are logged and rethrown, while failures
 * in stop are only logged.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common;
using XSockets.Core.XSocket;

namespace CYRETIX.Sequoia.PublicationService
{
    /// <summary>
    /// asmpubsvc Windows Service: hosts the publisher service that the Sequoia services publish their events through, and the
    /// XSockets server where the subscribers connect to its Subscription controller (appSetting XSocketsServerUri).
    /// </summary>
    public class PublicationServiceHost : HybridConsoleApplicationWindowsService
    {
        private ServiceHost m_ServiceHost;
        private XSocketServerContainer m_XSocketServer;

        private static void Main(string[] args)
        {
            // Hands control to the base class's Run with this host type, its installer type and
            // the given name string.
            Run<PublicationServiceHost, PublicationServiceHostInstaller>("Global\\{{5B0C9E51-7D8E-4C52-9F0A-3F1E2A6B7C41}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Publication Service");
                Logger.Info("Starting service...");
                m_ServiceHost = new ServiceHost(typeof(PublisherService));
                m_ServiceHost.Opened += OnHostOpened;
                // A faulted host is only logged; nothing reopens it.
                m_ServiceHost.Faulted += (sender, e) => Logger.ErrorFormat("{0} Faulted", sender);
                // Opened is raised within Open, so the endpoint list is logged before the XSockets
                // server starts.
                m_ServiceHost.Open();
                // A missing key gives null, which is passed on to StartServers as it is.
                var xsocketsServerUri = ConfigurationManager.AppSettings["XSocketsServerUri"];
                m_XSocketServer = new XSocketServerContainer();
                m_XSocketServer.StartServers(xsocketsServerUri);
                Logger.InfoFormat("XSockets server listening on {0}", xsocketsServerUri);
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(k => k.Message("Error in OnStart Publication Service").Exception(e));
                // Rethrowing makes the service start fail instead of running half started.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Publication service...");
                // Both null checks cover a stop after a start that failed before these fields were
                // set.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }
                m_XSocketServer?.StopServers();
                Logger.Info("Publication Service stopped");
            }
            catch (Exception exception)
            {
                // Stop errors are swallowed after logging, so shutdown carries on.
                Logger.Error(k => k.Message("There was an error while stopping Publication Service").Exception(exception));
            }
        }

        static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            // ChannelDispatchers holds ChannelDispatcherBase items; the cast to ChannelDispatcher
            // gives access to Listener.Uri and throws InvalidCastException for any dispatcher of
            // another type.
            foreach (var uri in ((ServiceHost)sender).ChannelDispatchers.Cast<ChannelDispatcher>().Select(x => x.Listener.Uri))
            {
                Logger.InfoFormat("\t{0}", uri);
            }
        }
    }
}
