/*
 * Records API traffic as rows of the transaction log table. A request is turned into a
 * TransactionLog, inserted, and kept in memory under its correlation id until the matching
 * response arrives. The response is then written into that same object, which is saved with an
 * update. The two SaveMessage overloads share that in-memory map, so a response can only be saved
 * after its request went through SaveMessage on the same manager instance. The configuration
 * supplies the connection string and the Enabled flag, and the static Instance property hands out
 * one shared manager unless a caller replaces it.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// Holds the transaction logging configuration and inspector for the service operations marked with
    /// <see cref="TransactionLoggingBehaviorAttribute"/>, and saves each request (then its response) as one row of the
    /// ApiTransactionLog table of the Sequoia database.
    /// </summary>
    public class TransactionLoggingManager
    {
        public const string ConfigurationSectionName = "transactionLogging";

        public const string TableName = "ApiTransactionLog";

        private const string ProviderName = "System.Data.SqlClient";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Built on the first read of Instance that finds no override. A missing section, or one
        /// that does not implement ITransactionLoggingConfiguration, yields a disabled
        /// configuration instead of an exception.
        /// </summary>
        private static readonly Lazy<TransactionLoggingManager> DefaultInstance = new Lazy<TransactionLoggingManager>(() =>
            new TransactionLoggingManager(
                ConfigurationManager.GetSection(ConfigurationSectionName) as ITransactionLoggingConfiguration ?? new DisabledTransactionLoggingConfiguration(),
                new TransactionLogFactory(new TransactionLogXmlSerialiser()),
                new DatabaseProvider(),
                new RecordMetricsUsed(new FileSystemFactory())));

        private static TransactionLoggingManager s_Instance;

        private readonly ITransactionLoggingConfiguration m_Configuration;
        private readonly ITransactionLogFactory m_TransactionLogFactory;
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IRecordMetricsUsed m_RecordMetricsUsed;
        /// <summary>
        /// Requests waiting for their response, keyed by correlation id. A second request with the
        /// same id replaces the first, and each entry is removed when its response is saved.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, TransactionLog> m_OpenTransactionLogs = new ConcurrentDictionary<Guid, TransactionLog>();

        public TransactionLoggingManager(ITransactionLoggingConfiguration configuration, ITransactionLogFactory transactionLogFactory, IDatabaseProvider databaseProvider, IRecordMetricsUsed recordMetricsUsed)
        {
            m_Configuration = configuration;
            m_TransactionLogFactory = transactionLogFactory;
            m_DatabaseProvider = databaseProvider;
            m_RecordMetricsUsed = recordMetricsUsed;
            TransactionLoggingInspector = new TransactionLoggingInspector();
        }

        /// <summary>
        /// The manager built from the "transactionLogging" section of the program's configuration (disabled when it has none)
        /// </summary>
        public static TransactionLoggingManager Instance
        {
            // An assigned instance wins; assigning null falls back to the lazily built default.
            get { return s_Instance ?? DefaultInstance.Value; }
            set { s_Instance = value; }
        }

        public bool Enabled
        {
            // SaveMessage does not read this flag itself.
            get { return m_Configuration.Enabled; }
        }

        public ITransactionLoggingInspector TransactionLoggingInspector { get; private set; }

        public void SaveMessage(RequestMessage requestMessage)
        {
            m_RecordMetricsUsed.DoOutputMetric();

            TransactionLog transactionLog = m_TransactionLogFactory.CreateTransactionLog(requestMessage);
            // Stored so that the response overload can find this log by CorrelationId.
            m_OpenTransactionLogs[transactionLog.CorrelationId] = transactionLog;

            Logger.TraceFormat("Saving request of operation [{0}] with correlation id [{1}]", transactionLog.OperationName, transactionLog.CorrelationId);
            using (IDatabase database = m_DatabaseProvider.GetDatabase(m_Configuration.ConnectionString, ProviderName))
            {
                // The false autoIncrement flag makes PetaPoco write the key value held by the
                // object rather than let the database generate one, so the later Update can find
                // the row by that same key.
                database.Insert(TableName, "ApiTransactionLogId", false, transactionLog);
            }
        }

        public void SaveMessage(ResponseMessage responseMessage)
        {
            TransactionLog transactionLog;
            // TryRemove both finds and drops the request, so a repeated response for the same id
            // is treated as unmatched and only produces the warning.
            if (!m_OpenTransactionLogs.TryRemove(responseMessage.CorrelationState, out transactionLog))
            {
                Logger.WarnFormat("No request was logged for the response with correlation id [{0}]", responseMessage.CorrelationState);
                return;
            }

            // The stored request log is passed in so the response data is added to it; that object
            // is then written back over the row inserted for the request.
            m_TransactionLogFactory.CreateTransactionLog(responseMessage, transactionLog);

            Logger.TraceFormat("Saving response of operation [{0}] with correlation id [{1}]", transactionLog.OperationName, transactionLog.CorrelationId);
            using (IDatabase database = m_DatabaseProvider.GetDatabase(m_Configuration.ConnectionString, ProviderName))
            {
                database.Update(TableName, "ApiTransactionLogId", transactionLog);
            }
        }
    }
}
