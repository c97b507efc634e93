/*
 * Tests the API transaction logging manager with a SQLite database: a request and its response
 * passed through the manager's inspector must end up as one log row. BeforeCall logs the request
 * and returns a correlation value. AfterCall is given that value and completes the same row with
 * the response. Each test builds a fresh database and installs a manager in the static Instance.
 * Dispose clears it after each test so no manager stays behind for other tests.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Api.MessageLogging;
using PetaPoco;
using Xunit;

namespace Backend.Tests.MessageLogging
{
    public class TransactionLoggingTests : IDisposable
    {
        /// <summary>
        /// Public, with one settable property, so it serves as both the serialized request and the
        /// response.
        /// </summary>
        public class Quote
        {
            public string Reference { get; set; }
        }

        /// <summary>
        /// One object serves as both the configuration, which is always enabled, and the metrics
        /// recorder, whose output does nothing.
        /// </summary>
        private sealed class EnabledLogging : ITransactionLoggingConfiguration, IRecordMetricsUsed
        {
            public bool Enabled => true;

            public string ConnectionString => "unused";

            public void DoOutputMetric()
            {
            }
        }

        public void Dispose()
        {
            TransactionLoggingManager.Instance = null;
        }

        /// <summary>Makes the transaction log table and logs to it through the manager's inspector.</summary>
        private static ITransactionLoggingInspector StartLogging(SqliteDatabaseProvider databaseProvider)
        {
            // The table must exist before the manager writes to it.
            using (var database = databaseProvider.GetDatabase())
            {
                database.Execute("CREATE TABLE ApiTransactionLog (ApiTransactionLogId GUID PRIMARY KEY, CorrelationId GUID, OperationName TEXT, RequestType TEXT, " +
                                 "RequestXml TEXT, RequestDateTime DATETIME, ResponseType TEXT, ResponseXml TEXT, ResponseDateTime DATETIME)");
            }

            var enabled = new EnabledLogging();
            // The enabled object is passed twice, once as configuration and once as metrics
            // recorder.
            TransactionLoggingManager.Instance = new TransactionLoggingManager(enabled, new TransactionLogFactory(new TransactionLogXmlSerialiser()), databaseProvider, enabled);
            return TransactionLoggingManager.Instance.TransactionLoggingInspector;
        }

        [Fact]
        public void RequestThenResponseThroughTheInspectorSaveOneLogWithBothXml()
        {
            var databaseProvider = new SqliteDatabaseProvider();
            var inspector = StartLogging(databaseProvider);

            // The correlation value returned here is what ties the response to the request's row.
            object correlation = inspector.BeforeCall("GetQuote", new object[] { new Quote { Reference = "REQ-1" } });
            inspector.AfterCall("GetQuote", new object[0], new Quote { Reference = "RESP-1" }, correlation);

            using (var database = databaseProvider.GetDatabase())
            {
                // Single throws unless there is exactly one row, so the response updated the
                // request's row and did not add another.
                var log = database.Single<TransactionLog>("SELECT * FROM ApiTransactionLog");
                Assert.Equal(correlation, log.CorrelationId);
                Assert.Equal("GetQuote", log.OperationName);
                Assert.Contains("<Reference>REQ-1</Reference>", log.RequestXml);
                Assert.Contains("<Reference>RESP-1</Reference>", log.ResponseXml);
                // The type is stored assembly-qualified, so the deserialiser below can rebuild the
                // object from the type name and the XML.
                Assert.Equal(typeof(Quote).AssemblyQualifiedName, log.ResponseType);
                Assert.NotNull(log.ResponseDateTime);
                var response = (Quote)new TransactionLogXmlDeserialiser().DeserializeObject(log.ResponseType, log.ResponseXml);
                Assert.Equal("RESP-1", response.Reference);
            }
        }

        [Fact]
        public void ResponseOfAnOperationReturningNothingStillCompletesTheLog()
        {
            var databaseProvider = new SqliteDatabaseProvider();
            var inspector = StartLogging(databaseProvider);

            object correlation = inspector.BeforeCall("DeleteQuote", new object[] { new Quote { Reference = "REQ-2" } });
            // Even with a null response, the row must get its response time.
            inspector.AfterCall("DeleteQuote", new object[0], null, correlation);

            using (var database = databaseProvider.GetDatabase())
            {
                var log = database.Single<TransactionLog>("SELECT * FROM ApiTransactionLog");
                Assert.Equal(correlation, log.CorrelationId);
                Assert.NotNull(log.ResponseDateTime);
            }
        }
    }
}
