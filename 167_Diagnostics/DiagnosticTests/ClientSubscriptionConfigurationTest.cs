/*
 * Post-install check that the WinForms client configuration file in the working directory points
 * its first service endpoint at this machine. It loads the XML with DTD processing ignored and no
 * resolver, then takes the first endpoint under configuration, system.serviceModel and client. It
 * fails when the file, the endpoint or its address attribute is missing, or when the address does
 * not contain the machine name.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    ///     Tests for the client subscription service configuration that will be
    ///     problematic if there is an issue with it.
    /// </summary>
    [DiagnosticTest(Description = "Client Subscription Service Configuration",
                    ExecutionOrder = 400,
                    TestType = TestType.PostInstall)]
    internal class ClientSubscriptionConfigurationTest : IDiagnosticTest
    {
        public ITestResult PerformTest()
        {
            // A relative path, so the file is looked up in the current working directory.
            if (!File.Exists("CYRETIX.Sequoia.Client.WinFormsClient.exe.Config"))
            {
                return TestResult.Fail("Unable to find configuration file");
            }

            XDocument document;
            // Ignoring DTDs and setting no resolver keeps the reader from processing document type
            // declarations or fetching external resources.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (var reader = XmlReader.Create("CYRETIX.Sequoia.Client.WinFormsClient.exe.Config", readerSettings))
            {
                document = XDocument.Load(reader);
            }

            var elements =
                from nodes in
                    document
                        .Elements("configuration")
                        .Elements("system.serviceModel")
                        .Elements("client")
                        .Elements("endpoint")
                select nodes;

            // Only the first endpoint is checked; any later endpoints are ignored.
            var endpoint = elements.FirstOrDefault();

            if (endpoint == null || endpoint.Attribute("address") == null)
            {
                return TestResult.Fail("Should be a configuration for EndPoint address");
            }

            // checking if the endpoint configuration file contains the machine name.
            var addressText = endpoint.Attribute("address").Value;
            var machineName = Environment.MachineName;
            // Case-insensitive substring test, so an address containing server01 passes on a
            // machine named SERVER01, and so does a longer host name that contains it.
            if (addressText.IndexOf(machineName, StringComparison.OrdinalIgnoreCase) < 0)
            {
                return TestResult.Fail("Configuration for EndPoint address in CYRETIX.Sequoia.Client.WinFormsClient.exe.Config maybe wrong. Should point to " + machineName);
            }

            return TestResult.Pass();
        }
    }
}
