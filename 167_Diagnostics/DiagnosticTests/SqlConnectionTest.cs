/*
 * Reads the connection string of the rdbKey named default from fensafen.ibconfig, then opens and
 * closes an OleDb connection with it. The test passes if Open succeeds. Any exception from the
 * file, the XML or the database becomes a failure carrying the exception message.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    [DiagnosticTest(TestType = TestType.PostInstall, ExecutionOrder = 100, Description = "SQL Connection Test")]
    class SqlConnectionTest : IDiagnosticTest
    {
        public ITestResult PerformTest()
        {
            
            try
            {

                if (!File.Exists("fensafen.ibconfig")) return TestResult.Fail("fensafen.ibconfig not found");
                string connString;
                var parseResult = ParseConnectionStringFromIbConfig(out connString);
                // The parser leaves the string empty on each of its failures, so an empty string
                // is used to select returning the parser's result.
                if (string.IsNullOrEmpty(connString)) return parseResult;
                using (var myConnection = new OleDbConnection(connString))
                {
                    myConnection.Open();
                }
                return TestResult.Pass();
            }
            catch (Exception ex)
            {
            return TestResult.Fail(ex.Message);
            }
        }

        private static TestResult ParseConnectionStringFromIbConfig(out string connectionString)
        {
            connectionString = string.Empty;

            var doc = XDocument.Load("fensafen.ibconfig");
            // An rdbKey without a name attribute makes Attribute return null, so the Value access
            // throws, and PerformTest reports that as a failure.
            var rdbKey = doc.Descendants("fensaFen").Descendants("rdbKey").FirstOrDefault(c => c.Attribute("name").Value == "default");
            if (rdbKey==null) return TestResult.Fail("ibconfig is missing 'default' RdbKey");

            var conn = rdbKey.Descendants("connection").FirstOrDefault();
            if (conn==null) return TestResult.Fail("ibconfig is missing 'connection' element of RdbKey");

            connectionString = conn.Value;
            return TestResult.Pass();
        }
    }
}
