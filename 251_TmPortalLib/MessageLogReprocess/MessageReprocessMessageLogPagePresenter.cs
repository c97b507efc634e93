/*
 * Drives the message log page. SetFilter opens a data context on demand, picks a query from the
 * "filter" key and counts its rows. When there are rows, a background worker fetches them in
 * batches of 10000 into a list that is bound to the view. Each batch is handed to the UI thread,
 * where it is appended and the paging label updated, and completion hides the label. When the view
 * reports a selected row, the selection command publishes the message details and then an event
 * naming a queue, chosen from the message's gateway and type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Properties;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
	public class MessageReprocessMessageLogPagePresenter : IMessageReprocessMessageLogPagePresenter
	{
		private IMessageReprocessMessageLogPageView m_MessageLogPagePageView;
		private IQueryableDataProvider m_QueryableDataProvider;
		private readonly BindingSource m_ViewBindingSource;
		/// <summary>
		/// Backing list of m_ViewBindingSource. SetFilter clears it and rows are added only inside
		/// BeginInvoke callbacks, so changes happen on the thread that owns the view.
		/// </summary>
		private readonly System.Collections.Generic.List<MessageLog> m_RecordsToShow;
		private MessageLogDataContext m_DataContext;
		private readonly ISettingsService m_Settings;
		private readonly IEventAggregator m_EventAggregator;

		public IMessageReprocessMessageLogPageView MessageReprocessMessageLogView
		{
			get { return m_MessageLogPagePageView; }
			set
			{
				m_MessageLogPagePageView = value;
			}
		}

		public Control View
		{
			get { return (Control)MessageReprocessMessageLogView; }
		}

		public string Identifier
		{
			get { return @"messageReprocessAddin:\messageLog"; }
		}

		public string DisplayName
		{
			get { return Resources.MessageLog; }
		}

		public ICommand MessageLogSelected { get; private set; }

		private IBackgroundWorker m_BackgroundWorker;
		/// <summary>
		/// Last selected record, kept so UpdateMessageQueueName can publish its queue again.
		/// </summary>
		private MessageLog m_MessageLog;

		public MessageReprocessMessageLogPagePresenter(IMessageReprocessMessageLogPageView messageLogPageView, ISettingsService settingsService, IEventAggregator eventAggregator)
		{
			MessageReprocessMessageLogView = messageLogPageView;
			m_Settings = settingsService;
			m_EventAggregator = eventAggregator;
			m_RecordsToShow = new System.Collections.Generic.List<MessageLog>();
			m_ViewBindingSource = new BindingSource { DataSource = m_RecordsToShow };
			MessageReprocessMessageLogView.SetBindingSource(m_ViewBindingSource);
			CreateCommands();

			// Registers this presenter so the view's focused-row handler can run
			// MessageLogSelected.
			messageLogPageView.SetMessageLogPresenter(this);
		}

        private void CreateCommands()
        {
            MessageLogSelected = new DelegateCommand<MessageLog>(OnMessageLogSelected);
        }

		private void OnMessageLogSelected(MessageLog messageLog)
		{
			m_MessageLog = messageLog;
			// A message is flagged as reprocessable only when its Direction equals "In", ignoring
			// case. MessageLog.Empty also comes through here when a filter finds no rows.
			m_EventAggregator.GetEvent<MessageSelectedEvent>().Publish(new MessageReprocessInformation()
			{
				MessageBody = messageLog.Message,
				MessageName = messageLog.MessageType,
				Gateway = messageLog.Gateway,
				CanReprocessMessage = "In".Equals(messageLog.Direction, StringComparison.InvariantCultureIgnoreCase),
				MessageDirection = messageLog.Direction
			});

			PublishMessageQueueChangedEvent(m_MessageLog);
		}

		public void SetFilter(IQueryString queryString)
		{
			// A context is created on first use, or when the current connection has no data
			// source, and the data provider is rebuilt on it.
			if ((m_DataContext == null) || string.IsNullOrEmpty(m_DataContext.Connection.DataSource))
			{
				m_DataContext = new MessageLogDataContext { Connection = { ConnectionString = m_Settings.ConnectionString } };
				m_QueryableDataProvider = new QueryableDataProvider(m_DataContext);
			}

			if (m_BackgroundWorker == null)
			{
				// With no connection string, nothing is queried and no worker is created, so a
				// later call tries again.
				if (string.IsNullOrEmpty(m_DataContext.Connection.ConnectionString))
				{
					return;
				}

				m_BackgroundWorker = new BackgroundWorkerFactory().GetBackgroundWorker();
				m_BackgroundWorker.DoWork += m_BackgroundWorker_DoWork;
				m_BackgroundWorker.RunWorkerCompleted += m_BackgroundWorker_RunWorkerCompleted;
				m_BackgroundWorker.WorkerSupportsCancellation = true;
			}

			// A load still running is asked to stop. The UI message loop is then pumped until it
			// ends, because RunWorkerAsync below throws on a busy worker.
			if (m_BackgroundWorker.IsBusy)
			{
				m_BackgroundWorker.CancelAsync();
			}

			while (m_BackgroundWorker.IsBusy)
			{
				Application.DoEvents();
			}

			// A missing key gives an empty string, which matches none of the named filters and
			// falls through to All(). Matching ignores case under the current culture.
			string filtering = queryString.ContainsKey("filter") ? queryString["filter"] : string.Empty;
			System.Linq.IQueryable queriable;
			if (filtering.Equals(Resources.FilterLastHours, StringComparison.CurrentCultureIgnoreCase))
			{
				queriable = m_QueryableDataProvider.LastHours();
			}
			else if (filtering.Equals(Resources.FilterToday, StringComparison.CurrentCultureIgnoreCase))
			{
				queriable = m_QueryableDataProvider.Today();
			}
			else if (filtering.Equals(Resources.FilterReceived, StringComparison.CurrentCultureIgnoreCase))
			{
				queriable = m_QueryableDataProvider.Received();
			}
			else if (filtering.Equals(Resources.FilterSent, StringComparison.CurrentCultureIgnoreCase))
			{
				queriable = m_QueryableDataProvider.Sent();
			}
			else
			{
				queriable = m_QueryableDataProvider.All();
			}

			m_RecordsToShow.Clear();
			System.Linq.IQueryable<MessageLog> messageLogs = queriable.OfType<MessageLog>();
			// The count runs as its own query before any rows are fetched, and it sets how many
			// batches the worker pulls.
			int count = messageLogs.Count();

			if (count > 0)
			{
				// Context, query and count travel to the worker in one argument. When the count is
				// 0, no load starts.
				m_BackgroundWorker.RunWorkerAsync(new MessageLogLoadCounter { Count = count, DataContext = m_DataContext, Query = messageLogs });
			}

			MessageReprocessMessageLogView.SetBindingSource(m_ViewBindingSource);

			// When there are no rows, MessageLog.Empty is published as the selection in place of a
			// row.
			if (count == 0)
			{
				OnMessageLogSelected(MessageLog.Empty);
			}
		}

		public void UpdateMessageQueueName()
		{
			PublishMessageQueueChangedEvent(m_MessageLog);
		}

		private void m_BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Passing 0, 0 hides the paging label, whether the load finished or was cancelled.
			MessageReprocessMessageLogView.SetPaging(0, 0);
		}

		private void m_BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var arg = e.Argument as MessageLogLoadCounter;

			if (arg == null)
			{
				return;
			}

			// Pages through the query with Skip/Take in steps of 10000. For 25000 rows it fetches
			// at i = 0, 10000 and 20000, and the last batch holds 5000 rows. Cancellation is
			// checked only before each fetch.
			for (int i = 0; i < arg.Count; i += 10000)
			{
				if (m_BackgroundWorker.CancellationPending)
				{
					return;
				}

				var batch = arg.Query.Skip(i).Take(10000).ToList();

				// Posts the batch to the thread that owns View without waiting, so the worker goes
				// on to the next fetch.
				View.BeginInvoke(new MethodInvoker(() =>
				{
					m_RecordsToShow.AddRange(batch);
					m_ViewBindingSource.ResetBindings(false);
					MessageReprocessMessageLogView.SetPaging(i, arg.Count);
				}));
			}
		}

		/// <summary>
		/// Queue choice, in order: a "CTC via Helios" gateway gives the orchestration engine queue.
		/// Any other gateway containing "via Helios" gives the Helios queue, as does a Helios "MPE
		/// Failure". Everything else gives the orchestration engine queue. A message with no
		/// MessageType skips the first two checks.
		/// </summary>
		private void PublishMessageQueueChangedEvent(MessageLog messageLog)
		{
			if (messageLog == null)
			{
				return;
			}

			if (IsSuccessfullyProcessedInboundNctsCtcMessage(messageLog))
			{
				m_EventAggregator.GetEvent<MessageQueueChanged>().Publish(new Properties.Settings().OrchestrationEngineInboundMessageQueueName);
				return;
			}

			if (IsSuccessfullyProcessedInboundHeliosMessage(messageLog))
			{
				m_EventAggregator.GetEvent<MessageQueueChanged>().Publish(new Properties.Settings().HeliosInboundMessageQueueName);
				return;
			}

			if ("Helios".Equals(messageLog.Gateway, StringComparison.InvariantCultureIgnoreCase) && "MPE Failure".Equals(messageLog.MessageType, StringComparison.InvariantCultureIgnoreCase))
			{
				m_EventAggregator.GetEvent<MessageQueueChanged>().Publish(new Properties.Settings().HeliosInboundMessageQueueName);
				return;
			}

			m_EventAggregator.GetEvent<MessageQueueChanged>().Publish(new Properties.Settings().OrchestrationEngineInboundMessageQueueName);
		}

		private bool IsSuccessfullyProcessedInboundHeliosMessage(MessageLog messageLog)
		{
			if (string.IsNullOrEmpty(messageLog.MessageType))
			{
				return false;
			}

			// "CTC via Helios" also contains "via Helios", which is why the CTC check runs first
			// in PublishMessageQueueChangedEvent.
			if (messageLog.Gateway.Contains("via Helios", StringComparison.InvariantCultureIgnoreCase))
			{
				return true;
			}

			return false;
		}

		private bool IsSuccessfullyProcessedInboundNctsCtcMessage(MessageLog messageLog)
		{
			if (string.IsNullOrEmpty(messageLog.MessageType))
			{
				return false;
			}

			if (messageLog.Gateway.Equals("CTC via Helios", StringComparison.InvariantCultureIgnoreCase))
			{
				return true;
			}

			return false;
		}
	}
}
