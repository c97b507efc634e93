/*
 * Resolves the fixed host name SequoiaServer through DNS. It passes only when the name maps to
 * exactly one address that belongs to this machine or is a loopback address. Zero addresses,
 * several addresses, a foreign address or a socket error each produce a warning rather than a
 * failure. All cases share one error info whose suggested fix is set up front and whose problem
 * text is filled in per case.
 */
using System;
using System.Linq;
using System.Net;
using CYRETIX.Sequoia.Diagnostics.Properties;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    [DiagnosticTest(Description = "SequoiaServer Host Entry", TestType = TestType.All, ExecutionOrder = 1200)]
    internal class SequoiaServerDnsEntry : IDiagnosticTest
    {
        public const string SequoiaServerHostName = "SequoiaServer";

        public ITestResult PerformTest()
        {
            var errorInfo = new TestErrorInfo
                {
                    SuggestedFix = Resources.SequoiaServerDnsEntrySuggestedFix,
                };

            try
            {
                var hostEntry = Dns.GetHostEntry(SequoiaServerHostName);
                var ipAddresses = hostEntry.AddressList;
                if (ipAddresses.Length == 0)
                {
                    errorInfo.Problem = string.Format(Resources.HostNotResolvedMessage, SequoiaServerHostName);
                    return TestResult.Warning(errorInfo.Problem, errorInfo);
                }
                if (ipAddresses.Length > 1)
                {
                    errorInfo.Problem = string.Format(Resources.HostResolvedToMultipleAddressesMessage, SequoiaServerHostName);
                    return TestResult.Warning(errorInfo.Problem , errorInfo);
                }
                if (IsLocalIpAddress(ipAddresses[0]))
                {
                    return TestResult.Pass();
                }
                
                errorInfo.Problem = string.Format(Resources.HostResolvesToWrongMachineMessage, SequoiaServerHostName);
                return TestResult.Warning(errorInfo.Problem , errorInfo);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // HostNotFound gets the same not-resolved message as an empty address list. Any
                // other socket error also includes the exception text.
                if (ex.SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound)
                {
                    errorInfo.Problem = string.Format(Resources.HostNotResolvedMessage, SequoiaServerHostName);
                    return TestResult.Warning(errorInfo.Problem, errorInfo);
                }

                errorInfo.Problem = string.Format(Resources.ErrorResolvingHostMessage, SequoiaServerHostName, ex.Message);
                return TestResult.Warning(errorInfo.Problem, errorInfo);
            }
        }

        private static bool IsLocalIpAddress(IPAddress hostIpAddress)
        {
            // The local list holds the addresses that this machine's own host name resolves to.
            var localIPs = Dns.GetHostAddresses(Dns.GetHostName());

            // on some systems loopback is not included in local host IP list
            if (IPAddress.IsLoopback(hostIpAddress)) return true;
            
            // Contains uses IPAddress equality, so an IPv6 address never matches an IPv4 entry,
            // even for the same interface.
            return localIPs.Contains(hostIpAddress);
        }
    }
}
