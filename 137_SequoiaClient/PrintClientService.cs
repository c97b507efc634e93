/*
 * Turns incoming report requests into printed output through one shared service instance, and
 * tells connected clients about each stage. A request is mapped to a domain report and paired with
 * a report printer resolved by name from the Unity container. It is then given printer settings
 * and sent to a device. If that device fails, the code falls back through a role printer, a badge
 * printer, a configured default and finally a DefaultPrinter instance. Each stage calls the open
 * subscriber channels, drops the rest, then raises a matching .NET event. The job being printed
 * sits in lock-guarded fields so status queries from other calls can read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Reporting.PrintService.Configuration;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.ServiceContracts;
using Microsoft.Practices.Unity;
namespace CYRETIX.Sequoia.Reporting.PrintService
{
    /// <summary>
    /// With a single instance context, one object serves every call and client, so the subscriber
    /// list, the connection flag and the current-job fields are shared by concurrent requests;
    /// hence the locks and the synchronized collection.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class PrintClientService : IPrintClientService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PrintClientService));

        /// <summary>
        /// Paired with m_CurrentPrinterPrinting to record the job now on a device; both are written
        /// and read only under m_CurrentPrintJobLock, so a reader never sees one printer's name
        /// with another job.
        /// </summary>
        private IQueuedPrintJob m_CurrentPrintJob;
        /// <summary>
        /// Lower-cased invariant name of the printer in use, or an empty string when idle, so
        /// GetCurrentPrintJob can match names regardless of case.
        /// </summary>
        private string m_CurrentPrinterPrinting = String.Empty;
        private readonly object m_CurrentPrintJobLock = new Object();
        /// <summary>
        /// Set true by OnConnected and false by OnDisconnected; read without a lock by
        /// IsConnectedToSubscriptionService.
        /// </summary>
        private bool m_IsConnectedToSubscriptionService;
        /// <summary>
        /// Callback channels of clients that called Subscribe; the notifiers lock its SyncRoot
        /// while they iterate over it and prune it.
        /// </summary>
        private readonly SynchronizedCollection<IPrintServiceCallback> m_Subscribers = new SynchronizedCollection<IPrintServiceCallback>();
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public PrintClientService(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // A failure while loading settings is logged and rethrown, so the host sees the error
            // rather than getting a partly built instance.
            try
            {
                LoadSettings();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);

                throw;
            }
        }

        #region IPrintClientService Members

        [OperationBehavior(
            TransactionScopeRequired = true,
            TransactionAutoComplete = true)]
        public void Print(PrintRequest request)
        {
            // The DTO's report data is mapped into a domain report with the entities provider
            // before any printer is chosen; the operation attributes require a transaction scope
            // and complete it automatically when the method returns without throwing.
            ProcessPrint(ReportDataDtoMapper.ToDomain(request.ReportData, m_DomainEntitiesProvider));
        }

        private void LoadSettings()
        {
            // Loading settings consists only of the connecting and connected announcements.
            SetupSubscriptions();
        }

        private void SetupSubscriptions()
        {
            // During construction the subscriber list is empty and no event handler can yet be
            // attached, so the lasting effect of this pair is that the connected flag becomes
            // true.
            OnConnecting();
            OnConnected();
        }

        #endregion

        private void ProcessPrint(IReportData reportToPrint)
        {
            try
            {
                IReportPrinter reportPrinter;
                // A report printer registered under the report's name gives that report custom
                // printing; for example, a report named "Invoice" uses the registration named
                // "Invoice" if one exists, and otherwise a plain ReportPrinter is used.
                if (m_UnityContainer.IsRegistered<IReportPrinter>(reportToPrint.ReportName))
                {
                    Logger.Debug(x => x.Message("Resolving IReportPrinter for: {0}", reportToPrint.ReportName));
                    reportPrinter = m_UnityContainer.Resolve<IReportPrinter>(reportToPrint.ReportName);
                }
                else
                {
                    Logger.Debug(x => x.Message("IReportPrinter for: {0} not registered. Using the default ReportPrinter class", reportToPrint.ReportName));
                    reportPrinter = new ReportPrinter();
                }

                // The report's pages become the printer output and the whole report data is kept
                // as reference data, which later supplies the report name, author, user role and
                // badge code used for logging and fallback.
                reportPrinter.ReportOutput = reportToPrint.Pages;
                reportPrinter.ReferenceData = reportToPrint;

                QueueReport(reportPrinter);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Entry for callers that already hold a report printer: it skips DTO mapping and
        /// name-based resolution and goes straight to settings lookup and printing, after rejecting
        /// null.
        /// </summary>
        public void Print(IReportPrinter reportToPrint)
        {
            Check.ArgumentNotNull(reportToPrint, "reportToPrint");

            QueueReport(reportToPrint);
        }

        private void QueueReport(IReportPrinter reportToPrint)
        {
            try
            {
                // Printer settings are chosen from the report printer itself; the resulting
                // printer both builds the queued report and is the first device tried.
                var printerToUse = new PrinterSettingsFactory().GetPrinterSettings(reportToPrint);
                var queuedReportToPrint = QueuedReport.Create(reportToPrint, printerToUse);

                // Printing runs synchronously inside this call, so the caller waits until a device
                // accepts the job or every fallback has been tried.
                PrintReport(queuedReportToPrint, printerToUse);

                // Job-arrived is raised after the print attempt, including when PrintReport
                // skipped a zero-copy report, but not when printing threw; the name sent is the
                // queued report's printer, not any fallback device that produced the output.
                OnPrintJobAdded(queuedReportToPrint.Printer);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                throw;
            }
        }

        private void PrintReport(IQueuedReport reportToPrint, IPrinter printerToUse)
        {
            if (reportToPrint == null)
            {
                return;
            }

            Logger.DebugFormat("About to print report: {0}", reportToPrint.Report.ReferenceData.ReportName);
            // Zero copies means the report is skipped: nothing goes to any device and no printing
            // notifications fire, though QueueReport still raises job-arrived afterwards.
            if (reportToPrint.Printer.NumberOfCopies == 0)
            {
                Logger.InfoFormat("Number of copies is 0 for {0} so don't do anything", reportToPrint.Report.ReferenceData.ReportName);
                return;
            }

            try
            {
                // Any exception from the chosen device starts the fallback chain instead of
                // reaching the caller; the chain only rethrows when its final step fails.
                OutputReportToDevice(reportToPrint, printerToUse);
            }
            catch (Exception)
            {
                Logger.DebugFormat("Unable to send report to specified printer ({0}), trying a different one", printerToUse.Name);

                TryDifferentPrinter(reportToPrint, printerToUse);
            }
        }

        /// <summary>
        /// Each fallback step compares its candidate's name with the printer last tried and moves
        /// on when there is no candidate or the names match, so a failing device is not tried twice
        /// in a row. Example: the requested printer is "P1" and the role printer is also "P1", so
        /// this step is skipped and the badge step compares its candidate with "P1".
        /// </summary>
        private void TryDifferentPrinter(IQueuedReport reportToPrint, IPrinter printerToUse)
        {
            Logger.DebugFormat("Trying to find a default printer for role: [{0}]", reportToPrint.Report.ReferenceData.UserRole);
            var roleSpecific = new PrinterSettingsFactory().GetPrinterSettingsForRole(reportToPrint.Report.ReferenceData.UserRole);

            //if we have nothing here, or we are the same thing we just tried revert to the badge printer
            if ((roleSpecific != null) && (roleSpecific.Name != printerToUse.Name))
            {
                Logger.DebugFormat("The printer for the role is: [{0}]", roleSpecific.Name);
                try
                {
                    OutputReportToDevice(reportToPrint, roleSpecific);
                }
                catch (Exception)
                {
                    Logger.DebugFormat("Unable to send report to specified printer ({0}), trying a badge default one", roleSpecific.Name);
                    // The role printer is passed on as the last one tried, so the badge step
                    // compares against it rather than the original printer.
                    OutputToBadgePrinter(reportToPrint, roleSpecific);
                }
            }
            else
            {
                Logger.DebugFormat("No default printer for role ({0}), trying a badge default printer", reportToPrint.Report.ReferenceData.UserRole);
                OutputToBadgePrinter(reportToPrint, printerToUse);
            }
        }

        private void OutputToBadgePrinter(IQueuedReport reportToPrint, IPrinter printerToUse)
        {
            Logger.DebugFormat("Trying to find a default printer for role: [{0}]", reportToPrint.Report.ReferenceData.UserRole);
            // Looks up a printer by the report's badge code; on failure the badge printer is
            // passed on, otherwise the printer this step was handed.
            var badgeSpecific = new PrinterSettingsFactory().GetPrinterSettingsForBadge(reportToPrint.Report.ReferenceData.BadgeCode);

            //if we have nothing here, or we are the same thing we just tried revert to CYRETIX default
            if (badgeSpecific != null && badgeSpecific.Name != printerToUse.Name)
            {
                Logger.DebugFormat("The printer for the role is: [{0}]", badgeSpecific.Name);
                try
                {
                    OutputReportToDevice(reportToPrint, badgeSpecific);
                }
                catch (Exception)
                {
                    Logger.DebugFormat("Unable to send report to specified printer ({0}), trying a Sequoia default one", badgeSpecific.Name);
                    OutputToDefaultPrinter(reportToPrint, badgeSpecific);
                }
            }
            else
            {
                Logger.DebugFormat("No default printer for badge ({0}), trying CYRETIX Sequoia default printer", reportToPrint.Report.ReferenceData.BadgeCode);
                OutputToDefaultPrinter(reportToPrint, printerToUse);
            }

        }

        private void OutputToDefaultPrinter(IQueuedReport reportToPrint, IPrinter printerToUse)
        {
            Logger.Debug("Trying to find a sequoia default printer");
            // Tries the default printer configured in the settings factory, with the same null and
            // same-name checks as the earlier steps.
            var sequoiaDefault = new PrinterSettingsFactory().GetPrinterSettingsForCyretixDefault();

            //if we have nothing here, or we are the same thing we just tried revert to System default
            if (sequoiaDefault != null && sequoiaDefault.Name != printerToUse.Name)
            {
                Logger.DebugFormat("The sequoia default printer is: [{0}]", sequoiaDefault.Name);
                try
                {
                    OutputReportToDevice(reportToPrint, sequoiaDefault);
                }
                catch (Exception)
                {
                    Logger.DebugFormat("Unable to send report to specified printer ({0}), trying a system default one", sequoiaDefault.Name);
                    OutputToSystemPrinter(reportToPrint, sequoiaDefault);
                }
            }
            else
            {
                Logger.Debug("No Sequoia default printer, trying CYRETIX Sequoia default printer");
                OutputToSystemPrinter(reportToPrint, printerToUse);
            }
        }

        /// <summary>
        /// A new DefaultPrinter is used without any name check, and the printer passed in is only
        /// logged. Unlike the earlier steps, a failure here is rethrown, so the exception travels
        /// up through every fallback catch block to the caller.
        /// </summary>
        private void OutputToSystemPrinter(IQueuedReport reportToPrint, IPrinter cyretixDefaultPrinter)
        {
            Logger.InfoFormat("Unable to connect to {0}", cyretixDefaultPrinter.Name);
            IPrinter windowsDefaultPrinter = new DefaultPrinter();
            Logger.InfoFormat("Using default printer {0}", windowsDefaultPrinter.Name);

            try
            {
                OutputReportToDevice(reportToPrint, windowsDefaultPrinter);
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Unable to print report: [{0}] to default printer: [{1}]", e, reportToPrint.Report.ReferenceData.ReportName, windowsDefaultPrinter.Name);
                throw;
            }
        }

        private void OutputReportToDevice(IQueuedReport reportToPrint, IPrinter printerToUse)
        {
            // A print job is resolved per report name and disposed when the attempt ends, whether
            // it succeeds or throws.
            using (IPrintJob printJobToOutput = GetPrintJobForReport(reportToPrint.Report.ReferenceData.ReportName))
            {
                try
                {
                    printJobToOutput.Create(printerToUse);
                    // Printing is announced only after Create succeeds, so a printer that fails at
                    // creation raises the error notification without a Printing one before it.
                    OnPrinting(reportToPrint.Report, printJobToOutput);

                    Logger.DebugFormat("Create queued print job for report: {0}", reportToPrint.Report.ReferenceData.ReportName);
                    IQueuedPrintJob newPrintJob = QueuedPrintJob.Create(reportToPrint.Report, reportToPrint.QueuedAt);

                    // Lower-cased with the invariant culture to match GetCurrentPrintJob; for
                    // example, "Office-HP" is stored as "office-hp".
                    var printerName = printerToUse.Name.ToLower(CultureInfo.InvariantCulture);
                    // The job is published before Print runs, so status queries made while the
                    // device is printing can see it.
                    lock (m_CurrentPrintJobLock)
                    {
                        m_CurrentPrinterPrinting = printerName;
                        m_CurrentPrintJob = newPrintJob;
                    }

                    Logger.DebugFormat("Sending report: {0} to print: {1}", reportToPrint.Report.ReferenceData.ReportName,
                        printerName);

                    printJobToOutput.Print(reportToPrint.Report, printerToUse);

                    Logger.DebugFormat("Printed report: {0} on printer: {1}", reportToPrint.Report.ReferenceData.ReportName,
                        printerName);

                    // The success line carries printer, author, report, local time and true
                    // through a resource format string; the failure paths use the same format with
                    // false.
                    Logger.InfoFormat(Sequoia.Reporting.PrintService.Properties.Resources.PrintJobLoggingFormat, printerToUse.Name, reportToPrint.Report.ReferenceData.Author, reportToPrint.Report.ReferenceData.ReportName, DateTime.Now, true);

                    Logger.DebugFormat("Log updated for report: {0}", reportToPrint.Report.ReferenceData.ReportName);

                    // Cleared after a successful print and its log lines, before Printed is
                    // raised.
                    lock (m_CurrentPrintJobLock)
                    {
                        m_CurrentPrinterPrinting = String.Empty;
                        m_CurrentPrintJob = null;
                    }
                    OnPrinted(reportToPrint.Report, printJobToOutput);
                }
                catch (InvalidPrinterException e)
                {
                    // Invalid-printer failures are logged as warnings and all others as errors;
                    // both paths notify subscribers of the error and rethrow, so the calling
                    // fallback step moves on to the next printer.
                    OnPrintingError(reportToPrint.Report, printJobToOutput);
                    Logger.WarnFormat(Sequoia.Reporting.PrintService.Properties.Resources.PrintJobLoggingFormat, reportToPrint.Printer.Name,
                        reportToPrint.Report.ReferenceData.Author, reportToPrint.Report.ReferenceData.ReportName, DateTime.Now, false);
                    Logger.Warn(e.Message, e);
                    throw;
                }
                catch (Exception e)
                {
                    OnPrintingError(reportToPrint.Report, printJobToOutput);
                    Logger.ErrorFormat(Sequoia.Reporting.PrintService.Properties.Resources.PrintJobLoggingFormat, reportToPrint.Printer.Name,
                        reportToPrint.Report.ReferenceData.Author, reportToPrint.Report.ReferenceData.ReportName, DateTime.Now, false);
                    Logger.Error(e.Message, e);
                    throw;
                }
            }
        }

        private IPrintJob GetPrintJobForReport(string reportName)
        {
            // A print job registered under the report's name takes priority; otherwise the
            // concrete PrintJob type is resolved through the container, so its constructor
            // dependencies are still injected.
            if (m_UnityContainer.IsRegistered<IPrintJob>(reportName))
            {
                return m_UnityContainer.Resolve<IPrintJob>(reportName);
            }

            return m_UnityContainer.Resolve<PrintJob>();
        }

        protected void OnConnected()
        {
            // Every notifier follows the same pattern. It locks SyncRoot and walks a snapshot
            // array, so removing entries inside the loop cannot break the enumeration. It calls
            // only channels in the Opened state and drops every other one, then raises the .NET
            // event with a null sender.
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        subscriber.OnConnected();
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
            m_IsConnectedToSubscriptionService = true;
            if (SubscriptionServiceConnected != null)
            {
                SubscriptionServiceConnected(null, EventArgs.Empty);
            }
        }

        protected void OnConnecting()
        {
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        subscriber.OnConnecting();
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }

            if (Connecting != null)
            {
                Connecting(null, EventArgs.Empty);
            }
        }

        protected void OnDisconnected()
        {
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        subscriber.OnDisconnected();
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
            // The flag goes false before the event is raised, so handlers that query
            // IsConnectedToSubscriptionService already see the disconnection.
            m_IsConnectedToSubscriptionService = false;
            if (SubscriptionServiceDisconnected != null)
            {
                SubscriptionServiceDisconnected(null, EventArgs.Empty);
            }
        }

        protected void OnPrinted(IReportPrinter report, IPrintJob printJob)
        {
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        subscriber.OnPrinted(report.ReferenceData.ReportName, printJob.PrintSettings.PrinterName);
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var handler = Printed;
            if (handler != null)
            {
                handler(null, new PrintedEventArgs(report.ReferenceData.ReportName, printJob.PrintSettings.PrinterName));
            }
        }

        protected void OnPrinting(IReportPrinter report, IPrintJob printJob)
        {
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        subscriber.OnPrinting(report.ReferenceData.ReportName, printJob.PrintSettings.PrinterName,
                                              report.ReferenceData.Author);
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
            var handler = Printing;
            if (handler != null)
            {
                handler(null, new PrintingEventArgs(report.ReferenceData.ReportName, printJob.PrintSettings.PrinterName,
                                                  report.ReferenceData.Author));
            }
        }

        protected void OnPrintJobAdded(IPrinter printer)
        {
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        subscriber.OnPrintJobArrived(printer.Name);
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
            var handler = PrintJobArrived;
            if (handler != null)
            {
                handler(null, new PrintJobArrivedEventArgs(printer.Name));
            }
        }

        protected void OnPrintingError(IReportPrinter report, IPrintJob printJob)
        {
            lock (m_Subscribers.SyncRoot)
            {
                foreach (IPrintServiceCallback subscriber in m_Subscribers.ToArray())
                {
                    if (subscriber.State == CommunicationState.Opened)
                    {
                        // Subscribers receive an empty error text while the event args carry the
                        // fixed text "An error"; neither includes the exception message.
                        subscriber.OnErrorPrinting(report.ReferenceData.ReportName, printJob.PrintSettings.PrinterName,
                                                   String.Empty);
                    }
                    else
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
            var handler = PrintingError;
            if (handler != null)
            {
                handler(null, new PrintingErrorEventArgs(report.ReferenceData.ReportName, printJob.PrintSettings.PrinterName,
                                                   "An error"));
            }
        }

        #region IPrintClientService Members


        /// <summary>
        /// Subscribes the calling client in case new print jobs arrive.
        /// </summary>
        /// <returns>True if the call is succesfull, otherwise false.</returns>
        public bool Subscribe()
        {
            bool result = true;
            try
            {
                // The caller's callback channel comes from the current WCF operation context, so
                // this must run inside a duplex service call. The Contains check keeps one entry
                // per channel, and any failure is logged and reported as false instead of thrown.
                IPrintServiceCallback callback = OperationContext.Current.GetCallbackChannel<IPrintServiceCallback>();
                if (!m_Subscribers.Contains(callback))
                {
                    m_Subscribers.Add(callback);
                }
            }
            catch (Exception ex)
            {
                var msgBuilder = new System.Text.StringBuilder();
                msgBuilder.Append("Could not subscribe to the Print Service because ");
                msgBuilder.Append(ex.Message);
                Logger.Error(msgBuilder.ToString(), ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Unsubscribes the calling client from new print jobs.
        /// </summary>
        /// <returns>True if the call is succesfull, otherwise false.</returns>
        public bool Unsubscribe()
        {
            bool result = true;
            try
            {
                IPrintServiceCallback callback = OperationContext.Current.GetCallbackChannel<IPrintServiceCallback>();
                // Unsubscribing a channel that was never subscribed still returns true.
                if (m_Subscribers.Contains(callback))
                {
                    m_Subscribers.Remove(callback);
                }
            }
            catch (Exception ex)
            {
                var msgBuilder = new System.Text.StringBuilder();
                msgBuilder.Append("Could not unsubscribe from the Print Service because ");
                msgBuilder.Append(ex.Message);
                Logger.Error(msgBuilder.ToString(), ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns a collection of configured printers.
        /// </summary>
        /// <returns></returns>
        public List<IPrinter> GetPrinters()
        {
            List<IPrinter> configuredPrinters = new List<IPrinter>();
            try
            {
                PrinterSettingsFactory printerSettingsFactory = new PrinterSettingsFactory();
                // Any failure to read settings is logged and an empty list is returned, so callers
                // cannot tell a failure from having no configured printers.
                configuredPrinters = printerSettingsFactory.GetAllPrinterSettings();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
            }
            return configuredPrinters;
        }

        public void UpdatePrinters(List<IPrinter> printersToUpdate, List<IPrinter> printersToDelete)
        {
            var factory = new PrinterSettingsFactory();
            // Unlike GetPrinters, errors from the update reach the caller.
            factory.UpdateSettings(printersToUpdate, printersToDelete);
        }

        /// <summary>
        /// Returns an empty collection of printjobs for the provided printer.
        /// </summary>
        /// <param name="printerName">The name of the printer.</param>
        /// <returns></returns>
        public List<IQueuedPrintJob> GetPrintJobs(string printerName)
        {
            // Returns a new empty list whatever printer name is given.
            return new List<IQueuedPrintJob>();
        }

        /// <summary>
        /// Returns the current print job being done for the specified printer.
        /// </summary>
        /// <param name="printerName">The name of the printer.</param>
        /// <returns></returns>
        public IQueuedPrintJob GetCurrentPrintJob(string printerName)
        {
            // A null name throws here. Matching is ordinal on lower-cased names; when the printer
            // is idle or a different printer is busy, QueuedPrintJob.Empty() is returned instead
            // of null.
            var lowerPrinterName = printerName.ToLower(CultureInfo.InvariantCulture);
            lock (m_CurrentPrintJobLock)
            {
                return m_CurrentPrinterPrinting.Equals(lowerPrinterName)
                    ? m_CurrentPrintJob
                    : QueuedPrintJob.Empty();
            }
        }

        /// <summary>
        /// Returns true if connected to the Subscription Service, otherwise false.
        /// </summary>
        /// <returns></returns>
        public bool IsConnectedToSubscriptionService()
        {
            return m_IsConnectedToSubscriptionService;
        }
        #endregion

        #region Events

        /// <summary>
        /// Each event is raised with a null sender, after the callback subscribers have been
        /// notified.
        /// </summary>
        public event EventHandler<PrintingEventArgs> Printing;
        public event EventHandler<PrintingErrorEventArgs> PrintingError;
        public event EventHandler<PrintedEventArgs> Printed;
        public event EventHandler<PrintJobArrivedEventArgs> PrintJobArrived;
        public event EventHandler Connecting;
        public event EventHandler SubscriptionServiceConnected;
        public event EventHandler SubscriptionServiceDisconnected;
        #endregion
    }

    /// <summary>
    /// Carries report name, destination printer and error text for PrintingError; all three are set
    /// once in the constructor and are read-only outside it.
    /// </summary>
    public class PrintingErrorEventArgs : EventArgs
    {
        public PrintingErrorEventArgs(string report, string destinationPrinter, string errorMessage)
        {
            DestinationPrinter = destinationPrinter;
            Report = report;
            ErrorMessage = errorMessage;
        }

        #region Properties

        public string Report { get; private set; }

        public string DestinationPrinter { get; private set; }

        public string ErrorMessage { get; private set; }

        #endregion
    }
}
