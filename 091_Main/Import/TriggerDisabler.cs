/*
 * Turns off a table's triggers for the span of an import. Construction disables each trigger that
 * ImportEngineBehavior.CanDisableTrigger approves, and Dispose enables them again, so the object
 * is meant to wrap the import in a using block. Both steps issue DISABLE or ENABLE Trigger
 * statements on the supplied transaction's connection and enlist them in that transaction. A
 * failure to disable or enable a trigger is logged and rethrown, which stops the loop at that
 * trigger.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    internal class TriggerDisabler : IDisposable
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ImportInfo m_ImportInfo;
        private readonly DbTransaction m_Transaction;
        private bool m_Disposed;

        /// <summary>
        /// Disabling happens here, so the triggers are already off once the constructor returns;
        /// the transaction must stay open until Dispose.
        /// </summary>
        public TriggerDisabler(ImportInfo importInfo, DbTransaction transaction)
        {
            m_ImportInfo = importInfo;
            m_Transaction = transaction;
            DisableTriggers();
        }

        private void DisableTriggers()
        {
            m_ImportInfo.Table.Triggers.Where(trigger => m_ImportInfo.ImportEngineBehavior.CanDisableTrigger(trigger)).ToList().ForEach(trigger =>
                                                                                           {
                                                                                               try
                                                                                               {
                                                                                                   m_Logger.DebugFormat(
                                                                                                       "Disabling Trigger:[{0}] on Table:[{1}]",
                                                                                                       trigger, m_ImportInfo.Table.QualifiedTableName);
                                                                                                   ExecuteCommand(string.Format("DISABLE Trigger {0} ON {1}", trigger, m_ImportInfo.Table.QualifiedTableName));
                                                                                                   m_Logger.DebugFormat(
                                                                                                       "Trigger:[{0}] on Table:[{1}] has been disabled",
                                                                                                       trigger, m_ImportInfo.Table.QualifiedTableName);
                                                                                               }
                                                                                               catch (Exception ex)
                                                                                               {
                                                                                                   m_Logger.ErrorFormat(
                                                                                                       "Critical Error while disabling Trigger:[{0}] on Table:[{1}]",
                                                                                                       ex, trigger, m_ImportInfo.Table.QualifiedTableName);
                                                                                                   throw;
                                                                                               }
                                                                                           });
        }

        private void EnableTriggers()
        {
            // The set to enable is recomputed with the same CanDisableTrigger filter rather than
            // remembered, so it matches the disabled set only while that filter keeps giving the
            // same answers.
            m_ImportInfo.Table.Triggers.ToList().Where(trigger => m_ImportInfo.ImportEngineBehavior.CanDisableTrigger(trigger)).ToList().ForEach(
                trigger =>
                    {
                        try
                        {
                            m_Logger.DebugFormat("Enabling Trigger:[{0}] on Table:[{1}]", trigger, m_ImportInfo.Table.QualifiedTableName);
                            ExecuteCommand(string.Format("ENABLE Trigger {0} ON {1}", trigger, m_ImportInfo.Table.QualifiedTableName));
                            m_Logger.DebugFormat("Trigger:[{0}] on Table:[{1}] has been enabled", trigger, m_ImportInfo.Table.QualifiedTableName);

                        }
                        catch (Exception ex)
                        {
                            m_Logger.ErrorFormat("Critical Error while enabling Trigger:[{0}] on Table:[{1}]",
                                ex, trigger, m_ImportInfo.Table.QualifiedTableName);
                            throw;
                        }
                    }
                );
        }

        private void ExecuteCommand(string commandText)
        {
            m_Logger.DebugFormat("Executing Command Text:[{0}]", commandText);
            // Each statement gets its own command, disposed after it runs.
            using (var command = m_Transaction.Connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.Connection = m_Transaction.Connection;
                // Ties the command to the import transaction so that the statement runs as part of
                // it.
                command.Transaction = m_Transaction;
                command.ExecuteNonQuery();
            }
            m_Logger.DebugFormat("Command Text:[{0}] was executed", commandText);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Triggers are enabled at most once, and only from an explicit Dispose; m_Disposed is set
        /// on every call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed & disposing)
            {
                EnableTriggers();
            }

            m_Disposed = true;
        }
    }
}
