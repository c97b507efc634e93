/*
 * Validates the remote persistence settings under fensaFen/remoting in fensafen.ibconfig. When
 * those settings yield a URL, it checks that a TCP connection to that host and port can be opened.
 * Parsing checks elements in a fixed order and stops at the first hard failure, while softer
 * deviations from the usual values are gathered into one warning. The URL is set only after every
 * mandatory check has passed, so PerformTest uses its emptiness, not the returned result, to
 * decide whether to try the connection.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;


namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests {

    [DiagnosticTest(Description = "Business Object Service Configuration", TestType=TestType.PostInstall, ExecutionOrder = 200)]
    internal class PersistenceServerConnectionTest : IDiagnosticTest {

        public ITestResult PerformTest() {
            try {

                string persistenceServiceUrl;
                var parseResult = ParsePersistenceServiceUrl(out persistenceServiceUrl);
                // An empty URL means a check failed, so that failure is returned. Otherwise the
                // parse result, Pass or Warning, is not returned, and the connection outcome takes
                // its place.
                if (string.IsNullOrEmpty(persistenceServiceUrl))
                    return parseResult;

                return TestConnection(persistenceServiceUrl);
            }
            catch (Exception ex) {
                return TestResult.Fail("Configuration error: " + ex.Message);
            }
        }

        private ITestResult TestConnection(string persistenceServiceUrl) {
            try {
                // create a TcpClient and try to connect to the server at the specified Host/Port.

                var uri = new Uri(persistenceServiceUrl);
                using (var client = new TcpClient())
                {
                    // Connect throws when the connection is refused or the host is unreachable,
                    // and the catch turns that into a failure naming the URL.
                    client.Connect(uri.Host, uri.Port);
                }

                // if no exception so far, remoting must be up and running.
                return TestResult.Pass();
            }
            catch (Exception ex) {
                var comments = String.Format("Cannot connect to '{0}' : {1}", persistenceServiceUrl, ex.Message);
                return TestResult.Fail(comments);
            }
        }




        private ITestResult ParsePersistenceServiceUrl(out string persistenceServiceUrl) {
            persistenceServiceUrl = string.Empty;


            var doc = XDocument.Load("fensafen.ibconfig");
            var ib = doc.Descendants("fensaFen").Descendants("remoting").FirstOrDefault();
            if (ib == null) return TestResult.Fail("ibconfig is missing remoting configuration");

            // is remote connection enabled

            var remEle = ib.Descendants("remotePersistenceEnabled").FirstOrDefault();
            // A missing element is treated the same as any value other than True, in any letter
            // case.
            if (remEle == null || !remEle.Value.Equals("True", StringComparison.InvariantCultureIgnoreCase))
                return TestResult.Fail("Remote connection is not enabled");


            // <fensaFen>/<remoting>/<communicationsTechnology> should be 'Wcf or 'Remoting'
            var ctEle = ib.Descendants("communicationsTechnology").FirstOrDefault();
            if (ctEle == null) return TestResult.Fail("'communicationsTechnology' is not configured");
            // Unlike the enabled flag, these names are matched case-sensitively, so wcf fails
            // here.
            if (!ctEle.Value.Equals("Wcf", StringComparison.InvariantCulture) &&
                !ctEle.Value.Equals("Remoting", StringComparison.InvariantCulture))
                return TestResult.Fail("'communicationsTechnology' must be  'Wcf' or 'Remoting'");




            // check <remoteBaseURL> - should be 'net.tcp://' or 'http'      


            var remoteBaseUrl = ib.Descendants("remoteBaseURL").FirstOrDefault();
            if (remoteBaseUrl == null) return TestResult.Fail("'remoteBaseUrl' is not configured");

            if (!remoteBaseUrl.Value.StartsWith("net.tcp://", StringComparison.InvariantCultureIgnoreCase) &&
                !remoteBaseUrl.Value.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
                return TestResult.Fail("'remoteBaseUrl' protocol must be 'net.tcp://' or 'http://'");



            var serviceNameEle = ib.Descendants("serviceName").FirstOrDefault();
            // Only a missing element or the literal placeholder text serviceName fails. Any other
            // value, including an empty one, passes.
            if (serviceNameEle == null || serviceNameEle.Value == "serviceName")
                return TestResult.Fail("'serviceName' not set to 'PersistenceService'");



            var portEle = ib.Descendants("serverPort").FirstOrDefault();
            // check <serverPort>
            if (portEle == null || String.IsNullOrEmpty(portEle.Value))
                return TestResult.Fail("'serverPort' nis not configured");


            persistenceServiceUrl = remoteBaseUrl.Value + ":" + portEle.Value;

            // Each usual-value check adds its own line, so several deviations appear together in
            // one warning instead of stopping at the first.
            var sb = new StringBuilder();
            if (portEle.Value != "9009") sb.AppendLine("'remotePort' is usually '9009'");
            // This comparison ignores case, but the earlier check only let through the exact text
            // Remoting.
            if (ctEle.Value.Equals("Remoting", StringComparison.InvariantCultureIgnoreCase))
                sb.AppendLine("'communicationsTechnology' is usually 'Wcf'");
            if (remoteBaseUrl.Value.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
                sb.AppendLine("'remoteBaseUrl' is usually 'net.tcp://'");

            if (sb.Length != 0) return TestResult.Warning(sb.ToString());

            return TestResult.Pass();

        }
    }

}
