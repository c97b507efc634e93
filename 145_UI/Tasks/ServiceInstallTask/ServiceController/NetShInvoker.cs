/*
 * Runs netsh advfirewall commands that check for, delete or add allow rules for a program, inbound
 * or outbound, and reports each one's outcome as a bool. Every public method only formats the
 * command text and passes it to Run, which starts netsh without a window, waits for it to end and
 * turns exit code 0 into true.
 */
using System.Diagnostics;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    /// <summary>
    /// Manages the Windows Firewall rules of the services through netsh advfirewall.
    /// </summary>
    public class NetShInvoker : INetShInvoker
    {
        public bool FirewallExceptionExists(string displayName)
        {
            // The answer is only netsh's exit code, so a command that fails for any reason also
            // reads as no rule.
            return Run(string.Format("advfirewall firewall show rule name=\"{0}\"", displayName));
        }

        public bool DeleteFirewallException(string displayName)
        {
            return Run(string.Format("advfirewall firewall delete rule name=\"{0}\"", displayName));
        }

        public bool AddFirewallInboundException(string displayName, string filePath)
        {
            return Run(string.Format("advfirewall firewall add rule name=\"{0}\" dir=in action=allow program=\"{1}\" enable=yes", displayName, filePath));
        }

        public bool AddFirewallOutboundException(string displayName, string filePath)
        {
            return Run(string.Format("advfirewall firewall add rule name=\"{0}\" dir=out action=allow program=\"{1}\" enable=yes", displayName, filePath));
        }

        private static bool Run(string arguments)
        {
            try
            {
                // Redirecting standard output requires UseShellExecute to be false.
                using (var process = Process.Start(new ProcessStartInfo("netsh", arguments) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true }))
                {
                    // The output is read to the end before waiting, so netsh cannot block on a
                    // full output pipe.
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Raised when netsh cannot be started; reported as false, like a failed command.
                return false;
            }
        }
    }
}
