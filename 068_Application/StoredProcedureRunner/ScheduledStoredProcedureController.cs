using System;
using System.ComponentModel;
using System.Configuration;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;


namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	public class ScheduledStoredProcedureController : IScheduledStoredProcedureController
	{
		protected WrappedBackgroundWorker BackgroundWorker { get; private set; }
		protected Timer PollingTimer { get; private set; }
		protected ScheduledStoredProcedureSettings Configuration { get; private set; }

		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(typeof(ScheduledStoredProcedureController));

		public ScheduledStoredProcedureController()
		{
			Configuration = new ScheduledStoredProcedureSettings();

			if (!Configuration.ReadSettings())
				throw new ConfigurationErrorsException("Scheduled Stored Procedure settings not found");

			BackgroundWorker = new WrappedBackgroundWorker();
			BackgroundWorker.DoWork += BackgroundWorkerDoWork;
			BackgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
			BackgroundWorker.WorkerSupportsCancellation = true;


			PollingTimer = new Timer(RunStoredProcedures, null, Timeout.Infinite, Timeout.Infinite);
		}

		public void Start()
		{
			Logger.Info("Scheduled Stored Procedure Service started");
			Logger.Info("Kicking off new thread to begin the initial execution of stored procedures");
			ThreadPool.QueueUserWorkItem(DoFirstRun, Configuration);

			//Set time to be just before the coming midnight
			var nextExecutionTime = TimeSpan.FromMilliseconds(
				(DateTime.Today.AddDays(1).AddMilliseconds(-1) - DateTime.Now).TotalMilliseconds);

			//always run at 24 hour (1440 minute) intervals
			#region Set the polling interval

			Logger.InfoFormat("Stored procedures timer set to run in {0} and will run every 24 hours thereafter", nextExecutionTime);

			PollingTimer.Change(nextExecutionTime, TimeSpan.FromMinutes(1440));

			#endregion

			Logger.Info("Scheduled Stored Procedure Service service started.");
		}

		private void DoFirstRun(object state)
		{
			var initialWaitInterval = ((ScheduledStoredProcedureSettings)state).InitialWaitInterval;

			Logger.InfoFormat("Waiting {0} minutes before running stored procedures", initialWaitInterval);

			//take the initial wait read from the configuration
			Thread.Sleep(TimeSpan.FromMinutes(initialWaitInterval));


			RunStoredProcedures(null);
		}

		public void Stop()
		{
			Logger.Info("Stopping Scheduled Stored Procedure Service service...");
			PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);
			Logger.Info("Polling Scheduled Stored Procedure Service stopped.");

			if (BackgroundWorker.IsBusy)
			{
				Logger.Info("Requested cancellation of stored procedures which is currently in progress.");
				BackgroundWorker.CancelAsync();
			}
		}

		/// <summary>
		/// Kicked off on a background thread. Runs the stored procedures specified in the
		/// configuration
		/// </summary>
		/// <param name="sender">object kicking off this call</param>
		/// <param name="e">any parameters to be passed in asynchronously</param>
		private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			var bwAsync = sender as BackgroundWorker;

			if (bwAsync == null)
				Logger.Info("Background thread kicked off, but is not an asynchronous" +
							 " operation. Something may be wrong.");

			IExecuteStoredProcedure procedureExecuter =
				new ExecuteStoredProcedure();

			#region Execute our procedures

			//foreach procedure to be run. Run each of them in turn. Cooperatively cancel after 
			//the current run procedure has occurred to allow us to shut down gracefully, otherwise
			//we may leave the data in an inconsistent state.
			foreach (StoredProcedureConfigurationElement storedProcedureToExecute
					in Configuration.StoredProceduresToExecute)
			{
				if ((bwAsync != null) && bwAsync.CancellationPending)
				{
					//the user has requested we cancel
					Logger.Info("Background stored procedure execution cancelled.");
					e.Result = false;
					return;
				}

				try
				{
					//do the work
					procedureExecuter.ExecuteProcedure(storedProcedureToExecute);
				}
				catch (Exception ex)
				{
					Logger.Error("An unexpected exception occured", ex);
				}
			}

			#endregion

			//Job done
			e.Result = true;
		}

		/// <summary>
		/// Called when the processing of the stored procedures has been completed; logs
		/// a successful run.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		private void OnRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
			if (e == null || e.Error != null || e.Cancelled || e.Result == null || !(bool)e.Result)
				return;

			Logger.Info("Stored procedures executed.");
		}


		private void RunStoredProcedures(object state)
		{
			Logger.Info("Kicking off stored procedure executer on a new thread...");
			try
			{
				BackgroundWorker.RunWorkerAsync();
			}
			catch (InvalidOperationException ex)
			{
				Logger.Error("Stored procedure executer is still busy; skipping this run", ex);
			}
		}
	}
}
