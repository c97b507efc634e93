using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.Msmq;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Msmq;

namespace CYRETIX.Sequoia.EP.StandardOutputWriters.Msmq
{
    /// <summary>
    /// An output writer that will write the specified messages to a message queue 
    /// </summary>
    public class MsmqWriter<TMessageType> : IOutputWriter 
        where TMessageType : class 
    {
        private readonly ILoggingService m_Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private MsmqWriterCfg m_Configuration;


        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier
        {
            get { return @"writer:\\msmq"; }
        }

        /// <summary>
        /// Gets the behaviours.
        /// </summary>
        /// <value>
        /// The behaviours.
        /// </value>
        public System.Collections.Generic.IList<IOutputWriterBehaviour> Behaviours { get; private set; }


        /// <summary>
        /// Gets a value indicating whether this instance is async.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is async; otherwise, <c>false</c>.
        /// </value>
        public bool IsAsync
        {
            get { return false; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MsmqWriter&lt;TMessageType&gt;"/> class.
        /// </summary>
        public MsmqWriter()
        {
            Behaviours = new System.Collections.Generic.List<IOutputWriterBehaviour>();
        }

        /// <summary>
        /// Configures the writer with the msmq configuration.
        /// </summary>
        /// <param name="writerConfiguration">The writer configuration.</param>
        public void Configure(string writerConfiguration)
        {
            m_Configuration = Utilities.DeserializeFromXml<MsmqWriterCfg>(writerConfiguration);            
        }

        /// <summary>
        /// Writes the output to the configured queue for <code ref="TMessageType"/>
        /// </summary>
        /// <param name="outputPayload">The output payload.</param>
        public void WriteOutput(object outputPayload)
        {
            if (m_Configuration == null)
            {
                m_Logger.Trace("No configuration set for MSMQ - ignoring output write");
                return;
            }

            var behaviour = Behaviours.OfType<IMsmqWriterBehaviour>().ToList().FirstOrDefault(x => x.CanGenerateOuput);
            if (behaviour != null && behaviour.CanGenerateOuput)
            {
                PostResponseBackOnResponseQueue(behaviour.GenerateOutput(outputPayload));
                return;
            }
            
            m_Logger.Trace("Unable to generate output - ignoring output write");
        }



        private void PostResponseBackOnResponseQueue(object outputPayload)
        {
            if (!(outputPayload is TMessageType))
            {
                m_Logger.Debug("Null TMessageType - ignoring output write");
                return;
            }

            MessageQueueWrapper<TMessageType> messageQueue = m_Configuration.QueueFormatter.Equals("none", StringComparison.InvariantCultureIgnoreCase)
                ? new MessageQueueWrapperProvider<TMessageType>().CreateUnformattedPostingQueue(m_Configuration.QueueName)
                : new MessageQueueWrapperProvider<TMessageType>().CreatePostingQueue(m_Configuration.QueueName);

            if (messageQueue.Status == MessageQueueStatusEnum.Faulted || messageQueue.Status == MessageQueueStatusEnum.Disconnected)
            {
                m_Logger.Debug(String.Format("The MSMQ - {0} to send the received message back on is in a faulted/disconnected state.", m_Configuration.QueueName));
                return;
            }

            messageQueue.Send(outputPayload as TMessageType);

            m_Logger.Info(string.Format("Response message sent via MSMQ - {0}", m_Configuration.QueueName));
        }
    }
}
