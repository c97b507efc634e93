/*
 * Polls a mailbox over POP3 on a timer and turns each message into an object raised through
 * InputReceived. Configure must run before Start, because the poll interval and connection
 * settings are read from the deserialized configuration. On each tick the timer is halted and a
 * client is opened. Every message, from the last index to the first, goes to the first registered
 * POP3 behaviour that can generate processor input, and is then discarded whether or not that
 * worked. Afterwards the timer is restarted under a lock unless Stop has been called.
 */
namespace CYRETIX.Sequoia.EP.StandardEventReaders.EmailReader
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;

    using CYRETIX.Common;
    using CYRETIX.Common.Email.Pop3;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.EP.Common;
    using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.Email;
    using CYRETIX.Sequoia.EP.Common.Interface;
    using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Email;

    public class Pop3EmailReader : IInputReader
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IPop3MailClient m_MailClient;
        private Pop3EmailReaderCfg m_Configuration;
        /// <summary>
        /// Created lazily by the first StartTimer call and reused for every later restart.
        /// </summary>
        private IWrappedTimer m_Timer;
        /// <summary>
        /// Guards m_Stopped together with timer start and stop, so a Stop that races with the end
        /// of a poll cannot be undone by the restart in Elapsed.
        /// </summary>
        private readonly object m_TimerLock = new object();
        private bool m_Stopped;

        public Pop3EmailReader(IPop3MailClient mailClient)
        {
            this.m_MailClient = mailClient;
            this.Behaviours = new List<IInputReaderBehaviour>();
        }

        public IList<IInputReaderBehaviour> Behaviours { get; private set; }

        public event Action<object> InputReceived;

        public string Identifier
        {
            get
            {
                return "reader:\\\\pop3EmailEvent";
            }
        }

        public void Configure(string readerConfiguration)
        {
            // StartTimer reads m_Configuration on every restart, so a new interval takes effect at
            // the next restart.
            this.m_Configuration = readerConfiguration.DeserializeFromXml<Pop3EmailReaderCfg>();
        }

        public void Start()
        {
            lock (this.m_TimerLock)
            {
                this.m_Stopped = false;
                this.StartTimer();
            }
        }

        public void Stop()
        {
            lock (this.m_TimerLock)
            {
                this.m_Stopped = true;
                this.StopTimer();
            }
        }

        private void StopTimer()
        {
            if (this.m_Timer != null)
            {
                this.m_Timer.Stop();

                Logger.Debug("Timer stopped...");
            }
        }

        private void StartTimer()
        {
            if (this.m_Timer == null)
            {
                this.m_Timer = new TimerFactory().GetTimer();
            }

            // Clears any existing schedule before starting a new one, so a repeated Start
            // reschedules from now.
            this.m_Timer.Stop();

            // Due time and period are both the interval. With PollIntervalInMinutes of 5, the
            // first tick comes 5 minutes after this call.
            this.m_Timer.Start(this.Elapsed, null, TimeSpan.FromMinutes(this.m_Configuration.PollIntervalInMinutes), TimeSpan.FromMinutes(this.m_Configuration.PollIntervalInMinutes));

            Logger.Debug(x => x.Message("Timer (re)started... interval is [{0}] minutes", this.m_Configuration.PollIntervalInMinutes));
        }

        private void Elapsed(object state)
        {
            try
            {
                Logger.Debug("Timer elapsed...");

                // Halts ticks while the mailbox is read. The finally block starts the timer again
                // once the poll ends.
                this.StopTimer();

                this.ReadEmail();
            }
            catch (Exception ex)
            {
                // Swallowing the exception keeps the timer callback from faulting and lets the
                // finally block still restart polling.
                Logger.Error(x => x.Message("An unhandled exception was caught and swallowed").Exception(ex));
            }
            finally
            {
                lock (this.m_TimerLock)
                {
                    // Checked under the lock so that a Stop issued during a poll is honoured and
                    // the timer stays off.
                    if (!this.m_Stopped)
                    {
                        this.StartTimer();
                    }
                }
            }
        }

        private void ReadEmail()
        {
            Logger.Debug("Checking for email...");

            // Only the first behaviour with CanGenerateProcessorInput is used. Other matching
            // behaviours are ignored for this poll.
            var processorInputGenerator =
                this.Behaviours.OfType<IPop3EmailReaderBehaviour>().ToList().FirstOrDefault(x => x.CanGenerateProcessorInput);
            
            if (processorInputGenerator == null)
            {
                Logger.Warn(x => x.Message("Unable to proces email - no email parser has been registered"));
                return;
            }

            // A fresh client is obtained from the injected one for each poll and disposed when the
            // poll ends.
            using (IPop3MailClient client = this.m_MailClient.GetClient(this.GetConfiguration(this.m_Configuration)))
            {
                int count;
                try
                {
                    count = client.GetMessageCount();
                }
                catch (AggregateException ex)
                {
                    string errors = this.HandleAggegateException(ex);
                    
                    Logger.Error(x => x.Message("Aggregate error occurred with the following inner exception: {0}", errors));
                    
                    // Rethrowing ends this poll before any message is touched. Elapsed then logs
                    // the error and schedules the next poll.
                    throw;
                }
                
                // Walks indices downward. For example, a count of 3 processes indices 2, 1, then
                // 0, and a count of 0 skips the loop.
                for (var i = count; i > 0; i--)
                {
                    int index = i - 1;
                    this.ProcessEmail(client, processorInputGenerator, index);
                }
            }
        }

        private string HandleAggegateException(AggregateException exceptionDetails)
        {
            var sb = new StringBuilder();

            foreach (Exception ex in exceptionDetails.InnerExceptions)
            {
                // Records the inner exception of each inner exception, one line each. A missing
                // one adds only a blank line.
                sb.AppendLine(ex.InnerException?.Message);
            }

            return sb.ToString();
        }

        private void ProcessEmail(IPop3MailClient client, IPop3EmailReaderBehaviour processorInputGenerator, int messageIndex)
        {
            try
            {
                object processorInput = processorInputGenerator.GenerateProcessorInput(client, messageIndex);

                this.RaiseInputReceived(processorInput);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unhandled exception occured when attempting to process email").Exception(ex));
            }
            finally
            {
                // Discarding in finally removes the message even when generation or an event
                // handler failed, so a failing message is not retried on the next poll.
                this.DequeueEmail(client, messageIndex);
            }
        }
        
        private void DequeueEmail(IPop3MailClient client, int messageIndex)
        {
            try
            {
                Logger.Debug(x => x.Message("Discarding message {0}...", messageIndex));

                client.DiscardMessage(messageIndex);

                Logger.Debug(x => x.Message("Discarded message {0}...", messageIndex));
            }
            catch (AggregateException ex)
            {
                Logger.Error(x => x.Message("The following Exception occurred while trying to Discard Message :{0}", ex.InnerException.Message));
                Logger.Info("Reconnecting and retrying...");
                // Retries the discard on a new connection. ReconnectAndDequeueEmail catches its
                // own errors, so the rethrow below always follows and ends the loop over the
                // remaining messages.
                this.ReconnectAndDequeueEmail(client, messageIndex);

                Logger.Info("Throwing exception to terminate this process as client could be unusable.");
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occured when attempting to discard an email message!").Exception(ex));
                Logger.Info("Reconnecting and retrying...");

                this.ReconnectAndDequeueEmail(client, messageIndex);

                Logger.Info("Throwing exception to terminate this process as client could be unusable.");
                throw;
            }
        }

        private void ReconnectAndDequeueEmail(IPop3MailClient client, int messageIndex)
        {
            try
            {
                Logger.Debug("Creating new client");
                IPop3MailClientConfiguration config = this.GetConfiguration(this.m_Configuration);

                // The new connection comes from the failing client's GetClient, using a
                // configuration rebuilt from the current settings.
                using (IPop3MailClient newClient = client.GetClient(config))
                {
                    Logger.Debug(x => x.Message("Discarding message {0} using new client...", messageIndex));

                    newClient.DiscardMessage(messageIndex);

                    Logger.Debug(x => x.Message("Discarded message {0} using new client...", messageIndex));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to re-establish connection to dequeue email...").Exception(ex));
            }
        }

        private IPop3MailClientConfiguration GetConfiguration(Pop3EmailReaderCfg configuration)
        {
            // Builds a new configuration object on every call from the reader's stored settings,
            // including the ClientId, TenantId and Key fields alongside host and credentials.
            return new Pop3MailClientConfiguration
                       {
                           HostName = configuration.HostName,
                           Password = configuration.Password,
                           Port = configuration.Port,
                           UseSsl = configuration.UseSsl,
                           UserName = configuration.UserName,
                           ClientId = configuration.ClientId,
                           TenantId = configuration.TenantId,
                           Key = configuration.Key
                       };
        }

        private void RaiseInputReceived(object processorInput)
        {
            // With no subscribers the generated input is dropped, yet ProcessEmail still discards
            // the message afterwards.
            if (this.InputReceived != null)
            {
                Logger.Debug("Raising 'InputRecieved' event");
                this.InputReceived(processorInput);
            }
        }
    }
}
