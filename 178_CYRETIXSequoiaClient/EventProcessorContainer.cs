using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.UserContext;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.EP.Common.Configuration;

namespace CYRETIX.Sequoia.EP.Processor
{
    /// <summary>
    ///     This class is responsible for hosting an <see cref="IEventProcessor"/>
    /// </summary>
    internal class EventProcessorContainer : IEventProcessorContainer
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodBase.GetCurrentMethod().DeclaringType );
        private static readonly Object SyncRoot = new Object();

        private IEventProcessor m_HostedProcessor;
        private readonly IList<Task> m_Processes = new List<Task>();
        private readonly IUnityContainer m_UnityContainer;
        private int m_ShutDownTimeOut;
        private IUserServiceClient m_UserService;
        private IList<IUserInformation> m_CachedUserInformation = new List<IUserInformation>();

        /// <summary>
        ///     Initialising constructor
        /// </summary>
        /// <param name="unityContainer">An instance of <see cref="IUnityContainer"/> that contains all registered dependencies</param>
        /// <param name="serviceClientFactory">An instance of <see cref="IServiceClientFactory"/>, used to host the service clients</param>
        public EventProcessorContainer( IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory )
        {
            m_UnityContainer = unityContainer;
            m_ShutDownTimeOut = 30000;
            m_UserService = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        #region Public Methods

        /// <summary>
        ///     Hosts and configures the provided processor
        /// </summary>
        /// <param name="processor"></param>
        /// <param name="configuration"></param>
        /// <returns>an instance of <see cref="IEventProcessorContainer"/></returns>
        public IEventProcessorContainer HostProcessor( IEventProcessor processor, IEventProcessorCfg configuration )
        {
            m_HostedProcessor = processor;

            // preset the shutdown time if the configuration somehow does not supply it ... safety first!

            if ( configuration.ShutdownTimeout > 0 && configuration.ShutdownTimeout <= 30000 )
            {
                m_ShutDownTimeOut = configuration.ShutdownTimeout;
            }

            Logger.Debug( "Configuring an event processor..." );
            Logger.Debug( x => x.Message( "Processor name: {0}", configuration.Name ) );
            Logger.Debug( x => x.Message( "Processor description: {0}", configuration.Description ) );

            ApplyUserContext( processor, configuration );

            // configure the processor using the outer configuration

            m_HostedProcessor.Configure( configuration.ProcessorConfiguration );

            SetupBehaviours( configuration );

            // setup the output writers

            SetupWriters( configuration );

            // setup the input readers
            SetupReaders( configuration );

            Logger.Debug( x => x.Message( "Finished configuring an event processor..." ) );

            return this;
        }

        /// <summary>
        ///     Stops the event processor
        /// </summary>
        public void Stop( )
        {
            foreach ( var reader in m_HostedProcessor.InputReaders )
            {
                reader.Stop();
            }

            Task.WaitAll( m_Processes.ToArray(), m_ShutDownTimeOut );
        }

        #endregion

        #region Private Methods

        private void SetupReaders( IEventProcessorCfg processorConfiguration )
        {
            Logger.Debug( "Setting up input reader(s)..." );

            foreach ( var inputReaderCfg in processorConfiguration.InputReaderConfigurationDetails )
            {
                Logger.Debug( x => x.Message( "Looking for an input reader with identifier: {0}", inputReaderCfg.Identifier ) );

                if ( !m_UnityContainer.IsRegistered<IInputReader>( inputReaderCfg.Identifier ) )
                {
                    Logger.Warn( x => x.Message( "Unable to find an input reader with identifier: {0}, this will be ignored.", inputReaderCfg.Identifier ) );
                    continue;
                }

                Logger.Debug( x => x.Message( "Resolving an input reader with identifier: {0}", inputReaderCfg.Identifier ) );

                var inputReader = m_UnityContainer.Resolve<IInputReader>( inputReaderCfg.Identifier );

                // possibly inject a user context: notify the processor that it has to process based on the injected user context
                ApplyUserContext( inputReader, processorConfiguration );

                Logger.Debug( x => x.Message( "Configuring input reader with identifier: {0}", inputReaderCfg.Identifier ) );

                inputReader.Configure( inputReaderCfg.ReaderConfiguration );

                ConfigureInputReaderbehaviours( inputReader, inputReaderCfg.Behaviours, processorConfiguration );

                // setup an event handler to handle the event (when it occurs)
                inputReader.InputReceived += InputReceivedHandler;

                m_HostedProcessor.InputReaders.Add( inputReader );

                Logger.Debug( "Finished configuring input reader" );

                inputReader.Start();

                Logger.Debug( "Started input reader" );
            }
        }

        private void InputReceivedHandler( object obj )
        {
            Logger.Debug( "Setting up a new task to process input" );

            var processTask = new Task( ()=>
                                        {
                                            Logger.Debug("Starting to process input.");
                                            m_HostedProcessor.ProcessInput( obj );
                                            Logger.Debug("Finished processing input.");
                                        } );

            // de-queue upon completion
            var afterProcessorCompletion = processTask.ContinueWith( continuation =>
                                                                              {
                                                                                  lock ( SyncRoot )
                                                                                  {
                                                                                      Logger.Trace( "Dequeuing task after completion" );

                                                                                      m_Processes.Remove( processTask );

                                                                                      Logger.Debug( "Dequeued task after completion" );
                                                                                  }
                                                                              } );

            lock ( SyncRoot )
            {
                Logger.Trace( "Adding new task to the process queue" );
                // queue the input received message - synchronize queuing to make sure no threads are working on the m_Processes list.
                m_Processes.Add( processTask );

                Logger.Debug( "Added new task to the process queue" );
            }

            // ready to go!
            processTask.Start();

            afterProcessorCompletion.Wait();
        }

        private void ConfigureInputReaderbehaviours( IInputReader inputReader, IEnumerable<IInputReaderBehaviourCfg> behaviours,
                                                     IEventProcessorCfg processorConfiguration  )
        {
            Logger.Debug( "Setting up input reader behaviour(s)..." );

            foreach ( var behaviour in behaviours )
            {
                Logger.Debug( x => x.Message( "Looking for an input reader behaviour with identifier: {0}", behaviour.Identifier ) );

                if ( !m_UnityContainer.IsRegistered<IInputReaderBehaviour>( behaviour.Identifier ) )
                {
                    Logger.Warn( x => x.Message( "Unable to find an input reader behaviour with identifier: {0}, this will be ignored.", behaviour.Identifier ) );
                    continue;
                }

                Logger.Debug( x => x.Message( "Resolving an input reader behaviour with identifier: {0}", behaviour.Identifier ) );

                var inputReaderBehaviour = m_UnityContainer.Resolve<IInputReaderBehaviour>( behaviour.Identifier );

                // possibly inject a user context: notify the processor that it has to process based on the injected user context
                ApplyUserContext( inputReaderBehaviour, processorConfiguration );

                Logger.Debug( x=>x.Message( "Configuring input reader behaviour with identifier: {0}", behaviour.Identifier ) );

                inputReaderBehaviour.Configure( behaviour.BehaviourConfiguration );

                inputReader.Behaviours.Add( inputReaderBehaviour );

                Logger.Debug( "Finished configuring input reader behaviour" );
            }
        }

        private void SetupBehaviours( IEventProcessorCfg processorConfiguration )
        {
            Logger.Debug( "Setting up behaviour(s)..." );

            // for each of the behaviours within the configuration
            foreach ( var b in processorConfiguration.ProcessorBehaviourConfigurationDetails )
            {
                Logger.Debug( x=>x.Message( "Looking for a processor behaviour with identifier: {0}", b.Identifier ) );

                if ( !m_UnityContainer.IsRegistered<IProcessorBehaviour>( b.Identifier ) )
                {
                    Logger.Warn( x=>x.Message( "Unable to find a processor behaviour with identifier: {0}, this will be ignored.", b.Identifier ) );
                    continue;
                }

                Logger.Debug( x=>x.Message( "Resolving a processor behaviour with identifier: {0}", b.Identifier ) );

                // resolve the behaviour that is registered with this identifier from the IoC
                var processorBehaviour = m_UnityContainer.Resolve<IProcessorBehaviour>( b.Identifier );

                // possibly inject a user context: notify the processor that it has to process based on the injected user context
                ApplyUserContext( processorBehaviour, processorConfiguration );

                // add the processor behaviour to the event processor, this will ensure that any input processed by the processor will have the behaviour applied.
                m_HostedProcessor.ProcessorBehaviours.Add( processorBehaviour );

                // configure the processor behaviour
                processorBehaviour.Configure( b.BehaviourConfiguration );

                Logger.Debug( "Finished adding processor behaviour" );
            }
        }

        private void SetupWriters( IEventProcessorCfg processorConfiguration )
        {
            Logger.Debug( "Setting up output writer(s)..." );

            foreach ( var outputWriterCfg in processorConfiguration.OutputWriterConfigurationDetails )
            {
                Logger.Debug( x=>x.Message( "Looking for an output writer with identifier: {0}", outputWriterCfg.Identifier ) );

                if ( !m_UnityContainer.IsRegistered<IOutputWriter>( outputWriterCfg.Identifier ) )
                {
                    Logger.Warn( x=>x.Message( "Unable to find an output writer with identifier: {0}, this will be ignored.", outputWriterCfg.Identifier ) );
                    continue;
                }

                Logger.Debug( x=>x.Message( "Resolving an output writer with identifier: {0}", outputWriterCfg.Identifier ) );

                // Resolve the output writer within the IoC
                var outputWriter = m_UnityContainer.Resolve<IOutputWriter>( outputWriterCfg.Identifier );

                // possibly inject a user context: notify the processor that it has to process based on the injected user context
                ApplyUserContext( outputWriter, processorConfiguration );

                Logger.Debug( x=>x.Message( "Configuring output writer with identifier: {0}", outputWriterCfg.Identifier ) );

                //  apply the configuration to the writer
                outputWriter.Configure( outputWriterCfg.WriterConfiguration );

                ConfigureOutputWriterbehaviours( outputWriter, outputWriterCfg.Behaviours, processorConfiguration );

                // add the output writer to the event processor
                m_HostedProcessor.OutputWriters.Add( outputWriter );

                Logger.Debug( "Finished configuring output writer" );
            }
        }

        private void ConfigureOutputWriterbehaviours( IOutputWriter outputWriter,
                                                      IEnumerable<IOutputWriterBehaviourCfg> behaviours,
                                                      IEventProcessorCfg processorConfiguration )
        {
            Logger.Debug( "Setting up output writer behaviour(s)..." );

            foreach ( var behaviour in behaviours )
            {
                if ( !m_UnityContainer.IsRegistered<IOutputWriterBehaviour>( behaviour.Identifier ) )
                {
                    Logger.Warn( x => x.Message( "Unable to find an output writer behaviour with identifier: {0}, this will be ignored.", behaviour.Identifier ) );
                    continue;
                }

                Logger.Debug( x=>x.Message( "Resolving an output writer behaviour with identifier: {0}", behaviour.Identifier ) );

                // Resolve the output writer behaviour within the IoC
                var outputWriterBehaviour = m_UnityContainer.Resolve<IOutputWriterBehaviour>( behaviour.Identifier );

                // possibly inject a user context: notify the processor that it has to process based on the injected user context
                ApplyUserContext( outputWriterBehaviour, processorConfiguration );

                Logger.Debug(  x=>x.Message( "Configuring output writer behaviour with identifier: {0}", behaviour.Identifier )  );

                outputWriterBehaviour.Configure( behaviour.BehaviourConfiguration );

                outputWriter.Behaviours.Add( outputWriterBehaviour );

                Logger.Debug( "Finished configuring output writer behaviour" );
            }
        }

        private void ApplyUserContext( object objectToSetContextOn, IEventProcessorCfg configuration )
        {
            var isUserContextAwareObject = objectToSetContextOn as IRequiresUserContext;

            if ( isUserContextAwareObject == null )
            {
                return;
            }

            if ( configuration.UserContext == null )
            {
                return;
            }

            isUserContextAwareObject.UserContext = GetUserInformation( configuration.UserContext );
        }

        private IUserContext GetUserInformation( UserContextCfg userContext )
        {
            var userInformation = m_CachedUserInformation.FirstOrDefault( x=>x.UserName.Equals( userContext.UserName, StringComparison.InvariantCultureIgnoreCase ) );

            if ( userInformation == null )
            {
                Logger.Debug( x=>x.Message( "Fetching user information for [{0}] from the user information service", userContext.UserName ) );

                userInformation = m_UserService.GetUserInformationByName( userContext.UserName );

                // add to the cache
                if ( userInformation != null )
                {
                    m_CachedUserInformation.Add( userInformation );
                }
            }

            if ( userInformation == null )
            {
                Logger.Warn( x=>x.Message( "No user found with name [{0}] - It is likely that the process expecting a user context will not work correctly.", userContext.UserName ) );
                return null;
            }

            var processorUserContext = new ProcessorUserContext
                                           {
                                               UserName = userInformation.UserName,
                                               SiteName = userInformation.SiteName,
                                               SiteId = userInformation.SiteId,
                                               UserId = userInformation.Id
                                           };

            return processorUserContext;
        }

        #endregion

        #region Nested Type: ProcessorUserContext

        /// <summary>
        ///     Class used internally to hold the user context for processors
        /// </summary>
        /// <remarks>
        ///     Temporary class until the concept of a user is defined
        /// </remarks>
        private class ProcessorUserContext : IUserContext
        {
            public string UserName { get; set; }
            public Guid UserId { get; set; }
            public string SiteName { get; set; }
            public Guid SiteId { get; set; }
        }

        #endregion
    }
}
