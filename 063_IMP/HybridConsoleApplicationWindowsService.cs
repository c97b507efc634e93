using System;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;

namespace CYRETIX.Common
{
    /// <summary>
    /// The base of the service hosts, which run either as a console application or as a Windows service.
    /// As a console application the host runs <see cref="ServiceBase.OnStart"/>, waits until the user stops it
    /// (a line entered, or Ctrl+C) and then runs <see cref="ServiceBase.OnStop"/>.
    /// </summary>
    public abstract class HybridConsoleApplicationWindowsService : ServiceBase
    {
        protected static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HybridConsoleApplicationWindowsService));

        /// <summary>Whether the host is bound to the Sequoia licence; the hosts that need none (print service, service monitor, …) set it to false.</summary>
        protected static bool IsLicensable { get; set; } = true;

        /// <summary>The category of the host's performance counters (the hosts name it after their service) and its description.</summary>
        protected string PerformanceCounterName { get; set; }
        protected string PerformanceCounterDescription { get; set; }

        /// <summary>Where the console run reads the user's input from (the console by default).</summary>
        public IHybridConsoleApplicationInputBehavior InputBehavior { get; set; } = new ConsoleInputBehavior();

        /// <summary>Writes a line of the host's progress to the trace listeners (the gateway hosts, 103 and 084's Helios, call it).</summary>
        protected static void TraceWriteLine(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// Runs the host <typeparamref name="THost"/>, named after the service that <typeparamref name="TInstaller"/> installs:
        /// as a console application when started by a user (or under Mono), else as a Windows service.
        /// The named mutex lets only one instance run at a time.
        /// </summary>
        public static void Run<THost, TInstaller>(string mutexName)
            where THost : HybridConsoleApplicationWindowsService, new()
            where TInstaller : Installer, new()
        {
            bool createdNew;
            using (var mutex = new Mutex(true, mutexName, out createdNew))
            {
                if (!createdNew)
                {
                    Logger.ErrorFormat("{0} is already running ({1}).", typeof(THost).Name, mutexName);
                    return;
                }

                if (IsLicensable && !new LicenseReader().IsValid)
                {
                    Logger.ErrorFormat("{0} cannot start: there is no valid Sequoia licence.", typeof(THost).Name);
                    return;
                }

                var host = new THost();
                var serviceInstaller = new TInstaller().Installers.OfType<ServiceInstaller>().FirstOrDefault();
                if (serviceInstaller != null && string.IsNullOrEmpty(host.ServiceName))
                {
                    host.ServiceName = serviceInstaller.ServiceName;
                }

                if (Environment.UserInteractive || Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    host.RunAsConsoleApplication(Environment.GetCommandLineArgs().Skip(1).ToArray());
                }
                else
                {
                    ServiceBase.Run(host);
                }
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Runs the host as a console application: starts it with <paramref name="args"/>, waits until a line is entered
        /// (or Ctrl+C is pressed) and then stops it. When there is no console input the host runs until Ctrl+C.
        /// </summary>
        public void RunAsConsoleApplication(string[] args)
        {
            var stopRequested = new ManualResetEvent(false);
            ConsoleCancelEventHandler onCancelKeyPress = (sender, e) =>
            {
                e.Cancel = true;
                stopRequested.Set();
            };
            Console.CancelKeyPress += onCancelKeyPress;
            try
            {
                Logger.InfoFormat("Starting {0} as a console application...", GetType().Name);
                OnStart(args);
                Logger.Info("Press <Enter> or Ctrl+C to stop.");

                var input = InputBehavior;
                var inputReader = new Thread(() =>
                {
                    if (input.ReadInputLine() != null)
                    {
                        stopRequested.Set();
                    }
                }) { IsBackground = true };
                inputReader.Start();

                stopRequested.WaitOne();
                Logger.InfoFormat("Stopping {0}...", GetType().Name);
                OnStop();
            }
            finally
            {
                Console.CancelKeyPress -= onCancelKeyPress;
            }
        }

        private class ConsoleInputBehavior : IHybridConsoleApplicationInputBehavior
        {
            public string ReadInputLine()
            {
                return Console.ReadLine();
            }
        }
    }
}
