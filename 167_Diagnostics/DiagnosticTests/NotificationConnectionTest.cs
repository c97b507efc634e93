/*
 * Reads the notification service settings from fensafen.ibconfig in the working directory and
 * builds a URL from the remoting base address and the notification port. It then opens a TCP
 * connection to that host and port. Parsing returns null when every check passes. Any non-null
 * result from parsing, whether a failure or a warning, is returned as is, and no connection is
 * tried.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests {

    [DiagnosticTest(Description = "Notification Service Configuration", TestType=TestType.PostInstall, ExecutionOrder = 300)]
    internal class NotificationConnectionTest : IDiagnosticTest {

        public ITestResult PerformTest() {
            try {

                string serviceUrl;
                // A non-null value here means parsing stopped early, so serviceUrl still holds an
                // empty string.
                var paraseResult = ParseNotificationServiceUrl(out serviceUrl);
                if (paraseResult != null)
                    return paraseResult;

                return TestConnection(serviceUrl);
            }
            catch (Exception ex) {
                // Catches errors outside the connection step, such as a missing or malformed
                // config file that makes XDocument.Load throw.
                return TestResult.Fail("Configuration error: " + ex.Message);
            }
        }

        private ITestResult TestConnection(string serviceUrl) {
            try {
                // create a TcpClient and try to connect to the server at the specified Host/Port.

                var uri = new Uri(serviceUrl);
                using (var client = new TcpClient())
                {
                    // Only reachability of the endpoint is checked. Nothing is sent, and disposing
                    // the client closes the socket.
                    client.Connect(uri.Host, uri.Port);
                    return TestResult.Pass();
                }

                // if no exception so far, remoting must be up and running.
            }
            catch (Exception ex) {
                var comments = String.Format("Cannot connect to '{0}' : {1}", serviceUrl, ex.Message);
                return TestResult.Fail(comments);
            }
        }




        private TestResult ParseNotificationServiceUrl(out string serverUrl) {
            serverUrl = string.Empty;

            var doc = XDocument.Load("fensafen.ibconfig");
            var ib = doc.Descendants("fensaFen").Descendants("remoting").FirstOrDefault();
            if (ib == null) return TestResult.Fail("ibconfig is missing remoting configuration");

            var serverPath = string.Empty;

            var remoteBaseUrl = ib.Descendants("remoteBaseURL").FirstOrDefault();
            if (remoteBaseUrl == null) return TestResult.Fail("'remoteBaseUrl' not configured");
            serverPath = remoteBaseUrl.Value;



            var nsEle = doc.Descendants("fensaFen").Descendants("notificationService").FirstOrDefault();
            if (nsEle == null) return TestResult.Fail("ibconfig is missing 'notificationService' configuration"); 

            var port = nsEle.Descendants("serverPort").FirstOrDefault();
            if (port == null) return TestResult.Fail("'serverPort' not configured");
            // The port must be exactly the text 9111, compared ordinally, so a value with spaces
            // around it also yields a warning.
            if (!port.Value.Equals("9111"))
                return TestResult.Warning("Notification Service 'serverPort' should be '9111'");


            var ns = nsEle.Descendants("enabled").FirstOrDefault();
            if (ns == null || !ns.Value.Equals("True", StringComparison.InvariantCultureIgnoreCase))
                return TestResult.Warning("Notification Service is not enabled");

            serverUrl = serverPath + ":" + port.Value;

            return null;


        }

    }

}
